/*
 * Decides whether the product may run, as a 30-day trial from the install date or under a licence
 * bound to a domain, and can store an evaluation licence. IsValidTrialorLicensedVersion picks a
 * licence from the licence file and hands it to IsValidLicense. IsValidLicense first calls
 * GetInstalledDate, which reads an encrypted install date and an encrypted licence from the
 * registry. The registry licence is used only when no licence object arrives, and with neither one
 * the trial rules apply. Each check returns a LicStatus together with a resource message through
 * an out parameter.
 */
using System;
using System.Data;
using System.DirectoryServices;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using CommonLibrary;
using GeneralLib.PasswordUtil;
using Microsoft.Win32;
using System.Xml.Linq;
namespace HelperUtil
{
  /// <summary>
  /// Static helpers only; the state they share is the licence file path and one registry key, whose
  /// DataMod2 value SetRegistedDateSetting writes and GetInstalledDate reads.
  /// </summary>
  public class LicenceUtil
  {
    #region Public methods

    /// <summary>
    /// To give the evaluation license.
    /// </summary>
    /// <param name="licInfo">Object of neccessary license info.</param>
    /// <param name="resultStr">Message describing the result of the operation.</param>
    /// <returns>True if evaluation license is saved successfully. Otherwise false.</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool SaveEvaluationLicense(LicenseInfo licInfo, out string resultStr)
    {
      bool checkstatus = false;
      resultStr = string.Empty;
      try
      {
        // LicKey is filled with the encrypted key XML before ConvertLicStrToXml builds the XML
        // that is saved.
        licInfo.LicKey = PasswordUtil.GetEncryptPasswordString(licInfo.ConvertClassObjToLicKeyXml().ToString()); // To convert license object to encrypted string
        licInfo.ConvertLicStrToXml().Save(CommonLibrary.CommonVariables.GetLicenseFilePath); // To convert evaluation license string to xml format and save license info in file
        checkstatus = true;
        resultStr = Resource.GetMessageString("RTAPP_SAVED_EVALUATION_LIC");
      }
      catch (Exception)
      {
        // Any failure in encrypting, converting or saving ends here, so the caller gets false and
        // the install-error message, and the exception itself is dropped.
        resultStr = Resource.GetMessageString("ERROR_INSTALL_EVALUATION_LIC");
      }

      return checkstatus;
    }

