namespace ADAccountManager
{
    partial class FormHelp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeaderConfig = new System.Windows.Forms.Panel();
            this.rbEvaluation = new System.Windows.Forms.RadioButton();
            this.rbRequestFeature = new System.Windows.Forms.RadioButton();
            this.rbUpdates = new System.Windows.Forms.RadioButton();
            this.rbSubmitIssue = new System.Windows.Forms.RadioButton();
            this.rbLiveChat = new System.Windows.Forms.RadioButton();
            this.rbHelpContent = new System.Windows.Forms.RadioButton();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlHeaderConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.pnlHeaderConfig, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlContent, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1007, 388);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // pnlHeaderConfig
            // 
            this.pnlHeaderConfig.Controls.Add(this.rbHelpContent);
            this.pnlHeaderConfig.Controls.Add(this.rbEvaluation);
            this.pnlHeaderConfig.Controls.Add(this.rbRequestFeature);
            this.pnlHeaderConfig.Controls.Add(this.rbUpdates);
            this.pnlHeaderConfig.Controls.Add(this.rbSubmitIssue);
            this.pnlHeaderConfig.Controls.Add(this.rbLiveChat);
            this.pnlHeaderConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeaderConfig.Location = new System.Drawing.Point(0, 0);
            this.pnlHeaderConfig.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeaderConfig.Name = "pnlHeaderConfig";
            this.pnlHeaderConfig.Size = new System.Drawing.Size(1007, 23);
            this.pnlHeaderConfig.TabIndex = 0;
            this.pnlHeaderConfig.Tag = "";
            this.tableLayoutPanel1.SetColumnSpan(this.pnlHeaderConfig, 3);
            // 
            // rbEvaluation
            // 
            this.rbEvaluation.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbEvaluation.AutoSize = true;
            this.rbEvaluation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbEvaluation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbEvaluation.Location = new System.Drawing.Point(814, 0);
            this.rbEvaluation.Margin = new System.Windows.Forms.Padding(0);
            this.rbEvaluation.Name = "rbEvaluation";
            this.rbEvaluation.Size = new System.Drawing.Size(151, 25);
            this.rbEvaluation.TabIndex = 10;
            this.rbEvaluation.TabStop = true;
            this.rbEvaluation.Text = "Evaluation";
            this.rbEvaluation.UseVisualStyleBackColor = true;
            this.rbEvaluation.CheckedChanged += new System.EventHandler(this.rbEvaluation_CheckedChanged);
            // 
            // rbRequestFeature
            // 
            this.rbRequestFeature.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbRequestFeature.AutoSize = true;
            this.rbRequestFeature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbRequestFeature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbRequestFeature.Location = new System.Drawing.Point(649, 0);
            this.rbRequestFeature.Margin = new System.Windows.Forms.Padding(0);
            this.rbRequestFeature.Name = "rbRequestFeature";
            this.rbRequestFeature.Size = new System.Drawing.Size(153, 25);
            this.rbRequestFeature.TabIndex = 9;
            this.rbRequestFeature.TabStop = true;
            this.rbRequestFeature.Text = "Request feature";
            this.rbRequestFeature.UseVisualStyleBackColor = true;
            this.rbRequestFeature.CheckedChanged += new System.EventHandler(this.rbRequestFeature_CheckedChanged);
            // 
            // rbUpdates
            // 
            this.rbUpdates.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbUpdates.AutoSize = true;
            this.rbUpdates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbUpdates.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUpdates.Location = new System.Drawing.Point(488, 0);
            this.rbUpdates.Margin = new System.Windows.Forms.Padding(0);
            this.rbUpdates.Name = "rbUpdates";
            this.rbUpdates.Size = new System.Drawing.Size(151, 25);
            this.rbUpdates.TabIndex = 8;
            this.rbUpdates.TabStop = true;
            this.rbUpdates.Text = "Updates";
            this.rbUpdates.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.rbUpdates.UseVisualStyleBackColor = true;
            this.rbUpdates.CheckedChanged += new System.EventHandler(this.rbUpdates_CheckedChanged);
            // 
            // rbSubmitIssue
            // 
            this.rbSubmitIssue.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSubmitIssue.AutoSize = true;
            this.rbSubmitIssue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSubmitIssue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSubmitIssue.Location = new System.Drawing.Point(367, 0);
            this.rbSubmitIssue.Margin = new System.Windows.Forms.Padding(0);
            this.rbSubmitIssue.Name = "rbSubmitIssue";
            this.rbSubmitIssue.Size = new System.Drawing.Size(109, 25);
            this.rbSubmitIssue.TabIndex = 7;
            this.rbSubmitIssue.TabStop = true;
            this.rbSubmitIssue.Text = "Submit issue";
            this.rbSubmitIssue.UseVisualStyleBackColor = true;
            this.rbSubmitIssue.CheckedChanged += new System.EventHandler(this.rbSubmitIssue_CheckedChanged);
            // 
            // rbLiveChat
            // 
            this.rbLiveChat.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbLiveChat.AutoSize = true;
            this.rbLiveChat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbLiveChat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbLiveChat.Location = new System.Drawing.Point(87, 0);
            this.rbLiveChat.Margin = new System.Windows.Forms.Padding(0);
            this.rbLiveChat.Name = "rbLiveChat";
            this.rbLiveChat.Size = new System.Drawing.Size(270, 25);
            this.rbLiveChat.TabIndex = 4;
            this.rbLiveChat.TabStop = true;
            this.rbLiveChat.Text = "Live chat";
            this.rbLiveChat.UseVisualStyleBackColor = true;
            this.rbLiveChat.CheckedChanged += new System.EventHandler(this.rbLiveChat_CheckedChanged);
            // 
            // rbHelpContent
            // 
            this.rbHelpContent.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbHelpContent.AutoSize = true;
            this.rbHelpContent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbHelpContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbHelpContent.Location = new System.Drawing.Point(0, 0);
            this.rbHelpContent.Margin = new System.Windows.Forms.Padding(0);
            this.rbHelpContent.Name = "rbHelpContent";
            this.rbHelpContent.Size = new System.Drawing.Size(76, 25);
            this.rbHelpContent.TabIndex = 11;
            this.rbHelpContent.TabStop = true;
            this.rbHelpContent.Text = "Help";
            this.rbHelpContent.UseVisualStyleBackColor = true;
            this.rbHelpContent.CheckedChanged += new System.EventHandler(this.rbHelpContent_CheckedChanged);
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(203, 23);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(600, 365);
            this.pnlContent.TabIndex = 1;
            // 
            // FormHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1007, 388);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FormHelp";
            this.Text = "FormHelp";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlHeaderConfig.ResumeLayout(false);
            this.pnlHeaderConfig.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private System.Windows.Forms.Panel pnlHeaderConfig;
        private System.Windows.Forms.RadioButton rbHelpContent;
        private System.Windows.Forms.RadioButton rbEvaluation;
        private System.Windows.Forms.RadioButton rbRequestFeature;
        private System.Windows.Forms.RadioButton rbUpdates;
        private System.Windows.Forms.RadioButton rbSubmitIssue;
        private System.Windows.Forms.RadioButton rbLiveChat;
        private System.Windows.Forms.Panel pnlContent;

        #endregion
    }
}
