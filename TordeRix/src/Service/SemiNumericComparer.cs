/*
 * Sorts strings with integers first, in numeric order, followed by the other strings compared
 * case-insensitively in the invariant culture. For example, "2", "10", "abc" sort in that order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TordeRix.Service
{
    public class SemiNumericComparer: IComparer<string>
    {
        public static bool IsNumeric(string value)
        {
            // The value must parse as an int, so "99999999999" or "1.5" counts as non-numeric. A
            // null value is also non-numeric.
            return int.TryParse(value, out _);
        }
        public int Compare(string s1, string s2)
        {
            const int S1GreaterThanS2 = 1;
            const int S2LessThanS2 = -1;

            var IsNumeric1 = IsNumeric(s1);
            var IsNumeric2 = IsNumeric(s2);

            if (IsNumeric1 && IsNumeric2)
            {
                var i1 = Convert.ToInt32(s1);
                var i2 = Convert.ToInt32(s2);

                if (i1 > i2)            return S1GreaterThanS2;
                if (i1 < i2)            return S2LessThanS2;                
                return 0;
            }

            // A number placed before text gives -1 (for example "5" against "b"), so numbers
            // always sort ahead of text.
            if (IsNumeric1)
                return S2LessThanS2;

            if (IsNumeric2)
                return S1GreaterThanS2;
            
            // string.Compare treats null as less than any other string, so null sorts after the
            // numbers but before other text.
            return string.Compare(s1, s2, true, CultureInfo.InvariantCulture);
        }
    }                                      
}
