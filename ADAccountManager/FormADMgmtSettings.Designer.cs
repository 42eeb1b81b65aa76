using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    partial class FormADMgmtSettings
    {
        public FormADMgmtSettings()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new SplitContainer();
            this.tlpMain = new TableLayoutPanel();
            this.label7 = new Label();
            this.lblResult = new Label();
            this.tabControl1 = new GeneralLib.FormUtil.ASNTabControl();
            this.tpCreation = new TabPage();
            this.tpUpdation = new TabPage();
            this.tbAttrUpdateSettings = new TabPage();
            this.groupBox1 = new GroupBox();
            this.rbCreateUnlimited = new RadioButton();
            this.rbCreateCount = new RadioButton();
            this.tbCreateCount = new TextBox();
            this.lblCreateCount = new Label();
            this.groupBox2 = new GroupBox();
            this.rbCreateContinueAttr = new RadioButton();
            this.rbCreateExitAttr = new RadioButton();
            this.rbCreateDelete = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.rbCreateCompWithout = new RadioButton();
            this.rbCreateCompWith = new RadioButton();
            this.pnlCreateCompOptions = new Panel();
            this.rbCreateCompUserOnly = new RadioButton();
            this.rbCreateCompGroup = new RadioButton();
            this.rbCreateCompBoth = new RadioButton();
            this.groupBox4 = new GroupBox();
            this.cbPwdUser = new CheckBox();
            this.groupBox10 = new GroupBox();
            this.groupBox11 = new GroupBox();
            this.rbCreateResOnce = new RadioButton();
            this.rbCreateResFinal = new RadioButton();
            this.groupBox12 = new GroupBox();
            this.cbCreateMacDef = new CheckBox();
            this.tbCreateMacDef = new TextBox();
            this.groupBox6 = new GroupBox();
            this.rbUpdateUnlimited = new RadioButton();
            this.rbUpdateCount = new RadioButton();
            this.tbUpdateCount = new TextBox();
            this.lblUpdateCount = new Label();
            this.groupBox5 = new GroupBox();
            this.rbUpdateContinue = new RadioButton();
            this.rbUpdateExit = new RadioButton();
            this.cbUpdateContainer = new CheckBox();
            this.cbUpdateGroupMembers = new CheckBox();
            this.groupBox7 = new GroupBox();
            this.rbUpdateResADAlways = new RadioButton();
            this.rbUpdateResEmptyAD = new RadioButton();
            this.rbUpdateResAvailCol = new RadioButton();
            this.groupBox9 = new GroupBox();
            this.rbUpdateResOnce = new RadioButton();
            this.rbUpdateResFinal = new RadioButton();
            this.groupBox8 = new GroupBox();
            this.cbUpdateMacDef = new CheckBox();
            this.tbUpdateMacDef = new TextBox();
            this.groupBox13 = new GroupBox();
            this.label3 = new Label();
            this.cmbObjTypesEdit = new ComboBox();
            this.label1 = new Label();
            this.cmbAttrsEdit = new ComboBox();
            this.btnAddTableAttrEdit = new Button();
            this.lbTableAttrEdit = new ListBox();
            this.btnRemoveTableAttrEdit = new Button();
            this.groupBox14 = new GroupBox();
            this.label4 = new Label();
            this.cmbObjTypesMacro = new ComboBox();
            this.label2 = new Label();
            this.cmbAttrsMacro = new ComboBox();
            this.btnAddAttrMacr = new Button();
            this.lbAttrsMacro = new ListBox();
            this.btnRemoveAttrMacro = new Button();
            this.panel1 = new Panel();
            this.btnGlobal = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label8 = new Label();
            this.richTextBox1 = new RichTextBox();
            this.ep = new ErrorProvider(this.components);
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tlpMain);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Size = new Size(1000, 480);
            this.splitContainer1.SplitterDistance = 760;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.label7, 0, 0);
            this.tlpMain.Controls.Add(this.lblResult, 0, 1);
            this.tlpMain.Controls.Add(this.tabControl1, 0, 2);
            this.tlpMain.Controls.Add(this.panel1, 0, 3);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            // 
            // label7
            // 
            this.label7.Dock = DockStyle.Fill;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.label7.Margin = new Padding(0);
            this.label7.Name = "label7";
            this.label7.Text = "Create / Modify Settings";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            this.label7.Paint += new PaintEventHandler(this.label7_Paint);
            // 
            // lblResult
            // 
            this.lblResult.Dock = DockStyle.Fill;
            this.lblResult.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblResult.ForeColor = Color.DarkGoldenrod;
            this.lblResult.Name = "lblResult";
            this.lblResult.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpCreation);
            this.tabControl1.Controls.Add(this.tpUpdation);
            this.tabControl1.Controls.Add(this.tbAttrUpdateSettings);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // tpCreation
            // 
            this.tpCreation.Controls.Add(this.groupBox1);
            this.tpCreation.Controls.Add(this.groupBox2);
            this.tpCreation.Controls.Add(this.groupBox3);
            this.tpCreation.Controls.Add(this.groupBox4);
            this.tpCreation.Controls.Add(this.groupBox10);
            this.tpCreation.Name = "tpCreation";
            this.tpCreation.Text = "Creation";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbCreateUnlimited);
            this.groupBox1.Controls.Add(this.rbCreateCount);
            this.groupBox1.Controls.Add(this.tbCreateCount);
            this.groupBox1.Controls.Add(this.lblCreateCount);
            this.groupBox1.Location = new Point(6, 6);
            this.groupBox1.Size = new Size(360, 75);
            this.groupBox1.Text = "Number of objects to create";
            this.rbCreateUnlimited.AutoSize = true;
            this.rbCreateUnlimited.Location = new Point(10, 20);
            this.rbCreateUnlimited.Text = "Unlimited";
            this.rbCreateCount.AutoSize = true;
            this.rbCreateCount.Location = new Point(10, 45);
            this.rbCreateCount.Text = "Limit to";
            this.rbCreateCount.CheckedChanged += new System.EventHandler(this.rbCreateCount_CheckedChanged);
            this.tbCreateCount.Location = new Point(120, 44);
            this.tbCreateCount.Name = "tbCreateCount";
            this.tbCreateCount.Size = new Size(80, 20);
            this.lblCreateCount.AutoSize = true;
            this.lblCreateCount.Location = new Point(206, 47);
            this.lblCreateCount.Text = "objects";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbCreateContinueAttr);
            this.groupBox2.Controls.Add(this.rbCreateExitAttr);
            this.groupBox2.Controls.Add(this.rbCreateDelete);
            this.groupBox2.Location = new Point(6, 87);
            this.groupBox2.Size = new Size(360, 95);
            this.groupBox2.Text = "When an attribute cannot be set";
            this.rbCreateContinueAttr.AutoSize = true;
            this.rbCreateContinueAttr.Location = new Point(10, 20);
            this.rbCreateContinueAttr.Text = "Continue with the next attribute";
            this.rbCreateExitAttr.AutoSize = true;
            this.rbCreateExitAttr.Location = new Point(10, 44);
            this.rbCreateExitAttr.Text = "Stop with this object";
            this.rbCreateDelete.AutoSize = true;
            this.rbCreateDelete.Location = new Point(10, 68);
            this.rbCreateDelete.Text = "Delete the object and stop";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbCreateCompWithout);
            this.groupBox3.Controls.Add(this.rbCreateCompWith);
            this.groupBox3.Controls.Add(this.pnlCreateCompOptions);
            this.groupBox3.Location = new Point(372, 6);
            this.groupBox3.Size = new Size(360, 110);
            this.groupBox3.Text = "Computers";
            this.rbCreateCompWithout.AutoSize = true;
            this.rbCreateCompWithout.Location = new Point(10, 20);
            this.rbCreateCompWithout.Text = "Create computers without an authorized account";
            this.rbCreateCompWith.AutoSize = true;
            this.rbCreateCompWith.Location = new Point(10, 44);
            this.rbCreateCompWith.Text = "An authorized account is needed:";
            this.rbCreateCompWith.CheckedChanged += new System.EventHandler(this.rbCreateCompWith_CheckedChanged);
            this.pnlCreateCompOptions.Controls.Add(this.rbCreateCompUserOnly);
            this.pnlCreateCompOptions.Controls.Add(this.rbCreateCompGroup);
            this.pnlCreateCompOptions.Controls.Add(this.rbCreateCompBoth);
            this.pnlCreateCompOptions.Location = new Point(28, 66);
            this.pnlCreateCompOptions.Size = new Size(330, 34);
            this.rbCreateCompUserOnly.Size = new Size(100, 20);
            this.rbCreateCompUserOnly.Location = new Point(0, 8);
            this.rbCreateCompUserOnly.Text = "User";
            this.rbCreateCompGroup.Size = new Size(100, 20);
            this.rbCreateCompGroup.Location = new Point(125, 8);
            this.rbCreateCompGroup.Text = "Group";
            this.rbCreateCompBoth.Size = new Size(100, 20);
            this.rbCreateCompBoth.Location = new Point(250, 8);
            this.rbCreateCompBoth.Text = "Both";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbPwdUser);
            this.groupBox4.Location = new Point(372, 122);
            this.groupBox4.Size = new Size(360, 60);
            this.groupBox4.Text = "Password";
            this.cbPwdUser.AutoSize = true;
            this.cbPwdUser.Location = new Point(10, 24);
            this.cbPwdUser.Text = "A password is mandatory for new users";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.groupBox11);
            this.groupBox10.Controls.Add(this.groupBox12);
            this.groupBox10.Location = new Point(6, 188);
            this.groupBox10.Size = new Size(726, 100);
            this.groupBox10.Text = "Macros";
            this.groupBox11.Controls.Add(this.rbCreateResOnce);
            this.groupBox11.Controls.Add(this.rbCreateResFinal);
            this.groupBox11.Location = new Point(8, 18);
            this.groupBox11.Size = new Size(350, 74);
            this.groupBox11.Text = "Resolve macros";
            this.rbCreateResOnce.AutoSize = true;
            this.rbCreateResOnce.Location = new Point(10, 20);
            this.rbCreateResOnce.Text = "Once, when the data is loaded";
            this.rbCreateResFinal.AutoSize = true;
            this.rbCreateResFinal.Location = new Point(10, 44);
            this.rbCreateResFinal.Text = "Finally, just before the object is created";
            this.groupBox12.Controls.Add(this.cbCreateMacDef);
            this.groupBox12.Controls.Add(this.tbCreateMacDef);
            this.groupBox12.Location = new Point(366, 18);
            this.groupBox12.Size = new Size(350, 74);
            this.groupBox12.Text = "Empty macros";
            this.cbCreateMacDef.AutoSize = true;
            this.cbCreateMacDef.Location = new Point(10, 20);
            this.cbCreateMacDef.Name = "cbCreateMacDef";
            this.cbCreateMacDef.Text = "Use this value for empty macros:";
            this.cbCreateMacDef.CheckedChanged += new System.EventHandler(this.cbCreateMacDef_CheckedChanged);
            this.tbCreateMacDef.Location = new Point(10, 44);
            this.tbCreateMacDef.Name = "tbCreateMacDef";
            this.tbCreateMacDef.Size = new Size(320, 20);
            // 
            // tpUpdation
            // 
            this.tpUpdation.Controls.Add(this.groupBox6);
            this.tpUpdation.Controls.Add(this.groupBox5);
            this.tpUpdation.Controls.Add(this.cbUpdateContainer);
            this.tpUpdation.Controls.Add(this.cbUpdateGroupMembers);
            this.tpUpdation.Controls.Add(this.groupBox7);
            this.tpUpdation.Controls.Add(this.groupBox9);
            this.tpUpdation.Controls.Add(this.groupBox8);
            this.tpUpdation.Name = "tpUpdation";
            this.tpUpdation.Text = "Modification";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rbUpdateUnlimited);
            this.groupBox6.Controls.Add(this.rbUpdateCount);
            this.groupBox6.Controls.Add(this.tbUpdateCount);
            this.groupBox6.Controls.Add(this.lblUpdateCount);
            this.groupBox6.Location = new Point(6, 6);
            this.groupBox6.Size = new Size(360, 75);
            this.groupBox6.Text = "Number of objects to modify";
            this.rbUpdateUnlimited.AutoSize = true;
            this.rbUpdateUnlimited.Location = new Point(10, 20);
            this.rbUpdateUnlimited.Text = "Unlimited";
            this.rbUpdateCount.AutoSize = true;
            this.rbUpdateCount.Location = new Point(10, 45);
            this.rbUpdateCount.Text = "Limit to";
            this.rbUpdateCount.CheckedChanged += new System.EventHandler(this.rbUpdateCount_CheckedChanged);
            this.tbUpdateCount.Location = new Point(120, 44);
            this.tbUpdateCount.Name = "tbUpdateCount";
            this.tbUpdateCount.Size = new Size(80, 20);
            this.lblUpdateCount.AutoSize = true;
            this.lblUpdateCount.Location = new Point(206, 47);
            this.lblUpdateCount.Text = "objects";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbUpdateContinue);
            this.groupBox5.Controls.Add(this.rbUpdateExit);
            this.groupBox5.Location = new Point(6, 87);
            this.groupBox5.Size = new Size(360, 75);
            this.groupBox5.Text = "When an attribute cannot be set";
            this.rbUpdateContinue.AutoSize = true;
            this.rbUpdateContinue.Location = new Point(10, 20);
            this.rbUpdateContinue.Text = "Continue with the next attribute";
            this.rbUpdateExit.AutoSize = true;
            this.rbUpdateExit.Location = new Point(10, 44);
            this.rbUpdateExit.Text = "Stop with this object";
            this.cbUpdateContainer.AutoSize = true;
            this.cbUpdateContainer.Location = new Point(382, 20);
            this.cbUpdateContainer.Text = "Load the members of nested containers";
            this.cbUpdateGroupMembers.AutoSize = true;
            this.cbUpdateGroupMembers.Location = new Point(382, 44);
            this.cbUpdateGroupMembers.Text = "Load the members of nested groups";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rbUpdateResADAlways);
            this.groupBox7.Controls.Add(this.rbUpdateResEmptyAD);
            this.groupBox7.Controls.Add(this.rbUpdateResAvailCol);
            this.groupBox7.Location = new Point(6, 168);
            this.groupBox7.Size = new Size(360, 100);
            this.groupBox7.Text = "Macro values";
            this.rbUpdateResADAlways.AutoSize = true;
            this.rbUpdateResADAlways.Location = new Point(10, 20);
            this.rbUpdateResADAlways.Text = "From AD, then from the CSV columns";
            this.rbUpdateResEmptyAD.AutoSize = true;
            this.rbUpdateResEmptyAD.Location = new Point(10, 44);
            this.rbUpdateResEmptyAD.Text = "From AD only for empty values";
            this.rbUpdateResAvailCol.AutoSize = true;
            this.rbUpdateResAvailCol.Location = new Point(10, 68);
            this.rbUpdateResAvailCol.Text = "From AD, else blank";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.rbUpdateResOnce);
            this.groupBox9.Controls.Add(this.rbUpdateResFinal);
            this.groupBox9.Location = new Point(372, 168);
            this.groupBox9.Size = new Size(360, 100);
            this.groupBox9.Text = "Resolve macros";
            this.rbUpdateResOnce.AutoSize = true;
            this.rbUpdateResOnce.Location = new Point(10, 20);
            this.rbUpdateResOnce.Text = "Once, when the data is loaded";
            this.rbUpdateResFinal.AutoSize = true;
            this.rbUpdateResFinal.Location = new Point(10, 44);
            this.rbUpdateResFinal.Text = "Finally, just before the object is modified";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cbUpdateMacDef);
            this.groupBox8.Controls.Add(this.tbUpdateMacDef);
            this.groupBox8.Location = new Point(6, 274);
            this.groupBox8.Size = new Size(726, 60);
            this.groupBox8.Text = "Empty macros";
            this.cbUpdateMacDef.AutoSize = true;
            this.cbUpdateMacDef.Location = new Point(10, 24);
            this.cbUpdateMacDef.Name = "cbUpdateMacDef";
            this.cbUpdateMacDef.Text = "Use this value for empty macros:";
            this.cbUpdateMacDef.CheckedChanged += new System.EventHandler(this.cbUpdateMacDef_CheckedChanged);
            this.tbUpdateMacDef.Location = new Point(250, 22);
            this.tbUpdateMacDef.Name = "tbUpdateMacDef";
            this.tbUpdateMacDef.Size = new Size(320, 20);
            // 
            // tbAttrUpdateSettings
            // 
            this.tbAttrUpdateSettings.Controls.Add(this.groupBox13);
            this.tbAttrUpdateSettings.Controls.Add(this.groupBox14);
            this.tbAttrUpdateSettings.Name = "tbAttrUpdateSettings";
            this.tbAttrUpdateSettings.Text = "Attributes";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label3);
            this.groupBox13.Controls.Add(this.cmbObjTypesEdit);
            this.groupBox13.Controls.Add(this.label1);
            this.groupBox13.Controls.Add(this.cmbAttrsEdit);
            this.groupBox13.Controls.Add(this.btnAddTableAttrEdit);
            this.groupBox13.Controls.Add(this.lbTableAttrEdit);
            this.groupBox13.Controls.Add(this.btnRemoveTableAttrEdit);
            this.groupBox13.Location = new Point(6, 6);
            this.groupBox13.Size = new Size(360, 330);
            this.groupBox13.Text = "Attributes not editable in the table";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 24);
            this.label3.Text = "Object type:";
            this.cmbObjTypesEdit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbObjTypesEdit.Items.AddRange(new object[] { ObjectType.User, ObjectType.Group, ObjectType.Contact, ObjectType.Computer, ObjectType.OrganizationalUnit });
            this.cmbObjTypesEdit.Location = new Point(100, 20);
            this.cmbObjTypesEdit.Name = "cmbObjTypesEdit";
            this.cmbObjTypesEdit.Size = new Size(240, 21);
            this.cmbObjTypesEdit.SelectedIndexChanged += new System.EventHandler(this.cmbObjTypesEdit_SelectedIndexChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 52);
            this.label1.Text = "Attribute:";
            this.cmbAttrsEdit.Location = new Point(100, 48);
            this.cmbAttrsEdit.Name = "cmbAttrsEdit";
            this.cmbAttrsEdit.Size = new Size(160, 21);
            this.btnAddTableAttrEdit.Location = new Point(266, 47);
            this.btnAddTableAttrEdit.Name = "btnAddTableAttrEdit";
            this.btnAddTableAttrEdit.Size = new Size(74, 23);
            this.btnAddTableAttrEdit.Text = "Add";
            this.btnAddTableAttrEdit.Click += new System.EventHandler(this.btnAddTableAttrEdit_Click);
            this.lbTableAttrEdit.Location = new Point(10, 80);
            this.lbTableAttrEdit.Name = "lbTableAttrEdit";
            this.lbTableAttrEdit.SelectionMode = SelectionMode.MultiExtended;
            this.lbTableAttrEdit.Size = new Size(250, 238);
            this.btnRemoveTableAttrEdit.Location = new Point(266, 80);
            this.btnRemoveTableAttrEdit.Name = "btnRemoveTableAttrEdit";
            this.btnRemoveTableAttrEdit.Size = new Size(74, 23);
            this.btnRemoveTableAttrEdit.Text = "Remove";
            this.btnRemoveTableAttrEdit.Click += new System.EventHandler(this.btnRemoveTableAttrEdit_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label4);
            this.groupBox14.Controls.Add(this.cmbObjTypesMacro);
            this.groupBox14.Controls.Add(this.label2);
            this.groupBox14.Controls.Add(this.cmbAttrsMacro);
            this.groupBox14.Controls.Add(this.btnAddAttrMacr);
            this.groupBox14.Controls.Add(this.lbAttrsMacro);
            this.groupBox14.Controls.Add(this.btnRemoveAttrMacro);
            this.groupBox14.Location = new Point(372, 6);
            this.groupBox14.Size = new Size(360, 330);
            this.groupBox14.Text = "Attributes that may be set by a macro";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 24);
            this.label4.Text = "Object type:";
            this.cmbObjTypesMacro.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbObjTypesMacro.Items.AddRange(new object[] { ObjectType.User, ObjectType.Group, ObjectType.Contact, ObjectType.Computer, ObjectType.OrganizationalUnit });
            this.cmbObjTypesMacro.Location = new Point(100, 20);
            this.cmbObjTypesMacro.Name = "cmbObjTypesMacro";
            this.cmbObjTypesMacro.Size = new Size(240, 21);
            this.cmbObjTypesMacro.SelectedIndexChanged += new System.EventHandler(this.cmbObjTypesEdit_SelectedIndexChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 52);
            this.label2.Text = "Attribute:";
            this.cmbAttrsMacro.Location = new Point(100, 48);
            this.cmbAttrsMacro.Name = "cmbAttrsMacro";
            this.cmbAttrsMacro.Size = new Size(160, 21);
            this.btnAddAttrMacr.Location = new Point(266, 47);
            this.btnAddAttrMacr.Name = "btnAddAttrMacr";
            this.btnAddAttrMacr.Size = new Size(74, 23);
            this.btnAddAttrMacr.Text = "Add";
            this.btnAddAttrMacr.Click += new System.EventHandler(this.btnAddTableAttrEdit_Click);
            this.lbAttrsMacro.Location = new Point(10, 80);
            this.lbAttrsMacro.Name = "lbAttrsMacro";
            this.lbAttrsMacro.SelectionMode = SelectionMode.MultiExtended;
            this.lbAttrsMacro.Size = new Size(250, 238);
            this.btnRemoveAttrMacro.Location = new Point(266, 80);
            this.btnRemoveAttrMacro.Name = "btnRemoveAttrMacro";
            this.btnRemoveAttrMacro.Size = new Size(74, 23);
            this.btnRemoveAttrMacro.Text = "Remove";
            this.btnRemoveAttrMacro.Click += new System.EventHandler(this.btnRemoveTableAttrEdit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnGlobal);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Size = new Size(420, 29);
            this.btnGlobal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.btnGlobal.Location = new Point(6, 3);
            this.btnGlobal.Name = "btnGlobal";
            this.btnGlobal.Size = new Size(240, 23);
            this.btnGlobal.Text = "Apply to all domains";
            this.btnGlobal.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnSave.Location = new Point(260, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(341, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.richTextBox1, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.label8.Dock = DockStyle.Fill;
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.label8.Margin = new Padding(0);
            this.label8.Text = "Sample account";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            this.label8.Paint += new PaintEventHandler(this.label7_Paint);
            this.richTextBox1.Dock = DockStyle.Fill;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            // 
            // FormADMgmtSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 480);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormADMgmtSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Create / Modify Settings";
            this.Load += new System.EventHandler(this.FormADMgmtSettings_Load);
            this.ResumeLayout(false);
        }
    }
}
