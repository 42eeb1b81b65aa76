namespace ADAccountManager
{
    partial class FormProperties
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormProperties
            // 
            this.ClientSize = new System.Drawing.Size(660, 480);
            this.Name = "FormProperties";
            this.Text = "Properties";
            this.ResumeLayout(false);
        }

        private FormADProperties ucProperties;
    }
}
