/*
 * Settings for a pixel motion search: Threshold plus the inherited JoinThreshold, both copied by
 * Clone, with SearchMode always Pixel.
 */
namespace GuiClr.Search
{
  public class PixelSearchParams : SearchParams
  {
    #region Properties

    public float Threshold { get; set; }

    public override MotionSearchModes SearchMode { get { return MotionSearchModes.Pixel; } }

    #endregion

    #region Public Methods

    public PixelSearchParams Clone()
    {
      return new PixelSearchParams()
      {
        Threshold = Threshold,
        JoinThreshold = JoinThreshold
      };
    }

    #endregion
  }
}
