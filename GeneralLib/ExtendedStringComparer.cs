/*
 * Equality comparer for strings in dictionaries and sets; it is ordinal and ignores case unless
 * caseSensitive is passed as true.
 */
using System;
using System.Collections.Generic;

namespace GeneralLib
{
    public class ExtendedStringComparer : IEqualityComparer<string>
    {
        private readonly StringComparer comparer;

        public ExtendedStringComparer(bool caseSensitive = false)
        {
            comparer = caseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase;
        }

        public bool Equals(string x, string y)
        {
            return comparer.Equals(x, y);
        }

        public int GetHashCode(string obj)
        {
            // Null hashes to 0 so that a null key never reaches StringComparer.GetHashCode, which
            // throws on null.
            return obj == null ? 0 : comparer.GetHashCode(obj);
        }
    }
}
