// Stand-in for Microsoft.Reporting.WinForms.LocalReport: a report processed on this machine from
// an .rdlc file. It renders the rows bound to each of the report's DataSets (the fields the
// .rdlc lists) as a plain table under a heading made of the parameter values; the layout in the
// report body is not followed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private readonly List<ReportParameter> _parameters = new List<ReportParameter>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        /// <summary>
        /// Only a file named here is read; the real class can also load its definition from an
        /// embedded resource or a stream, and this stub has no way to do that.
        /// </summary>
        public string ReportPath { get; set; }

        /// <summary>
        /// This flag and EnableHyperlinks are stored but never read by this stub; the real class
        /// uses them to allow external images and hyperlinks when rendering.
        /// </summary>
        public bool EnableExternalImages { get; set; }

        public bool EnableHyperlinks { get; set; }

        public string DisplayName { get; set; }

        public ReportDataSourceCollection DataSources { get; }

        public void SetParameters(ReportParameter parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException(nameof(parameter));
            }
            SetParameters(new[] { parameter });
        }

        /// <summary>Sets parameter values; a parameter the report does not declare is an error
        /// (checked here when the report can be read, and again when rendering).</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }
            List<ReportParameter> list = parameters.ToList();
            RdlcDefinition definition = TryLoad();
            foreach (ReportParameter p in list)
            {
                if (p == null || string.IsNullOrEmpty(p.Name))
                {
                    throw new ArgumentException("A report parameter needs a name.", nameof(parameters));
                }
                if (definition != null)
                {
                    CheckParameterDeclared(definition, p.Name);
                }
                _parameters.RemoveAll(x => string.Equals(x.Name, p.Name, StringComparison.OrdinalIgnoreCase));
                _parameters.Add(p);
            }
        }

        /// <summary>The declared parameters with the values set (or their defaults).</summary>
        public IList<ReportParameter> GetParameters()
        {
            // This stub returns plain ReportParameter values. The real class's GetParameters gives
            // a ReportParameterInfoCollection, which carries each parameter's type, state and
            // valid values.
            RdlcDefinition definition = RdlcDefinition.Load(ReportPath);
            return definition.Parameters.Select(d => ValueOf(d)).ToList();
        }

        /// <summary>Reads the report and checks that its data and parameters fit it.</summary>
        public void Refresh()
        {
            Process(new List<Warning>());
        }

        public byte[] Render(string format)
        {
            return Render(format, null);
        }

        public byte[] Render(string format, string deviceInfo)
        {
            string mimeType, encoding, fileNameExtension;
            string[] streams;
            Warning[] warnings;
            return Render(format, deviceInfo, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
        }

        /// <summary>
        /// format: "Image" (PNG unless deviceInfo's OutputFormat names JPEG, BMP, GIF or TIFF),
        /// "PDF", "EXCEL" or "EXCELOPENXML" (both give .xlsx).
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            if (format == null)
            {
                throw new ArgumentNullException(nameof(format));
            }
            string f = format.Trim().ToUpperInvariant();
            if (f != "IMAGE" && f != "PDF" && f != "EXCEL" && f != "EXCELOPENXML")
            {
                throw new ArgumentOutOfRangeException(nameof(format), format,
                    "The rendering extension '" + format + "' is not supported: use Image, PDF, EXCEL or EXCELOPENXML.");
            }
            var warningList = new List<Warning>();
            RenderedReport report = Process(warningList);
            byte[] bytes;
            switch (f)
            {
                case "IMAGE":
                    // With no OutputFormat in deviceInfo this stub gives PNG, while the real Image
                    // renderer defaults to TIFF.
                    bytes = ImageRenderer.Render(report, deviceInfo, warningList, out mimeType, out fileNameExtension);
                    break;
                case "PDF":
                    // deviceInfo is ignored for PDF and Excel here, whereas the real renderers
                    // read settings such as page size and margins from it.
                    bytes = PdfRenderer.Render(report);
                    mimeType = "application/pdf";
                    fileNameExtension = "pdf";
                    break;
                // "EXCEL" also gives .xlsx here; in the real class it gives the older binary .xls
                // format and only EXCELOPENXML gives .xlsx.
                default:
                    bytes = ExcelRenderer.Render(report);
                    mimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                    fileNameExtension = "xlsx";
                    break;
            }
            encoding = null;
            streams = new string[0];
            warnings = warningList.ToArray();
            return bytes;
        }

        private RdlcDefinition TryLoad()
        {
            try
            {
                return string.IsNullOrEmpty(ReportPath) ? null : RdlcDefinition.Load(ReportPath);
            }
            catch (LocalProcessingException)
            {
                return null;
            }
        }

        private static void CheckParameterDeclared(RdlcDefinition definition, string name)
        {
            if (definition.FindParameter(name) == null)
            {
                throw new LocalProcessingException(
                    "An attempt was made to set a report parameter '" + name + "' that is not defined in this report ('" + definition.ReportName + "').");
            }
        }

        private ReportParameter ValueOf(RdlcParameter declared)
        {
            ReportParameter set = _parameters.FirstOrDefault(p => string.Equals(p.Name, declared.Name, StringComparison.OrdinalIgnoreCase));
            if (set != null)
            {
                return set;
            }
            return new ReportParameter(declared.Name, declared.DefaultValues.ToArray());
        }

        private RenderedReport Process(List<Warning> warnings)
        {
            RdlcDefinition definition = RdlcDefinition.Load(ReportPath);
            foreach (ReportParameter p in _parameters)
            {
                CheckParameterDeclared(definition, p.Name);
            }
            foreach (ReportDataSource source in DataSources)
            {
                if (source == null || definition.FindDataSet(source.Name) == null)
                {
                    throw new LocalProcessingException(
                        "The data source '" + (source == null ? "" : source.Name) + "' is not a DataSet of the report '" + definition.ReportName + "'.");
                }
            }

            var report = new RenderedReport(DisplayName ?? definition.ReportName);
            foreach (RdlcParameter declared in definition.Parameters)
            {
                ReportParameter value = ValueOf(declared);
                // A parameter left without a value only adds a warning here and is left out of the
                // heading; the real class stops processing with an error saying the parameter is
                // missing a value.
                if (value.Values.Count == 0)
                {
                    warnings.Add(new Warning("rsMissingParameterValue", "The parameter '" + declared.Name + "' has no value.", declared.Name, "ReportParameter", Severity.Warning));
                    continue;
                }
                foreach (string line in value.Lines())
                {
                    report.Heading.Add(line);
                }
            }

            foreach (RdlcDataSet dataSet in definition.DataSets)
            {
                ReportDataSource source = DataSources.LastOrDefault(d => string.Equals(d.Name, dataSet.Name, StringComparison.OrdinalIgnoreCase));
                if (source == null)
                {
                    throw new LocalProcessingException("A data source instance has not been supplied for the data source '" + dataSet.Name + "'.");
                }
                report.Tables.Add(ReadTable(dataSet, source.Value, warnings));
            }
            return report;
        }

        private static RenderedTable ReadTable(RdlcDataSet dataSet, object data, List<Warning> warnings)
        {
            var table = new RenderedTable(dataSet.Name, dataSet.Fields.Select(f => f.Name).ToList());
            var missing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (object item in Items(data))
            {
                var row = new object[dataSet.Fields.Count];
                for (int i = 0; i < row.Length; i++)
                {
                    object value;
                    if (TryRead(item, dataSet.Fields[i].DataField, out value))
                    {
                        row[i] = value is DBNull ? null : value;
                    }
                    else if (missing.Add(dataSet.Fields[i].DataField))
                    {
                        warnings.Add(new Warning("rsMissingFieldInDataSet",
                            "The dataset '" + dataSet.Name + "' contains a definition for the Field '" + dataSet.Fields[i].Name +
                            "'. This field is missing from the returned result set from the data source.",
                            dataSet.Fields[i].Name, "Field", Severity.Warning));
                    }
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private static IEnumerable Items(object data)
        {
            if (data == null)
            {
                return new object[0];
            }
            var dataTable = data as DataTable;
            if (dataTable != null)
            {
                return dataTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
            }
            var dataSet = data as DataSet;
            if (dataSet != null)
            {
                return dataSet.Tables.Count == 0 ? new object[0] : Items(dataSet.Tables[0]);
            }
            var listSource = data as IListSource;
            if (listSource != null && !(data is IEnumerable))
            {
                return listSource.GetList();
            }
            var enumerable = data as IEnumerable;
            if (enumerable != null && !(data is string))
            {
                return enumerable;
            }
            return new[] { data };
        }

        private static bool TryRead(object item, string field, out object value)
        {
            value = null;
            if (item == null)
            {
                return true;
            }
            var row = item as DataRow;
            if (row != null)
            {
                if (!row.Table.Columns.Contains(field))
                {
                    return false;
                }
                value = row[field];
                return true;
            }
            var rowView = item as DataRowView;
            if (rowView != null)
            {
                if (!rowView.Row.Table.Columns.Contains(field))
                {
                    return false;
                }
                value = rowView[field];
                return true;
            }
            var record = item as IDataRecord;
            if (record != null)
            {
                for (int i = 0; i < record.FieldCount; i++)
                {
                    if (string.Equals(record.GetName(i), field, StringComparison.OrdinalIgnoreCase))
                    {
                        value = record.GetValue(i);
                        return true;
                    }
                }
                return false;
            }
            var dictionary = item as IDictionary;
            if (dictionary != null)
            {
                foreach (DictionaryEntry e in dictionary)
                {
                    if (string.Equals(Convert.ToString(e.Key), field, StringComparison.OrdinalIgnoreCase))
                    {
                        value = e.Value;
                        return true;
                    }
                }
                return false;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(field, true);
            if (property == null)
            {
                return false;
            }
            value = property.GetValue(item);
            return true;
        }
    }

    /// <summary>What the renderers draw: heading lines, then one table per DataSet.</summary>
    internal sealed class RenderedReport
    {
        internal RenderedReport(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public List<string> Heading { get; } = new List<string>();

        public List<RenderedTable> Tables { get; } = new List<RenderedTable>();
    }

    internal sealed class RenderedTable
    {
        internal RenderedTable(string name, IList<string> columns)
        {
            Name = name;
            Columns = columns;
        }

        public string Name { get; }

        public IList<string> Columns { get; }

        public List<object[]> Rows { get; } = new List<object[]>();

        internal static string Format(object value)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }
            if (value is DateTime)
            {
                var d = (DateTime)value;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString();
            }
            var bytes = value as byte[];
            if (bytes != null)
            {
                return "(" + bytes.Length + " bytes)";
            }
            return Convert.ToString(value) ?? "";
        }
    }
}
