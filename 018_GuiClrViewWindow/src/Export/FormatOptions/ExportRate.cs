/*
 * Holds the image-rate choice for an export and turns it into two values the export uses: a
 * numeric Rate, and, in periodic mode only, an interval in seconds in Periodic. The constructor
 * starts at Full, which gives a Rate of 1 and a Periodic of 0 until the mode changes.
 */
using GuiClr.App;
using System;
using System.Linq.Expressions;
using GuiClr.App.Helpers;
using GuiClr.ViewWindow.Export.Enums;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    /// <summary>
    /// This class contains the export rate properties used during the export process.
    /// </summary>
    public class ExportRate : FormatOptionsBase
    {
        #region Member Variables

        private ExportImageRate m_imageRate;
        private int m_periodicMinutes;
        private int m_periodicSeconds;

        #endregion

        #region Constructor, Destructor

        public ExportRate(IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(guiManager, registryHelper)
        {
            ExportImageRate = ExportImageRate.Full;
        } 

        #endregion

        #region Properties

        public ExportImageRate ExportImageRate
        {
            get { return m_imageRate; }
            set { SetValue_(ref m_imageRate, value, () => ExportImageRate); }
        }

        public int Periodic
        {
            get
            {
                // Minutes and seconds count only in periodic mode; for example, 2 minutes 30
                // seconds gives 2*60+30 = 150. Convert.ToUInt16 throws an OverflowException when
                // the total is negative or above 65535.
                if (m_imageRate == ExportImageRate.Periodic)
                {
                    return Convert.ToUInt16(m_periodicMinutes * 60 + m_periodicSeconds);
                }
                return 0;
            }
        }

        public int PeriodicMinutes
        {
            get { return m_periodicMinutes; }
            set { SetValue_(ref m_periodicMinutes, value, () => PeriodicMinutes); }
        }

        public int PeriodicSeconds
        {
            get { return m_periodicSeconds; }
            set { SetValue_(ref m_periodicSeconds, value, () => PeriodicSeconds); }
        }

        public int Rate
        {
            get
            {
                switch(m_imageRate)
                {
                    case ExportImageRate.Half:
                        return 2;
                    case ExportImageRate.Quarter:
                        return 4;
                    case ExportImageRate.Eighth:
                        return 8;
                    // Full, Periodic and any other value map to 1.
                    default:
                        return 1;
                }
            }
        } 

        #endregion
    }
}
