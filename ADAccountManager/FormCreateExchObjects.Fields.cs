/*
 * Declares the controls and working fields of a Windows Forms dialog derived from FormBase: a data
 * grid with image and text columns, a tool strip of drop-down menus and buttons, context menus, a
 * status label and a background worker. It also holds per-form state such as an object type, four
 * column-refresh handlers, option and settings objects, a progress form and a running count.
 * Dispose releases the shared component container before handing off to the base form.
 */
using System.ComponentModel;
using System.DirectoryServices;
using System.Management.Automation;
using System.Windows.Forms;
using ADAccountManager.Properties;
using WelleTor;
using CommonLibrary;
using GeneralLib;
using HelperUtil;
using IADMScheduler;

namespace ADAccountManager
{
    public partial class FormCreateExchObjects : FormBase
    {
        /// <summary>
        /// Container that owns the designer-created components; it is released only through Dispose
        /// below.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView dgvData;
        private Label lblStatus;
        /// <summary>
        /// BackgroundWorker runs its DoWork handler on a thread-pool thread, so any grid or label
        /// updates must go through its progress and completion events.
        /// </summary>
        private BackgroundWorker bgwCreate;
        private ContextMenuStrip cmsMacros;
        private BindingNavigator bindingNavigator1;
        private ToolStripTextBox tstbScope;
        private ToolStripButton tsbSelectScope;
        private ToolStripLabel toolStripLabel2;
        private ToolStripDropDownButton tsddbModes;
        private ToolStripMenuItem tsmImportCSV;
        private ToolStripMenuItem tsmAutoIndexing;
        private ToolStripMenuItem tsmIndividual;
        private ToolStripDropDownButton tsddbColumns;
        private ToolStripMenuItem tsddColAddRemove;
        private ToolStripMenuItem tsddColSwap;
        private ToolStripMenuItem tsddColClone;
        private ToolStripMenuItem tsddColChange;
        private ToolStripMenuItem tsddColProp;
        private ToolStripLabel toolStripLabel4;
        private ToolStripButton tsbRemove;
        private ToolStripButton tsbSave;
        private ToolStripDropDownButton tsddbRelatedConfig;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton tsbCreate;
        private ToolStripButton tsbContinue;
        private ToolStripMenuItem aDObjectsCreationSettingsToolStripMenuItem;
        private ToolStripMenuItem creationPropertiesDialogConfigurationToolStripMenuItem;
        private ToolStripMenuItem updationProperiesDialogConfigurationToolStripMenuItem;
        private ToolStripMenuItem macrosConfigurationToolStripMenuItem;
        private ToolStripDropDownButton tsbPwdOptions;
        private ToolStripButton tsbReset;
        private ToolStripDropDownButton tsbTabView;
        private ToolStripMenuItem tsddbTabView;
        private DataGridViewImageColumn colDelete;
        private DataGridViewImageColumn colEdit;
        private DataGridViewTextBoxColumn colResult;
        protected ContextMenuStrip cmsOptions;
        private ToolStripMenuItem openPropertiesDialogToDefineMorePropertiesToUpdateToolStripMenuItem;
        private ToolStripMenuItem copyAttributesFromAnExistingUserAccountToolStripMenuItem;
        private ToolStripMenuItem configureAttributeCopySettingsToolStripMenuItem;

        private CommonLibrary.ObjectType objType;
        private RefreshTableColumns refreshChangeDlg;
        private RefreshTableColumns refreshCloneDlg;
        private RefreshTableColumns refreshSwapDlg;
        private RefreshTableColumns refreshAddRemoveDlg;
        /// <summary>
        /// Both flags start false, as bool fields default to false until code sets them.
        /// </summary>
        private bool colOptionsLoaded;
        private bool modeOptionsLoaded;
        private HelperUtil.CreateUserBasicOptions basicOptions;
        private FormProgress formProgress;
        private bool checkForMacroResolve;
        /// <summary>
        /// Starts at zero as an int field and is never reset here.
        /// </summary>
        private int processedCount;
        private CommonLibrary.ADMgmtSettings mgmtSettings;
        private FormCopyObjAttributes formCopy;

        /// <summary>
        /// Standard dispose pattern: disposing is true for an explicit Dispose call and false from
        /// a finalizer, when managed objects must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose component container was never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called in both paths so the base form always frees its own resources.
            base.Dispose(disposing);
        }
    }
}
