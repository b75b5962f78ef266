/*
 * Holds the margins, row spacing, minimum control width and label alignment for a grid layout. The
 * constructor takes the three borders and fills in defaults for everything else.
 */
using System.Windows.Forms;

namespace GuiClr {
  public struct GridLayoutParams_t {
    public int topBorder;
    public int leftBorder;
    public int rightBorder;
    public int verticalSpace;
    public int minControlWidth;
    public LabelAlignment_t labelAlignment;

    public GridLayoutParams_t(int leftBorder_, int rightBorder_, int topBorder_) {
      topBorder = topBorder_;
      leftBorder = leftBorder_;
      rightBorder = rightBorder_;
      verticalSpace = Layout.s_controlBuffer;
      minControlWidth = 0;
      labelAlignment = LabelAlignment_t.left;
    }
  }
}
