// Stand-in for the small types of Microsoft.Reporting.WinForms: ReportDataSource,
// ReportDataSourceCollection, ReportParameter, Warning, Severity and the exceptions.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>Binds data (a DataTable, DataView or any IEnumerable of objects) to the report
    /// DataSet with the same name.</summary>
    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name)
        {
            Name = name;
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        public ReportDataSource this[string name]
        {
            get { return this.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    public class ReportParameter
    {
        public ReportParameter()
        {
            Values = new StringCollection();
            Visible = true;
        }

        public ReportParameter(string name) : this()
        {
            Name = name;
        }

        public ReportParameter(string name, string value) : this(name)
        {
            Values.Add(value);
        }

        public ReportParameter(string name, string value, bool visible) : this(name, value)
        {
            Visible = visible;
        }

        public ReportParameter(string name, string[] values) : this(name)
        {
            Values.AddRange(values);
        }

        public string Name { get; set; }

        public StringCollection Values { get; }

        public bool Visible { get; set; }
    }

    public enum Severity
    {
        Error,
        Warning
    }

    public sealed class Warning
    {
        internal Warning(string code, string message, string objectName, string objectType, Severity severity)
        {
            Code = code;
            Message = message;
            ObjectName = objectName;
            ObjectType = objectType;
            Severity = severity;
        }

        public string Code { get; }

        public string Message { get; }

        public string ObjectName { get; }

        public string ObjectType { get; }

        public Severity Severity { get; }

        public override string ToString()
        {
            return Severity + " " + Code + ": " + Message;
        }
    }

    public class ReportViewerException : Exception
    {
        public ReportViewerException(string message) : base(message)
        {
        }

        public ReportViewerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Thrown when the report cannot be processed; Message carries the reason, as the
    /// real one's inner exceptions do.</summary>
    public class LocalProcessingException : ReportViewerException
    {
        public LocalProcessingException(string reason)
            : base("An error occurred during local report processing. " + reason, new ReportViewerException(reason))
        {
        }

        public LocalProcessingException(string reason, Exception innerException)
            : base("An error occurred during local report processing. " + reason, innerException)
        {
        }
    }

    internal static class ReportParameterExtensions
    {
        internal static string Joined(this ReportParameter p)
        {
            return string.Join(", ", p.Values.Cast<string>().Where(v => v != null));
        }

        internal static IEnumerable<string> Lines(this ReportParameter p)
        {
            return p.Joined().Replace("\r\n", "\n").Split('\n');
        }
    }
}
