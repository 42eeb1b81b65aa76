using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace CommonLibrary
{
  public class ReportColumnSettings
  {
    /// <summary>
    /// Also names the settings file, which is stored as the enum name plus ".xml".
    /// </summary>
    public ObjectType AccType;
    /// <summary>
    /// Keyed by feature; each inner map goes from column name to filter value. Column names are
    /// lower-cased when read from XML but written back exactly as stored.
    /// </summary>
    public Dictionary<AvailableFilters, Dictionary<string, string>> AllFeatureColumns;

    /// <summary>
    /// Reads the layout written by GetXmlStringFromInstance. A missing AccType falls back to User
    /// and is parsed without regard to case, but feature names must match an AvailableFilters name
    /// exactly. On any exception (an unknown feature name, or two columns such as "Name" and "name"
    /// that collide after lower-casing) the message goes to the console. The instance is then
    /// returned with only the features read so far. A repeated feature Name replaces the earlier
    /// one.
    /// </summary>
    private static ReportColumnSettings GetInstanceFromXml(XElement root)
    {
      ReportColumnSettings reportColumnSettings = new ReportColumnSettings();
      try
      {
        reportColumnSettings.AccType = (ObjectType) Enum.Parse(typeof (ObjectType), (root.Attribute("AccType") ?? new XAttribute("AccType", ObjectType.User)).Value, true);
        foreach (XElement feature in root.Elements())
        {
          Dictionary<string, string> dictionary = new Dictionary<string, string>();
          foreach (XElement column in feature.Elements())
          {
            dictionary.Add((column.Attribute("ColumnName") ?? new XAttribute("ColumnName", string.Empty)).Value.ToLower(), (column.Attribute("FilterValue") ?? new XAttribute("FilterValue", string.Empty)).Value);
          }
          reportColumnSettings.AllFeatureColumns[(AvailableFilters) Enum.Parse(typeof (AvailableFilters), (feature.Attribute("Name") ?? new XAttribute("Name", string.Empty)).Value)] = dictionary;
        }
      }
      catch (Exception ex)
      {
        Console.Write(ex.Message);
      }
      return reportColumnSettings;
    }

    /// <summary>
    /// Enum values are written by name, so GetInstanceFromXml can parse them back.
    /// </summary>
    private XElement GetXmlStringFromInstance()
    {
      XElement root = new XElement("ReportColumnSettings");
      root.Add(new XAttribute("AccType", this.AccType));
      foreach (KeyValuePair<AvailableFilters, Dictionary<string, string>> feature in this.AllFeatureColumns)
      {
        XElement featureElement = new XElement("Feature");
        featureElement.SetAttributeValue("Name", feature.Key);
        foreach (KeyValuePair<string, string> column in feature.Value)
        {
          XElement columnElement = new XElement("Column");
          columnElement.SetAttributeValue("ColumnName", column.Key);
          columnElement.SetAttributeValue("FilterValue", column.Value);
          featureElement.Add(columnElement);
        }
        root.Add(featureElement);
      }
      return root;
    }

    /// <summary>
    /// Returns false with the exception text in message when writing fails. The target folder is
    /// not created here, so it must already exist.
    /// </summary>
    public bool Save(string domainName, out string message)
    {
      bool saved = false;
      message = string.Empty;
      try
      {
        XElement xmlStringFromInstance = this.GetXmlStringFromInstance();
        // The path is config directory, then domain, then columns folder, then "{AccType}.xml".
        // LoadFilterColumns builds the same path for non-default settings.
        string path = Path.Combine(Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory, domainName), CommonVariables.ColumnsDirName), string.Format("{0}.xml", this.AccType));
        xmlStringFromInstance.Save(path);
        saved = true;
        message = "Column settings saved successfully.";
      }
      catch (Exception ex)
      {
        message = ex.Message;
      }
      return saved;
    }

    /// <summary>
    /// If no file exists, an empty instance tagged with type is returned. If a file exists, AccType
    /// comes from the file rather than from type. Errors from XElement.Load are not caught here.
    /// domainName is only used when isDefault is false.
    /// </summary>
    public static ReportColumnSettings LoadFilterColumns(ObjectType type, bool isDefault, string domainName)
    {
      ReportColumnSettings reportColumnSettings = new ReportColumnSettings();
      reportColumnSettings.AccType = type;
      string path;
      if (isDefault)
        path = Path.Combine(CommonVariables.GetDefaultColumnsDirectory, string.Format("{0}.xml", type));
      else
        path = Path.Combine(Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory, domainName), CommonVariables.ColumnsDirName), string.Format("{0}.xml", type));
      if (File.Exists(path))
      {
        XElement xelement = XElement.Load(path);
        reportColumnSettings = GetInstanceFromXml(xelement);
      }
      return reportColumnSettings;
    }

    /// <summary>
    /// The dictionary is created up front so GetInstanceFromXml can assign by index without a null
    /// check.
    /// </summary>
    public ReportColumnSettings()
    {
      this.AllFeatureColumns = new Dictionary<AvailableFilters, Dictionary<string, string>>();
    }
  }

  public class MailContentPars
  {
    public ADAction AdAction;
    public string Subject;
    public string Content;
    public NotificationOptions NotifyOption;

    /// <summary>
    /// AdAction keeps its enum default; notification defaults to Optional.
    /// </summary>
    public MailContentPars()
    {
      this.Subject = string.Empty;
      this.Content = string.Empty;
      this.NotifyOption = NotificationOptions.Optional;
    }
  }

  public class RestoreSettings
  {
    public string AlwaysRestoreContainer;
    public bool AlwaysRestoreToDefaultContainer;
    public string UseThisContainerWhenLKPNotAvail;
    public RestoreOptions RestoreOption;
    public bool RestoreChildObjectsForContainer;

    /// <summary>
    /// Child objects of a container are restored by default. The boolean and RestoreOption keep
    /// their defaults (false and the enum's zero value).
    /// </summary>
    public RestoreSettings()
    {
      this.AlwaysRestoreContainer = string.Empty;
      this.UseThisContainerWhenLKPNotAvail = string.Empty;
      this.RestoreChildObjectsForContainer = true;
    }
  }

  public class DeleteSettings
  {
    public DeleteOptions DeleteOption;
    public bool AllowToDeleteContainers;
  }

  public class MailboxDisableSettings
  {
    public string TargetScope;
    public string ExportPSTFolder;
    public string ExportPSTFile;
    public string DisableDescription;
    public string MoveHomeDriveTo;
    public bool DisableMailbox;
    public bool SetRandomPassword;

    /// <summary>
    /// Strings start empty rather than null. A random password is set by default, while
    /// DisableMailbox stays false.
    /// </summary>
    public MailboxDisableSettings()
    {
      this.TargetScope = string.Empty;
      this.ExportPSTFolder = string.Empty;
      this.ExportPSTFile = string.Empty;
      this.DisableDescription = string.Empty;
      this.MoveHomeDriveTo = string.Empty;
      this.SetRandomPassword = true;
    }
  }
}
