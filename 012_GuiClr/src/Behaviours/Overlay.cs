using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Effects;
using GuiClr.Containers;
using GuiClr.Controls;

namespace GuiClr.Behaviours
{
    /// <summary>
    /// A dependency object that overlays a given object based on the required parameters inside.
    /// </summary>
    [ContentProperty("Content")]
    public class Overlay : Freezable
    {
        /// <summary>
        /// Identifies the overlay property. This property identifies the visibility state of this overlay object.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible", typeof(bool),
          typeof(Overlay), new UIPropertyMetadata(false, OnVisibilityPropertyChanged_));

        /// <summary>
        /// Identifies the effect property. This property defines the view effect that will be applied
        /// when our overlay object is visible over its item.
        /// </summary>
        public static readonly DependencyProperty OverlayEffectProperty =
          DependencyProperty.Register("OverlayEffect", typeof(Effect),
          typeof(Overlay), new UIPropertyMetadata(null));

        /// <summary>
        /// Identifies the content property. This property defines the object to be overlaid and bound on
        /// top of our main item.
        /// </summary>
        public static readonly DependencyProperty ContentProperty =
          DependencyProperty.Register("Content", typeof(object),
          typeof(Overlay), new UIPropertyMetadata(null));

        /// <summary>
        /// Identifies the overlaid object property. This property defines the main item that will show
        /// our visibility effects with the given overlay object.
        /// </summary>
        public static readonly DependencyProperty OverlaidObjectProperty =
          DependencyProperty.Register("OverlaidObject",
          typeof(DependencyObject), typeof(Overlay),
          new UIPropertyMetadata(null, OnOverlaidObjectPropertyChanged_));

        public bool IsVisible
        {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }

        public Effect OverlayEffect
        {
            get { return (Effect)GetValue(OverlayEffectProperty); }
            set { SetValue(OverlayEffectProperty, value); }
        }

        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public DependencyObject OverlaidObject
        {
            get { return (DependencyObject)(GetValue(OverlaidObjectProperty)); }
            set { SetValue(OverlaidObjectProperty, value); }
        }

        /// <summary>
        /// Show our overlay item. This function will act as an init to show our overlay item.
        /// </summary>
        public void Show()
        {
            // Set up our overlay item to give the depiction that a external process is running.
            ShowHideOverlay_(this, true);
        }

        /// <summary>
        /// OnOverlaidObjectPropertyChanged_ acts as our dependency callback for when our overlaid object property
        /// has been changed. This function maps the new FrameworkElement to this overlay and unmaps the previous one,
        /// hooking up the loaded and visibility events accordingly.
        /// </summary>
        /// <param name="dpControl">Our dependency object that has its properties changed.</param>
        /// <param name="e">Our dependency event arguments object which contains information about the property changes.</param>
        private static void OnOverlaidObjectPropertyChanged_(DependencyObject dpControl, DependencyPropertyChangedEventArgs e)
        {
            // Remove the old overlaid object and track the new one to keep all objects in sync with this overlay.
            if (e.OldValue != null)
            {
                // Remove the previous overlaid object
                FrameworkElement pOldOverlaidObject = e.OldValue as FrameworkElement;
                // Only FrameworkElements are tracked, because only they raise Loaded.
                if (pOldOverlaidObject != null)
                {
                    m_parentToOverlayMap.Remove(pOldOverlaidObject);
                    pOldOverlaidObject.Loaded -= OnOverlayParentLoaded_;
                    pOldOverlaidObject.IsVisibleChanged -= OnOverlayParentVisibilityChanged_;
                }
            }

            if (e.NewValue != null)
            {
                // Track our visibility state to our overlay object
                FrameworkElement pAssignOverlaidObject = e.NewValue as FrameworkElement;
                if (pAssignOverlaidObject != null)
                {
                    // Each element maps to one overlay; assigning a second overlay to the same
                    // element replaces the earlier entry.
                    m_parentToOverlayMap[pAssignOverlaidObject] = (Overlay)dpControl;
                    pAssignOverlaidObject.Loaded += OnOverlayParentLoaded_;
                    pAssignOverlaidObject.IsVisibleChanged += OnOverlayParentVisibilityChanged_;
                }
            }
        }

