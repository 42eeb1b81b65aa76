/*
 * Reads and writes per-domain settings for creating objects, updating objects and editing
 * attributes, kept as an XML file in a folder named after the domain under the config directory.
 * Load starts from a freshly constructed settings object and overwrites only the values found in
 * the file, so a missing file or section leaves the constructor's values in place. Save builds the
 * same element and attribute names that Load reads and reports success, or the exception text,
 * through an out parameter.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml.Linq;

namespace CommonLibrary
{
    public class ADMgmtSettings
    {
        /// <summary>
        /// The constructor fills all three sections, so Load can assign into them and Save can read
        /// from them without null checks.
        /// </summary>
        public ADMgmtCreationSettings CreationSettings;
        public ADMgmtUpdationSettings UpdationSettings;
        public ADMgmtTableAttributeEditSettings AttrEditSettings;

        public ADMgmtSettings()
        {
            CreationSettings = new ADMgmtCreationSettings();
            UpdationSettings = new ADMgmtUpdationSettings();
            AttrEditSettings = new ADMgmtTableAttributeEditSettings();
        }

        public static ADMgmtSettings Load(string domainName)
        {
            ADMgmtSettings settings = new ADMgmtSettings();

            // The path is config directory, then domain name, then file name, so each domain keeps
            // its own file.
            string filePath = Path.Combine(CommonVariables.GetConfigDirectory, domainName, CommonVariables.ADMgmtSettingsFileName);

            if (File.Exists(filePath))
            {
                // Malformed XML makes XElement.Load throw, and Load does not catch it.
                XElement rootEle = XElement.Load(filePath);

                XElement creationEle = rootEle.Element("CreationSettings");
                XElement updationEle = rootEle.Element("UpdationSettings");
                XElement attrEditSettingsEle = rootEle.Element("AttrEditSettings");

                // Each section is optional, and a missing one keeps whatever the constructor set.
                if (creationEle != null)
                {
                    // A missing element is replaced by one holding -1. TryParse writes 0 into the
                    // field when it fails, and the ternary then substitutes -1, so both a missing
                    // value and text such as "abc" load as -1.
                    settings.CreationSettings.NoOfObjs = int.TryParse((creationEle.Element("NoOfObjs") ?? new XElement("NoOfObjs", -1)).Value, out settings.CreationSettings.NoOfObjs) ? settings.CreationSettings.NoOfObjs : -1;
                    // bool.TryParse accepts "true" or "false" in any letter case. Any other text
                    // fails and falls back to false.
                    settings.CreationSettings.IsPwdMandatory = bool.TryParse((creationEle.Element("IsPwdMandatory") ?? new XElement("IsPwdMandatory", false)).Value, out settings.CreationSettings.IsPwdMandatory) ? settings.CreationSettings.IsPwdMandatory : false;
                    settings.CreationSettings.AllowToCreateCompsWithoutAuthPerson = bool.TryParse((creationEle.Element("AllowCreationOfCompWithoutAuthorizedPerson") ?? new XElement("AllowCreationOfCompWithoutAuthorizedPerson", false)).Value, out settings.CreationSettings.AllowToCreateCompsWithoutAuthPerson) ? settings.CreationSettings.AllowToCreateCompsWithoutAuthPerson : false;
                    // Enum.Parse ignores case here, and a missing element falls back to the name
                    // ContinueOnFailure. An unrecognised name throws rather than defaulting.
                    settings.CreationSettings.AttrCreationMode = (AttributeUpdationMode)Enum.Parse(typeof(AttributeUpdationMode), (creationEle.Element("AttrCreationMode") ?? new XElement("AttrCreationMode", AttributeUpdationMode.ContinueOnFailure)).Value, true);
                    settings.CreationSettings.CompAuthAccount = (ObjectType)Enum.Parse(typeof(ObjectType), (creationEle.Element("CompAuthAccount") ?? new XElement("CompAuthAccount", ObjectType.Group)).Value, true);

                    XElement creationMacroEle = creationEle.Element("MacroResolutionAttributes");
                    if (creationMacroEle != null)
                    {
                        // Macro options are read from attributes, not child elements, and
                        // ResolveMacroFinally defaults to true when absent or unparsable.
                        settings.CreationSettings.ResolveMacroFinally = bool.TryParse((creationMacroEle.Attribute("ResolveMacroFinally") ?? new XAttribute("ResolveMacroFinally", true)).Value, out settings.CreationSettings.ResolveMacroFinally) ? settings.CreationSettings.ResolveMacroFinally : true;
                        settings.CreationSettings.UseDefOnEmptyMacro = bool.TryParse((creationMacroEle.Attribute("UseDefOnEmptyMacro") ?? new XAttribute("UseDefOnEmptyMacro", false)).Value, out settings.CreationSettings.UseDefOnEmptyMacro) ? settings.CreationSettings.UseDefOnEmptyMacro : false;
                        // DefMacroVal is taken verbatim, with an empty string when the attribute
                        // is absent.
                        settings.CreationSettings.DefMacroVal = (creationMacroEle.Attribute("DefMacroVal") ?? new XAttribute("DefMacroVal", "")).Value;
                    }
                }

                if (updationEle != null)
                {
                    settings.UpdationSettings.NoOfObjs = int.TryParse((updationEle.Element("NoOfObjs") ?? new XElement("NoOfObjs", -1)).Value, out settings.UpdationSettings.NoOfObjs) ? settings.UpdationSettings.NoOfObjs : -1;
                    // The element name must match the one Save writes exactly, or this flag
                    // silently reverts to false.
                    settings.UpdationSettings.LoadNestedContainerMembers = bool.TryParse((updationEle.Element("LoadNestedContainerMmebers") ?? new XElement("LoadNestedContainerMmebers", false)).Value, out settings.UpdationSettings.LoadNestedContainerMembers) ? settings.UpdationSettings.LoadNestedContainerMembers : false;
                    settings.UpdationSettings.LoadNestedGroupMembers = bool.TryParse((updationEle.Element("LoadNestedGroupMembers") ?? new XElement("LoadNestedGroupMembers", false)).Value, out settings.UpdationSettings.LoadNestedGroupMembers) ? settings.UpdationSettings.LoadNestedGroupMembers : false;
                    // This behaves like the creation mode: case is ignored and an unknown name
                    // throws.
                    settings.UpdationSettings.AttrUpdationMode = (AttributeUpdationMode)Enum.Parse(typeof(AttributeUpdationMode), (updationEle.Element("AttrUpdationMode") ?? new XElement("AttrUpdationMode", AttributeUpdationMode.ContinueOnFailure)).Value, true);

                    XElement updationMacroEle = updationEle.Element("MacroResolutionAttributes");
                    if (updationMacroEle != null)
                    {
                        // Unlike the other enums, this uses TryParse, which is case-sensitive and
                        // also accepts numeric text such as "1". A missing attribute yields "",
                        // which fails, so the mode becomes the enum's zero value.
                        settings.UpdationSettings.MacroMode = (MacroResolveMode)((Enum.TryParse<MacroResolveMode>((updationMacroEle.Attribute("Mode") ?? new XAttribute("Mode", "")).Value, out settings.UpdationSettings.MacroMode)) ? (int)settings.UpdationSettings.MacroMode : 0);
                        settings.UpdationSettings.ResolveMacroFinally = bool.TryParse((updationMacroEle.Attribute("ResolveMacroFinally") ?? new XAttribute("ResolveMacroFinally", true)).Value, out settings.UpdationSettings.ResolveMacroFinally) ? settings.UpdationSettings.ResolveMacroFinally : true;
                        settings.UpdationSettings.UseDefOnEmptyMacro = bool.TryParse((updationMacroEle.Attribute("UseDefOnEmptyMacro") ?? new XAttribute("UseDefOnEmptyMacro", false)).Value, out settings.UpdationSettings.UseDefOnEmptyMacro) ? settings.UpdationSettings.UseDefOnEmptyMacro : false;
                        settings.UpdationSettings.DefMacroVal = (updationMacroEle.Attribute("DefMacroVal") ?? new XAttribute("DefMacroVal", "")).Value;
                    }
                }

                if (attrEditSettingsEle != null)
                {
                    // The split is on bare commas with no trimming, so "a, b" gives "a" and " b".
                    // An empty or missing element gives a list holding one empty string, not an
                    // empty list.
                    settings.AttrEditSettings.AttrsNotAllowedToEdit = ((attrEditSettingsEle.Element("AttrsNotAllowedToEdit") ?? new XElement("AttrsNotAllowedToEdit", "")).Value).Split(',').ToList();
                    settings.AttrEditSettings.AttrsAllowedToSetMacro = ((attrEditSettingsEle.Element("AttrsAllowedToSetMacro") ?? new XElement("AttrsAllowedToSetMacro", "")).Value).Split(',').ToList();
                }
            }

            return settings;
        }

        /// <summary>
        /// The whole tree is built in memory before anything is written. Any exception, such as a
        /// null attribute list or a missing domain folder, is caught, leaves the result false and
        /// puts its text in message.
        /// </summary>
        public bool Save(string domainName, out string message)
        {
            bool retVal = false;

            message = string.Empty;

            try
            {
                XElement document = new XElement("ADMgmtSettings");
                // rootEle is reassigned for each section, and tempEle holds the macro attributes
                // element that goes inside a section.
                XElement tempEle = null, rootEle = new XElement("CreationSettings");

                rootEle.Add(new XElement("NoOfObjs", CreationSettings.NoOfObjs));

                rootEle.Add(new XElement("AllowCreationOfCompWithoutAuthorizedPerson", CreationSettings.AllowToCreateCompsWithoutAuthPerson));

                // Enum values are written by name, which Enum.Parse in Load reads back.
                rootEle.Add(new XElement("CompAuthAccount", CreationSettings.CompAuthAccount));

                rootEle.Add(new XElement("AttrCreationMode", CreationSettings.AttrCreationMode));

                rootEle.Add(new XElement("IsPwdMandatory", CreationSettings.IsPwdMandatory));

                tempEle = new XElement("MacroResolutionAttributes");
                tempEle.Add(new XAttribute("UseDefOnEmptyMacro", CreationSettings.UseDefOnEmptyMacro));
                tempEle.Add(new XAttribute("DefMacroVal", CreationSettings.DefMacroVal));
                tempEle.Add(new XAttribute("ResolveMacroFinally", CreationSettings.ResolveMacroFinally));
                rootEle.Add(tempEle);

                document.Add(rootEle);

                // Load reads NoOfObjs and the two nested-load flags in any order, so the element
                // order here does not matter.
                rootEle = new XElement("UpdationSettings");
                rootEle.Add(new XElement("AttrUpdationMode", UpdationSettings.AttrUpdationMode));

                rootEle.Add(new XElement("LoadNestedContainerMmebers", UpdationSettings.LoadNestedContainerMembers));
                rootEle.Add(new XElement("LoadNestedGroupMembers", UpdationSettings.LoadNestedGroupMembers));

                rootEle.Add(new XElement("NoOfObjs", UpdationSettings.NoOfObjs));

                // The section is attached before its macro child is added. Because the same
                // element object is attached, the child added afterwards still appears in the
                // saved file.
                document.Add(rootEle);

                tempEle = new XElement("MacroResolutionAttributes");
                tempEle.Add(new XAttribute("UseDefOnEmptyMacro", UpdationSettings.UseDefOnEmptyMacro));
                tempEle.Add(new XAttribute("DefMacroVal", UpdationSettings.DefMacroVal));
                tempEle.Add(new XAttribute("ResolveMacroFinally", UpdationSettings.ResolveMacroFinally));
                // MacroMode is written by name, which the case-sensitive TryParse in Load matches
                // exactly.
                tempEle.Add(new XAttribute("Mode", UpdationSettings.MacroMode));
                rootEle.Add(tempEle);

                rootEle = new XElement("AttrEditSettings");
                // The list is joined with commas, mirroring the split in Load. An entry that
                // itself contains a comma would come back as two entries.
                rootEle.Add(new XElement("AttrsNotAllowedToEdit", string.Join(",", AttrEditSettings.AttrsNotAllowedToEdit.ToArray())));
                rootEle.Add(new XElement("AttrsAllowedToSetMacro", string.Join(",", AttrEditSettings.AttrsAllowedToSetMacro.ToArray())));
                document.Add(rootEle);

                string filePath = Path.Combine(CommonVariables.GetConfigDirectory, domainName, CommonVariables.ADMgmtSettingsFileName);

                // XElement.Save replaces any existing file but does not create the domain folder.
                document.Save(filePath);
                retVal = true;
                message = "Settings saved successfully.";
            }
            catch (Exception e)
            {
                message = e.Message;
            }

            return retVal;
        }
    }
}
