/*
 * Models one entry of a device tree. A node built from a camera is a checkable item that starts
 * checked. A node built from a root shows its name as a plain label and starts unchecked. Each
 * node holds a display name, a device id, an icon chosen from its node type, and a list of child
 * nodes that starts as an empty observable collection. The two visibility properties decide
 * whether the check box or the label is shown, and their setters go through SetValue_ from
 * ProxyBase.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using GuiClr.Res;
using GuiClr.App;
using EagleClr;
using GuiClr.SystemTree;

namespace GuiClr.ViewWindow
{
    public class ApplyToDevicesTreeNode : ProxyBase
    {
        #region constructors

        /// <summary>
        /// Camera nodes keep m_isChecked at its field default of true, so each camera starts
        /// selected and shows a check box instead of a label.
        /// </summary>
        public ApplyToDevicesTreeNode(EntityInfoCamera camInfo, NodeType nodeType)
        {
            m_nodeType = nodeType;
            m_displayName = camInfo.Name;
            Gid = camInfo.Id;
            m_checkBoxVisibiltiy = Visibility.Visible;
            m_labelVisibiltiy = Visibility.Collapsed;
        } // end constructor

        /// <summary>
        /// Root nodes are set unchecked and show only a label, with the check box collapsed.
        /// </summary>
        public ApplyToDevicesTreeNode(IRootInfo rootInfo, NodeType nodeType)
        {
            m_nodeType = nodeType;
            m_displayName = rootInfo.Name;
            m_isChecked = false;
            Gid = rootInfo.Id;
            m_checkBoxVisibiltiy = Visibility.Collapsed;
            m_labelVisibiltiy = Visibility.Visible;
        } // end constructor

        #endregion constructors

        #region properties

        /// <summary>
        /// Gets the device icon.
        /// </summary>
        public ImageSource Icon
        {
            get
            {
                // Node types other than these four get no icon, so the getter returns null.
                if (m_nodeType == NodeType.Camera)
                {
                    return ms_imageCamera;
                }
                else if (m_nodeType == NodeType.Encoder)
                {
                    return ms_imageEncoder;
                }
                else if (m_nodeType == NodeType.Dome)
                {
                    return ms_imageDome;
                }
                else if (m_nodeType == NodeType.DigitalInput)
                {
                    return ms_imageDigitalInput;
                }
                return null;
            }
        } // end property Icon

        public bool IsChecked
        {
            get { return m_isChecked; }
            set { m_isChecked = value; }
        } // end property IsChecked

        public string DisplayName
        {
            get { return m_displayName; }
            set { m_displayName = value; }
        } // end property DisplayName

        public Visibility CheckBoxVisibiltiy
        {
            get { return m_checkBoxVisibiltiy; }
            set { SetValue_(ref m_checkBoxVisibiltiy, value, "CheckBoxVisibiltiy"); }
        } // end property CheckBoxVisibiltiy

        public Visibility LabelVisibiltiy
        {
            get { return m_labelVisibiltiy; }
            set { SetValue_(ref m_labelVisibiltiy, value, "LabelVisibiltiy"); }
        } // end property LabelVisibiltiy

        public DeviceGid Gid { get; set; }

        public IList<ApplyToDevicesTreeNode> Children
        {
            get { return m_children; }
            set { m_children = value; }
        } // end property Children

        #endregion properties

        #region private

        private string m_displayName;
        /// <summary>
        /// Defaults to true; only the root constructor sets it to false.
        /// </summary>
        private bool m_isChecked = true;
        private Visibility m_checkBoxVisibiltiy;
        private Visibility m_labelVisibiltiy;
        /// <summary>
        /// Starts as an empty ObservableCollection, so bound views are notified as children are
        /// added. Assigning through Children replaces the whole list.
        /// </summary>
        private IList<ApplyToDevicesTreeNode> m_children =
            new System.Collections.ObjectModel.ObservableCollection<ApplyToDevicesTreeNode>();

        private readonly NodeType m_nodeType;

        /// <summary>
        /// Images are loaded once for the type and shared by every node.
        /// </summary>
        private static readonly ImageSource ms_imageCamera = ResourceLoader.GetImageSource("Camera");
        private static readonly ImageSource ms_imageEncoder = ResourceLoader.GetImageSource("Encoder");
        private static readonly ImageSource ms_imageDome = ResourceLoader.GetImageSource("Dome");
        private static readonly ImageSource ms_imageDigitalInput = ResourceLoader.GetImageSource("DigitalInput");

        #endregion private
    }
} // end namespace GuiClr.ViewWindow
