/*
 * Plain value sets; in FileType, Excel and Word are aliases equal to XLS and DOC, so DOC is 4 and
 * Xml200 is 5.
 */
namespace WelleTor
{
    public enum FileType
    {
        CSV,
        HTML,
        PDF,
        XLS,
        Excel = XLS,
        DOC,
        Word = DOC,
        Xml200
    }

    public enum RenderState
    {
        NotStarted,
        Completed
    }

    public enum RequestedAction
    {
        None,
        Export,
        Print,
        PrintPreview
    }

    public enum TextMode
    {
        Textbox,
        Header,
        HeaderTextbox,
        TablixHeaderRowCell,
        TablixRowCell
    }
}