        /// <summary>
        /// OnOverlayParentLoaded_ is our callback that acts as a Loaded event to trigger when our FrameworkElement object
        /// has been loaded into our view. If the mapped overlay is visible, it is shown again.
        /// </summary>
        /// <param name="sender">Our FrameworkElement object that triggers this loaded event.</param>
        /// <param name="args">Our event arguments that routes this loaded event.</param>
        private static void OnOverlayParentLoaded_(object sender, RoutedEventArgs args)
        {
            Overlay pChangeParentOverlay = null;
            // Reloading an element, for example when a tab is switched back, can drop the adorner,
            // so a visible overlay is shown again.
            if (m_parentToOverlayMap.TryGetValue(sender as FrameworkElement, out pChangeParentOverlay))
            {
                if (pChangeParentOverlay.IsVisible)
                {
                    pChangeParentOverlay.Show();
                }
            }
        }

        /// <summary>
        /// OnOverlayParentVisibilityChanged_ is a callback that is fired when the visibility of our FrameworkElement
        /// object has changed. When the element becomes visible, the overlay adorner is re-added if the overlay is visible.
        /// </summary>
        /// <param name="dpControl">The object whose visibility has changed.</param>
        /// <param name="e">The dependency event arguments that routes this event.</param>
        private static void OnOverlayParentVisibilityChanged_(object dpControl, DependencyPropertyChangedEventArgs e)
        {
            // Only the transition from hidden to visible is handled
            bool bIsTransitionVisible = (bool)e.NewValue;
            // Only the change from hidden to visible is acted on; the adorner and effect are left
            // as they are on hide.
            if ((bool)e.OldValue)
            {
                // When going from visible to hide, nothing is done here.
                return;
            }

            if (bIsTransitionVisible)
            {
                // Fetch our owner overlay
                UIElement pConvertedObject = dpControl as UIElement;
                if (pConvertedObject == null)
                {
                    return;
                }

                // The overlay is read from an attached property on the element, not from the
                // parent map.
                Overlay pRetrievedOverlay = (Overlay)pConvertedObject.GetValue(Behaviours.OverlayProperty);
                if (pRetrievedOverlay == null)
                {
                    return;
                }

                AdornerLayer myAdornerLayer = AdornerLayer.GetAdornerLayer(pConvertedObject);
                if (myAdornerLayer == null)
                {
                    return;
                }

                myAdornerLayer.GetAdorners(pConvertedObject);
                ControlAdorner pOverlayAdorner = null;
                // The adorner is removed before it is added again so a stale instance is not
                // stacked; if the overlay is not visible, it simply stays removed.
                if (m_overlayControlAdorners.TryGetValue(pRetrievedOverlay, out pOverlayAdorner))
                {
                    myAdornerLayer.Remove(pOverlayAdorner);
                    if (pRetrievedOverlay.IsVisible)
                    {
                        myAdornerLayer.Add(pOverlayAdorner);
                    }
                }
            }
        }

        /// <summary>
        /// OnVisibilityPropertyChanged_ is our dependency callback that is called when our visibility property
        /// has changed. 
        /// </summary>
        /// <param name="dpControl">Our owner dependency object that has its dependency properties changed.</param>
        /// <param name="e">The dependency event arguments that will identify the happened changed objects.</param>
        private static void OnVisibilityPropertyChanged_(DependencyObject dpControl, DependencyPropertyChangedEventArgs e)
        {
            // Validate our dependency control
            Overlay pCurrentOverlay = (Overlay)dpControl;
            // Changing IsVisible before OverlaidObject is set does nothing; the overlay is shown
            // later by Loaded or Show.
            if (pCurrentOverlay == null || pCurrentOverlay.OverlaidObject == null)
            {
                return;
            }

            //
            // Show the overlaid object
            //
            pCurrentOverlay.ShowHideOverlay_(pCurrentOverlay, (bool)e.NewValue);
        }

