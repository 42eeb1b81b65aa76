/*
 * Declares the controls and state fields of the FormActions form and releases its component
 * container when the form is disposed. The controls cover a results grid with distinguished-name
 * and result columns, groups for moving, password reset and mail notification, and several context
 * menus. The remaining fields hold per-operation state such as the object type, the action,
 * attribute update mode, progress form and a processed index. Control fields are only declared
 * here and stay null until something assigns them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Mail;
using CommonLibrary;
using GeneralLib;
using ADAccountManager;
using WelleTor;


namespace ADAccountManager
{
    public partial class FormActions : FormBase
    {

        /// <summary>
        /// Runs once from Dispose() with disposing true, or from finalization with false. Managed
        /// components are released only in the first case, because during finalization they may
        /// already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing is skipped when the container is null, for example when no component was
            // ever placed in it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called on every path so FormBase and the underlying Form free their own handles
            // whether or not components existed.
            base.Dispose(disposing);
        }

        private DataGridView dgvData;
        private GroupBox gbMove;
        private Button btnScope;
        private TextBox tbTarget;
        private Label lblDesc;
        private Button btnAction;
        private Button btnClose;
        private GroupBox gbReset;
        private CheckBox cbShowCnfrm;
        private TextBox tbConfirmPwd;
        private Label label4;
        private CheckBox cbShow;
        private TextBox tbPwd;
        private Label label2;
        private GroupBox gbMail;
        private TextBox tbContent;
        private TextBox tbSubject;
        private Label label6;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Button btnAddObjs;
        private Label lblAddDesc;
        private Panel panel4;
        private Panel pnlNotify;
        private CheckBox cbNotifiy;
        private Button btnAdvanced;
        private Button btnRemove;
        /// <summary>
        /// As a BackgroundWorker, its DoWork handler runs on a thread-pool thread, so that work
        /// must not touch these controls directly.
        /// </summary>
        private BackgroundWorker bgwAction;
        private CheckBox cbProtect;
        private ToolTip ttHelp;
        private CheckBox cbDeleteProtected;
        private Panel pnlTopRight;
        private Panel panel7;
        private Button btnOptions;
        private ToolStripMenuItem tsmRemoveAllTargets;
        private ContextMenuStrip cmsTarget;
        private ContextMenuStrip cmsOptions;
        private ToolStripMenuItem tsmiSave;
        private ToolStripMenuItem tsmiReset;
        protected ContextMenuStrip cmsMacros;
        private ContextMenuStrip cmsModifyOptions;
        private ToolStripMenuItem tsmiCols;
        private ToolStripMenuItem tsmiBasicOptions;
        private ToolStripMenuItem tsmiAdvCols;
        private Panel pnlTopLeft;
        private GroupBox groupBox1;
        private RadioButton rbPwdNeverExpires;
        private RadioButton rbChangePwdAtNxtLogon;
        private CheckBox cbPwdOptions;
        private LinkLabel lnkViewNotifyContent;
        private DataGridViewTextBoxColumn colDn;
        private DataGridViewTextBoxColumn colResult;
        private Button btnImport;
        private RadioButton rbCommonPwd;
        private RadioButton rbIndivualPwd;
        private RadioButton rbDynamic;
        private Panel pnlPwdCharsBox;
        private LinkLabel lnkRandom;
        private ContextMenuStrip cmsAddObjs;
        private ToolStripMenuItem tsmiAddObjs;
        private ToolStripMenuItem tsmiAddGroupObjs;
        private ToolStripMenuItem tsmiAddOuObjs;
        private ToolStripMenuItem tsmRemoveTarget;
        private ToolStripMenuItem removeToolStripMenuItem;
        /// <summary>
        /// Instance fields below this point are not controls. They keep the state of the current
        /// operation on the form so that separate event handlers can share it.
        /// </summary>
        private ObjectType objectType;
        private ADAction adAction;
        private Dictionary<string, string> data;
        private AttributeUpdationMode attrUpdateMode;
        private HelperUtil.CreateUserBasicOptions basicOptions;
        private bool macroResolved;
        private FormProgress formProgress;
        private RefreshTableColumns refreshAddRemoveDlg;
        private MailContentSettings mailContentSettings;
        private int processedIndex;
        private ADMgmtSettings mgmtSettings;
    }
}
