/*
 * Edits the minimum and maximum random-password length kept in a per-domain XML file. The
 * constructor loads saved values when the file exists. OK checks that the minimum doesn't exceed
 * the maximum, then writes both values back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormRandomPassword : FormBase
    {
        /// <summary>
        /// Resolved once, when the form is created, for the domain current at that moment.
        /// </summary>
        private readonly string configPath = Path.Combine(CommonVariables.GetDomainConfigFolder(CurrentSettings.CurrentDomainName), "PasswordPolicy.xml");

        public FormRandomPassword()
        {
            InitializeComponent();
            if (!File.Exists(configPath))
                return;
            XElement config = XElement.Load(configPath);
            // Both attributes must exist and parse as integers, and the values must fit the
            // controls' 4 to 127 range, or the constructor throws.
            nudMin.Value = int.Parse(config.Attribute("PasswordPolicyMinLength").Value);
            nudMax.Value = int.Parse(config.Attribute("PasswordPolicyMaxLength").Value);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Equal values are allowed. For example, min 10 and max 8 shows the message and leaves
            // the dialog open.
            if (nudMin.Value > nudMax.Value)
            {
                MessageBox.Show("The minimum length must not exceed the maximum length.", CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Creates the domain folder if needed, then overwrites the whole file with the two
            // current values.
            Directory.CreateDirectory(Path.GetDirectoryName(configPath));
            new XElement("PasswordPolicy", new XAttribute("PasswordPolicyMinLength", nudMin.Value), new XAttribute("PasswordPolicyMaxLength", nudMax.Value)).Save(configPath);
            DialogResult = DialogResult.OK;
        }
    }
}
