namespace NativeHandles
{
    /// <summary>
    /// The native id an alarm list row (and a recorder menu item) owns: a native unique id,
    /// held and freed as 022's UuidHolder does.
    /// </summary>
    internal class AlarmId : UuidHolder
    {
    }
}
