/*
 * Declares the fields of a form derived from FormBase. These include the Windows Forms controls: a
 * data grid with delete, edit and result columns, a status label, a background worker, and toolbar
 * buttons, drop-downs and context menus. They also include per-form state: four
 * RefreshTableColumns dialog references, three boolean flags, a processed counter, and settings
 * and helper-form objects. Every instance field is per form, while the event handler field is
 * static and so is shared.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GeneralLib;
using CommonLibrary;
using HelperUtil;
using System.DirectoryServices;
using System.Security.Principal;
using System.Security.AccessControl;

namespace ADAccountManager
{
    public partial class FormCreateBulkUsers : FormBase
    {
        #region Control Variables
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// A BackgroundWorker raises DoWork on a thread-pool thread, so code run there cannot touch
        /// these controls directly; ProgressChanged and RunWorkerCompleted are the usual way back
        /// to the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwCreate;
        private System.Windows.Forms.ContextMenuStrip cmsMacros;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripTextBox tstbScope;
        private System.Windows.Forms.ToolStripButton tsbSelectScope;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripDropDownButton tsddbModes;
        private System.Windows.Forms.ToolStripMenuItem tsmImportCSV;
        private System.Windows.Forms.ToolStripMenuItem tsmAutoIndexing;
        private System.Windows.Forms.ToolStripMenuItem tsmIndividual;
        private System.Windows.Forms.ToolStripDropDownButton tsddbColumns;
        private System.Windows.Forms.ToolStripMenuItem tsddColAddRemove;
        private System.Windows.Forms.ToolStripMenuItem tsddColSwap;
        private System.Windows.Forms.ToolStripMenuItem tsddColClone;
        private System.Windows.Forms.ToolStripMenuItem tsddColChange;
        private System.Windows.Forms.ToolStripMenuItem tsddColProp;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripDropDownButton tsddbRelatedConfig;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tsbCreate;
        private System.Windows.Forms.ToolStripButton tsbContinue;
        private System.Windows.Forms.ToolStripMenuItem aDObjectsCreationSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem creationPropertiesDialogConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updationProperiesDialogConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem macrosConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton tsbReset;
        private System.Windows.Forms.ToolStripDropDownButton tsbTabView;
        private System.Windows.Forms.ToolStripMenuItem tsddbTabView;
        private System.Windows.Forms.DataGridViewImageColumn colDelete;
        private System.Windows.Forms.DataGridViewImageColumn colEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.ToolStripMenuItem tsdCopyObj;
        /// <summary>
        /// Unlike the other controls, this context menu is protected, so classes derived from this
        /// form can reach it.
        /// </summary>
        protected System.Windows.Forms.ContextMenuStrip cmsOptions;
        private System.Windows.Forms.ToolStripMenuItem cmsCopySelectedObjs;
        private System.Windows.Forms.ToolStripButton tsbPwdOptions;
        #endregion

        #region Variables
        private ObjectType objType;
        /// <summary>
        /// All four column dialogs start as null, so any code reading them must handle a dialog
        /// that has not been created yet.
        /// </summary>
        private RefreshTableColumns refreshChangeDlg = null;
        private RefreshTableColumns refreshCloneDlg = null;
        private RefreshTableColumns refreshSwapDlg = null;
        private RefreshTableColumns refreshAddRemoveDlg = null;
        /// <summary>
        /// Both loaded flags start false on each new form instance.
        /// </summary>
        private Boolean colOptionsLoaded = false;
        private bool modeOptionsLoaded = false;
        private CreateUserBasicOptions basicOptions;
        private FormProgress formProgress;
        private bool checkForMacroResolve = false;
        /// <summary>
        /// The counter starts at zero for each form instance.
        /// </summary>
        private int processedCount = 0;
        private ADMgmtSettings mgmtSettings;
        private FormCopyObjAttributes formCopy;
        /// <summary>
        /// Being static, this one handler value is shared by every FormCreateBulkUsers instance, so
        /// assigning it from one form replaces it for all forms.
        /// </summary>
        private static EventHandler sharedHandler;

        #endregion
    }
}
