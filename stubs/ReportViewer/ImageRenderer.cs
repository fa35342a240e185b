// Part of the stand-in for Microsoft.Reporting.WinForms: the "Image" rendering (PNG by default)
// drawn with System.Drawing (libgdiplus under mono).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    internal static class ImageRenderer
    {
        private const int Margin = 20;
        private const int CellPadding = 4;
        private const int MaxColumnWidth = 360;
        private const int MaxHeight = 30000;

        internal static byte[] Render(RenderedReport report, string deviceInfo, List<Warning> warnings, out string mimeType, out string extension)
        {
            ImageFormat format = Format(deviceInfo, out mimeType, out extension);
            using (var measureBitmap = new Bitmap(1, 1))
            using (Graphics measure = Graphics.FromImage(measureBitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Regular, GraphicsUnit.Point))
            using (var bold = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold, GraphicsUnit.Point))
            using (var headingFont = new Font(FontFamily.GenericSansSerif, 11f, FontStyle.Bold, GraphicsUnit.Point))
            {
                int lineHeight = (int)Math.Ceiling(font.GetHeight(measure)) + 2 * CellPadding;
                int headingHeight = (int)Math.Ceiling(headingFont.GetHeight(measure)) + 4;

                // Lay out: column widths of each table, and the total size.
                int width = 200;
                int height = Margin;
                foreach (string line in report.Heading)
                {
                    width = Math.Max(width, (int)Math.Ceiling(measure.MeasureString(line, headingFont).Width) + 2 * Margin);
                    height += headingHeight;
                }
                var widths = new List<int[]>();
                foreach (RenderedTable table in report.Tables)
                {
                    var w = new int[table.Columns.Count];
                    for (int c = 0; c < w.Length; c++)
                    {
                        float max = measure.MeasureString(table.Columns[c], bold).Width;
                        foreach (object[] row in table.Rows)
                        {
                            max = Math.Max(max, measure.MeasureString(RenderedTable.Format(row[c]), font).Width);
                        }
                        w[c] = Math.Min(MaxColumnWidth, (int)Math.Ceiling(max) + 2 * CellPadding);
                    }
                    widths.Add(w);
                    width = Math.Max(width, w.Sum() + 2 * Margin);
                    height += lineHeight / 2 + lineHeight * (1 + table.Rows.Count);
                }
                height += Margin;
                if (height > MaxHeight)
                {
                    warnings.Add(new Warning("rsImageTooTall", "The image was cut off at " + MaxHeight + " pixels.", report.Name, "Report", Severity.Warning));
                    height = MaxHeight;
                }

                using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
                using (Graphics g = Graphics.FromImage(bitmap))
                using (var headerBrush = new SolidBrush(Color.FromArgb(220, 220, 220)))
                using (var cellFormat = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
                {
                    g.Clear(Color.White);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    float y = Margin;
                    foreach (string line in report.Heading)
                    {
                        g.DrawString(line, headingFont, Brushes.Black, Margin, y);
                        y += headingHeight;
                    }
                    for (int t = 0; t < report.Tables.Count && y < height; t++)
                    {
                        RenderedTable table = report.Tables[t];
                        int[] w = widths[t];
                        y += lineHeight / 2;
                        DrawRow(g, table.Columns.Cast<object>().ToArray(), w, y, lineHeight, bold, headerBrush, cellFormat);
                        y += lineHeight;
                        foreach (object[] row in table.Rows)
                        {
                            if (y >= height)
                            {
                                break;
                            }
                            DrawRow(g, row, w, y, lineHeight, font, null, cellFormat);
                            y += lineHeight;
                        }
                    }
                    using (var stream = new MemoryStream())
                    {
                        bitmap.Save(stream, format);
                        return stream.ToArray();
                    }
                }
            }
        }

        private static void DrawRow(Graphics g, object[] cells, int[] widths, float y, int lineHeight, Font font, Brush background, StringFormat format)
        {
            float x = Margin;
            for (int c = 0; c < widths.Length; c++)
            {
                var box = new RectangleF(x, y, widths[c], lineHeight);
                if (background != null)
                {
                    g.FillRectangle(background, box);
                }
                g.DrawRectangle(Pens.Gray, x, y, widths[c], lineHeight);
                var text = new RectangleF(x + CellPadding, y + CellPadding, widths[c] - 2 * CellPadding, lineHeight - CellPadding);
                g.DrawString(RenderedTable.Format(cells[c]), font, Brushes.Black, text, format);
                x += widths[c];
            }
        }

        private static ImageFormat Format(string deviceInfo, out string mimeType, out string extension)
        {
            string wanted = null;
            if (!string.IsNullOrWhiteSpace(deviceInfo))
            {
                try
                {
                    XElement output = XDocument.Parse(deviceInfo).Descendants().FirstOrDefault(e => e.Name.LocalName == "OutputFormat");
                    wanted = output == null ? null : output.Value.Trim().ToUpperInvariant();
                }
                catch (System.Xml.XmlException e)
                {
                    throw new LocalProcessingException("The device info is not well-formed XML: " + e.Message, e);
                }
            }
            switch (wanted)
            {
                case "JPEG":
                case "JPG":
                    mimeType = "image/jpeg";
                    extension = "jpg";
                    return ImageFormat.Jpeg;
                case "BMP":
                    mimeType = "image/bmp";
                    extension = "bmp";
                    return ImageFormat.Bmp;
                case "GIF":
                    mimeType = "image/gif";
                    extension = "gif";
                    return ImageFormat.Gif;
                // TIFF here is one image of the whole report, whereas the real renderer writes a
                // multi-page TIFF with one page per report page.
                case "TIFF":
                case "TIF":
                    mimeType = "image/tiff";
                    extension = "tif";
                    return ImageFormat.Tiff;
                // A missing or unknown OutputFormat, EMF included, gives PNG; the real Image
                // rendering defaults to TIFF and can also produce EMF.
                default:
                    mimeType = "image/png";
                    extension = "png";
                    return ImageFormat.Png;
            }
        }
    }
}
