namespace Product_360_Spin.Classes
{
    /// <summary>
    /// Guide lines drawn inside the crop box. The values follow the order of the grid list,
    /// whose SelectedIndex is cast to this enum.
    /// </summary>
    enum CropBoxGridPattern
    {
        None,
        Virtical,
        Horizontal,
        Crosshairs,
        RuleOfThirds,
        All
    }
}
