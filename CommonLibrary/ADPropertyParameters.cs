/*
 * Converts descriptions of directory properties, grouped into named tabs, to and from XML. A tab
 * becomes a "Tab" element holding one "PropNode" child per property, with each property's fields
 * stored as attributes. Reading a tab turns each child element back into a property, filling any
 * absent attribute with an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace CommonLibrary
{
    public class ADPropertyParameters
    {
        public string LdapName;
        public string DisplayName;
        public List<string> Options;
        public object Value;
        public ADPropertyType PropertyType;
        public Boolean Editable;
        public string HelpInfo;

        public XElement GetXmlFromInstance()
        {
            XElement PropNode = new XElement("PropNode");

            PropNode.Add(new XAttribute("LdapName", LdapName));
            PropNode.Add(new XAttribute("DisplayName", DisplayName));
            // Options are joined with semicolons, so ["a","b"] is stored as "a;b", and an option
            // that itself contains a semicolon comes back as two options.
            PropNode.Add(new XAttribute("Options", String.Join(";", Options.ToArray())));
            PropNode.Add(new XAttribute("HelpInfo", HelpInfo));
            // The enum and boolean are written as text, and parsing them back restores the values.
            PropNode.Add(new XAttribute("Editable", Editable));
            PropNode.Add(new XAttribute("PropertyType", PropertyType));
            PropNode.Add(new XAttribute("Value", Value));

            return PropNode;
        }

        public static ADPropertyParameters GetInstanceFromXml(XElement eltAttr)
        {
            ADPropertyParameters params_ = new ADPropertyParameters();

            params_.LdapName = (eltAttr.Attribute("LdapName") ?? new XAttribute("LdapName", String.Empty)).Value;
            params_.DisplayName = (eltAttr.Attribute("DisplayName") ?? new XAttribute("DisplayName", String.Empty)).Value;
            // Value comes back as a string, whatever type it held when written.
            params_.Value = (eltAttr.Attribute("Value") ?? new XAttribute("Value", String.Empty)).Value;
            // The type name is matched case-insensitively. An absent attribute gives an empty
            // string, which Enum.Parse rejects with an exception.
            params_.PropertyType = (ADPropertyType)(Enum.Parse(typeof(ADPropertyType), (eltAttr.Attribute("PropertyType") ?? new XAttribute("PropertyType", String.Empty)).Value, true));
            // An empty attribute splits into a list holding one empty string, not an empty list.
            params_.Options = (eltAttr.Attribute("Options") ?? new XAttribute("Options", String.Empty)).Value.Split(';').ToList();
            params_.Editable = Boolean.Parse((eltAttr.Attribute("Editable") ?? new XAttribute("Editable", String.Empty)).Value);
            params_.HelpInfo = (eltAttr.Attribute("HelpInfo") ?? new XAttribute("HelpInfo", String.Empty)).Value;

            return params_;
        }

        /// <summary>
        /// Strings start empty and Options starts as an empty list, so a fresh instance can be
        /// serialized. PropertyType and Editable keep their default values.
        /// </summary>
        public ADPropertyParameters()
        {
            LdapName = string.Empty;
            DisplayName = string.Empty;
            Options = new List<string>();
            Value = string.Empty;
            HelpInfo = string.Empty;
        }
    }

    public class ADPropertiesTabConfig
    {
        public String Name;

        public List<ADPropertyParameters> AdPropertyParams;

        
        public XElement GetXmlFromInstance()
        {
            XElement xe = new XElement("Tab");
            xe.Add(new XAttribute("Name", this.Name));

            foreach (ADPropertyParameters info in this.AdPropertyParams)
            {
                xe.Add(info.GetXmlFromInstance());
            }

            return xe;
        }

        public static ADPropertiesTabConfig GetInstanceFromXml(XElement eltTab)
        {
            ADPropertiesTabConfig tabConfig = null;

            if (tabConfig == null)
            {
                tabConfig = new ADPropertiesTabConfig();
            }
            tabConfig.Name = (eltTab.Attribute("Name") ?? (new XAttribute("Name", string.Empty))).Value;

            // Every child element is read as a property, whatever its name.
            foreach (XElement eltPropNode in eltTab.Elements())
            {
                ADPropertyParameters params_ = ADPropertyParameters.GetInstanceFromXml(eltPropNode);
                tabConfig.AdPropertyParams.Add(params_);
            }

            return tabConfig;
        }

        public ADPropertiesTabConfig()
        {
            // The list is created here so that reading from XML can add to it directly.
            AdPropertyParams = new List<ADPropertyParameters>();
        }
    }
}
