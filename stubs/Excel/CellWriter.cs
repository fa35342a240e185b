// Part of the stand-in for Microsoft.Office.Interop.Excel: puts a .NET value into a ClosedXML
// cell with the type Excel would have given it (numbers as numbers, dates as dates, text as
// text, DBNull as empty). The ReportViewer stand-in links this file for its spreadsheets.
using System;
using System.Globalization;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    internal static class CellWriter
    {
        internal static void Write(IXLCell cell, object value)
        {
            if (value == null || value is DBNull)
            {
                return;
            }
            if (value is string s)
            {
                // SetValue keeps a string as text ("0012" stays "0012"); assigning Value would
                // turn it into a number.
                cell.SetValue(s);
                return;
            }
            if (value is bool b)
            {
                cell.SetValue(b);
                return;
            }
            if (value is DateTime dt)
            {
                cell.SetValue(dt);
                return;
            }
            if (value is DateTimeOffset dto)
            {
                cell.SetValue(dto.DateTime);
                return;
            }
            if (value is TimeSpan ts)
            {
                cell.SetValue(ts);
                return;
            }
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    cell.SetValue(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                    return;
            }
            string text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? "";
            cell.SetValue(text);
        }
    }
}
