/*
 * Corner flags where each named corner is its own bit, so OR combines corners.
 */
namespace ADAccountManager
{
    public enum RoundedCorners
    {
        None = 0,
        TopLeft = 2,
        TopRight = 4,
        BottomLeft = 8,
        BottomRight = 16,
        /// <summary>
        /// 31 sets every bit used by the four named corners.
        /// </summary>
        All = 31
    }
}
