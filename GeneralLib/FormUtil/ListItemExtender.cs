/*
 * Pairs a caption with a value for list and combo boxes; these display ToString, so the caption is
 * shown while Value and Tag carry the data.
 */
namespace GeneralLib.FormUtil
{
    public class ListItemExtender
    {
        public ListItemExtender(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public object Value { get; set; }

        public object Tag { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
