using boost;
using std;
using Eagle;
using NativeHandles;

namespace GuiClr.ViewWindow
{
  internal partial class RuleActionVC : ModelBase
  {
      /// <summary>
      /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
      /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
      /// </summary>
      protected override unsafe boost.ModelData* CreateModel_(boost.ModelData* p0)
      {
          return p0;
      }

      protected override void AttachCbs_()
      {
      }

    public RuleActionVC()
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing) {
        base.Dispose(true);
      }
      else {
        base.Dispose(false);
      }
    }
  }
}
