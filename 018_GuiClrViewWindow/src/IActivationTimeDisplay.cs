/*
 * Exposes an activation time and live flag, and compares to other entries.
 */
using System;

namespace GuiClr.ViewWindow
{
    public interface IActivationTimeDisplay : IComparable<IActivationTimeDisplay>
    {
        bool IsLive { get; }
        DateTime Time { get; }
    }
}
