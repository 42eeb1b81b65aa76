/*
 * Holds an object type, a template name and a list of tab configurations, and converts them to and
 * from an XML element. The root element carries the type and name as attributes and has one child
 * per tab. Save writes that element to a file named after the type, under a per-domain directory
 * whose subdirectory depends on whether it is a creation template, and returns the exception
 * message on failure. Load builds the same path, or a default-directory path when asked, and
 * returns either the parsed template or an empty one with only the type set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using GeneralLib;

namespace CommonLibrary
{
    public class ADPropertiesTemplate
    {
        public ObjectType AccType;
        public string Name;
        
        public List<ADPropertiesTabConfig> AdPropertyTabs;

        public ADPropertiesTemplate()
        {
            Name = string.Empty;
            AdPropertyTabs = new List<ADPropertiesTabConfig>();
        }

        public XElement GetXmlFromInstance()
        {
            XElement eltTemplate;

            //creating root element
            eltTemplate = new XElement("ADPropertiesTemplate");

            // The enum is written by its name, so Enum.Parse in GetInstanceFromXml can read it
            // back.
            eltTemplate.Add(new XAttribute("ADType", AccType));

            eltTemplate.Add(new XAttribute("TemplateName", Name));

            foreach (ADPropertiesTabConfig adTab in AdPropertyTabs)
            {
                eltTemplate.Add(adTab.GetXmlFromInstance());
            }

            return eltTemplate;
        }

        public static ADPropertiesTemplate GetInstanceFromXml(XElement eltTemplate)
        {
            ADPropertiesTemplate template = null;
            template = new ADPropertiesTemplate();

            template.Name = (eltTemplate.Attribute("TemplateName") ?? new XAttribute("TemplateName", string.Empty)).Value;
            // A missing ADType attribute falls back to User, and parsing ignores case. An unknown
            // name throws, and this method does not catch it.
            template.AccType = (ObjectType)Enum.Parse(typeof(ObjectType), (eltTemplate.Attribute("ADType") ?? new XAttribute("ADType", ObjectType.User)).Value, true);

            // Every child element is read as a tab, whatever its element name.
            foreach (var tab in eltTemplate.Elements())
            {
                template.AdPropertyTabs.Add(ADPropertiesTabConfig.GetInstanceFromXml(tab));
            }

            return template;
        }

        public bool Save( bool isCreation,string domainName , out string message)
        {
            bool result = false;
            message = string.Empty;
            string adFile;

            try
            {
                XElement eltAccProperties = GetXmlFromInstance();

                adFile = Path.Combine(CommonVariables.GetConfigDirectory, domainName);
                // The file is named after the enum name, for example User gives User.xml. An
                // existing file is overwritten. If the directory does not exist, the save throws
                // and the catch returns that message.
                adFile = Path.Combine(Path.Combine(adFile, isCreation ? CommonVariables.ADObjectsCreateTemplateDirName : CommonVariables.PropertyFilesDirName), string.Format("{0}.xml", AccType));
                // The success message is set before the write, and the catch block replaces it if
                // the write throws.
                message = "ADPropertiesTemplateSaveSuccessfully";
                eltAccProperties.Save(adFile);
                result = true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }

            return result;
        }

        public static ADPropertiesTemplate Load(ObjectType type, bool isCreation, bool isDefault, string domainName)
        {
            ADPropertiesTemplate template;
            string adFile;

            // Default templates come from a shared directory, and domainName is ignored.
            if (isDefault)
            {
                if (isCreation)
                {
                    adFile = CommonVariables.GetDefaultADObjectsCreateTemplateDirectory;
                }
                else
                {
                    adFile = CommonVariables.GetDefaultPropertyFilesDirectory;
                }

                adFile = Path.Combine(adFile, string.Format("{0}.xml", type));
            }
            else
            {
                adFile = Path.Combine(CommonVariables.GetConfigDirectory, domainName);
                adFile = Path.Combine(adFile, isCreation ? CommonVariables.ADObjectsCreateTemplateDirName : CommonVariables.PropertyFilesDirName);
                adFile = Path.Combine(adFile, string.Format("{0}.xml", type));
            }

            // A missing file never gives null. The caller gets a template with an empty name, no
            // tabs and the requested type.
            if (!File.Exists(adFile))
            {
                template = new ADPropertiesTemplate();
                template.AccType = type;
            }
            else
            {
                // Malformed XML throws here and is not caught.
                template = ADPropertiesTemplate.GetInstanceFromXml(System.Xml.Linq.XElement.Load(adFile));
            }

            return template;
        }
    }
}
