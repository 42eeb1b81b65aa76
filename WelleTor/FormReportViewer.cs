/*
 * Builds a report definition from the columns of a data table carried by the export parameter,
 * shows it with that table in an embedded report viewer, and then carries out one requested
 * action. On load the form generates the definition in memory, displays the report and maps the
 * viewer's Excel, image and PDF renderers to the extensions "xls", "tif" and "pdf". Status changes
 * from the viewer mark rendering as completed once export is possible, which starts the timer; its
 * tick then exports to ExportFileName, prints, or switches to print layout. ReqAction and
 * ExportFileName must be set before that tick.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;


namespace WelleTor
{
    public partial class FormReportViewer : Form
    {
        public RequestedAction ReqAction;
        public string ExportFileName;
        private bool initialized;
        /// <summary>
        /// Current report definition; each reload disposes the previous stream before generating a
        /// new one.
        /// </summary>
        private MemoryStream m_rdl;
        /// <summary>
        /// Maps a lower-case extension without its dot to the renderer Export uses; filled by
        /// LoadRenderingExtensions.
        /// </summary>
        private Dictionary<string, RenderingExtension> renderingExts;
        private ExportParameter exportParameter;
        public RenderState renderState;
        public ASNExporter exporter;
        public FormReportViewer(ExportParameter exportParameter)
        {
            this.exportParameter = exportParameter;
            renderingExts = new Dictionary<string, RenderingExtension>();
            this.ReqAction = RequestedAction.None;
            this.ExportFileName = String.Empty;
            this.renderState = RenderState.NotStarted;
            InitializeComponent();
        }

        /// <summary>
        /// Column names in the table's column order; they become the report's fields.
        /// </summary>
        private List<string> GetAvailableFields()
        {
            var fields = new List<string>();
            foreach (var dataColumn in exportParameter.tableDataSource.Columns)
            {
                fields.Add((dataColumn as DataColumn).ColumnName);
            }
            return fields;
        }

        /// <summary>
        /// All fields are also passed as selected, so every column of the table appears in the
        /// report.
        /// </summary>
        private MemoryStream GenerateRdl(List<string> allFields)
        {
            var rdl = new MemoryStream();
            var rdlGenerator = new RdlGenerator();
            rdlGenerator.AllFields = allFields;
            rdlGenerator.SelectedFields = allFields;
            rdlGenerator.exportParameter = exportParameter;
            rdlGenerator.WriteXml(rdl);
            // Rewinds the stream so the viewer reads the definition from its start.
            rdl.Position = 0;
            return rdl;
        }


        private void DumpRdl(MemoryStream rdl)
        {
        }

        internal void LoadReportViewerWithDataSource()
        {
            List<string> AllFields = null;
            AllFields = GetAvailableFields();

            if (m_rdl != null)
            {
                m_rdl.Dispose();
            }

            m_rdl = this.GenerateRdl(AllFields);

            DumpRdl(m_rdl);

            this.ShowReport();
        }

        private void ShowReport()
        {
            // Reset clears the earlier definition and data sources, so the Add below does not
            // stack a second "MyData" source on a reload.
            reportViewer1.Reset();
            reportViewer1.LocalReport.LoadReportDefinition(m_rdl);

            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("MyData", exportParameter.tableDataSource));
            reportViewer1.RefreshReport();
        }

        internal void LoadRenderingExtensions()
        {
            // Only these three renderers are kept, so any other file extension has no entry and is
            // not exported.
            foreach (var extension in reportViewer1.LocalReport.ListRenderingExtensions())
            {
                if ((extension.Name.ToLower() == "excel"))
                {
                    renderingExts["xls"] = extension;
                }
                else if ((extension.Name.ToLower() == "image"))
                {
                    renderingExts["tif"] = extension;
                }
                else if ((extension.Name.ToLower() == "pdf"))
                {
                    renderingExts[extension.Name.ToLower()] = extension;
                }
            }
        }

        public RenderState RenderingState
        {
            get { return renderState; }
        }



        public bool Export(string fileName, out string message)
        {
            var bRet = true;
            message = string.Empty;
            if (!initialized)
            {
                bRet = false;
            }

            try
            {
                // For "Report.PDF", GetExtension gives ".PDF", lowered to ".pdf", then trimmed to
                // the key "pdf".
                var extension = Path.GetExtension(fileName).ToLower();
                extension = extension.Trim(new char[] { '.' });

                // An unmapped extension skips the export and leaves message empty.
                if (renderingExts.ContainsKey(extension))
                {
                    var result = reportViewer1.ExportDialog(renderingExts[extension], string.Empty, fileName);
                    // Set once ExportDialog returns without throwing, whatever the dialog result.
                    message = "OK";
                }
            }
            catch (Exception ex)
            {
                // The exception text goes both to the caller and to an error box; it does not
                // change the return value.
                message = ex.Message;
                MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bRet;
        }

        private void FormReportViewer_Load(object sender, EventArgs e)
        {
            LoadReportViewerWithDataSource();
            // Runs after the report is loaded, because the renderers are listed from the viewer's
            // local report.
            LoadRenderingExtensions();
        }

        private void reportViewer1_RenderingBegin(object sender, CancelEventArgs e)
        {

        }

        private void reportViewer1_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            renderState = RenderState.Completed;
        }

        private void FormReportViewer_Shown(object sender, EventArgs e)
        {

        }

        private void reportViewer1_StatusChanged(object sender, EventArgs e)
        {
            // While the state stays Completed, further status changes neither recompute it nor
            // re-arm the timer.
            if (renderState != RenderState.Completed)
            {
                renderState = (this.reportViewer1.CurrentStatus.CanExport ? RenderState.Completed : RenderState.NotStarted);
                if ((renderState == RenderState.Completed))
                {
                    // Starts the 2000 ms timer, which delays the requested action after the report
                    // becomes exportable.
                    timer1.Enabled = true;
                }
            }
        }

        public void Print()
        {
            reportViewer1.PrintDialog();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the requested action runs only once per arming.
            timer1.Enabled = false;

            if (ReqAction == RequestedAction.Export)
            {
                string msg;
                this.Export(this.ExportFileName, out msg);
                this.Close();
            }
            else if (ReqAction == RequestedAction.Print)
            {
                reportViewer1.PrintDialog();
                this.Close();
            }
            else if (ReqAction == RequestedAction.PrintPreview)
            {
                // Unlike Export and Print, preview keeps the form open and makes it visible, since
                // it starts minimized and hidden from the taskbar.
                reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                this.ShowInTaskbar = true;
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void FormReportViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The viewer is disposed as the form closes, so it must not be used after closing.
            reportViewer1.Dispose();
        }
    }
}
