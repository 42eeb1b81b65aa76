namespace ADAccountManager
{
    partial class FormPasswordPolicyGenerator
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;



        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPasswordPolicyGenerator));
            lbListPolicies = new System.Windows.Forms.ListBox();
            lbl_PolicyName = new System.Windows.Forms.Label();
            txt_PolicyName = new System.Windows.Forms.TextBox();
            btn_CreatePolicy = new System.Windows.Forms.Button();
            btn_SavePolicy = new System.Windows.Forms.Button();
            nud_Precedence = new System.Windows.Forms.NumericUpDown();
            cb_ReversibleEncryption = new System.Windows.Forms.CheckBox();
            nud_PasswordHistory = new System.Windows.Forms.NumericUpDown();
            cb_CPPEnabled = new System.Windows.Forms.CheckBox();
            nud_MinPWDLength = new System.Windows.Forms.NumericUpDown();
            nud_MinPasswordAge = new System.Windows.Forms.NumericUpDown();
            nud_MaxPasswordAge = new System.Windows.Forms.NumericUpDown();
            nud_LockoutThreshold = new System.Windows.Forms.NumericUpDown();
            nud_LockoutDuration = new System.Windows.Forms.NumericUpDown();
            nud_LockoutResetCounter = new System.Windows.Forms.NumericUpDown();
            btn_DeletePasswordPolicy = new System.Windows.Forms.Button();
            txt_PolicyDescription = new System.Windows.Forms.TextBox();
            pbHeaderImage = new System.Windows.Forms.PictureBox();
            ttMain = new System.Windows.Forms.ToolTip(components);
            label4 = new System.Windows.Forms.Label();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            lblPolicyName = new System.Windows.Forms.Label();
            lblPrecedence = new System.Windows.Forms.Label();
            lblMinPasswordLength = new System.Windows.Forms.Label();
            lblPasswordHistoryLength = new System.Windows.Forms.Label();
            lblPasswordComplexity = new System.Windows.Forms.Label();
            lblReversibleEncryption = new System.Windows.Forms.Label();
            lblMinPasswordAge = new System.Windows.Forms.Label();
            lblMaxPasswordAge = new System.Windows.Forms.Label();
            lblLogonAttempt = new System.Windows.Forms.Label();
            lblLockoutDuration = new System.Windows.Forms.Label();
            lblLockoutObservationDuration = new System.Windows.Forms.Label();
            lstbxUsers = new System.Windows.Forms.ListBox();
            btnAdd = new System.Windows.Forms.Button();
            btnRemove = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)nud_Precedence).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_PasswordHistory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_MinPWDLength).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_MinPasswordAge).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_MaxPasswordAge).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_LockoutThreshold).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_LockoutDuration).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nud_LockoutResetCounter).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbHeaderImage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // lbListPolicies
            // 
            lbListPolicies.DisplayMember = "PolicyName";
            lbListPolicies.FormattingEnabled = true;
            resources.ApplyResources(lbListPolicies, "lbListPolicies");
            lbListPolicies.Name = "lbListPolicies";
            lbListPolicies.SelectedIndexChanged += lbListPolicies_SelectedIndexChanged;
            // 
            // lbl_PolicyName
            // 
            resources.ApplyResources(lbl_PolicyName, "lbl_PolicyName");
            lbl_PolicyName.Name = "lbl_PolicyName";
            // 
            // txt_PolicyName
            // 
            errorProvider1.SetError(txt_PolicyName, resources.GetString("txt_PolicyName.Error"));
            resources.ApplyResources(txt_PolicyName, "txt_PolicyName");
            txt_PolicyName.Name = "txt_PolicyName";
            // 
            // btn_CreatePolicy
            // 
            resources.ApplyResources(btn_CreatePolicy, "btn_CreatePolicy");
            btn_CreatePolicy.Name = "btn_CreatePolicy";
            btn_CreatePolicy.UseVisualStyleBackColor = true;
            btn_CreatePolicy.Click += btn_CreatePolicy_Click;
            // 
            // btn_SavePolicy
            // 
            btn_SavePolicy.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(btn_SavePolicy, "btn_SavePolicy");
            btn_SavePolicy.Name = "btn_SavePolicy";
            btn_SavePolicy.UseVisualStyleBackColor = true;
            btn_SavePolicy.Click += btn_SavePolicy_Click;
            // 
            // nud_Precedence
            // 
            resources.ApplyResources(nud_Precedence, "nud_Precedence");
            nud_Precedence.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nud_Precedence.Name = "nud_Precedence";
            // 
            // cb_ReversibleEncryption
            // 
            resources.ApplyResources(cb_ReversibleEncryption, "cb_ReversibleEncryption");
            cb_ReversibleEncryption.Name = "cb_ReversibleEncryption";
            cb_ReversibleEncryption.UseVisualStyleBackColor = true;
            // 
            // nud_PasswordHistory
            // 
            resources.ApplyResources(nud_PasswordHistory, "nud_PasswordHistory");
            nud_PasswordHistory.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nud_PasswordHistory.Name = "nud_PasswordHistory";
            // 
            // cb_CPPEnabled
            // 
            resources.ApplyResources(cb_CPPEnabled, "cb_CPPEnabled");
            cb_CPPEnabled.Name = "cb_CPPEnabled";
            cb_CPPEnabled.UseVisualStyleBackColor = true;
            // 
            // nud_MinPWDLength
            // 
            resources.ApplyResources(nud_MinPWDLength, "nud_MinPWDLength");
            nud_MinPWDLength.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nud_MinPWDLength.Name = "nud_MinPWDLength";
            // 
            // nud_MinPasswordAge
            // 
            resources.ApplyResources(nud_MinPasswordAge, "nud_MinPasswordAge");
            nud_MinPasswordAge.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nud_MinPasswordAge.Name = "nud_MinPasswordAge";
            // 
            // nud_MaxPasswordAge
            // 
            resources.ApplyResources(nud_MaxPasswordAge, "nud_MaxPasswordAge");
            nud_MaxPasswordAge.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nud_MaxPasswordAge.Name = "nud_MaxPasswordAge";
            // 
            // nud_LockoutThreshold
            // 
            resources.ApplyResources(nud_LockoutThreshold, "nud_LockoutThreshold");
            nud_LockoutThreshold.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nud_LockoutThreshold.Name = "nud_LockoutThreshold";
            nud_LockoutThreshold.ValueChanged += nud_LockoutThreshold_ValueChanged;
            // 
            // nud_LockoutDuration
            // 
            resources.ApplyResources(nud_LockoutDuration, "nud_LockoutDuration");
            nud_LockoutDuration.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nud_LockoutDuration.Name = "nud_LockoutDuration";
            // 
            // nud_LockoutResetCounter
            // 
            resources.ApplyResources(nud_LockoutResetCounter, "nud_LockoutResetCounter");
            nud_LockoutResetCounter.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nud_LockoutResetCounter.Name = "nud_LockoutResetCounter";
            // 
            // btn_DeletePasswordPolicy
            // 
            resources.ApplyResources(btn_DeletePasswordPolicy, "btn_DeletePasswordPolicy");
            btn_DeletePasswordPolicy.Name = "btn_DeletePasswordPolicy";
            btn_DeletePasswordPolicy.UseVisualStyleBackColor = true;
            btn_DeletePasswordPolicy.Click += btn_ResetPasswordPolicy_Click;
            // 
            // txt_PolicyDescription
            // 
            resources.ApplyResources(txt_PolicyDescription, "txt_PolicyDescription");
            txt_PolicyDescription.Name = "txt_PolicyDescription";
            // 
            // pbHeaderImage
            // 
            resources.ApplyResources(pbHeaderImage, "pbHeaderImage");
            pbHeaderImage.InitialImage = Properties.Resources.Enhancedaddtogrp_Banner;
            pbHeaderImage.Name = "pbHeaderImage";
            pbHeaderImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pbHeaderImage.TabStop = false;
            // 
            // ttMain
            // 
            ttMain.AutomaticDelay = 200;
            ttMain.AutoPopDelay = 10000;
            ttMain.BackColor = System.Drawing.SystemColors.HighlightText;
            ttMain.InitialDelay = 200;
            ttMain.IsBalloon = true;
            ttMain.OwnerDraw = true;
            ttMain.ReshowDelay = 40;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // backgroundWorker1
            // 
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            backgroundWorker1.DoWork += backgroundWorker1_DoWork;
            resources.ApplyResources(lblPolicyName, "lblPolicyName");
            lblPolicyName.Name = "lblPolicyName";
            resources.ApplyResources(lblPrecedence, "lblPrecedence");
            lblPrecedence.Name = "lblPrecedence";
            resources.ApplyResources(lblMinPasswordLength, "lblMinPasswordLength");
            lblMinPasswordLength.Name = "lblMinPasswordLength";
            resources.ApplyResources(lblPasswordHistoryLength, "lblPasswordHistoryLength");
            lblPasswordHistoryLength.Name = "lblPasswordHistoryLength";
            resources.ApplyResources(lblPasswordComplexity, "lblPasswordComplexity");
            lblPasswordComplexity.Name = "lblPasswordComplexity";
            resources.ApplyResources(lblReversibleEncryption, "lblReversibleEncryption");
            lblReversibleEncryption.Name = "lblReversibleEncryption";
            resources.ApplyResources(lblMinPasswordAge, "lblMinPasswordAge");
            lblMinPasswordAge.Name = "lblMinPasswordAge";
            resources.ApplyResources(lblMaxPasswordAge, "lblMaxPasswordAge");
            lblMaxPasswordAge.Name = "lblMaxPasswordAge";
            resources.ApplyResources(lblLogonAttempt, "lblLogonAttempt");
            lblLogonAttempt.Name = "lblLogonAttempt";
            resources.ApplyResources(lblLockoutDuration, "lblLockoutDuration");
            lblLockoutDuration.Name = "lblLockoutDuration";
            resources.ApplyResources(lblLockoutObservationDuration, "lblLockoutObservationDuration");
            lblLockoutObservationDuration.Name = "lblLockoutObservationDuration";
            lblPolicyName.Paint += lblTitle_Paint;
            resources.ApplyResources(lstbxUsers, "lstbxUsers");
            lstbxUsers.Name = "lstbxUsers";
            resources.ApplyResources(btnAdd, "btnAdd");
            btnAdd.Name = "btnAdd";
            resources.ApplyResources(btnRemove, "btnRemove");
            btnRemove.Name = "btnRemove";
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;
            // 
            // FormPasswordPolicyGenerator
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(this, "$this");
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(lblPolicyName);
            Controls.Add(lblPrecedence);
            Controls.Add(lblMinPasswordLength);
            Controls.Add(lblPasswordHistoryLength);
            Controls.Add(lblPasswordComplexity);
            Controls.Add(lblReversibleEncryption);
            Controls.Add(lblMinPasswordAge);
            Controls.Add(lblMaxPasswordAge);
            Controls.Add(lblLogonAttempt);
            Controls.Add(lblLockoutDuration);
            Controls.Add(lblLockoutObservationDuration);
            Controls.Add(lstbxUsers);
            Controls.Add(btnAdd);
            Controls.Add(btnRemove);
            Controls.Add(label4);
            Controls.Add(pbHeaderImage);
            Controls.Add(txt_PolicyDescription);
            Controls.Add(btn_DeletePasswordPolicy);
            Controls.Add(nud_LockoutResetCounter);
            Controls.Add(nud_LockoutDuration);
            Controls.Add(nud_LockoutThreshold);
            Controls.Add(nud_MaxPasswordAge);
            Controls.Add(nud_MinPasswordAge);
            Controls.Add(nud_MinPWDLength);
            Controls.Add(cb_CPPEnabled);
            Controls.Add(nud_PasswordHistory);
            Controls.Add(cb_ReversibleEncryption);
            Controls.Add(nud_Precedence);
            Controls.Add(btn_SavePolicy);
            Controls.Add(btn_CreatePolicy);
            Controls.Add(txt_PolicyName);
            Controls.Add(lbl_PolicyName);
            Controls.Add(lbListPolicies);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormPasswordPolicyGenerator";
            ttMain.SetToolTip(this, resources.GetString("$this.ToolTip"));
            Load += FormPasswordPolicyGenerator_Load;
            ((System.ComponentModel.ISupportInitialize)nud_Precedence).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_PasswordHistory).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_MinPWDLength).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_MinPasswordAge).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_MaxPasswordAge).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_LockoutThreshold).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_LockoutDuration).EndInit();
            ((System.ComponentModel.ISupportInitialize)nud_LockoutResetCounter).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbHeaderImage).EndInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
