/*
 * Loads the current domain's account-management settings into the controls of a tabbed settings
 * form and rebuilds a settings object from those controls, with validation. The form's Load
 * handler runs Initialize, then CheckChanges, then optionally shows a sample file. Once a control
 * has been edited, its handler blanks lblResult. GetSettings reads the creation tab, then the
 * updation tab, then the attribute list boxes. On bad input it returns null, marks the control
 * through the error provider and switches to the faulty tab.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib.FormUtil;
using GeneralLib;

namespace ADAccountManager
{
    public partial class FormADMgmtSettings : FormBase
    {
       /// <summary>
       /// Collects the controls under tabControl1 through FormBase.GetAllControl and attaches a
       /// handler that blanks lblResult to each text box, check box and radio button. Calling this
       /// twice would attach every handler twice.
       /// </summary>
       private void CheckChanges()
       {
           List<Control> lstControls = new List<Control>();
           FormBase.GetAllControl(tabControl1, lstControls);
           foreach (Control ctrl in lstControls)
           {
               TextBox tb = ctrl as TextBox;
               if (tb != null)
               {
                   tb.TextChanged += tbCtrl_TextChanged;
               }

               CheckBox cb = ctrl as CheckBox;
               if (cb != null)
               {
                   cb.CheckedChanged += cbCtrl_CheckedChanged;
               }

               RadioButton rb = ctrl as RadioButton;
               if (rb != null)
               {
                   rb.CheckedChanged += rbCtrl_CheckedChanged;
               }
           }
       }

        void rbCtrl_CheckedChanged(object sender, EventArgs e)
        {
            lblResult.Text = "";
        }
        void cbCtrl_CheckedChanged(object sender, EventArgs e)
        {
            lblResult.Text = "";
        }
        void tbCtrl_TextChanged(object sender, EventArgs e)
        {
            lblResult.Text = "";
        }

        private void rbCreateCompWith_CheckedChanged(object sender, EventArgs e)
        {
            pnlCreateCompOptions.Enabled = rbCreateCompWith.Checked;
        }
        /// <summary>
        /// Copies the settings loaded for CurrentSettings.CurrentDomainName into the controls. For
        /// NoOfObjs, -1 stands for unlimited: 50 checks rbCreateCount, enables the box and shows
        /// "50", while -1 checks rbCreateUnlimited and leaves the box empty and disabled.
        /// </summary>
        private void Initialize()
        {
            ADMgmtSettings objADAcc = ADMgmtSettings.Load(CurrentSettings.CurrentDomainName);
            this.rbCreateCount.Checked = !(objADAcc.CreationSettings.NoOfObjs == -1);
            this.rbCreateUnlimited.Checked = (objADAcc.CreationSettings.NoOfObjs == -1);
            this.tbCreateCount.Enabled = this.rbCreateCount.Checked;
            this.tbCreateCount.Text = (objADAcc.CreationSettings.NoOfObjs != -1 ? objADAcc.CreationSettings.NoOfObjs.ToString() : string.Empty);

            AttributeUpdationMode objAttrCreationMode = objADAcc.CreationSettings.AttrCreationMode;
            // A mode matching none of these cases checks no radio button here, so the designer
            // state stays.
            switch (objAttrCreationMode)
            {
                case AttributeUpdationMode.ContinueOnFailure:
                    this.rbCreateContinueAttr.Checked = true;
                    break;
                case AttributeUpdationMode.ExitOnFailure:
                    this.rbCreateExitAttr.Checked = true;
                    break;
                case AttributeUpdationMode.DeleteOnFailure:
                    this.rbCreateDelete.Checked = true;
                    break;
            }

            this.rbCreateCompWithout.Checked = objADAcc.CreationSettings.AllowToCreateCompsWithoutAuthPerson;
            this.rbCreateCompWith.Checked = !objADAcc.CreationSettings.AllowToCreateCompsWithoutAuthPerson;
            this.pnlCreateCompOptions.Enabled = this.rbCreateCompWith.Checked;
            ObjectType objCompAuthAccount = objADAcc.CreationSettings.CompAuthAccount;
            // UserAccount and ComputerAccount select their own buttons, and any other value falls
            // to rbCreateCompBoth. GetSettings maps rbCreateCompGroup back to ComputerAccount.
            switch (objCompAuthAccount)
            {
                case ObjectType.UserAccount:
                    this.rbCreateCompUserOnly.Checked = true;
                    break;
                case ObjectType.ComputerAccount:
                    this.rbCreateCompGroup.Checked = true;
                    break;
                default:
                    this.rbCreateCompBoth.Checked = true;
                    break;

            }

            this.cbPwdUser.Checked = objADAcc.CreationSettings.IsPwdMandatory;
            this.cbCreateMacDef.Checked = objADAcc.CreationSettings.UseDefOnEmptyMacro;
            this.tbCreateMacDef.Text = objADAcc.CreationSettings.DefMacroVal;
            this.tbCreateMacDef.Enabled = this.cbCreateMacDef.Checked;
            this.rbCreateResFinal.Checked = objADAcc.CreationSettings.ResolveMacroFinally;
            this.rbCreateResOnce.Checked = !objADAcc.CreationSettings.ResolveMacroFinally;

            //Updation Manager
            this.rbUpdateCount.Checked = !(objADAcc.UpdationSettings.NoOfObjs == -1);
            this.rbUpdateUnlimited.Checked = (objADAcc.UpdationSettings.NoOfObjs == -1);
            this.tbUpdateCount.Enabled = this.rbUpdateCount.Checked;
            this.tbUpdateCount.Text = (objADAcc.UpdationSettings.NoOfObjs != -1 ? objADAcc.UpdationSettings.NoOfObjs.ToString() : string.Empty);
            // Any mode other than ContinueOnFailure, DeleteOnFailure included, shows as Exit, and
            // GetSettings then stores ExitOnFailure.
            this.rbUpdateContinue.Checked = objADAcc.UpdationSettings.AttrUpdationMode == AttributeUpdationMode.ContinueOnFailure;
            this.rbUpdateExit.Checked = !this.rbUpdateContinue.Checked;
            this.cbUpdateContainer.Checked = objADAcc.UpdationSettings.LoadNestedContainerMembers;
            this.cbUpdateGroupMembers.Checked = objADAcc.UpdationSettings.LoadNestedGroupMembers;
            MacroResolveMode objMacroResolveMode = objADAcc.UpdationSettings.MacroMode;

            // Each button is compared with one value, so a MacroMode outside these three leaves
            // all three unchecked.
            this.rbUpdateResADAlways.Checked = objMacroResolveMode == MacroResolveMode.ADThenCSV;
            this.rbUpdateResEmptyAD.Checked = objMacroResolveMode == MacroResolveMode.OnlyADEmptyVal;
            this.rbUpdateResAvailCol.Checked = objMacroResolveMode == MacroResolveMode.ADThenBlank;
            this.cbUpdateMacDef.Checked = objADAcc.UpdationSettings.UseDefOnEmptyMacro;
            this.tbUpdateMacDef.Text = objADAcc.UpdationSettings.DefMacroVal;
            this.tbUpdateMacDef.Enabled = this.cbUpdateMacDef.Checked;
            this.rbUpdateResFinal.Checked = objADAcc.UpdationSettings.ResolveMacroFinally;
            this.rbUpdateResOnce.Checked = !objADAcc.UpdationSettings.ResolveMacroFinally;

            //Editing Attribute Manager
            this.lbAttrsMacro.Items.AddRange(objADAcc.AttrEditSettings.AttrsAllowedToSetMacro.ToArray());
            // AddRange appends without clearing, so these lists start out empty only because
            // Initialize runs once, from Load.
            this.lbTableAttrEdit.Items.AddRange(objADAcc.AttrEditSettings.AttrsNotAllowedToEdit.ToArray());

            // Saving stays disabled when FormBase.IsLicensed is false.
            this.btnSave.Enabled = FormBase.IsLicensed;
            loaded = true;
        }
       
        private void FormADMgmtSettings_Load(object sender, System.EventArgs e)
        {
            bool shouldNotHandle;

            // The change handlers are attached only after the controls are filled, so filling them
            // does not run those handlers.
            this.Initialize();
            CheckChanges();
            // A relative path resolves against the process's current directory. If the file is not
            // there, the rich text box keeps its designer content.
            shouldNotHandle = !File.Exists("SampleAccount.ldf");
            if (shouldNotHandle)
            {
                return; 
            }
            richTextBox1.LoadFile("SampleAccount.ldf");
        }

        private void rbCreateCount_CheckedChanged(object sender, EventArgs e)
        {
            this.tbCreateCount.Enabled = this.rbCreateCount.Checked;
        }

        private void rbUpdateCount_CheckedChanged(object sender, EventArgs e)
        {
            this.tbUpdateCount.Enabled = this.rbUpdateCount.Checked;
        }

        /// <summary>
        /// Builds a new ADMgmtSettings from the controls. The creation tab is validated first and
        /// returns null before the updation tab is read, so a call shows errors from one tab at
        /// most. Earlier error-provider messages are not cleared here.
        /// </summary>
        private ADMgmtSettings GetSettings()
        {
            ADMgmtSettings objADAccSet = new ADMgmtSettings();
            bool _isValid;
            _isValid = true;

            //Creation Manager
            objADAccSet.CreationSettings.AllowToCreateCompsWithoutAuthPerson = this.rbCreateCompWithout.Checked;
            objADAccSet.CreationSettings.AttrCreationMode = (this.rbCreateDelete.Checked ? AttributeUpdationMode.DeleteOnFailure : (this.rbCreateExitAttr.Checked ? AttributeUpdationMode.ExitOnFailure : AttributeUpdationMode.ContinueOnFailure));
            objADAccSet.CreationSettings.CompAuthAccount = (this.rbCreateCompGroup.Checked ? ObjectType.ComputerAccount : (this.rbCreateCompUserOnly.Checked ? ObjectType.UserAccount : ObjectType.Both));
            objADAccSet.CreationSettings.IsPwdMandatory = this.cbPwdUser.Checked;
            if (this.rbCreateCount.Checked)
            {
                // TryParse writes straight into NoOfObjs and sets it to 0 on failure. For example,
                // "abc" gives false, NoOfObjs 0, tab 0 selected and an error on lblCreateCount.
                _isValid = int.TryParse(this.tbCreateCount.Text, out objADAccSet.CreationSettings.NoOfObjs);
                // On success this selects the current index again, so the visible tab does not
                // change.
                this.tabControl1.SelectTab(!_isValid ? 0 : this.tabControl1.SelectedIndex);
                if (!_isValid)
                {
                    this.ep.SetError(this.lblCreateCount, "Please enter a valid number.");
                }
            }
            else
            {
                objADAccSet.CreationSettings.NoOfObjs = -1;
            }
            // The default macro text is checked only when its box is ticked. The else branch never
            // sets _isValid back to true, so a bad count stays an error even when the macro text
            // is valid.
            if (cbCreateMacDef.Checked && !StringMgmt.IsDefMacroStringValid(this.tbCreateMacDef.Text))
            {
                _isValid = false;
                this.tabControl1.SelectTab(0);
                this.ep.SetError(this.tbCreateMacDef, Constants.DEF_MACRO_INVALIDMSG);
            }
            else
            {
                // On a failed macro check these two fields keep the ADMgmtSettings defaults, which
                // does not matter because the method then returns null.
                objADAccSet.CreationSettings.DefMacroVal = this.tbCreateMacDef.Text;
                objADAccSet.CreationSettings.UseDefOnEmptyMacro = this.cbCreateMacDef.Checked;
            }
            objADAccSet.CreationSettings.ResolveMacroFinally = this.rbCreateResFinal.Checked;
            // Stops here so the updation tab is neither validated nor selected while the creation
            // tab has errors.
            if (!_isValid)
            {
                return null;
            }

            //Updation Manager
            if (this.rbUpdateCount.Checked)
            {
                // Overwriting _isValid is sound because it is always true at this point.
                _isValid = int.TryParse(this.tbUpdateCount.Text, out objADAccSet.UpdationSettings.NoOfObjs);
                this.tabControl1.SelectTab(!_isValid ? 1 : this.tabControl1.SelectedIndex);
                if (!_isValid)
                {
                    this.ep.SetError(this.lblUpdateCount, "Please enter a valid number.");
                }
            }
            else
            {
                objADAccSet.UpdationSettings.NoOfObjs = -1;
            }

            // Updation offers only two failure modes, and Exit wins when checked.
            objADAccSet.UpdationSettings.AttrUpdationMode = (this.rbUpdateExit.Checked ? AttributeUpdationMode.ExitOnFailure : AttributeUpdationMode.ContinueOnFailure);
            objADAccSet.UpdationSettings.LoadNestedContainerMembers = this.cbUpdateContainer.Checked;
            objADAccSet.UpdationSettings.LoadNestedGroupMembers = this.cbUpdateGroupMembers.Checked;

            // This mirrors the creation check but selects tab 1. As above, an earlier false
            // _isValid is never reset.
            if (this.cbUpdateMacDef.Checked && !StringMgmt.IsDefMacroStringValid(this.tbUpdateMacDef.Text))
            {
                _isValid = false;
                this.tabControl1.SelectTab(1);
                this.ep.SetError(this.tbUpdateMacDef, Constants.DEF_MACRO_INVALIDMSG);
            }
            else
            {
                objADAccSet.UpdationSettings.DefMacroVal = this.tbUpdateMacDef.Text;
                objADAccSet.UpdationSettings.UseDefOnEmptyMacro = this.cbUpdateMacDef.Checked;
            }

            // The buttons are tested in order: AD always gives ADThenCSV, empty AD gives
            // OnlyADEmptyVal, and anything else, including nothing checked, gives ADThenBlank.
            objADAccSet.UpdationSettings.MacroMode = (this.rbUpdateResADAlways.Checked ? MacroResolveMode.ADThenCSV : (this.rbUpdateResEmptyAD.Checked ? MacroResolveMode.OnlyADEmptyVal : MacroResolveMode.ADThenBlank));
            objADAccSet.UpdationSettings.ResolveMacroFinally = this.rbUpdateResFinal.Checked;

            //Editing Attribute Manager
            objADAccSet.AttrEditSettings.AttrsNotAllowedToEdit = this.GetListBoxItems(this.lbTableAttrEdit);
            objADAccSet.AttrEditSettings.AttrsAllowedToSetMacro = this.GetListBoxItems(this.lbAttrsMacro);

            // A bad updation count or updation macro text makes this return null, discarding the
            // whole object, creation values included.
            return _isValid ? objADAccSet : null;
        }
    }
}
