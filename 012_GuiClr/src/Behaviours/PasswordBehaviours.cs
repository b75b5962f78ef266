using GuiClr.Containers;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Behaviours
{
    /// <summary>
    /// A dependency object that attaches a bindable password property to a PasswordBox control,
    /// since the PasswordBox does not expose its password as a bindable dependency property.
    /// </summary>
    public static class PasswordBehaviours
    {
        /// <summary>
        /// Password dependency property. This property is used as an additional
        /// source of information to indicate into the PasswordBox control, to load
        /// it to this property to the PasswordBox parent object.
        /// </summary>
        public static readonly DependencyProperty PasswordProperty =
          DependencyProperty.RegisterAttached("Password", typeof(string),
          typeof(PasswordBehaviours), new FrameworkPropertyMetadata(string.Empty, OnPasswordPropertyChanged_));

        /// <summary>
        /// Attach dependency property. This property is used as a way of
        /// adding the <see cref="PasswordProperty"/> dependency property into 
        /// <see cref="PasswordBox"/> and vice versa.
        /// 
        /// It was implemented into the behaviours class as a source form of
        /// reference rather than using it locally.
        /// </summary>
        public static readonly DependencyProperty AttachProperty =
          DependencyProperty.RegisterAttached("Attach", typeof(bool),
          typeof(PasswordBehaviours), new PropertyMetadata(false, Attach_));

        /* ---- Getters and Setters ------------------------------------------ */

        public static void SetAttach(DependencyObject dp, bool value)
        {
            dp.SetValue(AttachProperty, value);
        }

        public static bool GetAttach(DependencyObject dp)
        {
            return (bool)dp.GetValue(AttachProperty);
        }

        public static string GetPassword(DependencyObject dp)
        {
            return (string)dp.GetValue(PasswordProperty);
        }

        public static void SetPassword(DependencyObject dp, string value)
        {
            dp.SetValue(PasswordProperty, value);
        }

        /* ---------------------------------------------------------------------- */
        /// <summary>
        /// Called when the password changes, this will attempt to apply the new password
        /// to the text box object. When the password changes and the PasswordBox text is
        /// different from the binded text, we update the content accordingly, so the pass-
        /// word is refreshed.
        /// </summary>
        /// <param name="sender">Our dependency object, which in our case is a PasswordBox</param>
        /// <param name="e">Our event arguments</param>
        private static void OnPasswordPropertyChanged_(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            PasswordBox currPasswordBox = sender as PasswordBox;
            if (currPasswordBox == null)
            {
                return;
            }

            // Our dependency object is a password box, so we must update the values inside properly.
            currPasswordBox.PasswordChanged -= PasswordChanged_;

            // While the box is pushing its own text into the property, writing it back is skipped;
            // writing it back would reset the caret.
            bool bDict = false;
            if (mk_isUpdatingDict.TryGetValue(currPasswordBox, out bDict))
            {
                if (!bDict)
                {
                    // Boxes that have never raised PasswordChanged have no entry yet and always
                    // take the bound value.
                    currPasswordBox.Password = (string)e.NewValue;
                }
            }
            else
            {
                currPasswordBox.Password = (string)e.NewValue;
            }

            // Restore our arguments
            currPasswordBox.PasswordChanged += PasswordChanged_;
        }

        /// <summary>
        /// Called when the attach property is changed, this dependency callback hooks the password
        /// state changing function to be processed upon the attached object's state change
        /// event. This is used to properly update our property <see cref="PasswordBehaviours.PasswordProperty"/>
        /// to properly update its object reference for further usage.
        /// </summary>
        /// <param name="sender">Our dependency object, which in our case is a PasswordBox</param>
        /// <param name="e">Our second argument.</param>
        private static void Attach_(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            PasswordBox passwordBox = sender as PasswordBox;
            if (passwordBox == null)
            {
                // A null control shouldn't happen, but in case it does, just throw it out.
                return;
            }

            // Unsubscribing on a true-to-false change keeps the handler from being attached twice
            // when the value is toggled.
            if ((bool)e.OldValue)
            {
                // Assume that this was attached before, so we continue with attached state
                passwordBox.PasswordChanged -= PasswordChanged_;
            }

            if ((bool)e.NewValue)
            {
                passwordBox.PasswordChanged += PasswordChanged_;
            }
        }

        /// <summary>
        /// This function is a callback used when the PasswordBox content has been changed, 
        /// this callback will properly update the Password dependency object on whichever password
        /// string has been introduced in.
        /// </summary>
        /// <param name="sender">The dependency object, which in our case is the control PasswordBox</param>
        /// <param name="e">Our event argument</param>
        private static void PasswordChanged_(object sender, RoutedEventArgs e)
        {
            PasswordBox passwordBox = sender as PasswordBox;
            if (passwordBox == null)
            {
                return;
            }

            // Update it!
            mk_isUpdatingDict[passwordBox] = true;
            SetPassword(passwordBox, passwordBox.Password);
            mk_isUpdatingDict[passwordBox] = false;
        }

        /// <summary>
        /// WeakKeyDictionary that maps the password box to an updating status. This is a safety to prevent
        /// the password box from being written back to while its own change is being pushed to the
        /// Password dependency property.
        /// </summary>
        private static WeakKeyDictionary<DependencyObject, bool> mk_isUpdatingDict =
            new WeakKeyDictionary<DependencyObject, bool>();
    };
};
