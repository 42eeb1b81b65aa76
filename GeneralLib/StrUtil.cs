/*
 * Compares two strings ordinally, ignoring case. Two nulls are equal; null and any string are not.
 */
using System;

namespace GeneralLib
{
    public static class StrUtil
    {
        public static bool EqualsIgnorecase(string str1, string str2)
        {
            return string.Equals(str1, str2, StringComparison.OrdinalIgnoreCase);
        }
    }
}
