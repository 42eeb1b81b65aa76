/*
 * A borderless form that collects an attribute name, a SearchMode and a value for a search filter.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormArgSpecific : FormBase
    {
        public FormArgSpecific(string filter, ObjectType objType)
        {
            InitializeComponent();
            this.Text = filter;
            cmbMode.Items.AddRange(Enum.GetNames(typeof(SearchMode)));
            cmbMode.SelectedIndex = 0;
        }

        public object Argument
        {
            // Yields [trimmed attribute, SearchMode as int, untrimmed value]. The combo holds only
            // the enum names, so parsing its text back always matches a member.
            get { return new object[] { tbAttr.Text.Trim(), (int)Enum.Parse(typeof(SearchMode), cmbMode.Text), tbValue.Text }; }
        }

        public bool ValidateInputs(out string message)
        {
            bool retVal = tbAttr.Text.Trim().Length > 0 && tbValue.Text.Length > 0;
            message = retVal ? string.Empty : "Enter an attribute and a value.";
            return retVal;
        }
    }
}
