// Stand-in for Microsoft.Office.Interop.Excel.Range: a rectangle of cells on a worksheet.
using System;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly Worksheet _sheet;

        internal Range(Worksheet sheet, int row, int column, int rowCount, int columnCount)
        {
            _sheet = sheet;
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        /// <summary>First row, 1-based.</summary>
        public int Row { get; }

        /// <summary>First column, 1-based.</summary>
        public int Column { get; }

        public int RowCount { get; }

        public int ColumnCount { get; }

        public int Count
        {
            get { return RowCount * ColumnCount; }
        }

        public Worksheet Worksheet
        {
            get { return _sheet; }
        }

        /// <summary>Resize[rows, columns]: the range of that size anchored at this one's top-left
        /// cell (Type.Missing keeps the current size). A size of zero gives an empty range.</summary>
        public ResizeAccessor Resize
        {
            get { return new ResizeAccessor(this); }
        }

        /// <summary>this[row, column], 1-based and relative to the range's top-left cell.</summary>
        public Range this[int row, int column]
        {
            get { return new Range(_sheet, Row + row - 1, Column + column - 1, 1, 1); }
        }

        public Range Cells
        {
            get { return this; }
        }

        /// <summary>
        /// One cell: its value. Several: a 1-based object[rows, columns]. Setting a 2-D array fills
        /// the range from its top-left element (the array's extra rows and columns are ignored);
        /// setting anything else puts that value in every cell.
        /// </summary>
        public object Value
        {
            get
            {
                if (RowCount == 1 && ColumnCount == 1)
                {
                    return _sheet.GetValue(Row, Column);
                }
                var result = (object[,])Array.CreateInstance(typeof(object), new[] { RowCount, ColumnCount }, new[] { 1, 1 });
                for (int r = 0; r < RowCount; r++)
                {
                    for (int c = 0; c < ColumnCount; c++)
                    {
                        result[r + 1, c + 1] = _sheet.GetValue(Row + r, Column + c);
                    }
                }
                return result;
            }
            set
            {
                var grid = value as Array;
                if (grid != null && grid.Rank == 2)
                {
                    int r0 = grid.GetLowerBound(0);
                    int c0 = grid.GetLowerBound(1);
                    // Cells beyond the array's size keep their old values, unlike Excel, which
                    // fills them with #N/A.
                    int rows = Math.Min(RowCount, grid.GetLength(0));
                    int cols = Math.Min(ColumnCount, grid.GetLength(1));
                    for (int r = 0; r < rows; r++)
                    {
                        for (int c = 0; c < cols; c++)
                        {
                            _sheet.SetValue(Row + r, Column + c, grid.GetValue(r0 + r, c0 + c));
                        }
                    }
                    return;
                }
                if (grid != null && grid.Rank == 1)
                {
                    // A 1-D array fills a row, as in Excel.
                    int i0 = grid.GetLowerBound(0);
                    int cols = Math.Min(ColumnCount, grid.GetLength(0));
                    for (int r = 0; r < RowCount; r++)
                    {
                        for (int c = 0; c < cols; c++)
                        {
                            _sheet.SetValue(Row + r, Column + c, grid.GetValue(i0 + c));
                        }
                    }
                    return;
                }
                for (int r = 0; r < RowCount; r++)
                {
                    for (int c = 0; c < ColumnCount; c++)
                    {
                        _sheet.SetValue(Row + r, Column + c, value);
                    }
                }
            }
        }

        /// <summary>
        /// Here Value2 is the same as Value, whereas Excel's Value2 returns dates and currency as
        /// plain numbers.
        /// </summary>
        public object Value2
        {
            get { return Value; }
            set { Value = value; }
        }

        /// <summary>
        /// Gives relative addresses such as "A2" or "A2:C5", unlike Excel, whose Address returns
        /// absolute ones such as "$A$2" by default.
        /// </summary>
        public string Address
        {
            get
            {
                string first = ColumnName(Column) + Row;
                return RowCount == 1 && ColumnCount == 1
                    ? first
                    : first + ":" + ColumnName(Column + ColumnCount - 1) + (Row + RowCount - 1);
            }
        }

        internal Range Resized(object rowSize, object columnSize)
        {
            int rows = rowSize == null || rowSize is Missing ? RowCount : Convert.ToInt32(rowSize);
            int cols = columnSize == null || columnSize is Missing ? ColumnCount : Convert.ToInt32(columnSize);
            if (rows < 0 || cols < 0)
            {
                throw new ArgumentOutOfRangeException(rows < 0 ? nameof(rowSize) : nameof(columnSize), "A range cannot have a negative size.");
            }
            return new Range(_sheet, Row, Column, rows, cols);
        }

        /// <summary>Parses "A2", "$A$2" or "A2:C5".</summary>
        internal static Range Parse(Worksheet sheet, string address)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                throw new ArgumentException("A range address is required.", nameof(address));
            }
            string[] parts = address.Replace("$", "").Trim().Split(':');
            if (parts.Length > 2)
            {
                throw new ArgumentException("Bad range address '" + address + "'.", nameof(address));
            }
            int r1, c1;
            ParseCell(parts[0], address, out r1, out c1);
            int r2 = r1, c2 = c1;
            if (parts.Length == 2)
            {
                ParseCell(parts[1], address, out r2, out c2);
            }
            return new Range(sheet, Math.Min(r1, r2), Math.Min(c1, c2), Math.Abs(r2 - r1) + 1, Math.Abs(c2 - c1) + 1);
        }

        private static void ParseCell(string text, string address, out int row, out int column)
        {
            text = text.Trim().ToUpperInvariant();
            int i = 0;
            column = 0;
            while (i < text.Length && text[i] >= 'A' && text[i] <= 'Z')
            {
                column = column * 26 + (text[i] - 'A' + 1);
                i++;
            }
            if (i == 0 || i == text.Length || !int.TryParse(text.Substring(i), out row) || row < 1 || column > 16384)
            {
                throw new ArgumentException("Bad range address '" + address + "'.", nameof(address));
            }
        }

        private static string ColumnName(int column)
        {
            string name = "";
            while (column > 0)
            {
                int m = (column - 1) % 26;
                name = (char)('A' + m) + name;
                column = (column - 1) / 26;
            }
            return name;
        }
    }

    /// <summary>What Range.Resize returns: index it with [rows, columns].</summary>
    public class ResizeAccessor
    {
        private readonly Range _range;

        internal ResizeAccessor(Range range)
        {
            _range = range;
        }

        public Range this[object rowSize, object columnSize]
        {
            get { return _range.Resized(rowSize, columnSize); }
        }
    }
}
