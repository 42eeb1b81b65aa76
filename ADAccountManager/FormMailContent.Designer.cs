using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class FormMailContent
    {
        private Label label8;
        private Label lblResult;
        private Label lblAction;
        private ComboBox cmbActions;
        private RadioButton rbNotifyAlways;
        private RadioButton rbNotifyNever;
        private RadioButton rbNotifyOptional;
        private Label lblSubject;
        private LinkLabel lnkSubOptions;
        private TextBox tbSubject;
        private Label lblContent;
        private LinkLabel lnkContentOptions;
        private LinkLabel lnkMacros;
        private TextBox tbContent;
        private CheckBox cbMacResDefVal;
        private TextBox tbDefMacVal;
        private CheckBox cbEnableAdminNotify;
        private TextBox tbAdminMails;
        private GroupBox gbRestore;
        private RadioButton rbAlwaysDefault;
        private TextBox tbDefContainer;
        private Button btnDefContainer;
        private RadioButton rbRestoreLKP;
        private Panel pnlLKP;
        private RadioButton rbLKPSkip;
        private RadioButton rbLKPContainer;
        private TextBox tbLKPNot;
        private Button btnLKPNot;
        private Button btnGlobal;
        private Button btnRestoreAll;
        private Button btnSave;
        private Button btnCancel;
        private ContextMenuStrip cmsRightClick;
        private ErrorProvider ep;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label8 = new Label();
            this.lblResult = new Label();
            this.lblAction = new Label();
            this.cmbActions = new ComboBox();
            this.rbNotifyAlways = new RadioButton();
            this.rbNotifyNever = new RadioButton();
            this.rbNotifyOptional = new RadioButton();
            this.lblSubject = new Label();
            this.lnkSubOptions = new LinkLabel();
            this.tbSubject = new TextBox();
            this.lblContent = new Label();
            this.lnkContentOptions = new LinkLabel();
            this.lnkMacros = new LinkLabel();
            this.tbContent = new TextBox();
            this.cbMacResDefVal = new CheckBox();
            this.tbDefMacVal = new TextBox();
            this.cbEnableAdminNotify = new CheckBox();
            this.tbAdminMails = new TextBox();
            this.gbRestore = new GroupBox();
            this.rbAlwaysDefault = new RadioButton();
            this.tbDefContainer = new TextBox();
            this.btnDefContainer = new Button();
            this.rbRestoreLKP = new RadioButton();
            this.pnlLKP = new Panel();
            this.rbLKPSkip = new RadioButton();
            this.rbLKPContainer = new RadioButton();
            this.tbLKPNot = new TextBox();
            this.btnLKPNot = new Button();
            this.btnGlobal = new Button();
            this.btnRestoreAll = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.cmsRightClick = new ContextMenuStrip(this.components);
            this.ep = new ErrorProvider(this.components);
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.Dock = DockStyle.Top;
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.label8.Size = new Size(640, 25);
            this.label8.Text = "Mail Content and Notifications";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            this.label8.Paint += new PaintEventHandler(this.label8_Paint);
            this.lblResult.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblResult.ForeColor = Color.DarkGoldenrod;
            this.lblResult.Location = new Point(12, 28);
            this.lblResult.Size = new Size(610, 18);
            // 
            // notification mail
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new Point(12, 55);
            this.lblAction.Text = "Action:";
            this.cmbActions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbActions.Location = new Point(80, 52);
            this.cmbActions.Name = "cmbActions";
            this.cmbActions.Size = new Size(180, 21);
            this.cmbActions.SelectionChangeCommitted += new System.EventHandler(this.cmbActions_SelectionChangeCommitted);
            this.rbNotifyAlways.Size = new Size(110, 20);
            this.rbNotifyAlways.Location = new Point(280, 53);
            this.rbNotifyAlways.Name = "rbNotifyAlways";
            this.rbNotifyAlways.Text = "Always notify";
            this.rbNotifyNever.Size = new Size(90, 20);
            this.rbNotifyNever.Location = new Point(420, 53);
            this.rbNotifyNever.Name = "rbNotifyNever";
            this.rbNotifyNever.Text = "Never";
            this.rbNotifyOptional.Size = new Size(90, 20);
            this.rbNotifyOptional.Location = new Point(530, 53);
            this.rbNotifyOptional.Name = "rbNotifyOptional";
            this.rbNotifyOptional.Text = "Optional";
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new Point(12, 85);
            this.lblSubject.Text = "Subject:";
            this.lnkSubOptions.AutoSize = true;
            this.lnkSubOptions.Location = new Point(560, 85);
            this.lnkSubOptions.Text = "Options";
            this.lnkSubOptions.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkSubOptions_LinkClicked);
            this.tbSubject.Location = new Point(80, 82);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new Size(470, 20);
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new Point(12, 113);
            this.lblContent.Text = "Content:";
            this.lnkContentOptions.AutoSize = true;
            this.lnkContentOptions.Location = new Point(560, 113);
            this.lnkContentOptions.Text = "Options";
            this.lnkContentOptions.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkContentOptions_LinkClicked);
            this.lnkMacros.AutoSize = true;
            this.lnkMacros.Location = new Point(560, 133);
            this.lnkMacros.Text = "Macros";
            this.lnkMacros.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkMacros_LinkClicked);
            this.tbContent.Location = new Point(80, 110);
            this.tbContent.Multiline = true;
            this.tbContent.Name = "tbContent";
            this.tbContent.ScrollBars = ScrollBars.Vertical;
            this.tbContent.Size = new Size(470, 110);
            this.tbContent.MouseClick += new MouseEventHandler(this.tbContent_MouseClick);
            // 
            // macros and administrators
            // 
            this.cbMacResDefVal.AutoSize = true;
            this.cbMacResDefVal.Location = new Point(12, 232);
            this.cbMacResDefVal.Name = "cbMacResDefVal";
            this.cbMacResDefVal.Text = "Use this value for empty macros:";
            this.cbMacResDefVal.CheckedChanged += new System.EventHandler(this.cbMacResDefVal_CheckedChanged);
            this.tbDefMacVal.Location = new Point(260, 230);
            this.tbDefMacVal.Name = "tbDefMacVal";
            this.tbDefMacVal.Size = new Size(290, 20);
            this.cbEnableAdminNotify.AutoSize = true;
            this.cbEnableAdminNotify.Location = new Point(12, 260);
            this.cbEnableAdminNotify.Name = "cbEnableAdminNotify";
            this.cbEnableAdminNotify.Text = "Notify these administrators of failures:";
            this.cbEnableAdminNotify.CheckedChanged += new System.EventHandler(this.cbEnableAdminNotify_CheckedChanged);
            this.tbAdminMails.Location = new Point(260, 258);
            this.tbAdminMails.Name = "tbAdminMails";
            this.tbAdminMails.Size = new Size(290, 20);
            // 
            // gbRestore
            // 
            this.gbRestore.Controls.AddRange(new Control[] { this.rbAlwaysDefault, this.tbDefContainer, this.btnDefContainer, this.rbRestoreLKP, this.pnlLKP });
            this.gbRestore.Location = new Point(12, 288);
            this.gbRestore.Size = new Size(610, 125);
            this.gbRestore.Text = "Restore deleted objects";
            this.rbAlwaysDefault.AutoSize = true;
            this.rbAlwaysDefault.Location = new Point(10, 20);
            this.rbAlwaysDefault.Name = "rbAlwaysDefault";
            this.rbAlwaysDefault.Text = "Always restore to:";
            this.rbAlwaysDefault.CheckedChanged += new System.EventHandler(this.rbAlwaysDefault_CheckedChanged);
            this.tbDefContainer.Location = new Point(200, 18);
            this.tbDefContainer.Name = "tbDefContainer";
            this.tbDefContainer.Size = new Size(340, 20);
            this.btnDefContainer.Location = new Point(546, 16);
            this.btnDefContainer.Name = "btnDefContainer";
            this.btnDefContainer.Size = new Size(30, 23);
            this.btnDefContainer.Text = "...";
            this.btnDefContainer.Click += new System.EventHandler(this.btnDefContainer_Click);
            this.rbRestoreLKP.AutoSize = true;
            this.rbRestoreLKP.Location = new Point(10, 46);
            this.rbRestoreLKP.Name = "rbRestoreLKP";
            this.rbRestoreLKP.Text = "Restore to the last known parent";
            this.pnlLKP.Controls.AddRange(new Control[] { this.rbLKPSkip, this.rbLKPContainer, this.tbLKPNot, this.btnLKPNot });
            this.pnlLKP.Location = new Point(26, 68);
            this.pnlLKP.Size = new Size(570, 52);
            this.rbLKPSkip.AutoSize = true;
            this.rbLKPSkip.Location = new Point(0, 2);
            this.rbLKPSkip.Name = "rbLKPSkip";
            this.rbLKPSkip.Text = "Skip it when the parent no longer exists";
            this.rbLKPContainer.AutoSize = true;
            this.rbLKPContainer.Location = new Point(0, 26);
            this.rbLKPContainer.Name = "rbLKPContainer";
            this.rbLKPContainer.Text = "Else restore to:";
            this.rbLKPContainer.CheckedChanged += new System.EventHandler(this.rbLKPContainer_CheckedChanged);
            this.tbLKPNot.Location = new Point(174, 24);
            this.tbLKPNot.Name = "tbLKPNot";
            this.tbLKPNot.Size = new Size(340, 20);
            this.btnLKPNot.Location = new Point(520, 22);
            this.btnLKPNot.Name = "btnLKPNot";
            this.btnLKPNot.Size = new Size(30, 23);
            this.btnLKPNot.Text = "...";
            this.btnLKPNot.Click += new System.EventHandler(this.btnLKPNot_Click);
            // 
            // buttons
            // 
            this.btnGlobal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.btnGlobal.Location = new Point(12, 422);
            this.btnGlobal.Name = "btnGlobal";
            this.btnGlobal.Size = new Size(200, 23);
            this.btnGlobal.Text = "Apply to all domains";
            this.btnGlobal.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnRestoreAll.Location = new Point(300, 422);
            this.btnRestoreAll.Name = "btnRestoreAll";
            this.btnRestoreAll.Size = new Size(160, 23);
            this.btnRestoreAll.Text = "Restore default contents";
            this.btnRestoreAll.Click += new System.EventHandler(this.btnRestoreAll_Click);
            this.btnSave.Location = new Point(466, 422);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(547, 422);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cmsRightClick
            // 
            this.cmsRightClick.Items.Add("Insert macro...").Tag = "1";
            this.cmsRightClick.Items.Add("Default text").Tag = "2";
            this.cmsRightClick.Items.Add("Saved text").Tag = "3";
            this.cmsRightClick.Items.Add("Clear text").Tag = "4";
            this.cmsRightClick.ItemClicked += new ToolStripItemClickedEventHandler(this.cmsRightClick_ItemClicked);
            // 
            // FormMailContent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 456);
            this.Controls.AddRange(new Control[] { this.lblResult, this.lblAction, this.cmbActions, this.rbNotifyAlways, this.rbNotifyNever, this.rbNotifyOptional,
                this.lblSubject, this.lnkSubOptions, this.tbSubject, this.lblContent, this.lnkContentOptions, this.lnkMacros, this.tbContent,
                this.cbMacResDefVal, this.tbDefMacVal, this.cbEnableAdminNotify, this.tbAdminMails, this.gbRestore,
                this.btnGlobal, this.btnRestoreAll, this.btnSave, this.btnCancel, this.label8 });
            this.Name = "FormMailContent";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Mail Content";
            this.Load += new System.EventHandler(this.FormMailContent_Load);
            this.ResumeLayout(false);
        }
    }
}
