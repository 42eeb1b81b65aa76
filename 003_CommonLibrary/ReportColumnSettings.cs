using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace CommonLibrary
{
  public class ReportColumnSettings
  {
    public ObjectType AccType;
    public Dictionary<AvailableFilters, Dictionary<string, string>> AllFeatureColumns;

    private static ReportColumnSettings GetInstanceFromXml(object xDoc)
    {
      ReportColumnSettings reportColumnSettings = new ReportColumnSettings();
      try
      {
        XElement root = (XElement) xDoc;
        reportColumnSettings.AccType = (ObjectType) Enum.Parse(typeof (ObjectType), (root.Attribute((XName) "AccType") ?? new XAttribute((XName) "AccType", (object) ObjectType.User)).Value, true);
        foreach (XElement current in root.Elements())
        {
          Dictionary<string, string> dictionary = new Dictionary<string, string>();
          foreach (XElement local in current.Elements())
          {
            dictionary.Add((local.Attribute((XName) "ColumnName") ?? new XAttribute((XName) "ColumnName", (object) string.Empty)).Value.ToLower(), (local.Attribute((XName) "FilterValue") ?? new XAttribute((XName) "FilterValue", (object) string.Empty)).Value);
          }
          reportColumnSettings.AllFeatureColumns[(AvailableFilters) Enum.Parse(typeof (AvailableFilters), (current.Attribute((XName) "Name") ?? new XAttribute((XName) "Name", (object) string.Empty)).Value)] = dictionary;
        }
      }
      catch (Exception ex)
      {
        Console.Write(ex.Message);
      }
      return reportColumnSettings;
    }

    private XElement GetXmlStringFromInstance()
    {
      XElement root = new XElement((XName) "ReportColumnSettings");
      root.Add((object) new XAttribute((XName) "AccType", (object) this.AccType));
      foreach (KeyValuePair<AvailableFilters, Dictionary<string, string>> feature in this.AllFeatureColumns)
      {
        XElement featureElement = new XElement((XName) "Feature");
        featureElement.SetAttributeValue((XName) "Name", (object) feature.Key);
        foreach (KeyValuePair<string, string> column in feature.Value)
        {
          XElement columnElement = new XElement((XName) "Column");
          columnElement.SetAttributeValue((XName) "ColumnName", (object) column.Key);
          columnElement.SetAttributeValue((XName) "FilterValue", (object) column.Value);
          featureElement.Add((object) columnElement);
        }
        root.Add((object) featureElement);
      }
      return root;
    }

    public bool Save(string domainName, out string message)
    {
      bool flag1 = false;
      message = string.Empty;
      try
      {
        XElement xmlStringFromInstance = this.GetXmlStringFromInstance();
        string path2 = Path.Combine(Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory, domainName), CommonVariables.ColumnsDirName), string.Format("{0}.xml", (object) this.AccType));
        xmlStringFromInstance.Save(path2);
        flag1 = true;
        message = "Column settings saved successfully.";
      }
      catch (Exception ex)
      {
        message = ex.Message;
      }
      return flag1;
    }

    public static ReportColumnSettings LoadFilterColumns(ObjectType type, bool isDefault, string domainName)
    {
      ReportColumnSettings reportColumnSettings = new ReportColumnSettings();
      reportColumnSettings.AccType = type;
      string path1;
      if (isDefault)
        path1 = Path.Combine(CommonVariables.GetDefaultColumnsDirectory, string.Format("{0}.xml", (object) type));
      else
        path1 = Path.Combine(Path.Combine(Path.Combine(CommonVariables.GetConfigDirectory, domainName), CommonVariables.ColumnsDirName), string.Format("{0}.xml", (object) type));
      if (File.Exists(path1))
      {
        XElement xelement = XElement.Load(path1);
        reportColumnSettings = GetInstanceFromXml((object) xelement);
      }
      return reportColumnSettings;
    }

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
