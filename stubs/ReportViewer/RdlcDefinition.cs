// Part of the stand-in for Microsoft.Reporting.WinForms: reads what the stand-in needs from an
// .rdlc (RDL XML) file, whatever RDL namespace it uses: the DataSets with their fields, and the
// declared report parameters.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    internal sealed class RdlcField
    {
        internal RdlcField(string name, string dataField)
        {
            Name = name;
            DataField = dataField;
        }

        /// <summary>The field's name in the report: the column heading.</summary>
        public string Name { get; }

        /// <summary>The column or property of the bound data it reads.</summary>
        public string DataField { get; }
    }

    internal sealed class RdlcDataSet
    {
        internal RdlcDataSet(string name, IList<RdlcField> fields)
        {
            Name = name;
            Fields = fields;
        }

        public string Name { get; }

        public IList<RdlcField> Fields { get; }
    }

    internal sealed class RdlcParameter
    {
        internal RdlcParameter(string name, string prompt, IList<string> defaultValues)
        {
            Name = name;
            Prompt = prompt;
            DefaultValues = defaultValues;
        }

        public string Name { get; }

        public string Prompt { get; }

        public IList<string> DefaultValues { get; }
    }

    internal sealed class RdlcDefinition
    {
        private RdlcDefinition(string reportName, IList<RdlcDataSet> dataSets, IList<RdlcParameter> parameters)
        {
            ReportName = reportName;
            DataSets = dataSets;
            Parameters = parameters;
        }

        public string ReportName { get; }

        public IList<RdlcDataSet> DataSets { get; }

        public IList<RdlcParameter> Parameters { get; }

        public RdlcDataSet FindDataSet(string name)
        {
            return DataSets.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public RdlcParameter FindParameter(string name)
        {
            return Parameters.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Finds the file (a Windows-style path is tried with '/' too) and parses it.</summary>
        internal static RdlcDefinition Load(string reportPath)
        {
            if (string.IsNullOrEmpty(reportPath))
            {
                throw new LocalProcessingException("The report definition for report '' has not been specified.");
            }
            string path = Locate(reportPath);
            string reportName = Path.GetFileNameWithoutExtension(reportPath.Replace('\\', '/').Split('/').Last());
            if (path == null)
            {
                throw new LocalProcessingException(
                    "The report definition for report '" + reportName + "' has not been specified. Could not find file '" + reportPath + "'.",
                    new FileNotFoundException("Could not find file '" + reportPath + "'.", reportPath));
            }
            XDocument doc;
            try
            {
                doc = XDocument.Load(path);
            }
            catch (XmlException e)
            {
                throw new LocalProcessingException("The definition of the report '" + reportName + "' is invalid. " + e.Message, e);
            }
            XElement root = doc.Root;
            if (root == null || root.Name.LocalName != "Report")
            {
                throw new LocalProcessingException("The definition of the report '" + reportName + "' is invalid. The root element is not <Report>.");
            }

            var dataSets = new List<RdlcDataSet>();
            foreach (XElement ds in Children(root, "DataSets").SelectMany(e => Children(e, "DataSet")))
            {
                var fields = new List<RdlcField>();
                foreach (XElement f in Children(ds, "Fields").SelectMany(e => Children(e, "Field")))
                {
                    string dataField = Text(f, "DataField");
                    // A field with no DataField, such as a calculated field defined by a Value
                    // expression, is dropped here, while the real class evaluates it.
                    if (dataField != null)
                    {
                        fields.Add(new RdlcField((string)f.Attribute("Name") ?? dataField, dataField));
                    }
                }
                dataSets.Add(new RdlcDataSet((string)ds.Attribute("Name") ?? "", fields));
            }

            var parameters = new List<RdlcParameter>();
            foreach (XElement p in Children(root, "ReportParameters").SelectMany(e => Children(e, "ReportParameter")))
            {
                // Default values that are expressions (starting with '=') are skipped, so such a
                // parameter has no default in this stub; the real class evaluates the expression.
                List<string> defaults = Children(p, "DefaultValue")
                    .SelectMany(d => Children(d, "Values"))
                    .SelectMany(v => Children(v, "Value"))
                    .Select(v => v.Value)
                    .Where(v => !v.StartsWith("=", StringComparison.Ordinal))
                    .ToList();
                parameters.Add(new RdlcParameter((string)p.Attribute("Name") ?? "", Text(p, "Prompt"), defaults));
            }
            return new RdlcDefinition(reportName, dataSets, parameters);
        }

        private static string Locate(string reportPath)
        {
            if (File.Exists(reportPath))
            {
                return reportPath;
            }
            if (Path.DirectorySeparatorChar == '/' && reportPath.IndexOf('\\') >= 0)
            {
                string unix = reportPath.Replace('\\', '/');
                if (File.Exists(unix))
                {
                    return unix;
                }
            }
            return null;
        }

        private static IEnumerable<XElement> Children(XElement parent, string localName)
        {
            return parent.Elements().Where(e => e.Name.LocalName == localName);
        }

        private static string Text(XElement parent, string localName)
        {
            XElement e = Children(parent, localName).FirstOrDefault();
            return e == null ? null : e.Value.Trim();
        }
    }
}
