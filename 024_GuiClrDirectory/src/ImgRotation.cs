/*
 * Image rotation in clockwise quarter turns; multiplying the value by 90 gives degrees.
 */
namespace GuiClr.Directory
{
    public enum ImgRotation
    {
        IMG_ROTATION_NONE = 0,
        IMG_ROTATION_CW_90 = 1,
        IMG_ROTATION_CW_180 = 2,
        IMG_ROTATION_CW_270 = 3
    }
}
