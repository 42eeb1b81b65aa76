using System;

namespace ADAccountManager
{
	public partial class FormArgForAction
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlObj = new System.Windows.Forms.Panel();
			this.btnObj = new System.Windows.Forms.Button();
			this.tbObj = new System.Windows.Forms.TextBox();
			this.lblObjDesc = new System.Windows.Forms.Label();
			this.pnlNumber = new System.Windows.Forms.Panel();
			this.nudNumber = new System.Windows.Forms.NumericUpDown();
			this.lblNumDesc = new System.Windows.Forms.Label();
			this.pnlObj.SuspendLayout();
			this.pnlNumber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlObj
			// 
			this.pnlObj.Controls.Add(this.btnObj);
			this.pnlObj.Controls.Add(this.tbObj);
			this.pnlObj.Controls.Add(this.lblObjDesc);
			this.pnlObj.Location = new System.Drawing.Point(9, 1);
			this.pnlObj.Name = "pnlObj";
			this.pnlObj.Size = new System.Drawing.Size(466, 25);
			this.pnlObj.TabIndex = 0;
			// 
			// btnObj
			// 
			this.btnObj.Location = new System.Drawing.Point(440, 0);
			this.btnObj.Name = "btnObj";
			this.btnObj.Size = new System.Drawing.Size(25, 23);
			this.btnObj.TabIndex = 2;
			this.btnObj.Text = "...";
			this.btnObj.UseVisualStyleBackColor = true;
			this.btnObj.Click += new System.EventHandler(this.btnObj_Click);
			// 
			// tbObj
			// 
			this.tbObj.Location = new System.Drawing.Point(202, 2);
			this.tbObj.Name = "tbObj";
			this.tbObj.ReadOnly = true;
			this.tbObj.Size = new System.Drawing.Size(232, 20);
			this.tbObj.TabIndex = 1;
			// 
			// lblObjDesc
			// 
			this.lblObjDesc.AutoEllipsis = true;
			this.lblObjDesc.Location = new System.Drawing.Point(0, 5);
			this.lblObjDesc.Name = "lblObjDesc";
			this.lblObjDesc.Size = new System.Drawing.Size(196, 13);
			this.lblObjDesc.TabIndex = 0;
			this.lblObjDesc.Text = "Select Objects";
			// 
			// pnlNumber
			// 
			this.pnlNumber.Controls.Add(this.nudNumber);
			this.pnlNumber.Controls.Add(this.lblNumDesc);
			this.pnlNumber.Location = new System.Drawing.Point(9, 1);
			this.pnlNumber.Name = "pnlNumber";
			this.pnlNumber.Size = new System.Drawing.Size(405, 24);
			this.pnlNumber.TabIndex = 3;
			// 
			// nudNumber
			// 
			this.nudNumber.Location = new System.Drawing.Point(341, 1);
			this.nudNumber.Maximum = new decimal(new int[] {
									10000,
									0,
									0,
									0});
			this.nudNumber.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this.nudNumber.Name = "nudNumber";
			this.nudNumber.Size = new System.Drawing.Size(61, 20);
			this.nudNumber.TabIndex = 1;
			this.nudNumber.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// lblNumDesc
			// 
			this.lblNumDesc.AutoEllipsis = true;
			this.lblNumDesc.Location = new System.Drawing.Point(0, 3);
			this.lblNumDesc.Name = "lblNumDesc";
			this.lblNumDesc.Size = new System.Drawing.Size(335, 13);
			this.lblNumDesc.TabIndex = 0;
			this.lblNumDesc.Text = "Select Objects";
			// 
			// FormArgForAction
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(477, 28);
			this.Controls.Add(this.pnlNumber);
			this.Controls.Add(this.pnlObj);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormArgForAction";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormArgForAction";
			this.pnlObj.ResumeLayout(false);
			this.pnlObj.PerformLayout();
			this.pnlNumber.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		private System.Windows.Forms.Panel pnlObj;
		private System.Windows.Forms.Label lblObjDesc;
		private System.Windows.Forms.Button btnObj;
		private System.Windows.Forms.TextBox tbObj;
		private System.Windows.Forms.Panel pnlNumber;
		private System.Windows.Forms.NumericUpDown nudNumber;
		private System.Windows.Forms.Label lblNumDesc;
	}
}
