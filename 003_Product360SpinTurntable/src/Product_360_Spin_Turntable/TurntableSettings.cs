namespace Product_360_Spin_Turntable
{
    /// <summary>
    /// Holder for a turntable's settings. The constructor creates one; nothing reads it yet.
    /// </summary>
    internal class TurntableSettings
    {
    }
}
