/*
 * Holds a native MainWindowNativeImpl pointer beside a deleter pointer. GetRef hands out the raw
 * pointer while the holder keeps it, and Dispose runs Clear before suppressing finalization.
 */
using System;

namespace ViewerUi
{
      partial class MainWindowHolder : IDisposable
      {
          private unsafe GuiClr.Player.MainWindowNativeImpl* pNative = null;
          private unsafe IAutoNativePtrDeleter* m_pDeleter = null;
          public unsafe GuiClr.Player.MainWindowNativeImpl* GetRef()
          {
              return pNative;
          }

          //! Destructor
          protected virtual void Dispose(bool isDisposing)
          {
              Clear();
          }

          //! 외부 지정 소멸자
          public void Dispose()
          {
              Dispose(true);
              GC.SuppressFinalize(this);
          }
      }; // end of class MainWindowHolder
}//end of namespace ViewerUi
