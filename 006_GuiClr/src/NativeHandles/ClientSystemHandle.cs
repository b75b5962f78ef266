using GuiClr.Client.ViewControls;

namespace NativeHandles
{
  /// <summary>
  /// The counted holder of the shared ClientSystemVC under the name 006's setup pages give it;
  /// 030's NativeBridge.ClientSystemVcHolder does the counting.
  /// </summary>
  internal class ClientSystemHandle : NativeBridge.ClientSystemVcHolder
  {
    public ClientSystemHandle()
    {
    }

    public ClientSystemHandle(ClientSystemVC pVC)
      : base(pVC)
    {
    }
  }
}
