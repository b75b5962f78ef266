using System;
using System.Linq.Expressions;
using GuiClr.App;
using GuiClr.App.Helpers;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    // This is a format option for split file when exporting, and should be enable for formats that allow for multiple
    // parts.  This option sets the maximum duration that a part can be.
    public class MaximumFileDuration 
        : FormatOptionsBase
    {
        public MaximumFileDuration(IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) 
            : base(guiManager, registryHelper)
        {
            GetDefaultValues_();
        }

        public TimeSpan SplitFileDuration
        {
            get
            {
                return m_splitDuration;
            }
            set => SetValue_(ref m_splitDuration, value, () => SplitFileDuration);
        }

        /// <summary>
        /// Setting through the property raises change notification even during construction.
        /// </summary>
        void GetDefaultValues_()
        {
            SplitFileDuration = TimeSpan.Zero;
        }

        private TimeSpan m_splitDuration;
    }
}
