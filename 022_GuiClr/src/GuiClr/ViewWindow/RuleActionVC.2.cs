using boost;
using std;
using Eagle;
using NativeHandles;

namespace GuiClr.ViewWindow
{
  internal partial class RuleActionVC : ModelBase
  {
    public RuleActionVC()
    {
    }

    protected override void Dispose(bool Dispo1)
    {
      if (Dispo1) {
        base.Dispose(true);
      }
      else {
        base.Dispose(false);
      }
    }
  }
}
