/*
 * Edits the search settings of the current domain, one object type at a time. Initialize loads the
 * whole SearchSetting, and each object-type choice passes that type's entry to UCSearchSettings,
 * which edits it in place. Save writes every entry back and shows the returned message.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormSearchSettings : FormBase
    {
        private SearchSetting settings;

        public FormSearchSettings()
        {
            InitializeComponent();
            // Edits are only flagged here; nothing is stored until Save.
            ucSearchSettings.ChangesOccured = delegate(object arg) { lblResult.Text = "Click Save to keep these changes"; };
        }

        private void FormSearchSettings_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void Initialize()
        {
            settings = SearchSetting.Load(CurrentSettings.CurrentDomainName);
            // On first load, assigning index 0 raises SelectedIndexChanged. If an index is already
            // selected, assigning it again raises nothing, so the handler is called directly to
            // bind the freshly loaded settings.
            if (cmbObjType.SelectedIndex < 0)
                cmbObjType.SelectedIndex = 0;
            else
                cmbObjType_SelectedIndexChanged(cmbObjType, EventArgs.Empty);
            lblResult.Text = string.Empty;
        }

        private void cmbObjType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ObjectType objType = (ObjectType)cmbObjType.SelectedItem;
            // A missing type gets an empty entry in the dictionary, so a later Save includes it
            // even if it was never edited.
            if (!settings.searchPars.ContainsKey(objType))
                settings.searchPars[objType] = new ObjTypeSearchSetting { objType = objType };
            ucSearchSettings.LoadSettings(settings.searchPars[objType]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string message;
            settings.Save(CurrentSettings.CurrentDomainName, out message);
            lblResult.Text = message;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Without a border, Cancel keeps the form open and discards the edits by reloading
            // from storage.
            if (FormBorderStyle != FormBorderStyle.None)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            Initialize();
        }
    }
}
