// Stand-in for AForge.NET's AForge.Math.ContinuousHistogram: only the bin counts are kept.

namespace AForge.Math
{
    /// <summary>
    /// Histogram of a value in 0..1 counted into Values.Length bins.
    /// </summary>
    public class ContinuousHistogram
    {
        public ContinuousHistogram(int[] values)
        {
            Values = values;
        }

        public int[] Values { get; }
    }
}
