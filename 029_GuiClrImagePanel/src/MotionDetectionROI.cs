using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Drawing;



namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Each setter notifies only on a real change, so listeners never see repeated notifications
    /// for a value that stayed the same.
    /// </summary>
    public class MotionDetectionROI : VisualAnalyticRoi {
        private float m_sensitivity;

        // note: nullable is used to address the three possible scenarios in motion rule 'arm' states.
        private Nullable<bool> m_bIsArmed;
        private bool m_bIsNameEditable;

        // Give this motion-ROI a default name.
        private String mk_defaultRuleName = "New Region";

        // Creates instance with the same properties as imported from server-resident Analytic ROI.
        public MotionDetectionROI(AnalyticMotionRegion motionRegion, bool selected, AnalyticROI roi, Rect cameraResolution, Canvas drawingArea,
            VisualAnalyticRoi parent, Visibility visibility, Path complement, VisualAnalyticRegion.OnSelectedHandler rodHandler, bool isRectangular, System.Windows.Size displayResolution)
            : base(roi, cameraResolution, drawingArea, parent, visibility, complement, rodHandler, isRectangular) {

            Sensitivity = motionRegion.Sensitivity;
            // Armed may be null here; the setter keeps null as the undecided state instead of
            // folding it to false.
            Armed = motionRegion.Armed;

            IsSelected = selected;
            Name = motionRegion.Name;
            SetDisplayResolution(displayResolution);

            // Regions imported from the server keep their server name; the rename is blocked only
            // through this flag, since the Name setter itself never checks it.
            m_bIsNameEditable = false;
        }

        // Creates a new, blank and armed instance.
        public MotionDetectionROI(Rect cameraResolution, Canvas drawingArea, VisualAnalyticRoi parent, Visibility visibility,
            Path complement, bool isRectangular, System.Windows.Size displayResolution)
            : base(cameraResolution, drawingArea, parent, visibility, complement, isRectangular) {

            // Every new region starts with the same default name, so several unsaved regions can
            // share one name until renamed.
            Name = mk_defaultRuleName;

            Armed = true;
            SetDisplayResolution(displayResolution);
            m_bIsNameEditable = true;

        }

        /// <summary>
        /// True to allow rename of rule. False to prevent.
        /// </summary>
        public bool IsNameEditable{
            get { return m_bIsNameEditable; }
        }

        /// <summary>
        /// Returns whether region is armed. Ternary logic allows to represent 'null' state.
        /// </summary>
        public Nullable<bool> Armed {
            get { return m_bIsArmed; }
            set {
                // Compare both the value and whether a value is present.
                Nullable<bool> newValue = value;
                Nullable<bool> currentValue = m_bIsArmed;
                // Nullable equality spelled out: null and false share the default false, so
                // HasValue must also match; without it, a change from null to false would raise no
                // notification.
                if (!((newValue.GetValueOrDefault() == currentValue.GetValueOrDefault()) && newValue.HasValue == currentValue.HasValue)) {
                    m_bIsArmed = value;
                    Notify();
                }
            }
        }

        /// <summary>
        /// Returns sensitivity value of this region.
        /// </summary>
        public float Sensitivity {
            get {
                return m_sensitivity;
            }
            set {
                // Exact float comparison: any different value, however small the difference, is
                // stored and notified; setting the same value again raises nothing.
                if (value != m_sensitivity) {
                    m_sensitivity = value;

                    Notify();
                }
            }
        }

        /// <summary>
        /// Returns name of this region.
        /// </summary>
        public override string Name{
            get{
                return m_name;
            }
            set{
                // Ordinal string comparison, so a change of letter case alone counts as a rename
                // and notifies.
                if (value != m_name){

                    m_name = value;
                    Notify ();
                }
            }
        }

    }
}
