using System;
using GeneralLib;

namespace CommonLibrary
{
    /// <summary>
    ///  Holds the settings to configure the behavior of AD Mgmt Object Updation.
    /// </summary>
    public class ADMgmtUpdationSettings
    {
        #region ADMgmtUpdationSettings Public Member Variables

        public Int32 NoOfObjs;
        public AttributeUpdationMode AttrUpdationMode;
        public Boolean LoadNestedGroupMembers;
        public Boolean LoadNestedContainerMembers;
        public Boolean UseDefOnEmptyMacro;
        public String DefMacroVal;
        public Boolean ResolveMacroFinally;
        public MacroResolveMode MacroMode;

        #endregion ADMgmtUpdationSettings Public Member Variables

        #region ADMgmtUpdationSettings Constructor

        /// <summary>
        /// Creates the object of ADMgmtUpdationSettings .
        /// </summary>
        public ADMgmtUpdationSettings()
        {            
            // Only these four fields get explicit defaults; AttrUpdationMode and MacroMode keep
            // their enums' zero value and both nested-load flags stay false.
            this.NoOfObjs = 100;
            this.UseDefOnEmptyMacro = false;
            // Starts empty rather than null, so reading it needs no null check.
            this.DefMacroVal = String.Empty;
            this.ResolveMacroFinally = true;

        }

        #endregion ADMgmtUpdationSettings Constructor
    }// End of ADMgmtUpdationSettings

}// End of CommonLibrary
