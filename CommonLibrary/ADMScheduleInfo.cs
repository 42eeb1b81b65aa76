/*
 * Round-trips a schedule's scope, filter, object type, file format and input strings through one
 * XML element, writing each field as an attribute and reading them back with a default for any
 * attribute that is absent.
 */
using System;
using System.Xml.Linq;
using WelleTor;
namespace CommonLibrary
{
    public class ADMScheduleInfo
    {
        public string Scope = string.Empty;
        public AvailableFilters FilterType;
        public ObjectType ObjType;
        public FileType FileFormat;
        public string Inputs = string.Empty;
        public string InputsDisplayStr = string.Empty;

        /// <summary>
        /// Enum fields are written in their string form, so GetInstanceFromXmlStr can read them
        /// back with a case-insensitive Enum.Parse.
        /// </summary>
        public string GetXmlStringFromInstance()
        {
            XElement obj = new XElement("JobScheduleInfo");
            obj.Add(new XAttribute("FilterType", FilterType));
            obj.Add(new XAttribute("ObjType", ObjType));
            obj.Add(new XAttribute("Inputs", Inputs));
            obj.Add(new XAttribute("InputsDisplayStr", InputsDisplayStr));
            obj.Add(new XAttribute("Scope", Scope));
            obj.Add(new XAttribute("FileFormat", FileFormat));
            return obj.ToString();
        }

        /// <summary>
        /// The root element's name is not checked, and XElement.Parse throws on malformed XML.
        /// </summary>
        public static ADMScheduleInfo GetInstanceFromXmlStr(string xmlStr)
        {
            ADMScheduleInfo aDMScheduleInfo = new ADMScheduleInfo();
            XElement xElement = XElement.Parse(xmlStr);
            aDMScheduleInfo.Scope = (xElement.Attribute("Scope") ?? new XAttribute("Scope", string.Empty)).Value;
            // A missing attribute yields Xml200, but a value that names no FileType member makes
            // Enum.Parse throw instead of falling back.
            aDMScheduleInfo.FileFormat = (FileType)Enum.Parse(typeof(FileType), (xElement.Attribute("FileFormat") ?? new XAttribute("FileFormat", FileType.Xml200)).Value, true);
            aDMScheduleInfo.FilterType = (AvailableFilters)Enum.Parse(typeof(AvailableFilters), (xElement.Attribute("FilterType") ?? new XAttribute("FilterType", AvailableFilters.All)).Value, true);
            aDMScheduleInfo.ObjType = (ObjectType)Enum.Parse(typeof(ObjectType), (xElement.Attribute("ObjType") ?? new XAttribute("ObjType", ObjectType.User)).Value, true);
            aDMScheduleInfo.Inputs = (xElement.Attribute("Inputs") ?? new XAttribute("Inputs", string.Empty)).Value;
            aDMScheduleInfo.InputsDisplayStr = (xElement.Attribute("InputsDisplayStr") ?? new XAttribute("InputsDisplayStr", string.Empty)).Value;
            return aDMScheduleInfo;
        }
    }
}
