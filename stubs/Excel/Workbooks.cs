// Stand-in for Microsoft.Office.Interop.Excel.Workbooks (the application's list of open
// workbooks).
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks : IEnumerable<Workbook>
    {
        private readonly List<Workbook> _books = new List<Workbook>();
        private readonly Application _application;

        internal Workbooks(Application application)
        {
            _application = application;
        }

        public int Count
        {
            get { return _books.Count; }
        }

        /// <summary>1-based, as in Excel.</summary>
        public Workbook this[int index]
        {
            get { return _books[index - 1]; }
        }

        /// <summary>Adds a new workbook with one empty sheet; the template is ignored.</summary>
        public Workbook Add(object template)
        {
            var book = new Workbook(_application);
            _books.Add(book);
            return book;
        }

        public IEnumerator<Workbook> GetEnumerator()
        {
            return _books.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
