// Stand-in for Microsoft.Office.Interop.Excel.Worksheet: a sparse grid of cell values.
// C# has no indexed properties outside COM, so Range["A2"] and Cells[r, c] go through
// properties returning small objects with indexers.
using System;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        // (row, column), both 1-based.
        internal readonly Dictionary<long, object> Values = new Dictionary<long, object>();

        public Worksheet() : this("Sheet1")
        {
        }

        internal Worksheet(string name)
        {
            Name = name;
            Range = new RangeAccessor(this);
        }

        public string Name { get; set; }

        /// <summary>Range["A2"] or Range["A2:C5"].</summary>
        public RangeAccessor Range { get; }

        /// <summary>All cells of the sheet; Cells[row, column] is one cell (1-based).</summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, 1048576, 16384); }
        }

        internal static long Key(int row, int column)
        {
            return ((long)row << 20) | (uint)column;
        }

        internal object GetValue(int row, int column)
        {
            object v;
            return Values.TryGetValue(Key(row, column), out v) ? v : null;
        }

        internal void SetValue(int row, int column, object value)
        {
            if (row < 1 || column < 1 || row > 1048576 || column > 16384)
            {
                throw new ArgumentOutOfRangeException(nameof(row), "Cell R" + row + "C" + column + " is outside the sheet.");
            }
            if (value == null || value is DBNull)
            {
                Values.Remove(Key(row, column));
            }
            else
            {
                Values[Key(row, column)] = value;
            }
        }

        internal void WriteTo(IXLWorksheet target)
        {
            foreach (KeyValuePair<long, object> pair in Values)
            {
                int row = (int)(pair.Key >> 20);
                int column = (int)(pair.Key & 0xFFFFF);
                CellWriter.Write(target.Cell(row, column), pair.Value);
            }
        }
    }

    /// <summary>What Worksheet.Range returns: index it with an address.</summary>
    public class RangeAccessor
    {
        private readonly Worksheet _sheet;

        internal RangeAccessor(Worksheet sheet)
        {
            _sheet = sheet;
        }

        public Range this[string address]
        {
            get { return Excel.Range.Parse(_sheet, address); }
        }

        /// <summary>Range[cell1, cell2]: the rectangle spanning both (addresses or ranges).</summary>
        public Range this[object cell1, object cell2]
        {
            get
            {
                Range a = cell1 as Range ?? Excel.Range.Parse(_sheet, Convert.ToString(cell1));
                Range b = cell2 as Range ?? Excel.Range.Parse(_sheet, Convert.ToString(cell2));
                int top = Math.Min(a.Row, b.Row);
                int left = Math.Min(a.Column, b.Column);
                int bottom = Math.Max(a.Row + a.RowCount, b.Row + b.RowCount);
                int right = Math.Max(a.Column + a.ColumnCount, b.Column + b.ColumnCount);
                return new Range(_sheet, top, left, bottom - top, right - left);
            }
        }
    }
}
