// Stand-in for Microsoft.ReportViewer.WinForms (namespace Microsoft.Reporting.WinForms), the ReportViewer control,
// which is Windows-only and not served for Mono. Only the members WelleTor calls. LocalReport reads the loaded RDL
// (the visible body textboxes and the Tablix rows, "=Fields!X.Value" cells filled from the bound DataTable) and renders
// that content itself: PDF (text lines), Excel (SpreadsheetML 2003 XML), Word (RTF). The control shows the same lines
// (framed as a page in PrintLayout); PrintDialog prints them through System.Drawing.Printing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public enum PageCountMode { Estimate, Actual }

    public sealed class Warning { }

    public class RenderingCompleteEventArgs : EventArgs { }

    public sealed class RenderingExtension
    {
        internal RenderingExtension(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public sealed class ReportViewerStatus
    {
        public bool CanExport { get; internal set; }
    }

    public class LocalReport
    {
        private XDocument definition;

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void LoadReportDefinition(Stream stream) { definition = XDocument.Load(stream); }

        public RenderingExtension[] ListRenderingExtensions()
        {
            return new[] { new RenderingExtension("Excel"), new RenderingExtension("PDF"), new RenderingExtension("WORD") };
        }

        /// <summary>
        /// Unlike ReportViewer, this stub ignores deviceInfo, never returns warnings, and renders
        /// only text lines taken from the definition rather than a laid-out report.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            List<string> texts;
            List<string[]> rows = Content(out texts);
            encoding = null;
            streams = new string[0];
            warnings = new Warning[0];
            switch (format.ToUpperInvariant())
            {
                case "PDF": mimeType = "application/pdf"; fileNameExtension = "pdf"; return Pdf(Lines(texts, rows));
                // The real Excel extension writes a binary .xls workbook; this stub writes
                // SpreadsheetML XML under the same MIME type and extension.
                case "EXCEL": mimeType = "application/vnd.ms-excel"; fileNameExtension = "xls"; return Excel(texts, rows);
                // The real Word extension writes a binary .doc file; this stub writes RTF labelled
                // as .doc.
                case "WORD": mimeType = "application/msword"; fileNameExtension = "doc"; return Word(texts, rows);
            }
            throw new ArgumentOutOfRangeException("format", format, "The rendering extension is not supported.");
        }

        internal List<string[]> Content(out List<string> texts)
        {
            if (definition == null)
                throw new InvalidOperationException("The source of the report definition has not been specified.");
            XNamespace ns = definition.Root.Name.Namespace;
            DataTable table = null;
            foreach (var set in definition.Root.Descendants(ns + "DataSet"))
            {
                var name = (string)set.Attribute("Name");
                var source = DataSources.FirstOrDefault(d => d.Name == name);
                if (source == null)
                    throw new InvalidOperationException(string.Format("A data source instance has not been supplied for the data source '{0}'.", name));
                // Here the first DataSet's table feeds every Tablix, whereas ReportViewer binds
                // each data region to the dataset it names.
                table = table ?? (DataTable)source.Value;
            }
            var items = definition.Root.Element(ns + "Body").Element(ns + "ReportItems");
            texts = items.Elements(ns + "Textbox")
                .Where(b => (string)b.Element(ns + "Visibility")?.Element(ns + "Hidden") != "true")
                .Select(b => Text(b, ns)).ToList();
            var rows = new List<string[]>();
            foreach (var row in items.Descendants(ns + "TablixRow"))
            {
                var cells = row.Descendants(ns + "Textbox").Select(b => Text(b, ns)).ToArray();
                if (!cells.Any(IsField))
                    rows.Add(cells);
                else
                    foreach (DataRow data in table.Rows)
                        rows.Add(cells.Select(c => IsField(c) ? Convert.ToString(data[c.Substring(8, c.Length - 14)]) : c).ToArray());
            }
            return rows;
        }

        internal List<string> Lines()
        {
            List<string> texts;
            var rows = Content(out texts);
            return Lines(texts, rows);
        }

        private static bool IsField(string value) => value.StartsWith("=Fields!") && value.EndsWith(".Value");

        private static string Text(XElement box, XNamespace ns) =>
            string.Concat(box.Descendants(ns + "TextRun").Select(r => (string)r.Element(ns + "Value")));

        private static List<string> Lines(List<string> texts, List<string[]> rows) =>
            texts.Concat(rows.Select(r => string.Join(" | ", r))).ToList();

        private static byte[] Pdf(List<string> lines)
        {
            const int perPage = 64, width = 110;
            lines = lines.SelectMany(l => Enumerable.Range(0, Math.Max(1, (l.Length + width - 1) / width))
                .Select(i => l.Substring(i * width, Math.Min(width, l.Length - i * width)))).ToList();
            int pages = Math.Max(1, (lines.Count + perPage - 1) / perPage);
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", Enumerable.Range(0, pages).Select(p => (4 + 2 * p) + " 0 R")) + "] /Count " + pages + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (int p = 0; p < pages; p++)
            {
                var content = new StringBuilder("BT /F1 9 Tf 12 TL 36 810 Td\n");
                foreach (var line in lines.Skip(p * perPage).Take(perPage))
                    content.Append('(').Append(PdfText(line)).Append(") '\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return pdf.ToString().Select(c => (byte)c).ToArray();
        }

        private static string PdfText(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '(' || c == ')') sb.Append('\\').Append(c);
                else sb.Append(c < ' ' ? ' ' : c > 255 ? '?' : c);
            }
            return sb.ToString();
        }

        private static byte[] Excel(List<string> texts, List<string[]> rows)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            Func<IEnumerable<string>, XElement> row = cells => new XElement(ss + "Row",
                cells.Select(c => new XElement(ss + "Cell", new XElement(ss + "Data", new XAttribute(ss + "Type", "String"), c))));
            var doc = new XDocument(new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName), new XAttribute("xmlns", ss.NamespaceName),
                    new XElement(ss + "Worksheet", new XAttribute(ss + "Name", "Sheet1"),
                        new XElement(ss + "Table", texts.Select(t => row(new[] { t })), rows.Select(row)))));
            var stream = new MemoryStream();
            doc.Save(stream);
            return stream.ToArray();
        }

        private static byte[] Word(List<string> texts, List<string[]> rows)
        {
            var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18 ");
            foreach (var text in texts)
                rtf.Append(Rtf(text)).Append(@"\par ");
            foreach (var row in rows)
            {
                rtf.Append(@"\trowd\trgaph70");
                for (int i = 1; i <= row.Length; i++)
                    rtf.Append(@"\cellx").Append(i * 9600 / row.Length);
                foreach (var cell in row)
                    rtf.Append(@"\pard\intbl ").Append(Rtf(cell)).Append(@"\cell ");
                rtf.Append(@"\row ");
            }
            return Encoding.ASCII.GetBytes(rtf.Append(@"\pard}").ToString());
        }

        private static string Rtf(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c > 127) sb.Append(@"\u").Append((short)c).Append('?');
                else sb.Append(c < ' ' ? ' ' : c);
            }
            return sb.ToString();
        }
    }

    public class ReportViewer : UserControl
    {
        private DisplayMode displayMode;
        private List<string> lines = new List<string>();

        public ReportViewer()
        {
            AutoScroll = true;
            BackColor = Color.White;
            ResizeRedraw = true;
            Reset();
        }

        /// <summary>
        /// These three settings are stored but change nothing in this stub, unlike the real
        /// control.
        /// </summary>
        public PageCountMode PageCountMode { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowExportButton { get; set; }
        public LocalReport LocalReport { get; private set; }
        public ReportViewerStatus CurrentStatus { get; private set; }

        public event EventHandler<EventArgs> StatusChanged;

        public void Reset()
        {
            LocalReport = new LocalReport();
            CurrentStatus = new ReportViewerStatus();
        }

        /// <summary>
        /// The real control processes the report in the background and raises RenderingComplete;
        /// this stub builds the lines synchronously and raises no such event.
        /// </summary>
        public void RefreshReport()
        {
            try
            {
                lines = LocalReport.Lines();
                CurrentStatus.CanExport = true;
            }
            catch (Exception ex)
            {
                lines = new List<string> { ex.Message };
                CurrentStatus.CanExport = false;
            }
            AutoScrollMinSize = new Size(0, lines.Count * 15 + 40);
            Invalidate();
            StatusChanged?.Invoke(this, EventArgs.Empty);
        }

        public void SetDisplayMode(DisplayMode mode)
        {
            displayMode = mode;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var font = new Font("Arial", 9))
            {
                float y = 20 + AutoScrollPosition.Y, height = font.GetHeight(e.Graphics);
                if (displayMode == DisplayMode.PrintLayout)
                    e.Graphics.DrawRectangle(Pens.Gray, 10, y - 10, ClientSize.Width - 20, lines.Count * height + 20);
                foreach (var line in lines)
                {
                    e.Graphics.DrawString(line, font, Brushes.Black, 20, y);
                    y += height;
                }
            }
        }

        public DialogResult PrintDialog()
        {
            using (var dialog = new PrintDialog { Document = CreateDocument(), UseEXDialog = true })
            {
                var result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                    dialog.Document.Print();
                return result;
            }
        }

        public DialogResult ExportDialog(RenderingExtension extension, string deviceInfo, string fileName)
        {
            string mimeType, encoding, fileNameExtension;
            string[] streams;
            Warning[] warnings;
            File.WriteAllBytes(fileName, LocalReport.Render(extension.Name, deviceInfo, out mimeType, out encoding, out fileNameExtension, out streams, out warnings));
            return DialogResult.OK;
        }

        private PrintDocument CreateDocument()
        {
            int next = 0;
            var document = new PrintDocument();
            document.BeginPrint += (s, e) => next = 0;
            document.PrintPage += (s, e) =>
            {
                using (var font = new Font("Arial", 9))
                {
                    float y = e.MarginBounds.Top, height = font.GetHeight(e.Graphics);
                    for (; next < lines.Count && y + height <= e.MarginBounds.Bottom; y += height)
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                }
                e.HasMorePages = next < lines.Count;
            };
            return document;
        }
    }
}
