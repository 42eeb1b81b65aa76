using System;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormArgForAction : FormBase
    {
        private ObjectType objectType;
        private AvailableFilters filter;

        public FormArgForAction()
        {
            InitializeComponent();
        }

        public object ReportArg
        {
            get
            {
                object retVal = null;
                AvailableFilters filterConditional = this.filter;
                
                switch (filterConditional)
                {
                    case AvailableFilters.LogonHours :
                    case AvailableFilters.ExpirationDate :
                    case AvailableFilters.LastPasswordSet :
                    case AvailableFilters.PasswordExpiration :
                    case AvailableFilters.JoinDate :
                    case AvailableFilters.NotLoggedOnDays :
                    case AvailableFilters.DisabledDays :
                    case AvailableFilters.ModifiedDays :
                    case AvailableFilters.ExpiredDays :
                    case AvailableFilters.LockedOutDays :
                        retVal = decimal.ToInt32(nudNumber.Value);
                        break;
                    case AvailableFilters.GroupCopy :
                    case AvailableFilters.MemberOfGroup :
                    case AvailableFilters.UserCopy :
                    case AvailableFilters.ManagerChange :
                    case AvailableFilters.OuMove :
                    case AvailableFilters.OuCopy :
                    case AvailableFilters.ComputerOsVersion :
                    case AvailableFilters.ComputerOsType :
                    case AvailableFilters.UholdString :
                    case AvailableFilters.GaccessRightsString :
                    case AvailableFilters.CaccessRightsString :
                        retVal = tbObj.Text;
                        break;
                    default:
                        retVal = null;
                        break;
                }

                return retVal;
            }
        }

        public bool ValidateInputs(out string message)
        {
            bool retVal = true;
            message = string.Empty;

            if (pnlObj.Visible)
            {
                retVal = !string.IsNullOrEmpty(tbObj.Text);
                message = retVal ? string.Empty : Strings.ActionInputValidation; 
            }

            return retVal;
        }

        #region Private Methods
        private void SetReportArgDescription()
        {
            AvailableFilters actionFilterConditional = this.filter;
            switch (actionFilterConditional)
            {
                case AvailableFilters.LogonHours :
                    lblNumDesc.Text = string.Format(Strings.LogonHoursActionDescription, objectType);
                    break;
                case AvailableFilters.ExpirationDate :
                    lblNumDesc.Text = string.Format(Strings.ExpirationDateActionDescription, objectType);
                    break;
                case AvailableFilters.GroupCopy :
                    lblObjDesc.Text = string.Format(Strings.GroupCopyActionDescription, objectType);
                    break;
                case AvailableFilters.MemberOfGroup :
                    lblObjDesc.Text = string.Format(Strings.SelectObjectType, objectType);
                    break;
                case AvailableFilters.UserCopy :
                    lblObjDesc.Text = string.Format(Strings.SelectRequiredAttribute, objectType);
                    break;
                case AvailableFilters.LastPasswordSet :
                    lblNumDesc.Text = string.Format(Strings.LastPasswordSetActionDescription, objectType);
                    break;
                case AvailableFilters.PasswordExpiration :
                    lblNumDesc.Text = string.Format(Strings.PasswordExpirationActionDescription, objectType);
                    break;
                case AvailableFilters.JoinDate :
                    lblNumDesc.Text = string.Format(Strings.ActionNewValueInDaysForObjectType, objectType);
                    break;
                case AvailableFilters.NotLoggedOnDays :
                    lblNumDesc.Text = string.Format(Strings.NotLoggedOnDaysActionDescription, objectType);
                    break;
                case AvailableFilters.DisabledDays :
                    lblNumDesc.Text = string.Format(Strings.DisabledDaysActionDescription, objectType);
                    break;
                case AvailableFilters.ModifiedDays :
                    lblNumDesc.Text = string.Format(Strings.ModifiedDaysActionDescription, objectType);
                    break;
                case AvailableFilters.ExpiredDays :
                    lblNumDesc.Text = string.Format(Strings.ExpiredDaysActionDescription, objectType);
                    break;
                case AvailableFilters.OuMove :
                case AvailableFilters.OuCopy :
                    lblObjDesc.Text = string.Format(Strings.ActionNewValueInDNForObjectType,
                        this.filter == AvailableFilters.OuMove ? string.Empty : Strings.OuCopyActionSuffix);
                    break;
                case AvailableFilters.ManagerChange :
                case AvailableFilters.ComputerOsVersion :
                case AvailableFilters.ComputerOsType :
                case AvailableFilters.UholdString :
                case AvailableFilters.GaccessRightsString :
                case AvailableFilters.CaccessRightsString :
                    break;
                default:
                    lblNumDesc.Text = lblObjDesc.Text = Strings.NoActionArgument;
                    break;
            }
        }
        #endregion

        #region Event Handlers
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!pnlObj.Visible)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                bool isEmpty = string.IsNullOrEmpty(tbObj.Text);
                if (isEmpty == false)
                    this.DialogResult = DialogResult.OK;
            }
        }

        private void btnObj_Click(object sender, EventArgs e)
        {
            FormObjectPicker picker = null;
            AvailableFilters actionFilterConditional = this.filter;
            bool isBasicType = objectType == ObjectType.Group || objectType == ObjectType.User ||
                               objectType == ObjectType.OU || objectType == ObjectType.Computer;
            switch (actionFilterConditional)
            {
                case AvailableFilters.MemberOfGroup :
                {
                    ObjectType[] type = new ObjectType[1];
                    type[0] = ObjectType.Group;
                    picker = new FormObjectPicker(type, false);
                    break;
                }
                case AvailableFilters.GroupCopy :
                {
                    ObjectType[] argsType = new ObjectType[2];
                    if (isBasicType)
                    {
                        argsType[0] = ObjectType.User;
                        argsType[1] = ObjectType.Computer;
                    }
                    else
                    {
                        argsType[0] = ObjectType.Contact;
                        argsType[1] = ObjectType.Domain;
                    }
                    picker = new FormObjectPicker(argsType, false);
                    break;
                }
                case AvailableFilters.UserCopy :
                {
                    if (isBasicType)
                    {
                        ObjectType[] argsType = new ObjectType[4];
                        argsType[0] = ObjectType.User;
                        argsType[1] = ObjectType.Computer;
                        argsType[2] = ObjectType.OU;
                        argsType[3] = ObjectType.Group;
                        picker = new FormObjectPicker(argsType, false);
                    }
                    else
                    {
                        ObjectType[] argsType = new ObjectType[5];
                        argsType[0] = ObjectType.Container;
                        argsType[1] = ObjectType.Printer;
                        argsType[2] = ObjectType.SharedFolder;
                        argsType[3] = ObjectType.Contact;
                        argsType[4] = ObjectType.Domain;
                        picker = new FormObjectPicker(argsType, false);
                    }
                    break;
                }
                case AvailableFilters.ManagerChange :
                {
                    ObjectType[] argsType = new ObjectType[2];
                    argsType[0] = ObjectType.Group;
                    argsType[1] = ObjectType.User;
                    picker = new FormObjectPicker(argsType, false);
                    break;
                }
                case AvailableFilters.OuMove :
                case AvailableFilters.OuCopy :
                {
                    ObjectType[] type = new ObjectType[1];
                    type[0] = ObjectType.OU;
                    picker = new FormObjectPicker(type, false);
                    break;
                }
                case AvailableFilters.ComputerOsVersion :
                case AvailableFilters.ComputerOsType :
                case AvailableFilters.UholdString :
                case AvailableFilters.GaccessRightsString :
                case AvailableFilters.CaccessRightsString :  
                {
                    ObjectType[] objectsType = new ObjectType[5];
                    objectsType[0] = ObjectType.Container;
                    objectsType[1] = ObjectType.Printer;
                    objectsType[2] = ObjectType.SharedFolder;
                    objectsType[3] = ObjectType.Contact;
                    objectsType[4] = ObjectType.Domain;
                    picker = new FormObjectPicker(objectsType, false);
                    break;
                }
                default:
                    break;
            }

            if (picker != null)
            {
                DialogResult result = FormBase.ShowChildDialog(this, picker);

                if (result == DialogResult.OK)
                {
                    tbObj.Text = string.Join(",", picker.SelectedObjects.ToArray());
                }
            }
        }
        #endregion

        #region Dispose pattern
        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != components))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
    }
}
