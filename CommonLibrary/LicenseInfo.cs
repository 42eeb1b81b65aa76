/*
 * Holds one license's domain, seat count, validity window and signature, and converts it between
 * objects and XML. A stored license is a "Lic" element with a Signature child.
 * ConvertLicKeyStrToClass passes that child's text through PasswordUtil.GetDecryptedPasswordString
 * and hands the result to ConvertXmlToClass. ConvertXmlToClass reads the attribute form that
 * ConvertClassObjToLicKeyXml writes. Parse failures are printed to the console rather than thrown.
 */
using System;
using System.Xml.Linq;
using System.Globalization;

namespace CommonLibrary
{
    public class LicenseInfo
    {
        #region Constants
        public static readonly string attrDomainName = "LicensedForDomain";
        public static readonly string attrNoOfLics = "NoOfLics";
        public static readonly string attrValidFrom = "ValidFromDtC";
        public static readonly string attrValidTo = "ValidUntilDtC";
        public static readonly string attrLicKey = "Signature";
        public static readonly string attrLic = "Lic";
        #endregion
        #region Variables
        public string DomainName;
        public int NoOfLics;
        public DateTime ValidFrom;
        public DateTime ValidUntil;
        public string LicKey;
        #endregion 
        #region Methods
        /// <summary>
        /// Writes every field as an attribute; dates use the invariant culture so ConvertXmlToClass
        /// can parse them back regardless of the machine's culture.
        /// </summary>
        public XElement ConvertClassObjToLicKeyXml()
        {
            XElement xLic = new XElement(attrLic);
            xLic.Add(new XAttribute(attrDomainName, DomainName));
            xLic.Add(new XAttribute(attrNoOfLics, NoOfLics.ToString()));
            xLic.Add(new XAttribute(attrValidFrom, ValidFrom.ToString(CultureInfo.InvariantCulture)));
            xLic.Add(new XAttribute(attrValidTo, ValidUntil.ToString(CultureInfo.InvariantCulture)));
            xLic.Add(new XAttribute(attrLicKey, LicKey));

            return xLic;
        }
        /// <summary>
        /// Emits only the signature, as a child element rather than an attribute, which is the
        /// shape ConvertLicKeyStrToClass reads.
        /// </summary>
        public XElement ConvertLicStrToXml()
        {
            XElement xLic = new XElement(attrLic);            
            xLic.Add(new XElement(attrLicKey, LicKey));

            return xLic;
        }

        public static LicenseInfo ConvertXmlToClass(string xmlStr)
        {
            LicenseInfo liRetVal = new LicenseInfo();
            // A missing attribute or bad value stops parsing here; fields assigned before the
            // failure keep their values and the rest stay at their defaults.
            try
            {
                XElement xLic = XElement.Parse(xmlStr);
                liRetVal.DomainName = xLic.Attribute(attrDomainName).Value;
                liRetVal.ValidFrom = DateTime.Parse(xLic.Attribute(attrValidFrom).Value, CultureInfo.InvariantCulture);
                liRetVal.ValidUntil = DateTime.Parse(xLic.Attribute(attrValidTo).Value, CultureInfo.InvariantCulture);
                liRetVal.NoOfLics = int.Parse(xLic.Attribute(attrNoOfLics).Value);
                // Signature is the only optional attribute: when it is absent, an empty attribute
                // is substituted so LicKey becomes an empty string.
                liRetVal.LicKey = (string)(xLic.Attribute(attrLicKey) ?? new XAttribute(attrLicKey, ""));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return liRetVal;
        }

        public static LicenseInfo ConvertLicKeyStrToClass(string xmlStr)
        {
            LicenseInfo liRetVal = new LicenseInfo();
            try
            {
                XElement xLicKeyEn = XElement.Parse(xmlStr);

                liRetVal = (LicenseInfo)ConvertXmlToClass(GeneralLib.PasswordUtil.PasswordUtil.GetDecryptedPasswordString(
                    xLicKeyEn.Element(attrLicKey).Value));
                // LicKey keeps the stored signature text, replacing whatever the decoded XML
                // carried.
                liRetVal.LicKey = xLicKeyEn.Element(attrLicKey).Value;            
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return liRetVal;
        }
        #endregion
        #region Constructors
        /// <summary>
        /// XAttribute rejects null values, so these strings start empty for
        /// ConvertClassObjToLicKeyXml.
        /// </summary>
        public LicenseInfo()
        {
            LicKey = string.Empty;
            DomainName = string.Empty;
        }
        #endregion
    }
   }
