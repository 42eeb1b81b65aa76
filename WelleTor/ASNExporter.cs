/*
 * Wraps a report viewer form so tabular data can be exported to a file, previewed or printed,
 * taking the data either as an ExportParameter or copied from a DataGridView. Each constructor
 * loads the rendering extensions and then creates the FormReportViewer that every later call works
 * through. Export, PrintPreview and Print first record the requested action on the form. They act
 * at once if the form's render state is Completed, and otherwise show the form and return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using Microsoft.Reporting.WinForms;
using System.Runtime.CompilerServices;

namespace WelleTor
{
    public partial class ASNExporter
    {
        /// <summary>
        /// Created by each constructor; every public method uses it without a null check.
        /// </summary>
        public FormReportViewer FormControl;

        private ExportParameter exportParameter;
        private bool initialized;

        private MemoryStream m_rdl;

        /// <summary>
        /// True for the ExportParameter constructor, and for the grid constructor only when the
        /// grid was non-null.
        /// </summary>
        public bool IsInitialized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return initialized;
            }
        }

        private Dictionary<string, RenderingExtension> renderingExts;

        private bool reportViewerLoaded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ASNExporter(ExportParameter exportParameter)
        {
            renderingExts = new Dictionary<string,RenderingExtension>();
            LoadRenderingExtensions();

            this.exportParameter = exportParameter;

            initialized = true;

            FormControl = new FormReportViewer(exportParameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ASNExporter(DataGridView dataGridView, int startColIndex)
        {
            renderingExts = new Dictionary<string, RenderingExtension>();
            LoadRenderingExtensions();

            // With a null grid, initialized stays false but a viewer form is still created from
            // the unchanged parameter.
            if (dataGridView != null)
            {
                initialized = true;
                exportParameter.tableDataSource = new DataTable();

                // Only columns at or after startColIndex are copied, and they keep the grid column
                // names; with columns A, B and C and startColIndex 1, the table gets B and C.
                foreach (System.Windows.Forms.DataGridViewColumn dataGridViewColumn in dataGridView.Columns)
                {
                    if (dataGridViewColumn.Index >= startColIndex)
                    {
                        exportParameter.tableDataSource.Columns.Add(dataGridViewColumn.Name);
                    } 
                }

                foreach (DataGridViewRow dataRow in dataGridView.Rows)
                {
                    List<string> lst = new List<string>();
                    // Cells pass the same index test, so each row array lines up with the added
                    // columns; the displayed formatted text is copied, so the table holds strings.
                    foreach (DataGridViewCell dataCell in dataRow.Cells)
                    {
                        if (dataCell.ColumnIndex >= startColIndex)
                            lst.Add(dataCell.FormattedValue.ToString());
                    }
                    exportParameter.tableDataSource.Rows.Add(lst.ToArray());
                }
            }

            FormControl = new FormReportViewer(exportParameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void startform()
        {
            FormControl.Show();   
        }

        /// <summary>
        /// Stores the file name and action on the form first. It returns the form's export result
        /// only when rendering has completed; otherwise it shows the form and returns false with an
        /// empty message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ExportDataSource(string fileName, out string message)
        {
            message = string.Empty;
            FormControl.ExportFileName = fileName;
            FormControl.ReqAction = RequestedAction.Export;

            //Export可能な状態まで処理を進める
            if (FormControl.renderState == RenderState.Completed)
            {
                return FormControl.Export(fileName, out message);
            }
            else
            {
                FormControl.Show();
            }

            return false;
        }

        /// <summary>
        /// Closes the form before disposing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            FormControl.Close();
            FormControl.Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrintPreview()
        {
            FormControl.ReqAction = RequestedAction.PrintPreview;

            //Export可能な状態まで処理を進める
            if (FormControl.renderState == RenderState.Completed)
            {
                // Already rendered, so it switches the viewer to print layout and maximizes the
                // form with a taskbar entry instead of calling Show.
                FormControl.reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
                FormControl.ShowInTaskbar = true;
                FormControl.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                return;
            }
            FormControl.Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Print()
        {
            FormControl.ReqAction = RequestedAction.Print;

            // Prints directly only after rendering completes; otherwise the Print action stays
            // recorded on the form and the form is shown.
            if (FormControl.renderState == RenderState.Completed)
            {
                FormControl.Print();
                return;
            }

            FormControl.Show();
        }
    }

}
