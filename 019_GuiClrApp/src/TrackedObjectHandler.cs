/*
 * A callback that receives two id sequences, added and removed, in a single call.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
  public delegate void TrackedObjectHandler(IEnumerable<Gid> added, IEnumerable<Gid> removed);
}
