namespace GeneralLib
{
    public static partial class Constants
    {
        public const string DEF_MACRO_INVALIDMSG = "Please enter a default value for empty macros (it must not contain '<' or '>').";
    }
}
