/*
 * Tests that ExportLib writes a two-row table to PDF, Excel and Word files, that it fails on a bad
 * path or a mismatched extension, and that ASNExporter renders a print preview. Parameter builds
 * the same input for every test. The content checks read each written file as UTF-8 text and look
 * for the format marker, title, scope, row count, headers and cell values.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WelleTor;
using Xunit;

public class ExportTests
{
    /// <summary>
    /// The column names include parentheses, which the output is expected to drop ("Name (cn)"
    /// becomes "Name cn").
    /// </summary>
    static ExportParameter Parameter(FileType type, string file)
    {
        var table = new DataTable();
        table.Columns.Add("Name (cn)");
        table.Columns.Add("Mail (mail)");
        table.Rows.Add("alice", "alice@adm.local");
        table.Rows.Add("bob", "bob@adm.local");
        // The file name can be null when the parameter is used only for preview.
        return new ExportParameter { FileType = type, FileName = file, ReportTitle = "All Users", ReportScope = "adm.local", tableDataSource = table };
    }

    [Theory]
    [InlineData(FileType.PDF, ".pdf", "%PDF-1.4")]
    [InlineData(FileType.Excel, ".xls", "urn:schemas-microsoft-com:office:spreadsheet")]
    [InlineData(FileType.Word, ".doc", @"{\rtf1")]
    public void SaveAs_WritesTheReportRows(FileType type, string ext, string format)
    {
        // A GUID file name keeps parallel or repeated runs from sharing a file.
        var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ext);
        string message;
        Assert.True(new ExportLib(Parameter(type, file)).Export(out message), message);
        // Decoding as UTF-8 makes the ASCII format markers and cell values searchable in all three
        // formats.
        var text = Encoding.UTF8.GetString(File.ReadAllBytes(file));
        File.Delete(file);
        // "Total Records : 2" follows from the two rows Parameter adds.
        foreach (var part in new[] { format, "All Users", "Scope of Report : adm.local", "Total Records : 2", "Name cn", "Mail mail", "alice@adm.local", "bob@adm.local" })
            Assert.Contains(part, text);
        // Rows must appear in table order.
        Assert.True(text.IndexOf("alice@") < text.IndexOf("bob@"));
    }

    [Fact]
    public void SaveAs_IntoMissingFolder_ReturnsTheError()
    {
        string message;
        // Writing into a folder that does not exist returns false with a non-empty message instead
        // of throwing.
        Assert.False(new ExportLib(Parameter(FileType.PDF, "/nonexistent-folder/report.pdf")).Export(out message));
        Assert.NotEmpty(message);
    }

    [Fact]
    public void SaveAs_FileNameNotMatchingAFormat_WritesNothing()
    {
        var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        string message;
        // A .txt name with the PDF type is rejected before any file is created.
        Assert.False(new ExportLib(Parameter(FileType.PDF, file)).Export(out message));
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void PrintPreview_RendersTheReportInTheViewer()
    {
        var exporter = new ASNExporter(Parameter(FileType.PDF, null));
        exporter.PrintPreview();
        // Window messages are pumped on this thread every 20 ms for up to 10 seconds, until the
        // viewer form shows in the taskbar.
        for (var end = DateTime.Now.AddSeconds(10); !exporter.FormControl.ShowInTaskbar && DateTime.Now < end; Thread.Sleep(20))
            Application.DoEvents();
        Assert.Equal(RenderState.Completed, exporter.FormControl.renderState);
        Assert.True(exporter.FormControl.ShowInTaskbar);
        exporter.Dispose();
    }
}
