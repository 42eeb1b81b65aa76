using System;
using System.Collections.Generic;

namespace CommonLibrary
{
    /// <summary>
    /// Holds the settings to edit the table attributes
    /// </summary>
    public class ADMgmtTableAttributeEditSettings
    {
        #region ADMgmtTableAttributeEditSettings Public Member Variables
        
        public List<String> AttrsNotAllowedToEdit;
        public List<String> AttrsAllowedToSetMacro;
        #endregion ADMgmtTableAttributeEditSettings Public Member Variables

        #region ADMgmtTableAttributeEditSettings Constructor

        public ADMgmtTableAttributeEditSettings()
        {
            // Both lists start empty rather than null, so callers can add or enumerate at once; as
            // public fields they can still be reassigned.
            AttrsNotAllowedToEdit = new List<String>();
            AttrsAllowedToSetMacro = new List<String>();
        }

        #endregion ADMgmtTableAttributeEditSettings Constructor
    }// End of ADMgmtTableAttributeEditSettings

}// End of CommonLibrary
