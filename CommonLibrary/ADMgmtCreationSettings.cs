using System;
using GeneralLib;

namespace CommonLibrary
{
    /// <summary>
    ///  Holds the settings to configure the behavior of AD Mgmt Object Creation.
    /// </summary>
    public class ADMgmtCreationSettings
    {
        #region ADMgmtCreationSettings Public Member Variables

        public Int32 NoOfObjs;
        public AttributeUpdationMode AttrCreationMode;
        public Boolean AllowToCreateCompsWithoutAuthPerson;
        public ObjectType CompAuthAccount;
        public Boolean IsPwdMandatory;
        public Boolean UseDefOnEmptyMacro;
        public String DefMacroVal;
        public Boolean ResolveMacroFinally;

        #endregion ADMgmtCreationSettings Public Member Variables

        #region ADMgmtCreationSettings Constructor

        /// <summary>
        /// Creates the object of ADMgmtCreationSettings .
        /// </summary>
        public ADMgmtCreationSettings()
        {
            // Fields not set here keep their type defaults: false for the flags and the zero value
            // for CompAuthAccount. ADMgmtSettings.Load sets NoOfObjs to -1, not 100, when its
            // element is missing.
            this.NoOfObjs               = 100;
            this.AttrCreationMode       = AttributeUpdationMode.ContinueOnFailure;
            this.UseDefOnEmptyMacro     = false;
            this.DefMacroVal            = String.Empty;
            this.ResolveMacroFinally    = true;

        }

        #endregion ADMgmtCreationSettings Constructor
    }// End of ADMgmtCreationSettings

}// End of CommonLibrary
