/*
 * Supplies two integer comparers for sorting: one puts larger values first, the other smaller
 * values first, each deriving -1, 0 or 1 from two nested comparisons.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ADAccountManager
{
    class SortIntDescending : IComparer<int>
    {
        int IComparer<int>.Compare(int a, int b)
        {
            int c = 0; bool d;

            d = (a <= b);
            if (d)
            {
                // Passing both a <= b and a >= b means equal; otherwise a < b returns 1, so
                // Compare(3, 5) puts 5 first.
                d = (a >= b);
                if (d)
                {
                    c = 0;
                }
                else
                {
                    c = 1;
                }
            }
            else
            {
                c = -1;
            }
            return c;
        }
    }
    class SortIntAscending : IComparer<int>
    {
        int IComparer<int>.Compare(int a, int b)
        {
            int c = 0; bool d;

            d = (a <= b);
            if (d)
            {
                d = (a >= b);
                if (d)
                {
                    c = 0;
                }
                else
                {
                    // Here a < b, so Compare(3, 5) returns -1 and 3 sorts first.
                    c = -1;
                }
            }
            else
            {
                c = 1;
            }
            return c;
        }
    }
}
