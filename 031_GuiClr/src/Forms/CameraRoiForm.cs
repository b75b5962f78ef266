using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using System.Windows;
using Rect = System.Windows.Rect;


namespace GuiClr.Forms
{
    /// <summary>
    /// Holds the options for choosing the region of interest of a camera.
    /// </summary>
    public class CameraRoiForm : DependencyObject, ICameraRoiForm, IClosable
    {
        public CameraRoiForm()
        {
        }


        /// <summary>
        /// Gets or sets the device.
        /// </summary>
        /// <value>The device.</value>
        public DeviceGid Device
        {
            get
            {
                // Values are held in the dependency property store so the dialog view can bind to
                // them and see each change.
                return (DeviceGid)GetValue(DeviceProperty);
            }
            set
            {
                SetValue(DeviceProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the export job.
        /// </summary>
        /// <value>The export job.</value>
        public Uuid ExportJob
        {
            get
            {
                return (Uuid)GetValue(ExportJobProperty);
            }
            set
            {
                SetValue(ExportJobProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ROI.
        /// </summary>
        /// <value>The ROI.</value>
        public Rect ROI
        {
            // Rect is a value type, so the getter unboxes a copy; changing the returned Rect does
            // not alter the stored ROI, and a new value must be assigned.
            get { return (Rect)GetValue(ROIProperty); }
            set { SetValue(ROIProperty, value); }
        }


        /// <summary>
        /// Gets or sets the stream mode. Sets which stream to show.
        /// </summary>
        public StreamMode StreamMode
        {
            get
            {
                return (StreamMode)GetValue(StreamModeProperty);
            }
            set
            {
                SetValue(StreamModeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the parent panel this panel is contained in.
        /// </summary>
        public ITabPanel ParentTabPanel
        {
            get
            {
                return (ITabPanel)GetValue(ParentTabPanelProperty);
            }
            set
            {
                SetValue(ParentTabPanelProperty, value);
            }
        }


        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>The caption.</value>
        public string Caption
        {
            get
            {
                return (string)GetValue(CaptionProperty);
            }
            set
            {
                SetValue(CaptionProperty, value);
            }
        }


        /// <summary>
        /// Sets the ROI to whole screen.
        /// </summary>
        public void RestoreDefaults()
        {
            // The ROI is in normalised frame coordinates: origin (0,0) with width and height 1
            // covers the whole image, and (0,0,0.5,1) would be the left half.
            ROI = new Rect(0, 0, 1, 1);
        }

        /// <summary>
        /// Occurs when window has requested to close.
        /// </summary>
        public event BoolHandler RequestClose;

        /// <summary>
        /// Stuff to do when the form got closed.
        /// </summary>
        public void Closed()
        {
        }

        #region Dependency Properties
        /// <summary>
        /// Device, ExportJob and ParentTabPanel default to null, so anything reading them must
        /// handle the unset case.
        /// </summary>
        public static readonly DependencyProperty DeviceProperty = DependencyProperty.Register("Device", typeof(DeviceGid), typeof(CameraRoiForm), new UIPropertyMetadata(null));
        public static readonly DependencyProperty ExportJobProperty = DependencyProperty.Register("ExportJob", typeof(Uuid), typeof(CameraRoiForm), new UIPropertyMetadata(null));
        /// <summary>
        /// The default is Rect.Empty, not the whole frame; a form only gets the full-frame region
        /// once RestoreDefaults runs or ROI is set.
        /// </summary>
        public static readonly DependencyProperty ROIProperty = DependencyProperty.Register("ROI", typeof(Rect), typeof(CameraRoiForm), new UIPropertyMetadata(Rect.Empty));
        /// <summary>
        /// New forms show the full stream unless StreamMode is set otherwise.
        /// </summary>
        public static readonly DependencyProperty StreamModeProperty = DependencyProperty.Register("StreamMode", typeof(StreamMode), typeof(CameraRoiForm), new UIPropertyMetadata(StreamMode.Full));
        public static readonly DependencyProperty ParentTabPanelProperty = DependencyProperty.Register("ParentTabPanel", typeof(ITabPanel), typeof(CameraRoiForm), new UIPropertyMetadata(null));
        /// <summary>
        /// Caption starts as an empty string rather than null, so bound text shows nothing until a
        /// caption is set.
        /// </summary>
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(CameraRoiForm), new UIPropertyMetadata(""));
        #endregion

    }
}