    /// <summary>
    /// To get the status of license registration.
    /// </summary>
    /// <param name="licenseDetails">License details object to validate.</param>
    /// <param name="message">Out parameter that has errormessage if any related to license</param>
    /// <returns>Returns the status of the license</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static LicStatus IsValidLicense(LicenseInfo licenseDetails, out string message)
    {
      // Invalid is also what the method returns when an exception is caught.
      var status = LicStatus.Invalid;

      message = string.Empty;
      string regLic = string.Empty;
      try
      {
        DateTime installDate = GetInstalledDate(out regLic);
        // A licence passed in always wins; the registry licence only fills in when the argument is
        // null.
        if (!string.IsNullOrWhiteSpace(regLic) && licenseDetails == null)
        {
          // Use the license stored in the registry
          licenseDetails = LicenseInfo.ConvertXmlToClass(PasswordUtil.GetDecryptedPasswordString(regLic));
        }

        if (licenseDetails == null)
        {
          // MinValue is how GetInstalledDate reports a missing key or value, or a read or parse
          // that failed.
          if (installDate.Equals(DateTime.MinValue))
          {
            message = Resource.GetMessageString("UNABLE_TO_GET_INS_DATE");
            return status;
          }

          // Trial period is 30 days, from the day of installation.
          var trialEndDate = installDate.AddDays(30);
          // For example, 10 days after install the trial end lies 20 days ahead, so the message
          // shows 20, counted on dates only. An install date in the future fails this test and is
          // reported as TrialExpired.
          if ((trialEndDate.Equals(DateTime.Now) || trialEndDate > DateTime.Now) && installDate <= DateTime.Now)
          {
            message = Resource.GetMessageString("RTAPP_EVAL_DAYS_LEFT", (trialEndDate.Date - DateTime.Now.Date).Days);
            return LicStatus.Trial;
          }

          message = Resource.GetMessageString("RTAPP_EVAL_EXPIRED", trialEndDate.ToLongDateString());
          return LicStatus.TrialExpired;
        }

        var validFromDate = licenseDetails.ValidFrom;
        var validToDate = licenseDetails.ValidUntil;
        // Only the date parts are compared, so the licence holds for the whole of its ValidUntil
        // day. NoOfLics only chooses the message here; the status is Expired either way.
        if (DateTime.Now.Date > validToDate.Date)
        {
          if (licenseDetails.NoOfLics != 0)
          {
            message = Resource.GetMessageString("RESTRICTED_LIC_EXPIRED");
            return LicStatus.Expired;
          }

          message = Resource.GetMessageString("RTAPP_EXPIRED_LIC");
          return LicStatus.Expired;
        }

        // A licence whose start day has not yet come is also reported as Expired.
        if (DateTime.Now.Date < validFromDate.Date)
        {
          if (licenseDetails.NoOfLics != 0)
          {
            message = Resource.GetMessageString("RESTRICTED_LIC_NOT_YET_VALID", validFromDate.ToString());
            return LicStatus.Expired;
          }

          message = Resource.GetMessageString("LIC_NOT_YET_VALID", validFromDate.ToString());
          return LicStatus.Expired;
        }

        if (licenseDetails.NoOfLics == 0)
        {
          // Non-restricted license
          status = LicStatus.Valid;
          // A licence for the current domain skips the scope checks; any other domain must match a
          // saved scope that can be reached.
          if (!string.Equals(CommonLibrary.CurrentSettings.CurrentDomainName, licenseDetails.DomainName, StringComparison.InvariantCultureIgnoreCase))
          {
            ScopeManagement currentDomain =
                DomainSettings.Load().Scopes.Find(x => x.DomainName.Equals(licenseDetails.DomainName, StringComparison.InvariantCultureIgnoreCase));
            if (currentDomain == null)
            {
              // With no matching scope, an empty licence domain gets its own message instead of
              // the scope-not-found one.
              if (string.IsNullOrWhiteSpace(licenseDetails.DomainName))
              {
                message = Resource.GetMessageString("LICENSE_NO_LICENSE_INFORMATION");
                return LicStatus.Invalid;
              }

              message = string.IsNullOrEmpty(message) ? Resource.GetMessageString("SCOPE_NOT_FOUND_TERM", licenseDetails.DomainName) : message;
              return LicStatus.Invalid;
            }

            // A scope that is already current is taken as connected; otherwise CheckScopeStatus is
            // called, and its message is kept if it set one.
            if ((CommonLibrary.CurrentSettings.CurrentScope == null) || !string.Equals(CommonLibrary.CurrentSettings.CurrentScope.DomainName, currentDomain.DomainName, StringComparison.InvariantCultureIgnoreCase))
            {
              var connectedDC = string.Empty;
              if (!ServiceHelpUtil.CheckScopeStatus(currentDomain, out message, out connectedDC))
              {
                message = string.IsNullOrEmpty(message) ? Resource.GetMessageString("SCOPE_COULD_NOT_CONNECT_TERM", licenseDetails.DomainName) : message;
                return LicStatus.Invalid;
              }

              // The domain controller is recorded on the scope object that Find returned from the
              // loaded settings.
              currentDomain.ConnectedDC = connectedDC;
            }
          }

          // ValidUntil is used with its time here, and Days truncates. If ValidUntil is midnight
          // and it is 18:00 three days before, the gap is 2 days 6 hours, so the few-days message
          // shows 2.
          if (DateTime.Now > validToDate.AddDays(-5))
          {
            message = Resource.GetMessageString("LICENSE_EXPIRES_ONLY_FEW_DAYS", (validToDate - DateTime.Now).Days);
          }
          else
          {
            message = Resource.GetMessageString("LICENSE_EXPIRES_IN_DAYS", (validToDate - DateTime.Now).Days);
          }

          return status;
        }

        // Restricted license, the number of domains is verified
        ScopeManagement licenseScope = null;
        // With a restricted licence, the licence domain must be the local domain or a saved scope
        // that can be reached; for the local domain, licenseScope stays null when it is passed to
        // GetObjectsCount.
        var connected = false;
        if (string.Equals(CommonLibrary.CurrentSettings.LocalDomainName, licenseDetails.DomainName, StringComparison.InvariantCultureIgnoreCase))
        {
          connected = true;
        }
        else
        {
          licenseScope =
              DomainSettings.Load().Scopes.Find(x => x.DomainName.Equals(licenseDetails.DomainName, StringComparison.InvariantCultureIgnoreCase));
          if (licenseScope != null)
          {
            connected = true;
            if ((CommonLibrary.CurrentSettings.CurrentScope != null) && string.Equals(CommonLibrary.CurrentSettings.CurrentScope.DomainName, licenseScope.DomainName, StringComparison.InvariantCultureIgnoreCase))
            {
              // The current scope object is reused, so its existing connection details apply and
              // no new check is made.
              licenseScope = CommonLibrary.CurrentSettings.CurrentScope;
            }
            else
            {
              var connectedDC = string.Empty;
              if (ServiceHelpUtil.CheckScopeStatus(licenseScope, out message, out connectedDC))
              {
                licenseScope.ConnectedDC = connectedDC;
              }
              else
              {
                connected = false;
                message = Resource.GetMessageString("SCOPE_COULD_NOT_CONNECT");
              }
            }
          }
        }

        var domainCount = ADActionUtil.GetObjectsCount(ObjectType.Domain, licenseScope);
        if (!connected)
        {
          message = string.IsNullOrEmpty(message) ? Resource.GetMessageString("SCOPE_NOT_FOUND_TERM", licenseDetails.DomainName) : message;
          return LicStatus.Invalid;
        }

        // For example, NoOfLics 3 and 5 domains gives CountExceeded, with 2 in the message.
        if (domainCount > licenseDetails.NoOfLics)
        {
          message = Resource.GetMessageString("FREE_DOMAIN_LICENSE_EXCEEDED", (domainCount - licenseDetails.NoOfLics));
          return LicStatus.CountExceeded;
        }

        status = LicStatus.Valid;
        // Outside the last five days, message keeps whatever CheckScopeStatus set, or stays empty.
        if (DateTime.Now > validToDate.AddDays(-5))
        {
          message = Resource.GetMessageString("LICENSE_EXPIRES_ONLY_FEW_DAYS", (validToDate - DateTime.Now).Days);
        }

        return status;
      }
      catch (Exception e)
      {
        // Any exception, from registry decryption, scope loading or counting, leaves the status
        // Invalid and returns the exception text as the message.
        message = e.Message;
      }

      return status;
    }

