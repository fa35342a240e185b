// Part of the stand-in for Microsoft.Reporting.WinForms: the "PDF" rendering, written by hand:
// Letter pages (landscape when the table is wide) of Helvetica text lines, with the column
// headings repeated on each page.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    internal static class PdfRenderer
    {
        private const float Margin = 36f;
        private const float CellGap = 8f;
        private const float MaxColumnShare = 0.5f;

        // Helvetica advance widths (1/1000 em) of the characters 32..126.
        private static readonly short[] HelveticaWidths =
        {
            278, 278, 355, 556, 556, 889, 667, 191, 333, 333, 389, 584, 278, 333, 278, 278,
            556, 556, 556, 556, 556, 556, 556, 556, 556, 556, 278, 278, 584, 584, 584, 556,
            1015, 667, 667, 722, 722, 667, 611, 778, 722, 278, 500, 667, 556, 833, 722, 778,
            667, 778, 722, 667, 611, 722, 667, 944, 667, 667, 611, 278, 278, 278, 469, 556,
            333, 556, 556, 500, 556, 556, 278, 556, 556, 222, 222, 500, 222, 833, 556, 556,
            556, 556, 333, 500, 278, 556, 500, 722, 500, 500, 500, 334, 260, 334, 584
        };

        internal static byte[] Render(RenderedReport report)
        {
            const float bodySize = 9f;
            const float headingSize = 12f;

            // Natural column widths at the body size, to choose the orientation and the scale.
            var widths = report.Tables.Select(t => NaturalWidths(t, bodySize)).ToList();
            float widest = widths.Select(w => w.Sum() + CellGap * Math.Max(0, w.Length - 1)).DefaultIfEmpty(0).Max();
            widest = Math.Max(widest, report.Heading.Select(h => TextWidth(h, headingSize)).DefaultIfEmpty(0).Max());
            // The page is always Letter size, turned landscape only when the widest table or
            // heading line overflows the portrait width; the real PDF renderer takes page size and
            // margins from the report definition or deviceInfo.
            bool landscape = widest > 612 - 2 * Margin;
            float pageWidth = landscape ? 792 : 612;
            float pageHeight = landscape ? 612 : 792;
            float usable = pageWidth - 2 * Margin;

            var pages = new List<string>();
            var ops = new StringBuilder();
            float y = pageHeight - Margin;
            Action newPage = () =>
            {
                pages.Add(ops.ToString());
                ops.Clear();
                y = pageHeight - Margin;
            };

            foreach (string heading in report.Heading)
            {
                float h = headingSize * 1.3f;
                if (y - h < Margin)
                {
                    newPage();
                }
                y -= h;
                WriteCells(ops, new[] { heading }, new[] { usable }, Margin, y, headingSize, true);
            }

            for (int t = 0; t < report.Tables.Count; t++)
            {
                RenderedTable table = report.Tables[t];
                float[] w = widths[t];
                float total = w.Sum() + CellGap * Math.Max(0, w.Length - 1);
                float size = bodySize;
                if (total > usable)
                {
                    size = Math.Max(6f, bodySize * usable / total);
                    float scale = size / bodySize;
                    w = w.Select(x => x * scale).ToArray();
                    total = w.Sum() + CellGap * Math.Max(0, w.Length - 1);
                    if (total > usable)
                    {
                        // Still too wide at the smallest size: shrink the columns alike; the
                        // text of each cell is cut to its column.
                        float room = usable - CellGap * Math.Max(0, w.Length - 1);
                        float factor = room / w.Sum();
                        w = w.Select(x => x * factor).ToArray();
                    }
                }
                float lineHeight = size * 1.35f;
                string[] header = table.Columns.ToArray();
                Action writeHeader = () =>
                {
                    y -= lineHeight;
                    WriteCells(ops, header, w, Margin, y, size, true);
                    ops.AppendFormat(CultureInfo.InvariantCulture, "0.5 w {0:0.##} {1:0.##} m {2:0.##} {1:0.##} l S\n", Margin, y - 2.5f, Margin + Math.Min(usable, total));
                };

                y -= lineHeight * 0.6f;
                if (y - 3 * lineHeight < Margin)
                {
                    newPage();
                }
                writeHeader();
                foreach (object[] row in table.Rows)
                {
                    if (y - lineHeight < Margin)
                    {
                        newPage();
                        writeHeader();
                    }
                    y -= lineHeight;
                    WriteCells(ops, row.Select(RenderedTable.Format).ToArray(), w, Margin, y, size, false);
                }
            }
            pages.Add(ops.ToString());
            return Write(pages, pageWidth, pageHeight, report.Name);
        }

        private static float[] NaturalWidths(RenderedTable table, float size)
        {
            var w = new float[table.Columns.Count];
            for (int c = 0; c < w.Length; c++)
            {
                float max = TextWidth(table.Columns[c], size) * 1.1f; // headings are bold
                foreach (object[] row in table.Rows)
                {
                    max = Math.Max(max, TextWidth(RenderedTable.Format(row[c]), size));
                }
                w[c] = Math.Min(max, (612 - 2 * Margin) * MaxColumnShare);
            }
            return w;
        }

        private static float TextWidth(string text, float size)
        {
            float units = 0;
            foreach (char ch in text ?? "")
            {
                units += ch >= 32 && ch <= 126 ? HelveticaWidths[ch - 32] : 556;
            }
            return units * size / 1000f;
        }

        private static string Fit(string text, float width, float size)
        {
            if (TextWidth(text, size) <= width)
            {
                return text;
            }
            int n = text.Length;
            while (n > 0 && TextWidth(text.Substring(0, n) + "...", size) > width)
            {
                n--;
            }
            return n == 0 ? "" : text.Substring(0, n) + "...";
        }

        private static void WriteCells(StringBuilder ops, string[] cells, float[] widths, float x, float y, float size, bool bold)
        {
            for (int c = 0; c < cells.Length && c < widths.Length; c++)
            {
                string text = Fit((cells[c] ?? "").Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' '), widths[c], size);
                if (text.Length > 0)
                {
                    ops.AppendFormat(CultureInfo.InvariantCulture, "BT /{0} {1:0.##} Tf {2:0.##} {3:0.##} Td ", bold ? "F2" : "F1", size, x, y);
                    ops.Append(Literal(text)).Append(" Tj ET\n");
                }
                x += widths[c] + CellGap;
            }
        }

        /// <summary>A PDF literal string in WinAnsiEncoding; characters it lacks become '?'.</summary>
        private static string Literal(string text)
        {
            var sb = new StringBuilder("(");
            foreach (char ch in text)
            {
                // The fonts are the standard Helvetica pair and are not embedded, so characters
                // outside WinAnsiEncoding print as '?'; the real renderer embeds the report's
                // fonts and keeps such text.
                int b = WinAnsi(ch);
                if (b == '(' || b == ')' || b == '\\')
                {
                    sb.Append('\\').Append((char)b);
                }
                else if (b < 32 || b > 126)
                {
                    sb.Append('\\').Append(Convert.ToString(b, 8).PadLeft(3, '0'));
                }
                else
                {
                    sb.Append((char)b);
                }
            }
            return sb.Append(')').ToString();
        }

        private static int WinAnsi(char ch)
        {
            if (ch >= 32 && ch <= 126 || ch >= 160 && ch <= 255)
            {
                return ch;
            }
            switch (ch)
            {
                case '\u20AC': return 0x80;
                case '\u201A': return 0x82;
                case '\u201E': return 0x84;
                case '\u2026': return 0x85;
                case '\u2018': return 0x91;
                case '\u2019': return 0x92;
                case '\u201C': return 0x93;
                case '\u201D': return 0x94;
                case '\u2022': return 0x95;
                case '\u2013': return 0x96;
                case '\u2014': return 0x97;
                case '\u2122': return 0x99;
                default: return '?';
            }
        }

        private static byte[] Write(List<string> pages, float pageWidth, float pageHeight, string title)
        {
            // Objects: 1 catalog, 2 page tree, 3 Helvetica, 4 Helvetica-Bold, 5 info, then a page
            // and its content stream for each page.
            var objects = new List<byte[]>();
            var latin = Encoding.GetEncoding("ISO-8859-1");
            Func<string, byte[]> ascii = s => latin.GetBytes(s);
            var kids = string.Join(" ", Enumerable.Range(0, pages.Count).Select(i => (6 + 2 * i) + " 0 R"));
            objects.Add(ascii("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(ascii("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            objects.Add(ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            objects.Add(ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"));
            objects.Add(ascii("<< /Title " + Literal(title ?? "") + " /Producer (ReportViewer stand-in) >>"));
            string mediaBox = string.Format(CultureInfo.InvariantCulture, "[0 0 {0:0} {1:0}]", pageWidth, pageHeight);
            for (int i = 0; i < pages.Count; i++)
            {
                byte[] content = latin.GetBytes(pages[i]);
                objects.Add(ascii("<< /Type /Page /Parent 2 0 R /MediaBox " + mediaBox +
                                  " /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents " + (7 + 2 * i) + " 0 R >>"));
                using (var s = new MemoryStream())
                {
                    byte[] head = ascii("<< /Length " + content.Length + " >>\nstream\n");
                    s.Write(head, 0, head.Length);
                    s.Write(content, 0, content.Length);
                    byte[] tail = ascii("\nendstream");
                    s.Write(tail, 0, tail.Length);
                    objects.Add(s.ToArray());
                }
            }

            using (var pdf = new MemoryStream())
            {
                Action<byte[]> put = b => pdf.Write(b, 0, b.Length);
                put(ascii("%PDF-1.4\n"));
                put(new byte[] { (byte)'%', 0xE2, 0xE3, 0xCF, 0xD3, (byte)'\n' });
                var offsets = new long[objects.Count];
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets[i] = pdf.Position;
                    put(ascii((i + 1) + " 0 obj\n"));
                    put(objects[i]);
                    put(ascii("\nendobj\n"));
                }
                long xref = pdf.Position;
                var sb = new StringBuilder();
                sb.Append("xref\n0 ").Append(objects.Count + 1).Append('\n');
                sb.Append("0000000000 65535 f \n");
                foreach (long offset in offsets)
                {
                    sb.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                }
                sb.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R /Info 5 0 R >>\n");
                sb.Append("startxref\n").Append(xref.ToString(CultureInfo.InvariantCulture)).Append("\n%%EOF\n");
                put(ascii(sb.ToString()));
                return pdf.ToArray();
            }
        }
    }
}
