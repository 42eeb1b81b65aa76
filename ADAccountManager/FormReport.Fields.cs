/*
 * Declares the fields of the report form's partial class and releases the designer component
 * container when the form is disposed. The fields are the Windows Forms controls for the layout,
 * data grid, toolbars and menus, plus a few values kept between calls. No field is assigned here
 * except components, which is explicitly set to null, so every field starts at its default (null
 * or false). Any code that reads a field must therefore run after the field is assigned elsewhere
 * in the class.
 */
namespace ADAccountManager
{
    public partial class FormReport : FormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The control fields from here down to the check box have no initializers, so each one is
        /// null until it is created and assigned, and using one before then throws a
        /// NullReferenceException.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.ContextMenuStrip cmsActions;
        /// <summary>
        /// A BackgroundWorker runs its DoWork handler on a thread-pool thread, so that handler must
        /// not touch the grid or other controls directly. It should reach them only through the
        /// ProgressChanged or RunWorkerCompleted events or through Invoke.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgvFilter;
        private System.Windows.Forms.MenuStrip miniToolStrip;
        private System.Windows.Forms.ToolTip ttHelp;
        private System.Windows.Forms.BindingNavigator bnFilterOptions;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripDropDownButton tsbddSearchCols;
        private System.Windows.Forms.ToolStripDropDownButton tsbddSearchFilters;
        private System.Windows.Forms.ToolStripMenuItem startsWithToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem containsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem endsWithToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notContainsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem isToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notEqualsToolStripMenuItem;
        private System.Windows.Forms.ToolStripTextBox tstbKeyword;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripButton tsbClearSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripDropDownButton tsddbManage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripDropDownButton tsddbSaveAs;
        private System.Windows.Forms.ToolStripMenuItem tsmiCSV;
        private System.Windows.Forms.ToolStripMenuItem tsmiExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmiPdf;
        private System.Windows.Forms.ToolStripMenuItem tsmiHtml;
        private System.Windows.Forms.ToolStripMenuItem wORDToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tsddbPrint;
        private System.Windows.Forms.ToolStripMenuItem tsddmPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem tsddbmPrint;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private System.Windows.Forms.ToolStripDropDownButton tsddbSelectRecords;
        private System.Windows.Forms.ToolStripMenuItem tsbSelectAll;
        private System.Windows.Forms.ToolStripMenuItem tsbUnselectAll;
        private System.Windows.Forms.ToolStripDropDownButton tsddbTabView;
        private System.Windows.Forms.ToolStripMenuItem tsbTabAll;
        private System.Windows.Forms.ToolStripMenuItem tsbTabShow;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblHelpTitle;
        private System.Windows.Forms.BindingNavigator bnReportCategories;
        private System.Windows.Forms.Label lblSelectedReport;
        private System.Windows.Forms.BindingNavigator bnReportArgs;
        private System.Windows.Forms.ToolStripDropDownButton tsddbReportArgDesc;
        private System.Windows.Forms.ToolStripButton tsbGenerate;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel tslReportResult;
        private System.Windows.Forms.ToolStripDropDownButton tsddbScope;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripDropDownButton tsddbColumns;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.Label lblReportTableInfo;
        private System.Windows.Forms.CheckBox cbReportProgess;

        /// <summary>
        /// The state fields below are reference types or bool with no initializers, so they start
        /// out as null or false.
        /// </summary>
        private FormReportColumns ucCols;
        private CommonLibrary.DisplaySettings displaySettings;
        private CommonLibrary.ObjectType objType;
        private FormProgress formProgress;
        private bool stopped;
        private CommonLibrary.ProgressDelegate progress;
        /// <summary>
        /// It is typed as object, so it can hold any value, and code that reads it must cast it
        /// back to the type it expects.
        /// </summary>
        private object reportArg;
        private bool refreshClicked;
        private CommonLibrary.AvailableFilters filterType;
        /// <summary>
        /// These are public, writable fields, so any code holding a reference to the form can read
        /// or change them, not just the class itself.
        /// </summary>
        public string Message1;
        public string Message2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only when disposing is true, which is the call from
            // Dispose(). When disposing is false, as in a call from a finalizer, other managed
            // objects may already be finalized and must not be touched.
            if (disposing)
            {
                // components is null unless it is assigned elsewhere, so this check prevents a
                // NullReferenceException when it never was.
                if (components != null)
                    components.Dispose();
            }
            // The base call runs whatever the value of disposing, so FormBase's own cleanup
            // happens in both paths.
            base.Dispose( disposing );
        }
    }
}
