/*
 * Abstract base for the hardware entries. It fixes an immutable unit index at construction and
 * tracks a health status that starts as unknown and changes only through SetValue_.
 */
using System;

namespace GuiClr.Audit
{
    public abstract class SiteHealthHardwareProxy
        :
        ProxyBase
    {
        private SiteHealthHardwareStatus m_healthStatus;

        public SiteHealthHardwareProxy( String unitIndex )
        {
            this.UnitIndex = unitIndex;
            m_healthStatus = SiteHealthHardwareStatus.unknown;
        }

        public String UnitIndex
        {
            get;
        }

        public SiteHealthHardwareStatus HealthStatus
        {
            get
            {
                return m_healthStatus;
            }

            set
            {
                // The expression lambda names the property instead of a string literal.
                SetValue_( ref m_healthStatus, value, () => HealthStatus );
            }
        }
    }
}
