/*
 * Names two output kinds, numbered zero and one.
 */
namespace Product_360_Spin.Classes
{
    public enum OutputDirectories
    {
        j360 = 0,
        GIF = 1,
    }
}
