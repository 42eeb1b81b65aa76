/*
 * Classes that XmlSerializer maps to and from a Report Definition Language document in the 2008/01
 * namespace; Report is the root, and each nested class stands for one element with its children
 * and any Name attribute. Most classes hold their children in an object[] Items field, and the
 * runtime type of each entry picks the element that is written for it. Where two children share a
 * type, usually string, a parallel ItemsElementName enum array names each entry instead, and the
 * two arrays must stay in step index by index. Children are written in the order of the Items
 * array.
 */
using System.Xml.Serialization;

namespace Rdl
{
    internal static class Ns
    {
        /// <summary>
        /// Every type and the root element use this namespace URI, so the written elements are
        /// qualified in it; a document whose root is in another namespace fails to deserialise into
        /// Report.
        /// </summary>
        internal const string Rdl2008 = "http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
    }

    /// <summary>
    /// The root element. Its Items may hold Body, DataSets, DataSources, EmbeddedImages, Page and
    /// Width in any mix, and they are written in array order.
    /// </summary>
    [XmlType(Namespace = Ns.Rdl2008)]
    [XmlRoot(Namespace = Ns.Rdl2008, IsNullable = false)]
    public class Report
    {
        /// <summary>
        /// Each entry must be an instance of one of the listed types; an object of any other type
        /// makes serialisation fail.
        /// </summary>
        [XmlElement("Body", typeof(BodyType))]
        [XmlElement("DataSets", typeof(DataSetsType))]
        [XmlElement("DataSources", typeof(DataSourcesType))]
        [XmlElement("EmbeddedImages", typeof(EmbeddedImagesType))]
        [XmlElement("Page", typeof(PageType))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        /// <summary>
        /// Parallel to Items: ItemsElementName[i] names the element for Items[i]. For example,
        /// Items = { body, "6.5in" } goes with { Body, Width }. XmlIgnore keeps this array itself
        /// out of the XML, and the serializer fills it when reading.
        /// </summary>
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType80[] ItemsElementName;
    }

