/*
 * Saves search options for each object type to an XML file in a config folder named after the
 * domain, and reads them back. Load builds a SearchSetting whose searchPars dictionary maps each
 * ObjectType to an ObjTypeSearchSetting. That entry holds an AND flag, a map from labels to
 * property names, and a search-mode code for each property. Save writes the same element and
 * attribute names to the same path, so its output is what Load expects. Search-mode codes are
 * integers combined from SearchMode values and converted by the static helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using CommonLibrary;
using GeneralLib; 

namespace CommonLibrary
{
    public class SearchSetting
    {
        public Dictionary<ObjectType, ObjTypeSearchSetting> searchPars = new Dictionary<ObjectType, ObjTypeSearchSetting>();

        /// <summary>
        /// Returns an empty setting when the file is missing; missing attributes and elements fall
        /// back to defaults instead of failing.
        /// </summary>
        public static SearchSetting Load(string domainName)
        {

            SearchSetting searchSetting = new SearchSetting();

            string fileName = String.Empty;

            // The path is the config directory, then the domain folder, then the settings file
            // name; Save builds the identical path.
            fileName = Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory, domainName),
            CommonVariables.SearchSettingsFileName);
            
            if (File.Exists(fileName))
            {
                // Any exception stops reading and returns the entries already stored, for example
                // malformed XML, an unknown objType name or a duplicate property name.
                try
                {
                    XElement xSearchSettings = XElement.Load(fileName);

                    foreach (XElement xSearchPar in xSearchSettings.Elements("SearchPars"))
                    {
                        ObjTypeSearchSetting objTypeSearchSetting = new ObjTypeSearchSetting();

                        // A missing objType attribute defaults to User; an unrecognized name makes
                        // Enum.Parse throw.
                        objTypeSearchSetting.objType = (ObjectType)Enum.Parse(typeof(ObjectType),
                            (string)(xSearchPar.Attribute("objType") ??
                            new XAttribute("objType", ObjectType.User)));

                        // Yields false when the attribute is missing or is not a valid boolean.
                        objTypeSearchSetting.isNeedAnd = bool.TryParse((string)(xSearchPar.Attribute("isNeedAnd") ??
                            new XAttribute("isNeedAnd", false)), out objTypeSearchSetting.isNeedAnd)
                            ? objTypeSearchSetting.isNeedAnd : false;

                        objTypeSearchSetting.propColList = new Dictionary<string, string>();

                        foreach (XElement xPropCol in (xSearchPar.Element("propColList") ??
                        new XElement("propColList")).Elements())
                        {
                            // Labels are lowercased and assigned by indexer, so labels that differ
                            // only in case collapse to the last one read.
                            objTypeSearchSetting.propColList[((string)(xPropCol.Attribute("label") ?? new XAttribute("label", String.Empty))).ToLower()]
                                = (string)(xPropCol.Attribute("name") ?? new XAttribute("name", String.Empty));
                        }

                        if (!objTypeSearchSetting.propColList.ContainsKey("Название"))
                        {
                            objTypeSearchSetting.propColList["Name"] = "Name";
                        };

                        objTypeSearchSetting.propertyWidSearchMode = new Dictionary<string, int>();

                        foreach (XElement xwidProp in (xSearchPar.Element("propertyWidSearchMode") ??
                        new XElement("propertyWidSearchMode")).Elements())
                        {
                            int val;

                            var value = xwidProp.Attribute("value") ?? new XAttribute("value", 1);

                            // Missing or non-numeric values default to 1.
                            val = int.TryParse((string)value, out val) ? val : 1;

                            // Add throws on a repeated Name, and the catch below turns that into
                            // an early stop.
                            objTypeSearchSetting.propertyWidSearchMode.Add((string)(xwidProp.Attribute("Name") ??
                            new XAttribute("Name", String.Empty)), val);
                        }

                        // A later SearchPars element with the same objType replaces an earlier
                        // one.
                        searchSetting.searchPars[objTypeSearchSetting.objType] = objTypeSearchSetting;
                    }
                }
                catch (Exception) { }
            }

            return searchSetting;
        }

        /// <summary>
        /// Returns false, with the exception text in message, if building or writing the XML
        /// throws.
        /// </summary>
        public bool Save(String domainName, out string message)
        {

            bool rval = false;

            message = String.Empty;

            try
            {
                XElement xsearchPars = new XElement("searchSettings");

                foreach (ObjTypeSearchSetting objTypeSearchSetting in searchPars.Values)
                {
                    XElement xsearchPar = new XElement("SearchPars");

                    // These attribute names must match the ones Load reads: isNeedAnd, objType,
                    // label/name and Name/value.
                    xsearchPar.SetAttributeValue("isNeedAnd", objTypeSearchSetting.isNeedAnd);
                    xsearchPar.SetAttributeValue("objType", objTypeSearchSetting.objType.ToString());

                    XElement xpropColList = new XElement("propColList");

                    foreach (KeyValuePair<string, string> kvp in objTypeSearchSetting.propColList)
                    {
                        XElement xpropCol = new XElement("propCol");
                        xpropCol.SetAttributeValue("label", kvp.Key);
                        xpropCol.SetAttributeValue("name", kvp.Value);
                        xpropColList.Add(xpropCol);
                    }

                    xsearchPar.Add(xpropColList);


                    XElement xpropertyWidSearchMode = new XElement("propertyWidSearchMode");

                    foreach (KeyValuePair<string, int> wid in objTypeSearchSetting.propertyWidSearchMode)
                    {
                        XElement xwidProp = new XElement("propWid");
                        xwidProp.SetAttributeValue("Name", wid.Key);
                        xwidProp.SetAttributeValue("value", wid.Value);
                        xpropertyWidSearchMode.Add(xwidProp);
                    }

                    xsearchPar.Add(xpropertyWidSearchMode);

                    xsearchPars.Add(xsearchPar);
                }
                string fileName = Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory,
                domainName), CommonVariables.SearchSettingsFileName);

                // Overwrites any existing file; if the domain folder does not exist, the save
                // throws and the method returns false.
                xsearchPars.Save(fileName);

                message = "Данные сохранены успешно!";

                rval = true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return rval;
        }
    }

    /// <summary>
    /// Search options for one ObjectType. propColList maps lowercase display labels to property
    /// names, and propertyWidSearchMode maps property names to a SearchMode bit code.
    /// </summary>
    public class ObjTypeSearchSetting
    {

        public ObjectType objType;

        public bool isNeedAnd;

        public Dictionary<string, int> propertyWidSearchMode = new Dictionary<string, int>();

        public Dictionary<string, string> propColList = new Dictionary<string, string>();

        /// <summary>
        /// Returns each SearchMode whose value shares at least one bit with code; for code 5, modes
        /// valued 1 and 4 would be returned, and a mode valued 0 never is.
        /// </summary>
        public static List<SearchMode> GetModesFromInt (int code)
        {
            List<SearchMode> modes = new List<SearchMode>();

            foreach (SearchMode mode in Enum.GetValues(typeof(SearchMode)))
            {
                if ((code & (int)mode) != 0) modes.Add(mode);
            }
            return modes;
        }

        /// <summary>
        /// Uses the same bit test as GetModesFromInt but returns the enum names.
        /// </summary>
        public static List<String> GetStringModesFromInt(int code)
        {
            List<String> modes = new List<String>();

            foreach (SearchMode mode in Enum.GetValues(typeof(SearchMode)))
            {
                if ((code & (int)mode) != 0) modes.Add(mode.ToString());
            }
            return modes;
        }

        /// <summary>
        /// Reverses the two methods above: names are parsed case-insensitively and their values
        /// summed, so an unknown name throws and a repeated name is counted twice; the sum equals a
        /// bitwise OR only for distinct single-bit modes.
        /// </summary>
        public static int GetCodeFromModes(List<String> modes)
        {
            int rez = 0;
            foreach (String mode in modes)
            {
                SearchMode md = (SearchMode)Enum.Parse(typeof(SearchMode), mode, true);
                rez += (int)md;
            }
            return rez;
        }
    }
}
