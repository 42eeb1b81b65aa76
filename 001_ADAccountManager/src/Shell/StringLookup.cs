namespace ef1Bjw6JxXAGX04dxe
{
    internal static class eYgJk0MPml23SOq7Fh
    {
        internal static string eyj01t0av(int offset)
        {
            switch (offset)
            {
                case 75036: return "FormFullScreen";
                case 75068: return "Full Screen";
            }
            return string.Empty;
        }

        internal static bool eiHO8S4Gj(int value)
        {
            return true;
        }
    }
}