        /// <summary>
        /// ShowHideOverlay_ is our main UI effect that clobbers into the center of our control. It instantiates
        /// an adorner in JIT design to show-off a blur effect, as well as adding in our own set control item
        /// in the event the user decides to re-style it as a progress wheel or something else.
        /// </summary>
        /// <param name="overlayControl">The overlay object from which we derive our changes from.</param>
        /// <param name="bShow">True to show our overlay; otherwise if false, we will try to hide it.</param>
        private void ShowHideOverlay_(Overlay overlayControl, bool bShow)
        {
            if (overlayControl == null || overlayControl.OverlaidObject == null)
            {
                return;
            }

            // Retrieve our element and be sure that the visibility is handled so we can apply overlay effects to this.
            DependencyObject pObjectAssignedOverlay = overlayControl.OverlaidObject;
            if (pObjectAssignedOverlay == null)
            {
                return;
            }

            // Our overlay object is an UIElement so we can apply modifications on the event the overlay is to be presented
            UIElement myElement = (UIElement)pObjectAssignedOverlay;
            // Before the element is in a visual tree there is no adorner layer, so only the effect
            // below is applied.
            AdornerLayer myAdornerLayer = AdornerLayer.GetAdornerLayer(pObjectAssignedOverlay as Visual);
            if (myAdornerLayer != null)
            {
                //
                // Look up the adorner that was created for this overlay before. If it does not exist yet,
                // create it on the visual object with the overlay content placed inside.
                //
                ControlAdorner pOverlayAdorner = null;
                // One adorner is built lazily per overlay element and reused. Its DataContext and Child
                // are taken only when it is created for the current element and are not refreshed afterwards.
                if (!m_overlayControlAdorners.TryGetValue(overlayControl, out pOverlayAdorner) || pOverlayAdorner.AdornedElement != myElement)
                {
                    if (pOverlayAdorner != null)
                    {
                        AdornerLayer pOldAdornerLayer = AdornerLayer.GetAdornerLayer(pOverlayAdorner.AdornedElement);
                        if (pOldAdornerLayer != null)
                        {
                            pOldAdornerLayer.Remove(pOverlayAdorner);
                        }

                        pOverlayAdorner.Child = null;
                    }

                    pOverlayAdorner = new ControlAdorner(myElement);
                    FrameworkElement pFrameworkElement = myElement as FrameworkElement;
                    if (pFrameworkElement != null)
                    {
                        // Clone our View Model Data Context to allow this overlay to access any variable in this UI
                        pOverlayAdorner.DataContext = pFrameworkElement.DataContext;
                    }

                    // and don't forget the content!
                    pOverlayAdorner.Child = overlayControl.Content as FrameworkElement;

                    // Add it to our map so it can be accessed later on
                    m_overlayControlAdorners[overlayControl] = pOverlayAdorner;
                }

                // When we are visible, show the overlay and do not allow overlapping levels, which may signify it is already showing,
                // therefore we must remove it and add it back in as a better safety. Else, remove it and there should be no overlapping going on.
                if (bShow)
                {
                    // Removing and re-adding the adorner puts it on top of the layer and never
                    // leaves two copies.
                    if (VisualTreeHelper.GetParent(pOverlayAdorner) == myAdornerLayer)
                    {
                        myAdornerLayer.Remove(pOverlayAdorner);
                    }

                    myAdornerLayer.Add(pOverlayAdorner);
                }
                else
                {
                    myAdornerLayer.Remove(pOverlayAdorner);
                }
            }

            // A default blur is created once and stored, so later show calls reuse the same effect
            // instance.
            Effect pOverlayEffect = (Effect)overlayControl.GetValue(OverlayEffectProperty);
            if (pOverlayEffect == null)
            {
                pOverlayEffect = new BlurEffect()
                {
                    Radius = mk_overlayBlurLevel
                };

                // And don't forget to overlay this effect so we don't make one all over again!
                overlayControl.SetValue(OverlayEffectProperty, pOverlayEffect);
            }

            // We are applying overlay effect to our main UI element
            myElement.Effect = bShow ? pOverlayEffect : null;
        }

        /* ---- Freezable -------------------------------------------------------------- */
        protected override Freezable CreateInstanceCore()
        {
            // Freezable requires this override so that clones of the overlay are created as
            // Overlay instances.
            return new Overlay();
        }

        /* ---- Private Variables & Constants ---------------------------------- */
        // A map of frameworkelement references that tocks it on the event that this object is
        // added into the current ui view and if it was shown before, it is shown now.
        static WeakDictionary<FrameworkElement, Overlay> m_parentToOverlayMap =
            new WeakDictionary<FrameworkElement, Overlay>();

        // A map of overlay controls that map an ControlAdorner item to its overlay object
        // as a way of tracking overlays and our UI XAML injection
        static WeakDictionary<DependencyObject, ControlAdorner> m_overlayControlAdorners =
            new WeakDictionary<DependencyObject, ControlAdorner>();

        // Blur radius used when no overlay effect has been set.
        private static readonly int mk_overlayBlurLevel = 3;
    }
}
