namespace ADAccountManager
{
    partial class UCGroupType
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbEdit = new System.Windows.Forms.CheckBox();
            this.lblAttribute = new System.Windows.Forms.Label();
            this.gbType = new System.Windows.Forms.GroupBox();
            this.rbDist = new System.Windows.Forms.RadioButton();
            this.rbSecurity = new System.Windows.Forms.RadioButton();
            this.gbScope = new System.Windows.Forms.GroupBox();
            this.rbUniversal = new System.Windows.Forms.RadioButton();
            this.rbGlobal = new System.Windows.Forms.RadioButton();
            this.rbDomainLocal = new System.Windows.Forms.RadioButton();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.ttHelp = new System.Windows.Forms.ToolTip(this.components);
            this.gbType.SuspendLayout();
            this.gbScope.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // cbEdit
            // 
            this.cbEdit.AutoSize = true;
            this.cbEdit.Location = new System.Drawing.Point(436, 9);
            this.cbEdit.Name = "cbEdit";
            this.cbEdit.Size = new System.Drawing.Size(15, 14);
            this.cbEdit.TabIndex = 21;
            this.cbEdit.UseVisualStyleBackColor = true;
            this.cbEdit.CheckedChanged += new System.EventHandler(this.cbEdit_CheckedChanged);
            // 
            // lblAttribute
            // 
            this.lblAttribute.AutoSize = true;
            this.lblAttribute.Location = new System.Drawing.Point(28, 7);
            this.lblAttribute.Name = "lblAttribute";
            this.lblAttribute.Size = new System.Drawing.Size(46, 13);
            this.lblAttribute.TabIndex = 20;
            this.lblAttribute.Text = "Att Info";
            // 
            // gbType
            // 
            this.gbType.Controls.Add(this.rbDist);
            this.gbType.Controls.Add(this.rbSecurity);
            this.gbType.Enabled = false;
            this.gbType.Location = new System.Drawing.Point(291, 7);
            this.gbType.Name = "gbType";
            this.gbType.Size = new System.Drawing.Size(139, 87);
            this.gbType.TabIndex = 23;
            this.gbType.TabStop = false;
            this.gbType.Text = "Type";
            // 
            // rbDist
            // 
            this.rbDist.AutoSize = true;
            this.rbDist.Location = new System.Drawing.Point(6, 42);
            this.rbDist.Name = "rbDist";
            this.rbDist.Size = new System.Drawing.Size(77, 17);
            this.rbDist.TabIndex = 1;
            this.rbDist.Text = "Distribution";
            this.rbDist.UseVisualStyleBackColor = true;
            // 
            // rbSecurity
            // 
            this.rbSecurity.AutoSize = true;
            this.rbSecurity.Checked = true;
            this.rbSecurity.Location = new System.Drawing.Point(6, 19);
            this.rbSecurity.Name = "rbSecurity";
            this.rbSecurity.Size = new System.Drawing.Size(63, 17);
            this.rbSecurity.TabIndex = 0;
            this.rbSecurity.TabStop = true;
            this.rbSecurity.Text = "Security";
            this.rbSecurity.UseVisualStyleBackColor = true;
            // 
            // gbScope
            // 
            this.gbScope.Controls.Add(this.rbUniversal);
            this.gbScope.Controls.Add(this.rbGlobal);
            this.gbScope.Controls.Add(this.rbDomainLocal);
            this.gbScope.Enabled = false;
            this.gbScope.Location = new System.Drawing.Point(151, 7);
            this.gbScope.Name = "gbScope";
            this.gbScope.Size = new System.Drawing.Size(134, 87);
            this.gbScope.TabIndex = 22;
            this.gbScope.TabStop = false;
            this.gbScope.Text = "Scope";
            // 
            // rbUniversal
            // 
            this.rbUniversal.AutoSize = true;
            this.rbUniversal.Location = new System.Drawing.Point(6, 65);
            this.rbUniversal.Name = "rbUniversal";
            this.rbUniversal.Size = new System.Drawing.Size(69, 17);
            this.rbUniversal.TabIndex = 2;
            this.rbUniversal.Text = "Universal";
            this.rbUniversal.UseVisualStyleBackColor = true;
            // 
            // rbGlobal
            // 
            this.rbGlobal.AutoSize = true;
            this.rbGlobal.Checked = true;
            this.rbGlobal.Location = new System.Drawing.Point(7, 42);
            this.rbGlobal.Name = "rbGlobal";
            this.rbGlobal.Size = new System.Drawing.Size(55, 17);
            this.rbGlobal.TabIndex = 1;
            this.rbGlobal.TabStop = true;
            this.rbGlobal.Text = "Global";
            this.rbGlobal.UseVisualStyleBackColor = true;
            // 
            // rbDomainLocal
            // 
            this.rbDomainLocal.AutoSize = true;
            this.rbDomainLocal.Location = new System.Drawing.Point(6, 19);
            this.rbDomainLocal.Name = "rbDomainLocal";
            this.rbDomainLocal.Size = new System.Drawing.Size(86, 17);
            this.rbDomainLocal.TabIndex = 0;
            this.rbDomainLocal.Text = "Domain local";
            this.rbDomainLocal.UseVisualStyleBackColor = true;
            // 
            // pbHelp
            // 
            this.pbHelp.Image = global::ADAccountManager.Properties.Resources.help;
            this.pbHelp.Location = new System.Drawing.Point(3, 3);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(19, 20);
            this.pbHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHelp.TabIndex = 24;
            this.pbHelp.TabStop = false;
            this.pbHelp.Visible = false;
            // 
            // ttHelp
            // 
            this.ttHelp.BackColor = System.Drawing.Color.Yellow;
            // 
            // UCGroupType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbHelp);
            this.Controls.Add(this.gbType);
            this.Controls.Add(this.gbScope);
            this.Controls.Add(this.cbEdit);
            this.Controls.Add(this.lblAttribute);
            this.Name = "UCGroupType";
            this.Size = new System.Drawing.Size(471, 99);
            this.gbType.ResumeLayout(false);
            this.gbType.PerformLayout();
            this.gbScope.ResumeLayout(false);
            this.gbScope.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox cbEdit;
        private System.Windows.Forms.Label lblAttribute;
        private System.Windows.Forms.GroupBox gbType;
        private System.Windows.Forms.RadioButton rbDist;
        private System.Windows.Forms.RadioButton rbSecurity;
        private System.Windows.Forms.GroupBox gbScope;
        private System.Windows.Forms.RadioButton rbUniversal;
        private System.Windows.Forms.RadioButton rbGlobal;
        private System.Windows.Forms.RadioButton rbDomainLocal;
        private System.Windows.Forms.PictureBox pbHelp;
        private System.Windows.Forms.ToolTip ttHelp;
        #endregion
    }
}
