/*
 * Render info for classified-object boxes. The constructor fixes a color and an optional label
 * from the overlay's settings, and Select and Unselect then set highlight, icon and visibility
 * from the overlay's context menu abilities and its highlighted ids. These three flags are passed
 * with their names to SetValue_, and the wrapper reruns its update on each PropertyChanged event
 * raised by this info.
 */
using System;
using System.Linq;
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
    public class ClassifiedObjectBoundingBoxRenderInfo : BoundingBoxRenderInfo<App.ClassifiedObjectBoundingBoxInfo>, IShowIcon
    {
        public ClassifiedObjectBoundingBoxRenderInfo(IBoundingBoxOverlay boundingBoxOverlay, App.ClassifiedObjectBoundingBoxInfo boxInfo, Rect transformedBox)
            : base(boundingBoxOverlay, boxInfo, transformedBox)
        {
            // Any anomalous behavior marks the box Anomalous; a null or empty list keeps Default.
            Color = (((boxInfo.AnomalousBehaviors != null) && boxInfo.AnomalousBehaviors.Any())
                ? ClassifiedObjectBoundingBoxColor.Anomalous
                : ClassifiedObjectBoundingBoxColor.Default);
            // Debug text outranks confidence text, and with neither setting on there is no label.
            if (m_overlay.IsDebugOverlayEnabled)
                Text = BuildDebugText_();
            else if (m_overlay.ForceDisplayClassifiedObjectConfidences)
                Text = BuildConfidenceText_();
            else
                Text = null;
        }

        public virtual ClassifiedObjectBoundingBoxColor Color { get; set; }

        public virtual bool IsHighlighted
        {
            get { return m_bIsHighlighted; }
            set { SetValue_(ref m_bIsHighlighted, value, nameof(IsHighlighted)); }
        }

        public virtual bool ShowIcon
        {
            get { return m_bShowIcon; }
            set { SetValue_(ref m_bShowIcon, value, nameof(ShowIcon)); }
        }

        public override bool IsInteractable
        {
            // Interactable only when there is a context menu that can offer teach-by-example or an
            // appearance search for this box.
            get { return ((m_overlay.ContextMenu != null) && (m_overlay.ContextMenu.CanShowTeachByExample() || m_overlay.ContextMenu.CanShowAppearanceSearch(DerivedBoxInfo))); }
        }

        public override bool IsVisible
        {
            // Backed by its own field, which starts false, unlike the base default of true, until
            // Select or Unselect assigns it.
            get { return m_bIsVisible; }
            set { SetValue_(ref m_bIsVisible, value, nameof(IsVisible)); }
        }

        public override void Select()
        {
            base.Select();
            // A selected box is highlighted when either menu action applies or its id is in
            // HighlightedObjectIds, and it always shows its icon and stays visible.
            IsHighlighted = ((m_overlay.ContextMenu.CanShowTeachByExample() || m_overlay.ContextMenu.CanShowAppearanceSearch(DerivedBoxInfo) || ((m_overlay.HighlightedObjectIds != null) && m_overlay.HighlightedObjectIds.ContainsKey(DerivedBoxInfo.ObjectId))));
            ShowIcon = true;
            IsVisible = true;
        }

        public override void Unselect()
        {
            base.Unselect();
            // Once unselected, only a listed id keeps the highlight; the icon hides and visibility
            // follows the overlay's hide rule for this box.
            IsHighlighted = (m_overlay.HighlightedObjectIds != null) && m_overlay.HighlightedObjectIds.ContainsKey(DerivedBoxInfo.ObjectId);
            ShowIcon = false;
            IsVisible = !m_overlay.HideClassifiedObjectBoundingBox(DerivedBoxInfo);
        }

        private string BuildDebugText_()
        {
            // world coordinate
            string worldCoordinate = "()";
            // Without a world coordinate the field reads "()"; otherwise each axis keeps up to two
            // decimals, so (1.5, 2, 0.333) gives "(1.5,2,0.33)".
            if (DerivedBoxInfo.WorldCoordinate != null)
            {
                worldCoordinate = string.Format("({0:0.##},{1:0.##},{2:0.##})",
                    DerivedBoxInfo.WorldCoordinate.Value.X,
                    DerivedBoxInfo.WorldCoordinate.Value.Y,
                    DerivedBoxInfo.WorldCoordinate.Value.Z);
            }

            // timestamp diff
            var timeDiff = "(Unknown)";
            // The gap between this box's timestamp and the panel's is clipped to the int range
            // before conversion; Convert.ToInt32 rounds half to even, and any exception leaves
            // "(Unknown)". The format forces a sign: 12.6 ms gives "+13ms", 12.5 gives "+12ms", -4
            // gives "-4ms" and 0 gives "0ms".
            var totalMilliseconds = (DerivedBoxInfo.Timestamp - m_overlay.ParentImagePanel.Timestamp).TotalMilliseconds;
            try
            {
                var value = Convert.ToInt32(Utils.NumericOps.Clip(totalMilliseconds,
                    Int32.MinValue,
                    Int32.MaxValue));
                timeDiff = string.Format("{0:+0;-0;0}ms", value);
            }
            catch { }

            // Six space-separated fields: the label, the object id, the class and subclass
            // confidences as percentages with one decimal, the world coordinate and the time gap.
            return string.Format("{0} {1} {2} {3} {4} {5}",
                AnalyticsPanelHelper.GetDetectionBoxLabel(DerivedBoxInfo),
                DerivedBoxInfo.ObjectId,
                DerivedBoxInfo.ClassConfidence.ToString("P1"),
                DerivedBoxInfo.SubclassConfidence.ToString("P1"),
                worldCoordinate,
                timeDiff);
        }

        private string BuildConfidenceText_()
        {
            // Class confidence wins when the class matches the selected types, otherwise subclass
            // confidence when the subclass matches; with neither, the value stays at
            // float.MinValue and no label is made.
            float confidence = float.MinValue;
            if (AnalyticsPanelHelper.MatchesSelectedDetectionClasses(DerivedBoxInfo.ObjectClass, m_overlay.ClassifiedObjectSelectedTypes))
                confidence = DerivedBoxInfo.ClassConfidence;
            else if (AnalyticsPanelHelper.MatchesSelectedDetectionSubclasses(DerivedBoxInfo.ObjectSubclass, m_overlay.ClassifiedObjectSelectedSubtypes))
                confidence = DerivedBoxInfo.SubclassConfidence;
            // A value of at least 0.01 prints as a whole percentage, so 0.456 becomes 46 with the
            // current culture's percent sign; from 0 up to 0.01 prints "<1%", and a negative value
            // yields null.
            return (confidence >= 0.01f)
                ? string.Format("{0}", confidence.ToString("P0"))
                : ((confidence >= 0.0f) ? "<1%" : null);
        }

        /// <summary>
        /// Backing fields for the three flags that SetValue_ updates.
        /// </summary>
        private bool m_bIsHighlighted;
        private bool m_bShowIcon;
        private bool m_bIsVisible;
    }
}
