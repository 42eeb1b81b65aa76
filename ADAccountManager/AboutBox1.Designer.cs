using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class AboutBox1
    {
        private Label lblProduct;
        private Label lblVersion;
        private Label lblDescription;
        private Button btnOK;

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.lblDescription = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblProduct.Location = new Point(12, 15);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(336, 20);
            this.lblProduct.Text = "AD Account Manager";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(12, 40);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(336, 20);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new Point(12, 65);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(336, 45);
            this.lblDescription.Text = "Reports on and manages Active Directory users, groups, contacts, computers and organizational units.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(273, 115);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(360, 150);
            this.Controls.AddRange(new Control[] { this.lblProduct, this.lblVersion, this.lblDescription, this.btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
