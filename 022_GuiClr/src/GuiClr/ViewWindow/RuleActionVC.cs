/*
 * Declares the events that the rule-action view controller raises: open live streams, show an
 * event message, play a sound, and a system event. Each `raise_` method copies the delegate to a
 * local before the null check, so an unsubscribe between the check and the call cannot leave a
 * null delegate to invoke. Native pointers are handed to handlers as received.
 */
using boost;
using std;
using Eagle;
using NativeHandles;

namespace GuiClr.ViewWindow
{
  internal partial class RuleActionVC : ModelBase
  {
    public event InteropOpenStreamsCb OpenLiveStreams;
    protected unsafe void raise_OpenLiveStreams(std.DeviceIdList* value0, Eagle.Uuid* value1, Eagle.Uuid* value2)
    {
      var e = OpenLiveStreams;
      if (e != null) e(value0, value1, value2);
    }
    public event InteropDvrSysEventMsgHandlerCb ShowEventMsg;
    protected unsafe void raise_ShowEventMsg(boost.NativeEvent* value0, std.NativeUtf8String* value1)
    {
      var e = ShowEventMsg;
      if (e != null) e(value0, value1);
    }
    public event InteropPlaySoundCb PlaySoundA;
    protected unsafe void raise_PlaySoundA(Eagle.Fs.Path* value0)
    {
      var e = PlaySoundA;
      if (e != null) e(value0);
    }
    public event InteropEventCb SystemEvent;
    protected unsafe void raise_SystemEvent(boost.NativeEvent* value0)
    {
      var e = SystemEvent;
      if (e != null) e(value0);
    }
  }
}
