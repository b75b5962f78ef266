/*
 * An attached boolean property that, when set true on a LinksTree, forwards that tree's
 * ValidateAdd requests to one static ValidateAdd event, so a single handler can accept or reject
 * new links for every tree that opts in.
 */
using System.Windows;
using GuiClr.App;

namespace GuiClr.Setup
{
    public class LinksTreeBehaviours
    {
        public delegate void LinkAddHandler(Link link, ValidationEventArgs args);
        /// <summary>
        /// Static, so one set of handlers serves every opted-in tree, and they stay registered
        /// until removed.
        /// </summary>
        public static event LinkAddHandler ValidateAdd;

        #region "ValidateAdd"
        public static bool GetValidateAdd(DependencyObject obj)
        {
            return (bool)obj.GetValue(ValidateAddProperty);
        }

        public static void SetValidateAdd(DependencyObject obj, bool value)
        {
            obj.SetValue(ValidateAddProperty, value);
        }

        public static readonly DependencyProperty ValidateAddProperty =
            DependencyProperty.RegisterAttached("ValidateAdd", typeof(bool), typeof(LinksTreeBehaviours), new UIPropertyMetadata(false, OnValidateAddChanged_));

        private static void OnValidateAddChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Setting the property on anything other than a LinksTree has no effect.
            LinksTree tree = obj as LinksTree;
            if (tree == null) return;

            // True subscribes and false unsubscribes the shared forwarding handler on that tree.
            if ((bool)e.NewValue)
            {
                tree.ValidateAdd += OnValidateAdd_;
            }
            else
            {
                tree.ValidateAdd -= OnValidateAdd_;
            }
        }

        /// <summary>
        /// Passes the same args object on, so a static handler setting CanAdd to false rejects the
        /// link in LinksTree.
        /// </summary>
        private static void OnValidateAdd_(Link link, ValidationEventArgs args)
        {
            if (ValidateAdd != null)
            {
                ValidateAdd(link, args);
            }
        }
        #endregion
    }
}
