/*
 * Hosts an attribute-configuration form for one object type inside a panel, driven by a tool strip
 * of buttons and a window combo box. Clicking a button bolds it, stores its Tag as the current
 * object type in tsOptions.Tag, and rebuilds the hosted form. Changing the combo rebuilds the form
 * for the same type. The constructor selects the first combo entry and then simulates a click on
 * the first tool strip item so that a form is shown right away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class UCPropertiesConfig : UserControl
    {
        public UCPropertiesConfig()
        {
            InitializeComponent();
            tsOptions.Renderer = new ASNRenderer();
            tscbWindow.SelectedIndex = 0;
            tsOptions_ItemClicked(tsOptions, new ToolStripItemClickedEventArgs(tsOptions.Items[0]));
        }

        private void tsOptions_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Non-button items such as separators or the combo box itself are ignored, so they
            // never become the current type.
            if (!(e.ClickedItem is ToolStripButton))
                return;
            foreach (ToolStripItem item in tsOptions.Items)
                item.Font = new Font(item.Font, FontStyle.Regular);
            e.ClickedItem.Font = new Font(e.ClickedItem.Font, FontStyle.Bold);
            tsOptions.Tag = e.ClickedItem.Tag;
            ShowTemplate();
        }

        private void tscbWindow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tag stays null until a button has been clicked, as when the constructor sets the
            // combo index before its simulated click, so no form is built in that case.
            if (tsOptions.Tag != null)
                ShowTemplate();
        }

        private void ShowTemplate()
        {
            // Clearing first keeps exactly one hosted form in the panel after each rebuild.
            pnlContent.Controls.Clear();
            // The cast requires every button's Tag to hold an ObjectType; the second argument is
            // true only when combo index 1 is selected.
            FormAttrConfig attrConfig = new FormAttrConfig((ObjectType)tsOptions.Tag, tscbWindow.SelectedIndex == 1);
            // A Form must have TopLevel set to false before it can be added as a child control.
            attrConfig.TopLevel = false;
            attrConfig.Dock = DockStyle.Fill;
            attrConfig.FormBorderStyle = FormBorderStyle.None;
            pnlContent.Controls.Add(attrConfig);
            attrConfig.Show();
        }
    }
}
