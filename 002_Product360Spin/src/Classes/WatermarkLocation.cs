/*
 * Nine watermark positions, a three-by-three grid listed row by row.
 */
namespace Product_360_Spin.Classes{

    enum WatermarkLocation {
        TopLeft,
        TopCentre,
        TopRight,
        MiddleLeft,
        MiddleCentre,
        MiddleRight,
        BottomLeft,
        BottomCentre,
        BottomRight}

}
