/*
 * Wraps the FormADProperties control in a dialog. The embedded control's OK callback closes the
 * dialog with OK, and its own Cancel button closes it with Cancel. After closing, callers read the
 * edited attributes through the pass-through members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormProperties : FormBase
    {
        public FormProperties(ADPropertiesTemplate template, PropertyWindowMode propertyMode)
        {
            InitializeComponent();
            ucProperties = new FormADProperties(template, propertyMode);
            ucProperties.Dock = DockStyle.Fill;
            // The callback ignores its argument and only sets DialogResult.OK, which closes the
            // modal dialog.
            ucProperties.okClicked = new OKClicked(PropertiesSaved);
            // Searches the control tree recursively by name. This requires the embedded control to
            // contain a control named btnCancel, or indexing the empty result throws.
            ucProperties.Controls.Find("btnCancel", true)[0].Click += new EventHandler(btnCancel_Click);
            Controls.Add(ucProperties);
        }

        public bool OverWriteExistingColumns
        {
            // Passes straight through to the embedded control, like the two getter methods below.
            get { return ucProperties.OverWriteExistingColumns; }
        }

        public Dictionary<string, object> GetAttributesAsDic()
        {
            return ucProperties.GetAttributesAsDic();
        }

        public List<ADPropertyParameters> GetAttributesAsTemplate()
        {
            return ucProperties.GetAttributesAsTemplate();
        }

        private void PropertiesSaved(object arg)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
