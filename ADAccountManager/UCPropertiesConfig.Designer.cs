using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    partial class UCPropertiesConfig
    {
        private ToolStrip tsOptions;
        private ToolStripComboBox tscbWindow;
        private Panel pnlContent;

        private void InitializeComponent()
        {
            this.tsOptions = new ToolStrip();
            this.tscbWindow = new ToolStripComboBox();
            this.pnlContent = new Panel();
            this.SuspendLayout();
            foreach (ObjectType objType in new ObjectType[] { ObjectType.User, ObjectType.Group, ObjectType.Contact, ObjectType.Computer, ObjectType.OrganizationalUnit, ObjectType.InetOrgPerson, ObjectType.Exch_MailBox, ObjectType.Exch_DistGroup, ObjectType.Exch_Contact })
            {
                ToolStripButton tsb = new ToolStripButton(objType.ToString());
                tsb.DisplayStyle = ToolStripItemDisplayStyle.Text;
                tsb.Tag = objType;
                this.tsOptions.Items.Add(tsb);
            }
            this.tscbWindow.Alignment = ToolStripItemAlignment.Right;
            this.tscbWindow.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tscbWindow.Items.AddRange(new object[] { "Properties window", "Creation window" });
            this.tscbWindow.SelectedIndexChanged += new System.EventHandler(this.tscbWindow_SelectedIndexChanged);
            this.tsOptions.Items.Add(this.tscbWindow);
            this.tsOptions.GripStyle = ToolStripGripStyle.Hidden;
            this.tsOptions.Name = "tsOptions";
            this.tsOptions.ItemClicked += new ToolStripItemClickedEventHandler(this.tsOptions_ItemClicked);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.tsOptions);
            this.Name = "UCPropertiesConfig";
            this.Size = new Size(800, 450);
            this.ResumeLayout(false);
        }
    }
}