    /// <summary>
    /// Member names match the element names of Report.Items one to one, which is how the serializer
    /// pairs them. IncludeInSchema=false keeps the enum out of any generated schema.
    /// </summary>
    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType80 { Body, DataSets, DataSources, EmbeddedImages, Page, Width }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class EmbeddedImagesType
    {
        /// <summary>
        /// A plain array: each entry is written as one EmbeddedImage element, and a null array
        /// writes none.
        /// </summary>
        [XmlElement("EmbeddedImage")]
        public EmbeddedImageType[] EmbeddedImage;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class EmbeddedImageType
    {
        /// <summary>
        /// ImageData and MIMEType are both strings, so only the matching ItemsElementName entry
        /// tells them apart. In RDL, ImageData holds the image bytes as base64 text.
        /// </summary>
        [XmlElement("ImageData", typeof(string))]
        [XmlElement("MIMEType", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType78[] ItemsElementName;
        /// <summary>
        /// Written as an attribute. An Image whose Source is Embedded refers to this name in its
        /// Value.
        /// </summary>
        [XmlAttribute]
        public string Name;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType78 { ImageData, MIMEType }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class DataSourcesType
    {
        [XmlElement("DataSource")]
        public DataSourceType[] DataSource;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class DataSourceType
    {
        /// <summary>
        /// ConnectionPropertiesType is the only listed type, so no name array is kept; the entry's
        /// type alone gives the element name.
        /// </summary>
        [XmlElement("ConnectionProperties", typeof(ConnectionPropertiesType))]
        public object[] Items;
        [XmlAttribute]
        public string Name;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class ConnectionPropertiesType
    {
        /// <summary>
        /// ConnectString and DataProvider are both strings, so each entry needs its ItemsChoiceType
        /// name.
        /// </summary>
        [XmlElement("ConnectString", typeof(string))]
        [XmlElement("DataProvider", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType[] ItemsElementName;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType { ConnectString, DataProvider }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class BodyType
    {
        /// <summary>
        /// Height, ReportItems and Style have three distinct types (string, ReportItemsType,
        /// StyleType), so each entry's type picks its element and no name array is kept.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        [XmlElement("Style", typeof(StyleType))]
        public object[] Items;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class ReportItemsType
    {
        /// <summary>
        /// Report items in document order. Image, Tablix and Textbox are told apart by type alone.
        /// </summary>
        [XmlElement("Image", typeof(ImageType))]
        [XmlElement("Tablix", typeof(TablixType))]
        [XmlElement("Textbox", typeof(TextboxType))]
        public object[] Items;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class StyleType
    {
        /// <summary>
        /// Only the three borders are BorderType; the other seven children are strings such as
        /// "Segoe UI" or "9pt", so every entry needs its ItemsChoiceType4 name to be written
        /// correctly.
        /// </summary>
        [XmlElement("BackgroundColor", typeof(string))]
        [XmlElement("BottomBorder", typeof(BorderType))]
        [XmlElement("Color", typeof(string))]
        [XmlElement("FontFamily", typeof(string))]
        [XmlElement("FontSize", typeof(string))]
        [XmlElement("FontWeight", typeof(string))]
        [XmlElement("LeftBorder", typeof(BorderType))]
        [XmlElement("RightBorder", typeof(BorderType))]
        [XmlElement("TextAlign", typeof(string))]
        [XmlElement("VerticalAlign", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType4[] ItemsElementName;
    }

    /// <summary>
    /// Members follow the element names alphabetically, but the written order follows the Items
    /// array, not this enum.
    /// </summary>
    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType4 { BackgroundColor, BottomBorder, Color, FontFamily, FontSize, FontWeight, LeftBorder, RightBorder, TextAlign, VerticalAlign }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class BorderType
    {
        /// <summary>
        /// Color, Style and Width are all strings, so ItemsElementName alone decides which element
        /// each entry becomes; e.g. { "Black", "Solid", "1pt" } with { Color, Style, Width }.
        /// </summary>
        [XmlElement("Color", typeof(string))]
        [XmlElement("Style", typeof(string))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType2 { Color, Style, Width }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class ImageType
    {
        /// <summary>
        /// Sizing and Source are enums and Visibility is a class, but Height, Left, Top, Width and
        /// Value are all strings and rely on their ItemsChoiceType15 names.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("Left", typeof(string))]
        [XmlElement("Sizing", typeof(ImageTypeSizing))]
        [XmlElement("Source", typeof(ImageTypeSource))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Value", typeof(string))]
        [XmlElement("Visibility", typeof(VisibilityType))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType15[] ItemsElementName;
        [XmlAttribute]
        public string Name;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType15 { Height, Left, Sizing, Source, Top, Value, Visibility, Width }

    /// <summary>
    /// Values are written by member name, so Embedded becomes
    /// &lt;Source&gt;Embedded&lt;/Source&gt;.
    /// </summary>
    [XmlType(Namespace = Ns.Rdl2008)]
    public enum ImageTypeSource { External, Embedded, Database }

    [XmlType(Namespace = Ns.Rdl2008)]
    public enum ImageTypeSizing { AutoSize, Fit, FitProportional, Clip }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class VisibilityType
    {
        /// <summary>
        /// Both children are strings. Hidden is kept as text, so it can hold "true", "false" or an
        /// expression starting with =.
        /// </summary>
        [XmlElement("Hidden", typeof(string))]
        [XmlElement("ToggleItem", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType7[] ItemsElementName;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType7 { Hidden, ToggleItem }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TextboxType
    {
        /// <summary>
        /// CanGrow is typed bool, so the serializer writes it as true or false. Height, Left, Top
        /// and Width are strings and need their ItemsChoiceType14 names.
        /// </summary>
        [XmlElement("CanGrow", typeof(bool))]
        [XmlElement("Height", typeof(string))]
        [XmlElement("Left", typeof(string))]
        [XmlElement("Paragraphs", typeof(ParagraphsType))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("Top", typeof(string))]
        [XmlElement("Visibility", typeof(VisibilityType))]
        [XmlElement("Width", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType14[] ItemsElementName;
        [XmlAttribute]
        public string Name;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType14 { CanGrow, Height, Left, Paragraphs, Style, Top, Visibility, Width }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class ParagraphsType
    {
        /// <summary>
        /// Each entry is written as one Paragraph element; a null array writes none.
        /// </summary>
        [XmlElement("Paragraph")]
        public ParagraphType[] Paragraph;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class ParagraphType
    {
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("TextRuns", typeof(TextRunsType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType12[] ItemsElementName;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType12 { Style, TextRuns }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TextRunsType
    {
        [XmlElement("TextRun")]
        public TextRunType[] TextRun;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TextRunType
    {
        /// <summary>
        /// Label is a plain string, while Value goes through LocIDStringWithDataTypeAttribute, so
        /// run text is set in that class's Value field rather than placed in Items as a bare
        /// string.
        /// </summary>
        [XmlElement("Label", typeof(string))]
        [XmlElement("Style", typeof(StyleType))]
        [XmlElement("Value", typeof(LocIDStringWithDataTypeAttribute))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType11[] ItemsElementName;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType11 { Label, Style, Value }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class LocIDStringWithDataTypeAttribute
    {
        /// <summary>
        /// XmlText makes this field the element's text content: the value "=Globals!PageNumber"
        /// gives &lt;Value&gt;=Globals!PageNumber&lt;/Value&gt;.
        /// </summary>
        [XmlText]
        public string Value;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class DataSetsType
    {
        [XmlElement("DataSet")]
        public DataSetType[] DataSet;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class DataSetType
    {
        /// <summary>
        /// Fields and Query differ in type, so no name array is needed.
        /// </summary>
        [XmlElement("Fields", typeof(FieldsType))]
        [XmlElement("Query", typeof(QueryType))]
        public object[] Items;
        [XmlAttribute]
        public string Name;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class QueryType
    {
        /// <summary>
        /// Both children are strings. In RDL, DataSourceName refers to the Name of a DataSourceType
        /// in the report's DataSources.
        /// </summary>
        [XmlElement("CommandText", typeof(string))]
        [XmlElement("DataSourceName", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType1 { CommandText, DataSourceName }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class FieldsType
    {
        [XmlElement("Field")]
        public FieldType[] Field;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class FieldType
    {
        /// <summary>
        /// DataField is the only child, so the entry's type alone names it. In RDL it gives the
        /// query column, and Name is what field expressions use.
        /// </summary>
        [XmlElement("DataField", typeof(string))]
        public object[] Items;
        [XmlAttribute]
        public string Name;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class PageType
    {
        /// <summary>
        /// PageFooter is a PageSectionType, while PageHeight and PageWidth are size strings that
        /// need their ItemsChoiceType77 names.
        /// </summary>
        [XmlElement("PageFooter", typeof(PageSectionType))]
        [XmlElement("PageHeight", typeof(string))]
        [XmlElement("PageWidth", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType77[] ItemsElementName;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType77 { PageFooter, PageHeight, PageWidth }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class PageSectionType
    {
        /// <summary>
        /// PrintOnFirstPage and PrintOnLastPage are typed bool and written as true or false; Height
        /// is a size string.
        /// </summary>
        [XmlElement("Height", typeof(string))]
        [XmlElement("PrintOnFirstPage", typeof(bool))]
        [XmlElement("PrintOnLastPage", typeof(bool))]
        [XmlElement("ReportItems", typeof(ReportItemsType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType76[] ItemsElementName;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType76 { Height, PrintOnFirstPage, PrintOnLastPage, ReportItems }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixType
    {
        /// <summary>
        /// The two hierarchies share TablixHierarchyType, and Left and Top are both strings, so
        /// only the choice names keep each pair apart.
        /// </summary>
        [XmlElement("Left", typeof(string))]
        [XmlElement("TablixBody", typeof(TablixBodyType))]
        [XmlElement("TablixColumnHierarchy", typeof(TablixHierarchyType))]
        [XmlElement("TablixRowHierarchy", typeof(TablixHierarchyType))]
        [XmlElement("Top", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType73[] ItemsElementName;
        [XmlAttribute]
        public string Name;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType73 { Left, TablixBody, TablixColumnHierarchy, TablixRowHierarchy, Top }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixHierarchyType
    {
        /// <summary>
        /// The single allowed type means every entry is written as a TablixMembers element.
        /// </summary>
        [XmlElement("TablixMembers", typeof(TablixMembersType))]
        public object[] Items;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixMembersType
    {
        [XmlElement("TablixMember")]
        public TablixMemberType[] TablixMember;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixMemberType
    {
        /// <summary>
        /// Group, KeepWithGroup and RepeatOnNewPage have distinct types, but the choice array must
        /// still hold one name per entry.
        /// </summary>
        [XmlElement("Group", typeof(GroupType))]
        [XmlElement("KeepWithGroup", typeof(TablixMemberTypeKeepWithGroup))]
        [XmlElement("RepeatOnNewPage", typeof(bool))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType72[] ItemsElementName;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType72 { Group, KeepWithGroup, RepeatOnNewPage }

    [XmlType(Namespace = Ns.Rdl2008)]
    public enum TablixMemberTypeKeepWithGroup { None, Before, After }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class GroupType
    {
        [XmlAttribute]
        public string Name;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixBodyType
    {
        /// <summary>
        /// TablixColumns and TablixRows differ in type, so the entry types pick the element names.
        /// In RDL, each TablixRow holds one TablixCell per TablixColumn.
        /// </summary>
        [XmlElement("TablixColumns", typeof(TablixColumnsType))]
        [XmlElement("TablixRows", typeof(TablixRowsType))]
        public object[] Items;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixColumnsType
    {
        [XmlElement("TablixColumn", typeof(TablixColumnType))]
        public object[] Items;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixColumnType
    {
        /// <summary>
        /// Holds only the column's Width size string.
        /// </summary>
        [XmlElement("Width", typeof(string))]
        public object[] Items;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixRowsType
    {
        [XmlElement("TablixRow", typeof(TablixRowType))]
        public object[] Items;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixRowType
    {
        [XmlElement("Height", typeof(string))]
        [XmlElement("TablixCells", typeof(TablixCellsType))]
        public object[] Items;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixCellsType
    {
        [XmlElement("TablixCell", typeof(TablixCellType))]
        public object[] Items;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class TablixCellType
    {
        [XmlElement("CellContents", typeof(CellContentsType))]
        public object[] Items;
    }

    [XmlType(Namespace = Ns.Rdl2008)]
    public class CellContentsType
    {
        /// <summary>
        /// Even with a single possible element, ItemsElementName still needs one Textbox entry for
        /// each Items entry.
        /// </summary>
        [XmlElement("Textbox", typeof(TextboxType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items;
        [XmlElement("ItemsElementName"), XmlIgnore]
        public ItemsChoiceType71[] ItemsElementName;
    }

    [XmlType(Namespace = Ns.Rdl2008, IncludeInSchema = false)]
    public enum ItemsChoiceType71 { Textbox }
}
