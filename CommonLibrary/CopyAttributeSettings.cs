/*
 * Stores, per domain, whether to copy selected attributes and which attribute names to copy for
 * each object type, as an XML file, and reads them back. Save and Load build the same path from
 * the config directory, the domain name and the configured file name. Load returns defaults when
 * the file is absent and swallows any read or parse error, keeping whatever it filled in before
 * the error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace CommonLibrary
{
    public class CopyAttributeSettings
    {
        /// <summary>
        /// Defaults to true, but Load sets it to false when the file exists without this attribute.
        /// </summary>
        public bool CopySelectedAttrs = true;
        /// <summary>
        /// Save writes one AttributeNames element per entry, and Load rebuilds the map from those
        /// elements.
        /// </summary>
        public Dictionary<ObjectType, List<string>> AttrsToBeCopied = new Dictionary<ObjectType, List<string>>();

        public void Save(string domainName)
        {
            XElement xEl = new XElement("CopyAttrsSettings");
            xEl.Add(new XAttribute("CopySelectedAttrs", CopySelectedAttrs));
            foreach (var pair in AttrsToBeCopied)
            {
                XElement attrsEl = new XElement("AttributeNames");
                attrsEl.Add(new XAttribute("ObjectType", pair.Key));
                foreach (var attr in pair.Value)
                {
                    XElement atEl = new XElement("AttributeName", attr);
                    attrsEl.Add(atEl);
                }
                xEl.Add(attrsEl);
            }

            string xmlFileName = Path.Combine(CommonVariables.GetConfigDirectory, domainName);

            xmlFileName = Path.Combine(xmlFileName, CommonVariables.GetCopyAttrsXmlFileName);


            xEl.Save(xmlFileName);
        }

        public static CopyAttributeSettings Load(string domainName)
        {
            CopyAttributeSettings copyAttributeSettings = new CopyAttributeSettings();

            string xmlFileName = Path.Combine(CommonVariables.GetConfigDirectory, domainName);

            xmlFileName = Path.Combine(xmlFileName, CommonVariables.GetCopyAttrsXmlFileName);

            if (System.IO.File.Exists(xmlFileName))
            {
                try
                {

                    XElement xEl = XElement.Load(xmlFileName);
                    // A missing attribute reads as false, unlike the field's true default used
                    // when no file exists.
                    copyAttributeSettings.CopySelectedAttrs = bool.Parse(xEl.Attribute("CopySelectedAttrs") == null ? bool.FalseString : xEl.Attribute("CopySelectedAttrs").Value);
                    foreach (var attrNamesEl in xEl.Elements())
                    {
                        // Parsing ignores case; a child with no ObjectType attribute or an unknown
                        // name throws, ending the loop with only earlier entries kept.
                        ObjectType objType = (ObjectType)Enum.Parse(typeof(ObjectType), attrNamesEl.Attribute("ObjectType").Value, true);
                        List<string> attrs = new List<string>();
                        foreach (var attrNameVal in attrNamesEl.Elements())
                        {
                            attrs.Add(attrNameVal.Value);
                        }

                        // The indexer lets a later element with the same type replace an earlier
                        // one instead of throwing.
                        copyAttributeSettings.AttrsToBeCopied[objType] = attrs;
                    }
                }
                catch { }
            }

            return copyAttributeSettings;
        }
    }
}
