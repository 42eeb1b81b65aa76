/*
 * Dialog that picks an existing object of one type and builds the list of attributes to copy from
 * it. The list comes from the current domain's copy settings for that type. Each attribute's value
 * is read from the picked object on every get.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormCopyObjAttributes : FormBase
    {
        private ObjectType objType;

        public FormCopyObjAttributes(ObjectType objType)
        {
            InitializeComponent();
            this.objType = objType;
        }

        /// <summary>
        /// Reads the checkbox state live, so it is valid only while the form exists.
        /// </summary>
        public bool OverwriteExisting
        {
            get { return cbOverWrite.Checked; }
        }

        public List<ADPropertyParameters> AttributesToBeCopied
        {
            get
            {
                // Settings are reloaded on every get, so a caller sees whatever was last saved.
                List<ADPropertyParameters> attrs = new List<ADPropertyParameters>();
                CopyAttributeSettings settings = CopyAttributeSettings.Load(CurrentSettings.CurrentDomainName);
                // A type with no saved attribute list yields an empty result.
                if (!settings.AttrsToBeCopied.ContainsKey(objType))
                    return attrs;
                foreach (string attr in settings.AttrsToBeCopied[objType])
                {
                    ADPropertyParameters param = new ADPropertyParameters();
                    // The attribute name serves as both LDAP and display name.
                    param.LdapName = attr;
                    param.DisplayName = attr;
                    // The value is read from the object named in the text box for each attribute.
                    param.Value = ADObjectCreationUtil.GetAttributeValue(tbObject.Text, attr);
                    attrs.Add(param);
                }
                return attrs;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The picker offers only this form's object type, and the first selected object is
            // taken.
            FormObjectPicker picker = new FormObjectPicker(new ObjectType[] { objType }, false);
            if (DialogResult.OK == picker.ShowDialog(this))
                tbObject.Text = picker.SelectedObjects[0];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no object chosen, OK does nothing and the dialog stays open.
            if (string.IsNullOrEmpty(tbObject.Text))
                return;
            DialogResult = DialogResult.OK;
        }
    }
}
