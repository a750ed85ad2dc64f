using System.Collections.Generic;

namespace LighthouseHelpers
{
    /// <summary>
    /// Options for NaturalComparer. None is the default order.
    /// </summary>
    public enum NaturalComparerOptions
    {
        None = 0
    }

    /// <summary>
    /// Compares names the way a person reads them: runs of digits compare by value, so "img2"
    /// comes before "img10", and letters compare without regard to case.
    /// </summary>
    public class NaturalComparer : IComparer<string>
    {
        public NaturalComparer()
        {
        }

        public NaturalComparer(NaturalComparerOptions options)
        {
        }

        public int Compare(string x, string y)
        {
            if (x == null || y == null)
            {
                return x == null ? (y == null ? 0 : -1) : 1;
            }

            int i = 0;
            int j = 0;
            while (i < x.Length && j < y.Length)
            {
                int result;
                if (IsDigit(x[i]) && IsDigit(y[j]))
                {
                    // Leading zeros are skipped; then the longer run of digits is the larger number.
                    int startX = i;
                    int startY = j;
                    while (i < x.Length && IsDigit(x[i])) i++;
                    while (j < y.Length && IsDigit(y[j])) j++;
                    string numberX = x.Substring(startX, i - startX).TrimStart('0');
                    string numberY = y.Substring(startY, j - startY).TrimStart('0');
                    result = numberX.Length.CompareTo(numberY.Length);
                    if (result == 0)
                    {
                        result = string.CompareOrdinal(numberX, numberY);
                    }
                }
                else
                {
                    result = char.ToUpperInvariant(x[i]).CompareTo(char.ToUpperInvariant(y[j]));
                    i++;
                    j++;
                }

                if (result != 0)
                {
                    return result;
                }
            }

            // One name is the start of the other, or they differ only in case or leading zeros.
            int rest = (x.Length - i).CompareTo(y.Length - j);
            return rest != 0 ? rest : string.CompareOrdinal(x, y);
        }

        private static bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }
    }
}
