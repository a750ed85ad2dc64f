namespace Product_360_Spin
{
    /// <summary>
    /// Applies one aspect ratio choice; Form1 maps each CropRatio to one of these.
    /// </summary>
    public delegate void AspectRatioAction();
}
