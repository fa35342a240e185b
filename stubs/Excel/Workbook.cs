// Stand-in for Microsoft.Office.Interop.Excel.Workbook: holds worksheets and writes them to an
// .xlsx through ClosedXML.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        private static readonly object FileNameLock = new object();
        private readonly List<Worksheet> _sheets = new List<Worksheet>();
        private string _savedPath;

        internal Workbook(Application application)
        {
            Application = application;
            _sheets.Add(new Worksheet("Sheet1"));
            ActiveSheet = _sheets[0];
        }

        public Application Application { get; }

        public Worksheet ActiveSheet { get; private set; }

        public IList<Worksheet> Worksheets
        {
            get { return _sheets.AsReadOnly(); }
        }

        /// <summary>Where the workbook was last saved, or null.</summary>
        public string FullName
        {
            get { return _savedPath; }
        }

        /// <summary>Writes every sheet to an .xlsx file at the given path.</summary>
        public void SaveAs(string fileName)
        {
            using (var wb = new XLWorkbook())
            {
                foreach (Worksheet sheet in _sheets)
                {
                    sheet.WriteTo(wb.Worksheets.Add(sheet.Name));
                }
                wb.SaveAs(fileName);
            }
            _savedPath = fileName;
        }

        internal void SaveToDocuments()
        {
            if (_savedPath == null)
            {
                _savedPath = NewFileName();
            }
            SaveAs(_savedPath);
        }

        private static string NewFileName()
        {
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.GetTempPath();
            }
            Directory.CreateDirectory(folder);
            lock (FileNameLock)
            {
                string stem = "Book-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
                string path = Path.Combine(folder, stem + ".xlsx");
                for (int n = 2; File.Exists(path); n++)
                {
                    path = Path.Combine(folder, stem + "-" + n + ".xlsx");
                }
                // Claim the name at once so that a second workbook saved in the same millisecond
                // gets another one.
                using (File.Create(path)) { }
                return path;
            }
        }
    }
}
