/*
 * Lets the user pick, per current domain, whether cloning copies every attribute or only a checked
 * list kept separately for each object type. Settings are loaded once into a field, edited in
 * memory as the combo box switches types, and written back only when Save succeeds. The combo
 * box's Tag records which type the checklist currently shows. Each switch first stores the checks
 * for that type and only then rebuilds the list for the new type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormConfigCopyAttrs : FormBase
    {
        /// <summary>
        /// Working copy of the domain's copy settings; edits go here and reach storage only through
        /// Save.
        /// </summary>
        private CopyAttributeSettings settings;
        /// <summary>
        /// Type to preselect in the combo box when it has no selection yet.
        /// </summary>
        private ObjectType objType;

        public FormConfigCopyAttrs(ObjectType objType)
        {
            InitializeComponent();
            this.objType = objType;
        }

        private void FormConfigCopyAttrs_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void Initialize()
        {
            settings = CopyAttributeSettings.Load(CurrentSettings.CurrentDomainName);
            rbCopySelected.Checked = settings.CopySelectedAttrs;
            rbCopyAll.Checked = !settings.CopySelectedAttrs;
            // Clearing Tag stops the next type switch from writing the old checklist into the
            // freshly loaded settings.
            cmbObjType.Tag = null;
            // On first load, setting the index raises the change event; the lookup falls back to
            // index 0 when the type is not in the list. Later reloads call the handler directly,
            // because reassigning the same index would raise no event.
            if (cmbObjType.SelectedIndex < 0)
                cmbObjType.SelectedIndex = Math.Max(0, cmbObjType.Items.IndexOf(objType));
            else
                cmbObjType_SelectedIndexChanged(cmbObjType, EventArgs.Empty);
            lblResult.Text = string.Empty;
        }

        private void KeepCheckedAttrs()
        {
            // Null Tag means no type has been shown yet, so there are no checks to keep.
            if (cmbObjType.Tag == null)
                return;
            List<string> attrs = new List<string>();
            foreach (object item in clbAttrs.CheckedItems)
                attrs.Add(item.ToString());
            settings.AttrsToBeCopied[(ObjectType)cmbObjType.Tag] = attrs;
        }

        private void cmbObjType_SelectedIndexChanged(object sender, EventArgs e)
        {
            KeepCheckedAttrs();
            ObjectType type = (ObjectType)cmbObjType.SelectedItem;
            List<string> attrs;
            if (!settings.AttrsToBeCopied.TryGetValue(type, out attrs))
                attrs = new List<string>();
            clbAttrs.Items.Clear();
            // Schema attributes come first, checked if saved. Saved names missing from the schema
            // are then appended checked so they are not lost; schema [cn, mail] with saved [mail,
            // x] gives cn unchecked, mail and x checked.
            foreach (string attr in ServiceHelpUtil.LoadSchemaAttributes(type))
                clbAttrs.Items.Add(attr, attrs.Contains(attr));
            foreach (string attr in attrs)
            {
                if (!clbAttrs.Items.Contains(attr))
                    clbAttrs.Items.Add(attr, true);
            }
            cmbObjType.Tag = type;
        }

        private void rbCopySelected_CheckedChanged(object sender, EventArgs e)
        {
            clbAttrs.Enabled = rbCopySelected.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Selected mode with nothing checked is refused, and the dialog stays open.
            if (rbCopySelected.Checked && clbAttrs.CheckedItems.Count == 0)
            {
                lblResult.Text = "Please choose the attributes to copy.";
                return;
            }
            // Captures checks for the type on screen, which no type switch has stored yet.
            KeepCheckedAttrs();
            settings.CopySelectedAttrs = rbCopySelected.Checked;
            try
            {
                settings.Save(CurrentSettings.CurrentDomainName);
                lblResult.Text = "Settings saved successfully.";
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                lblResult.Text = ex.Message;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With a border the form acts as a dialog and closes; borderless, it reloads stored
            // settings and drops unsaved edits.
            if (FormBorderStyle != FormBorderStyle.None)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            Initialize();
        }
    }
}
