/*
 * Identifies a focus-attention event either by an alarm gid with no device or by a device gid plus
 * a numeric id. Equals first requires matching device gids, then compares alarm gids when either
 * side holds one, and otherwise compares both ids as ulong values. If conversion fails it logs an
 * error and falls back to object equality. The IEqualityComparer members pass the comparison on to
 * these overrides.
 */
using System;
using System.Collections;
using EagleClr;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
    public class FocusAttentionEventId : App.FocusAttention.IFocusAttentionEventId,
        IEqualityComparer
    {
        private static Logger ms_logger = new Logger("GuiClr.ViewWindow.FocusAttention.FocusAttentionEventId");

        private object m_id;
        private App.DeviceGid m_deviceGid;

        public FocusAttentionEventId(App.AlarmGid alarmGid)
        {
            m_deviceGid = null;

            m_id = alarmGid;
        }

        public FocusAttentionEventId(App.DeviceGid deviceGid, ulong eventId)
        {
            m_deviceGid = deviceGid;

            m_id = eventId;
        }

        public override bool Equals(object obj)
        {
            FocusAttentionEventId rhs = obj as FocusAttentionEventId;
            if (rhs == null)
            {
                return false;
            }

            // Uses DeviceGid's != operator; alarm ids both hold a null device gid, so they pass
            // this check.
            if (m_deviceGid != rhs.m_deviceGid)
            {
                return false;
            }

            // An alarm id never equals a numeric id: if only one side holds an AlarmGid, the
            // result is false.
            if (m_id is App.AlarmGid || rhs.m_id is App.AlarmGid)
            {
                var alarmThis = m_id as App.AlarmGid;
                var alarmRhs = rhs.m_id as App.AlarmGid;

                if (alarmThis == null || alarmRhs == null)
                {
                    return false;
                }
                return alarmThis.Equals(alarmRhs);
            }

            try
            {
                // Compares by numeric value, so two ids both holding 42 are equal.
                ulong thisUlongId = Convert.ToUInt64(m_id);
                ulong rhsUlongId = Convert.ToUInt64(rhs.m_id);
                return thisUlongId == rhsUlongId;
            }
            catch (InvalidCastException)
            {
                // A value that cannot be converted raises InvalidCastException; the error is
                // logged and the comparison falls through to object equality.
                ms_logger.Error("Cannot compare Id's of events. Error converting to ulong");
            }

            return m_id.Equals(rhs.m_id);
        }

        public override int GetHashCode()
        {
            // The hash uses only the id, so events with the same number on different devices share
            // a hash but are still told apart by Equals.
            return m_id.GetHashCode();
        }

        bool IEqualityComparer.Equals(object lhs, object rhs)
        {
            var focusAttentionLhs = lhs as FocusAttentionEventId;
            var focusAttentionRhs = rhs as FocusAttentionEventId;

            if (focusAttentionLhs == null || focusAttentionRhs == null)
            {
                // A null or foreign argument on either side compares as unequal rather than
                // throwing.
                return false;
            }

            return focusAttentionLhs.Equals(focusAttentionRhs);
        }

        int IEqualityComparer.GetHashCode(object obj)
        {
            // Uses the argument's own hash, so a null argument throws.
            return obj.GetHashCode();
        }
    }
}
