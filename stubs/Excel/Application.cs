// Stand-in for Microsoft.Office.Interop.Excel.Application (Excel's automation object): no Excel
// is started; making it visible saves each open workbook as an .xlsx in the documents folder.
using System;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private bool _visible;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        /// <summary>The workbook added last, or null when none is open.</summary>
        public Workbook ActiveWorkbook
        {
            get { return Workbooks.Count == 0 ? null : Workbooks[Workbooks.Count]; }
        }

        /// <summary>
        /// Setting true while workbooks are open saves each of them (what the user would have seen
        /// in Excel) to its own .xlsx in the documents folder; the same workbook always goes to
        /// the same file.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (value)
                {
                    foreach (Workbook book in Workbooks)
                    {
                        book.SaveToDocuments();
                    }
                }
            }
        }

        public void Quit()
        {
            _visible = false;
        }
    }
}
