// Stand-in for AForge.NET's AForge.IntRange: an inclusive range of integers.

namespace AForge
{
    /// <summary>
    /// Inclusive integer range, e.g. 20..235.
    /// </summary>
    public struct IntRange
    {
        public IntRange(int min, int max)
        {
            Min = min;
            Max = max;
        }

        public int Min { get; }

        public int Max { get; }
    }
}
