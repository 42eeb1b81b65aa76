/*
 * Collects the single argument an action or filter needs, in a fixed dialog with two overlapping
 * panels at the same spot: a number box limited to 1 through 10000, or a read-only text box filled
 * from an object picker. The constructor stores the filter and object type, then reads ReportArg
 * to learn which kind of value the filter yields and shows the matching panel, so ReportArg drives
 * both the layout and the final result. SetReportArgDescription then writes the prompt label for
 * that filter. The "..." button opens FormObjectPicker with object types chosen from the filter
 * and the target object type, and writes the picked names back comma-joined. Callers read
 * ReportArg after the dialog closes and can call ValidateInputs to check that an object was
 * picked.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormArgForAction : FormBase
    {
        /// <summary>
        /// Type of the objects the action applies to; it fills the {0} slot of most prompt texts
        /// and, in btnObj_Click, decides which set of object types the picker offers.
        /// </summary>
        private ObjectType objectType;
        /// <summary>
        /// Filter chosen by the caller; every switch in this class keys on it. It is only set by
        /// the parameterized constructor, so with the parameterless one it keeps its default value.
        /// </summary>
        private AvailableFilters filter;

        /// <summary>
        /// The parameterized constructor chains to this one, so all controls exist before they are
        /// shown, hidden or relabelled.
        /// </summary>
        public FormArgForAction()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: filter must be assigned before ReportArg is read, because ReportArg's
        /// switch decides which panel is shown. For a filter in neither of ReportArg's lists it
        /// returns null, both panels stay hidden and the dialog offers no input.
        /// </summary>
        public FormArgForAction(AvailableFilters filter, ObjectType objType)
            : this()
        {
            this.filter = filter;
            this.objectType = objType;
            // At this point ReportArg yields a boxed int for numeric filters and tbObj.Text, an
            // empty string rather than null, for object filters; only the runtime type of the
            // value is used here.
            pnlNumber.Visible = ReportArg is int;
            pnlObj.Visible = ReportArg is string;
            SetReportArgDescription();
        }

        /// <summary>
        /// Maps the filter to the kind of value it needs and reads that value from the matching
        /// control at the moment of the call. For example, with DisabledDays and the number box at
        /// 30 the getter returns the int 30, while with OuMove after a confirmed pick it returns
        /// the picked text.
        /// </summary>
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
                    case AvailableFilters.PasswordGonnaExpire :
                    case AvailableFilters.AccountGonnaExpire :
                    case AvailableFilters.PasswordSetInLastXDays :
                    case AvailableFilters.PasswordNotSetInLastXDays :
                    case AvailableFilters.UsersByBadPasswordInXDays :
                    case AvailableFilters.CreatedInLastXDays :
                    case AvailableFilters.NotCreatedInLastXDays :
                    case AvailableFilters.ModifiedInLastXDays :
                    case AvailableFilters.NotModifiedInLastXDays :
                    case AvailableFilters.NotLoggedOnInXDays :
                    case AvailableFilters.LoggedOnInLastXDays :
                    case AvailableFilters.UsersByLogonCount :
                    case AvailableFilters.ExRecipientLimit :
                    case AvailableFilters.ExSendMsgSize :
                    case AvailableFilters.ExReceiveSize :
                        // The designer bounds the number box to 1 through 10000, so this
                        // conversion to int cannot overflow.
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
                    case AvailableFilters.ByManager :
                    case AvailableFilters.ExForwardingParticular :
                    case AvailableFilters.ExAcceptParticular :
                    case AvailableFilters.ExRejectParticular :
                    case AvailableFilters.ExParticularSendOnBehalf :
                    case AvailableFilters.ByMember :
                    case AvailableFilters.HaveMember :
                    case AvailableFilters.PSOParticularApplied :
                        // Stays an empty string until a pick is confirmed in btnObj_Click;
                        // ValidateInputs rejects that empty value while the object panel is
                        // visible.
                        retVal = tbObj.Text;
                        break;
                    default:
                        retVal = null;
                        break;
                }

                return retVal;
            }
        }

        /// <summary>
        /// Reports whether the dialog holds a usable argument. Only the object panel is checked,
        /// since the number box keeps its value within its 1 to 10000 range; when the object panel
        /// is hidden the result is true with an empty message. When it is visible and nothing has
        /// been picked, it returns false and sets message to the ActionInputValidation text.
        /// </summary>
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
        /// <summary>
        /// Writes the prompt for the filter into lblNumDesc for numeric filters or lblObjDesc for
        /// object filters, inserting objectType into the format string. Several filters share one
        /// text, for example LogonHours and LoggedOnInLastXDays both use
        /// LogonHoursActionDescription.
        /// </summary>
        private void SetReportArgDescription()
        {
            AvailableFilters actionFilterConditional = this.filter;
            switch (actionFilterConditional)
            {
                case AvailableFilters.LogonHours :
                case AvailableFilters.LoggedOnInLastXDays :
                    lblNumDesc.Text = string.Format(Strings.LogonHoursActionDescription, objectType);
                    break;
                case AvailableFilters.ExpirationDate :
                case AvailableFilters.AccountGonnaExpire :
                    lblNumDesc.Text = string.Format(Strings.ExpirationDateActionDescription, objectType);
                    break;
                case AvailableFilters.GroupCopy :
                case AvailableFilters.HaveMember :
                    lblObjDesc.Text = string.Format(Strings.GroupCopyActionDescription, objectType);
                    break;
                case AvailableFilters.MemberOfGroup :
                case AvailableFilters.ByMember :
                case AvailableFilters.PSOParticularApplied :
                    lblObjDesc.Text = string.Format(Strings.SelectObjectType, objectType);
                    break;
                case AvailableFilters.UserCopy :
                    lblObjDesc.Text = string.Format(Strings.SelectRequiredAttribute, objectType);
                    break;
                case AvailableFilters.LastPasswordSet :
                case AvailableFilters.PasswordSetInLastXDays :
                case AvailableFilters.PasswordNotSetInLastXDays :
                    lblNumDesc.Text = string.Format(Strings.LastPasswordSetActionDescription, objectType);
                    break;
                case AvailableFilters.PasswordExpiration :
                case AvailableFilters.PasswordGonnaExpire :
                    lblNumDesc.Text = string.Format(Strings.PasswordExpirationActionDescription, objectType);
                    break;
                case AvailableFilters.JoinDate :
                case AvailableFilters.CreatedInLastXDays :
                case AvailableFilters.NotCreatedInLastXDays :
                case AvailableFilters.UsersByBadPasswordInXDays :
                case AvailableFilters.UsersByLogonCount :
                    lblNumDesc.Text = string.Format(Strings.ActionNewValueInDaysForObjectType, objectType);
                    break;
                case AvailableFilters.NotLoggedOnDays :
                case AvailableFilters.NotLoggedOnInXDays :
                    lblNumDesc.Text = string.Format(Strings.NotLoggedOnDaysActionDescription, objectType);
                    break;
                case AvailableFilters.DisabledDays :
                    lblNumDesc.Text = string.Format(Strings.DisabledDaysActionDescription, objectType);
                    break;
                case AvailableFilters.ModifiedDays :
                case AvailableFilters.ModifiedInLastXDays :
                case AvailableFilters.NotModifiedInLastXDays :
                    lblNumDesc.Text = string.Format(Strings.ModifiedDaysActionDescription, objectType);
                    break;
                case AvailableFilters.ExpiredDays :
                    lblNumDesc.Text = string.Format(Strings.ExpiredDaysActionDescription, objectType);
                    break;
                case AvailableFilters.ExRecipientLimit :
                case AvailableFilters.ExSendMsgSize :
                case AvailableFilters.ExReceiveSize :
                    lblNumDesc.Text = string.Format(Strings.LimitActionDescription, objectType);
                    break;
                case AvailableFilters.OuMove :
                case AvailableFilters.OuCopy :
                    // Here the format argument is a suffix instead of objectType: empty for OuMove
                    // and OuCopyActionSuffix for OuCopy, so both filters share one prompt that
                    // differs only at the end.
                    lblObjDesc.Text = string.Format(Strings.ActionNewValueInDNForObjectType,
                        this.filter == AvailableFilters.OuMove ? string.Empty : Strings.OuCopyActionSuffix);
                    break;
                case AvailableFilters.ManagerChange :
                case AvailableFilters.ByManager :
                case AvailableFilters.ExForwardingParticular :
                case AvailableFilters.ExAcceptParticular :
                case AvailableFilters.ExRejectParticular :
                case AvailableFilters.ExParticularSendOnBehalf :
                case AvailableFilters.ComputerOsVersion :
                case AvailableFilters.ComputerOsType :
                case AvailableFilters.UholdString :
                case AvailableFilters.GaccessRightsString :
                case AvailableFilters.CaccessRightsString :
                    // These object filters keep the designer text "Select Objects" on lblObjDesc.
                    break;
                default:
                    // Any filter without a case above gets the NoActionArgument text on both
                    // labels, whichever panel is visible.
                    lblNumDesc.Text = lblObjDesc.Text = Strings.NoActionArgument;
                    break;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Sets DialogResult to OK, which closes a modally shown form, unless the object panel is
        /// visible and nothing has been picked; in that case the dialog simply stays open with no
        /// message.
        /// </summary>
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

        /// <summary>
        /// Builds the list of object types the picker may offer from the filter, shows the picker
        /// modally through FormBase.ShowChildDialog, and on OK replaces tbObj's text with the
        /// selection. A filter without a case here leaves picker null, so the button then does
        /// nothing.
        /// </summary>
        private void btnObj_Click(object sender, EventArgs e)
        {
            FormObjectPicker picker = null;
            AvailableFilters actionFilterConditional = this.filter;
            // True for Group, User, OrganizationalUnit and Computer; for some filters this flag
            // switches the picker between a basic set of types and a set drawn from Container,
            // printQueue, sharedfolder, Contact and Domain.
            bool isBasicType = objectType == ObjectType.Group || objectType == ObjectType.User ||
                               objectType == ObjectType.OrganizationalUnit || objectType == ObjectType.Computer;
            switch (actionFilterConditional)
            {
                case AvailableFilters.MemberOfGroup :
                case AvailableFilters.ByMember :
                {
                    ObjectType[] type = new ObjectType[1];
                    type[0] = ObjectType.Group;
                    picker = new FormObjectPicker(type, false);
                    break;
                }
                case AvailableFilters.GroupCopy :
                case AvailableFilters.HaveMember :
                {
                    // For example, GroupCopy on users offers User and Computer, while GroupCopy on
                    // contacts offers Contact and Domain.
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
                case AvailableFilters.PSOParticularApplied :
                {
                    if (isBasicType)
                    {
                        ObjectType[] argsType = new ObjectType[4];
                        argsType[0] = ObjectType.User;
                        argsType[1] = ObjectType.Computer;
                        argsType[2] = ObjectType.OrganizationalUnit;
                        argsType[3] = ObjectType.Group;
                        picker = new FormObjectPicker(argsType, false);
                    }
                    else
                    {
                        ObjectType[] argsType = new ObjectType[5];
                        argsType[0] = ObjectType.Container;
                        argsType[1] = ObjectType.printQueue;
                        argsType[2] = ObjectType.sharedfolder;
                        argsType[3] = ObjectType.Contact;
                        argsType[4] = ObjectType.Domain;
                        picker = new FormObjectPicker(argsType, false);
                    }
                    break;
                }
                case AvailableFilters.ManagerChange :
                case AvailableFilters.ByManager :
                case AvailableFilters.ExForwardingParticular :
                case AvailableFilters.ExAcceptParticular :
                case AvailableFilters.ExRejectParticular :
                case AvailableFilters.ExParticularSendOnBehalf :
                {
                    // These filters let the user pick only groups and users, whatever objectType
                    // is.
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
                    type[0] = ObjectType.OrganizationalUnit;
                    picker = new FormObjectPicker(type, false);
                    break;
                }
                case AvailableFilters.ComputerOsVersion :
                case AvailableFilters.ComputerOsType :
                case AvailableFilters.UholdString :
                case AvailableFilters.GaccessRightsString :
                case AvailableFilters.CaccessRightsString :  
                {
                    // These string filters always get the same five non-basic types, regardless of
                    // objectType.
                    ObjectType[] objectsType = new ObjectType[5];
                    objectsType[0] = ObjectType.Container;
                    objectsType[1] = ObjectType.printQueue;
                    objectsType[2] = ObjectType.sharedfolder;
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
                // ShowChildDialog returns the picker's dialog result; only OK changes tbObj, so
                // cancelling keeps any earlier selection.
                DialogResult result = FormBase.ShowChildDialog(this, picker);

                if (result == DialogResult.OK)
                {
                    // The new selection replaces the old one instead of adding to it; picking two
                    // entries, for instance, gives them in one string separated by a single comma
                    // with no space.
                    tbObj.Text = string.Join(",", picker.SelectedObjects.ToArray());
                }
            }
        }
        #endregion

        #region Dispose pattern
        /// <summary>
        /// Releases the components container only when called with disposing true, then lets the
        /// base form release its own resources and controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (null != components))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion
    }
}
