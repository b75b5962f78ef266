/*
 * Styles the on-screen box and class icon for one classified detection. UpdateBoundingBox_ copies
 * the render info's box and picks one of four box styles from the highlight flag and the blue or
 * yellow color. It then sets visibility and asks GetIcon_ for an icon matching the object's class
 * and subclass. Every style is looked up by key in the overlay view's resources, and WPF's
 * FindResource throws when a key is missing, so each key below must exist there.
 */
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.Utils;

namespace GuiClr.ImagePanel.Analytics
{
    public class ClassifiedObjectBoundingBoxWrapper : BoundingBoxWrapperWithIcon<ClassifiedObjectBoundingBoxRenderInfo>
    {
        /// <summary>
        /// Box style keys: blue and yellow each have an unselected and a selected variant, and the
        /// selected one is used while the render info is highlighted.
        /// </summary>
        private static readonly string k_blueClassifiedObjectBoundingBoxStyleKey = "BlueUnselectedClassifiedObjectBoundingBox";
        private static readonly string k_blueSelectedClassifiedObjectBoundingBoxStyleKey = "BlueSelectedClassifiedObjectBoundingBox";
        
        private static readonly string k_yellowClassifiedObjectBoundingBoxStyleKey = "YellowUnselectedClassifiedObjectBoundingBox";
        private static readonly string k_yellowSelectedClassifiedObjectBoundingBoxStyleKey = "YellowSelectedClassifiedObjectBoundingBox";
        
        /// <summary>
        /// Icon style keys, one per color; the icon style does not change with highlighting.
        /// </summary>
        private static readonly string k_blueClassifiedObjectIconStyleKey = "BlueClassifiedObjectBoundingBoxIcon";
        private static readonly string k_yellowClassifiedObjectIconStyleKey = "YellowClassifiedObjectBoundingBoxIcon";
        
        public ClassifiedObjectBoundingBoxWrapper(BoundingBoxOverlayView overlayView) : base(overlayView)
        {
        }

        protected override void UpdateBoundingBox_()
        {
            base.UpdateBoundingBox_();
            BoundingBox.Box = RenderInfo.Box;
            
            // Any color other than Yellow takes the blue style, in both the highlighted and the
            // plain branch.
            if (RenderInfo.IsHighlighted)
            {
                if (RenderInfo.Color == ClassifiedObjectBoundingBoxColor.Yellow)
                {
                    BoundingBox.Style = m_overlayView.FindResource(k_yellowSelectedClassifiedObjectBoundingBoxStyleKey) as Style;
                }
                else
                {
                    BoundingBox.Style = m_overlayView.FindResource(k_blueSelectedClassifiedObjectBoundingBoxStyleKey) as Style;
                }
            }
            else
            {
                if (RenderInfo.Color == ClassifiedObjectBoundingBoxColor.Yellow)
                {
                    BoundingBox.Style = m_overlayView.FindResource(k_yellowClassifiedObjectBoundingBoxStyleKey) as Style;
                }
                else
                {
                    BoundingBox.Style = m_overlayView.FindResource(k_blueClassifiedObjectBoundingBoxStyleKey) as Style;
                }
            }

            // Collapsed rather than Hidden, so a box that is not visible also takes no layout
            // space.
            BoundingBox.Visibility = RenderInfo.IsVisible ? Visibility.Visible : Visibility.Collapsed;

            // GetIcon_ returns null for classes other than Person and Vehicle, so those classes
            // take the else branch and are shown with no icon.
            if (RenderInfo.ShowIcon && (Icon = GetIcon_()) != null)
            {
                // Icon is assigned from GetIcon_ only when ShowIcon is true, because && stops
                // before the call otherwise; the icon is then placed with GetIconBox_.
                Icon.Box = GetIconBox_();
                
                // A color other than Blue or Yellow matches no case and leaves the icon's style as
                // created.
                switch (RenderInfo.Color)
                {
                    case ClassifiedObjectBoundingBoxColor.Blue:
                        Icon.Style = m_overlayView.FindResource(k_blueClassifiedObjectIconStyleKey) as Style;
                        break;
                    case ClassifiedObjectBoundingBoxColor.Yellow:
                        Icon.Style = m_overlayView.FindResource(k_yellowClassifiedObjectIconStyleKey) as Style;
                        break;
                }
            }
            else
            {
                // Clearing Icon covers both ShowIcon being false and GetIcon_ returning null.
                Icon = null;
            }
        }

        /// <summary>
        /// Chooses the icon from the derived box's class: Person gets the person icon, Vehicle gets
        /// a subclass icon, and every other class returns null.
        /// </summary>
        protected override BoundingBoxIcon GetIcon_()
        {
            BoundingBoxIcon icon = null;
            
            switch (RenderInfo.DerivedBoxInfo.ObjectClass)
            {
                case DetectionClass.Person:
                    icon = new BoundingBoxPersonIcon();
                    break;
                case DetectionClass.Vehicle:
                    // A subclass reported as unknown, and any subclass not listed below, both fall
                    // back to the generic vehicle icon; for example, Car gives the car icon.
                    if (RenderInfo.DerivedBoxInfo.ObjectSubclass.IsDetectionSubclassUnknownType())
                    {
                        icon = new BoundingBoxVehicleIcon();
                    }
                    else switch (RenderInfo.DerivedBoxInfo.ObjectSubclass)
                    {
                        case DetectionSubclass.Bicycle:
                            icon = new BoundingBoxBicycleIcon();
                            break;
                        case DetectionSubclass.Motorcycle:
                            icon = new BoundingBoxMotorcycleIcon();
                            break;
                        case DetectionSubclass.Car:
                            icon = new BoundingBoxCarIcon();
                            break;
                        case DetectionSubclass.Truck:
                            icon = new BoundingBoxTruckIcon();
                            break;
                        case DetectionSubclass.Bus:
                            icon = new BoundingBoxBusIcon();
                            break;
                        case DetectionSubclass.Boat:
                            icon = new BoundingBoxBoatIcon();
                            break;
                        default:
                            icon = new BoundingBoxVehicleIcon();
                            break;
                    }
                    break;
            }

            return icon;
        }
    }
}
