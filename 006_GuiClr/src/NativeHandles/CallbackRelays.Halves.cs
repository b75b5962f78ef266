using System.Windows.Forms;

namespace NativeHandles
{
  // The construct and cleanup halves of the relays in CallbackRelays.cs. The plain values a
  // callback passes (ids, flags, error codes) are copied into their own memory, since the caller's
  // may be gone when the posted call runs, and freed once; the native records (buffers, strings,
  // uuids, device ids) are passed on as given.
  internal sealed partial class TextTransactCaptureRelay
  {
    public unsafe TextTransactCaptureRelay(ViewModelHost pRefClass, GuiClr.Client.ViewControls.InteropTextTransactCaptureHandler pDelegate, Control pSynchronizationObject, uint* param1, std.MovableBuffer* param2, bool* param3)
      : base(pRefClass, pSynchronizationObject)
    {
      this.m_pDelegate = pDelegate;
      uint* pCopy1 = (uint*)Module1.@new((ulong)sizeof(uint));
      if (pCopy1 != null)
        *pCopy1 = *param1;
      this.m_pParam1 = pCopy1;
      this.m_pParam2 = param2;
      bool* pCopy3 = (bool*)Module1.@new((ulong)sizeof(bool));
      if (pCopy3 != null)
        *pCopy3 = *param3;
      this.m_pParam3 = pCopy3;
    }

    private unsafe void Destruct_()
    {
      Module1.FreeAuto(ref this.m_pParam1);
      Module1.FreeAuto(ref this.m_pParam3);
    }
  }

  internal sealed partial class StringCallbackRelayTwo
  {
    public unsafe StringCallbackRelayTwo(ViewModelHost pRefClass, GuiClr.StringHandler pDelegate, Control pSynchronizationObject, std.PackedValue* param1)
      : base(pRefClass, pSynchronizationObject)
    {
      this.m_pDelegate = pDelegate;
      this.m_pParam1 = param1;
    }

    // Nothing was copied, so both paths only let go of the callback (as VoidCallbackRelayFive).
    private void Release_()
    {
      this.m_pDelegate = null;
    }

    private void Finalize_()
    {
      this.m_pDelegate = null;
    }
  }

  internal sealed partial class InitiateTTxSetupRelay
  {
    public unsafe InitiateTTxSetupRelay(ViewModelHost pRefClass, GuiClr.Client.ViewControls.InteropInitiateTTxSetupHandler pDelegate, Control pSynchronizationObject, Eagle.Uuid* param1, int* param2, Dev.DeviceId* param3, uint* param4)
      : base(pRefClass, pSynchronizationObject)
    {
      this.m_pDelegate = pDelegate;
      this.m_pParam1 = param1;
      int* pCopy2 = (int*)Module1.@new((ulong)sizeof(int));
      if (pCopy2 != null)
        *pCopy2 = *param2;
      this.m_pParam2 = pCopy2;
      this.m_pParam3 = param3;
      uint* pCopy4 = (uint*)Module1.@new((ulong)sizeof(uint));
      if (pCopy4 != null)
        *pCopy4 = *param4;
      this.m_pParam4 = pCopy4;
    }

    private unsafe void Destruct_()
    {
      Module1.FreeAuto(ref this.m_pParam2);
      Module1.FreeAuto(ref this.m_pParam4);
    }
  }
}
