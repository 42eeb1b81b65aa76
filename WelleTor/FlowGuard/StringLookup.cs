/*
 * Returns a fixed string for each listed integer key through one switch. The texts are
 * report-layout values: colour names, sizes with units, font names, item names, composite format
 * strings and true/false words.
 */
namespace FlowGuard
{
    internal static class StringLookup
    {
        internal static string GetString(int offset)
        {
            // Keys are not contiguous, and the same text appears under several keys (Green at 3628
            // and 3682, in at 3850 and 3858). A caller must use the exact key it needs, and two
            // equal texts need not share a key.
            switch (offset)
            {
                case 3618: return "Red";
                case 3628: return "Green";
                case 3642: return "Blue";
                case 3654: return "Gray";
                case 3666: return "Maroon";
                case 3682: return "Green";
                case 3696: return "Navy";
                case 3708: return "DarkGray";
                case 3728: return "6.5in";
                case 3742: return "Logo";
                case 3754: return "image/png";
                case 3776: return "DummyDataSource";
                case 3810: return "SQL";
                case 3820: return "2in";
                case 3830: return "Segoe UI";
                case 3850: return "in";
                case 3858: return "in";
                case 3866: return "ReportTitle";
                case 3892: return "0in";
                // Texts holding {0} are composite format strings for String.Format: "- {0} -"
                // formatted with 3 gives "- 3 -".
                case 3902: return "Report Generated On : {0}";
                case 3956: return "ReportDate";
                case 3980: return "30pt";
                case 3992: return "Scope of Report : {0}";
                case 4038: return "Scope";
                case 4052: return "45pt";
                case 4064: return "Total Records : {0}";
                case 4106: return "RecordCount";
                case 4132: return "60pt";
                case 4144: return "Description : {0}";
                case 4182: return "Description";
                case 4208: return "75pt";
                case 4220: return "MyData";
                case 4236: return "DummyDataSource";
                case 4270: return "20pt";
                case 4282: return "9pt";
                case 4292: return "14pt";
                case 4304: return "Normal";
                case 4320: return "Bold";
                case 4332: return "Segoe UI";
                case 4352: return "imgLogo";
                case 4370: return "0.1in";
                case 4384: return "0in";
                case 4394: return "Logo";
                case 4406: return "50pt";
                case 4418: return "1.5in";
                // These come back as the words "false" and "true", not as bool values, so a caller
                // needing a bool has to parse them.
                case 4432: return "false";
                case 4446: return "true";
                case 4458: return "txt";
                case 4468: return "15pt";
                case 4480: return "25pt";
                case 4492: return "1.75in";
                case 4508: return "0.1in";
                case 4522: return "false";
                case 4536: return "true";
                case 4548: return "txtCopyRights";
                case 4578: return "15pt";
                case 4590: return "- {0} -";
                case 4608: return "0.1in";
                case 4622: return "0in";
                case 4632: return "false";
                case 4646: return "true";
                case 4658: return "txtPageNum";
                case 4682: return "15pt";
                // A text starting with = is a report expression that the report processor
                // evaluates rather than showing literally; Globals!PageNumber gives the current
                // page number.
                case 4694: return "=Globals!PageNumber";
                case 4738: return "0in";
                case 4748: return "6.5in";
                case 4762: return "false";
                case 4776: return "true";
                case 4788: return "8pt";
                case 4800: return "Black";
            }
            // Any key not matched above falls through to an empty string instead of throwing, so a
            // key outside the list raises no error.
            return string.Empty;
        }
    }
}