    /// <summary>
    /// To get the installed date of this software.
    /// </summary>
    /// <returns>Returns the installed date of this software.</returns>
    /// <param name="regLic">Get the registered license details</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DateTime GetInstalledDate(out string regLic)
    {
      DateTime installDate;
      RegistryKey key;
      string lPath;
      string lpath2;
      string lRegValue;
      regLic = string.Empty;
      installDate = DateTime.MinValue;
      try
      {
        // The view is chosen by OS bitness, so 32-bit and 64-bit processes read the same registry
        // view.
        if (Environment.Is64BitOperatingSystem)
        {
          key = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64);
        }
        else
        {
          key = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
        }

        var regKey = key.OpenSubKey(@"Software\ADSecurity\Setting\ClassPaths");
        if (regKey != null)
        {
          // The unnamed default value holds the encrypted install date, which is decrypted and
          // then parsed with the invariant culture.
          lPath = regKey.GetValue("").ToString();

          // DataMod2 holds the encrypted licence, the same value SetRegistedDateSetting writes;
          // when it is absent the string stays empty.
          lpath2 = (regKey.GetValue("DataMod2") == null) ? "" : regKey.GetValue("DataMod2").ToString();
          if (!string.IsNullOrEmpty(lPath))
          {
            lRegValue = PasswordUtil.GetDecryptedPasswordString(lPath);

            // Install Date in Reg value
            installDate = DateTime.Parse(lRegValue, CultureInfo.InvariantCulture);
          }

          if (!string.IsNullOrEmpty(lpath2))
          {
            regLic = PasswordUtil.GetDecryptedPasswordString(lpath2);
          }

          regKey.Close();
        }

        key.Close();
      }
      catch (Exception e)
      {
        // Errors are only written to the console. A failed date parse leaves MinValue, while a
        // later failure keeps the date already parsed and leaves regLic empty.
        Console.Write(e.Message);
      }

      return installDate;
    }

    /// <summary>
    /// To validate the license registered for the domain
    /// </summary>
    /// <param name="domainName">domainName</param>
    /// <param name="message">message</param>
    /// <returns>Returns the status of the license</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static LicStatus IsValidTrialorLicensedVersion(string domainName, out string message)
    {
      LicenseInfo regdLicense = null;
      // Without a licence file, null is passed on, so IsValidLicense falls back to the registry
      // licence or the trial.
      if (File.Exists(CommonLibrary.CommonVariables.GetLicenseFilePath))
      {
        // XML based license Information
        var keyFileInfo = XElement.Load(CommonLibrary.CommonVariables.GetLicenseFilePath);
        var licenses = CommonLibrary.Licenses.GetLicensesFromXml(keyFileInfo);
        // A licence for the named domain, matched ignoring case, is preferred over the entry with
        // an empty domain name.
        regdLicense = licenses.RegdLicenses.Find(x => x.DomainName.Equals(domainName, StringComparison.InvariantCultureIgnoreCase));
        if (regdLicense == null)
        {
          // No license for the domain found, use the license without domain
          regdLicense = licenses.RegdLicenses.Find(x => x.DomainName.Equals(string.Empty, StringComparison.InvariantCultureIgnoreCase));
        }
      }

      return IsValidLicense(regdLicense, out message);
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Sets the registry value by controlling the bit version.
    /// </summary>
    /// <param name="value">Value to be set in the registry</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void SetRegistedDateSetting(object value)
    {
      RegistryKey key;

      try
      {
        // The same view choice as in GetInstalledDate, so the value is written where it is later
        // read.
        if (Environment.Is64BitOperatingSystem)
        {
          key = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64);
        }
        else
        {
          key = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
        }

        // The subkey is opened writable; if it does not exist, nothing is written.
        var regKey = key.OpenSubKey(@"Software\ADSecurity\Setting\ClassPaths", true);
        if (regKey != null)
        {
          // The value must be a string, because of the cast. It is stored encrypted in DataMod2,
          // and any error is swallowed.
          regKey.SetValue("DataMod2", PasswordUtil.GetEncryptPasswordString((string)value));
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion
  }
}
