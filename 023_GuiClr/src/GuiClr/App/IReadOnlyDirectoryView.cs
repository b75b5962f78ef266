/*
 * Declares a disposable read-only view over directory paths: Open reports completion through a
 * callback that receives an Error, and two events report changed and deleted values.
 */
using System;
using System.Collections.Generic;
using EagleClr;
using GuiClr.Directory;

namespace GuiClr.App
{
  public interface IReadOnlyDirectoryView : IDisposable
  {
    event ValueChangedHandler ValueChanged;
    event ValueDeletedHandler ValueDeleted;

    void Open( IEnumerable<string> paths, Action<object, Error> openCompletedDelegate );
    void Close();
  }
}
