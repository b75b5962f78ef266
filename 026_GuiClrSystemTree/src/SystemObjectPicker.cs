/*
 * A templated control that holds a set of selected object Gids and shows a one-line summary of
 * them in SelectedContent. Three things lead to UpdateContent_, which rebuilds the summary from
 * SelectedObjects: replacing SelectedObjects, changing its contents when the list raises
 * collection-change events, or changing SelectedObject. The remaining dependency properties only
 * store settings and run no code here. Dispose releases the disposable tree part of the applied
 * template, once.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Windows.Controls.Primitives;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using GuiClr.App;
using EagleCs;
using EagleClr;
using GuiClr.App.Enums;
using Localization = EagleClr.Localization;

namespace GuiClr.SystemTree {
    public class SystemObjectPicker
      : Control, IDisposable {

        /// <summary>
        /// SetCurrentValue gives each picker its own empty list without replacing a binding on
        /// SelectedObjects. A list registered as the metadata default would be shared across
        /// pickers. Since the old value is null, this also triggers OnSelectedObjectsChanged_,
        /// which sets SelectedContent to an empty string. A List&lt;Gid&gt; raises no
        /// collection-change events, so items added to it later are not reflected until the
        /// property is reassigned.
        /// </summary>
        public SystemObjectPicker() {
            SetCurrentValue(SelectedObjectsProperty, new List<Gid>());
        }

        #region SelectedObject dependency property
        /// <summary>
        /// Two-way by default, so a binding writes changes back to its source without specifying a
        /// Mode.
        /// </summary>
        public static readonly DependencyProperty SelectedObjectProperty =
            DependencyProperty.Register("SelectedObject", typeof(Gid), typeof(SystemObjectPicker),
                                          new FrameworkPropertyMetadata(null,
                                                                      FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                          OnSelectedObjectChanged_));

        public Gid SelectedObject {
            get { return (Gid)GetValue(SelectedObjectProperty); }
            set { SetValue(SelectedObjectProperty, value); }
        }

        /// <summary>
        /// The summary is rebuilt from SelectedObjects; the new SelectedObject value itself is not
        /// read here.
        /// </summary>
        private static void OnSelectedObjectChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
            SystemObjectPicker picker = (SystemObjectPicker)obj;
            picker.UpdateContent_();
        }
        #endregion

        #region SelectedObjects dependency property
        public static readonly DependencyProperty SelectedObjectsProperty =
            DependencyProperty.Register("SelectedObjects", typeof(System.Collections.IList), typeof(SystemObjectPicker),
                                          new FrameworkPropertyMetadata(null,
                                                                      FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                          OnSelectedObjectsChanged_));

        public System.Collections.IList SelectedObjects {
            get { return (System.Collections.IList)GetValue(SelectedObjectsProperty); }
            set { SetValue(SelectedObjectsProperty, value); }
        }

        /// <summary>
        /// Moves the content-change handler from the old collection to the new one, so a replaced
        /// list no longer updates this picker and the new one does if it raises change events. A
        /// non-observable list is only summarized when it is assigned.
        /// </summary>
        private static void OnSelectedObjectsChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
            SystemObjectPicker picker = (SystemObjectPicker)obj;
            if (e.OldValue is INotifyCollectionChanged) {
                ((INotifyCollectionChanged)e.OldValue).CollectionChanged -= new NotifyCollectionChangedEventHandler(picker.OnSelectedObjectsContentChanged_);
            }

            if (e.NewValue is INotifyCollectionChanged) {
                ((INotifyCollectionChanged)e.NewValue).CollectionChanged += new NotifyCollectionChangedEventHandler(picker.OnSelectedObjectsContentChanged_);
            }

            picker.UpdateContent_();
        }

        private void OnSelectedObjectsContentChanged_(object sender, NotifyCollectionChangedEventArgs e) {
            UpdateContent_();
        }
        #endregion

        #region SelectedContent dependency property
        /// <summary>
        /// The default is null, but the constructor's initial list already replaces it with an
        /// empty string.
        /// </summary>
        public static readonly DependencyProperty SelectedContentProperty =
            DependencyProperty.Register("SelectedContent", typeof(object), typeof(SystemObjectPicker),
                                                                            new PropertyMetadata(null));

        /// <summary>
        /// Chooses the summary by count. Null or empty gives an empty string, and one item gives
        /// the Gid's name from GidNameConverter. More items give the localized items text combined
        /// with the count through %; for five items the count passed is 5. An element that isn't a
        /// Gid reaches ConvertGid as null.
        /// </summary>
        private void UpdateContent_() {
            System.Collections.IList objs = SelectedObjects;
            if (objs == null || objs.Count == 0){
                SelectedContent = string.Empty;
            } else if (objs.Count == 1) {
                SelectedContent = GidNameConverter.ConvertGid(objs[0] as Gid);
            } else {
                SelectedContent = Localization.GetString("SystemObjectPickerItemsText") % objs.Count;
            }
        }

        public object SelectedContent {
            get { return GetValue(SelectedContentProperty); }
            set { SetValue(SelectedContentProperty, value); }
        }

        #endregion SelectedContent dependency property

        #region ActiveObjectTracker dependency property

        /// <summary>
        /// Has no change callback, so setting it runs no code in this class.
        /// </summary>
        public static readonly DependencyProperty ActiveObjectTrackerProperty =
            DependencyProperty.Register("ActiveObjectTracker", typeof(ActiveObjectTracker), typeof(SystemObjectPicker), new FrameworkPropertyMetadata(null));

        public ActiveObjectTracker ActiveObjectTracker {
            get { return (ActiveObjectTracker)GetValue(ActiveObjectTrackerProperty); }
            set { SetValue(ActiveObjectTrackerProperty, value); }
        }

        #endregion ActiveObjectTracker dependency property

        #region ActivateCheckedObjects dependency property

        /// <summary>
        /// Defaults to false and, like the settings below it, has no change callback.
        /// </summary>
        public static readonly DependencyProperty ActivateCheckedObjectsProperty =
            DependencyProperty.Register("ActivateCheckedObjects", typeof(bool), typeof(SystemObjectPicker),
            new UIPropertyMetadata(false));

        public bool ActivateCheckedObjects {
            get { return (bool)GetValue(ActivateCheckedObjectsProperty); }
            set { SetValue(ActivateCheckedObjectsProperty, value); }
        }

        #endregion ActivateCheckedObjects dependency property

        #region SingleObjectCheckMode dependency property

        /// <summary>
        /// Defaults to SingleObjectCheckModes.None.
        /// </summary>
        public static readonly DependencyProperty SingleObjectCheckModeProperty =
            DependencyProperty.Register("SingleObjectCheckMode", typeof(SingleObjectCheckModes), typeof(SystemObjectPicker), new PropertyMetadata(SingleObjectCheckModes.None));

        public SingleObjectCheckModes SingleObjectCheckMode {
            get { return (SingleObjectCheckModes)GetValue(SingleObjectCheckModeProperty); }
            set { SetValue(SingleObjectCheckModeProperty, value); }
        }

        #endregion SingleObjectCheckMode dependency property

        #region SystemTreeStyle dependency property

        public static readonly DependencyProperty SystemTreeStyleProperty =
            DependencyProperty.Register("SystemTreeStyle", typeof(Style), typeof(SystemObjectPicker),
            new UIPropertyMetadata(null));

        public Style SystemTreeStyle {
            get { return (Style)GetValue(SystemTreeStyleProperty); }
            set { SetValue(SystemTreeStyleProperty, value); }
        }

        #endregion SystemTreeStyle dependency property

        #region DevicesToShow dependency property

        public static readonly DependencyProperty DevicesToShowProperty =
            DependencyProperty.Register("DevicesToShow", typeof(IEnumerable<DeviceGid>), typeof(SystemObjectPicker),
            new UIPropertyMetadata(null));

        public IEnumerable<DeviceGid> DevicesToShow {
            get { return (IEnumerable<DeviceGid>)GetValue(DevicesToShowProperty); }
            set { SetValue(DevicesToShowProperty, value); }
        }

        #endregion DevicesToShow dependency property

        #region AccessControlRootToShow dependency property

        /// <summary>
        /// Casting null to object selects the default-value constructor overload of
        /// PropertyMetadata, giving a null default.
        /// </summary>
        public static readonly DependencyProperty AccessControlRootToShowProperty =
            DependencyProperty.Register("AccessControlRootToShow", typeof(AccessControlGid), typeof(SystemObjectPicker), new PropertyMetadata((object)null));

        public AccessControlGid AccessControlRootToShow {
            get { return (AccessControlGid)GetValue(AccessControlRootToShowProperty); }
            set { SetValue(AccessControlRootToShowProperty, value); }
        }

        #endregion AccessControlRootToShow dependency property

        #region ClusterToShow dependency property

        public static readonly DependencyProperty ClusterToShowProperty =
            DependencyProperty.Register("ClusterToShow", typeof(ClusterGid), typeof(SystemObjectPicker),
            new PropertyMetadata((object)null));

        public ClusterGid ClusterToShow {
            get { return (ClusterGid)GetValue(ClusterToShowProperty); }
            set { SetValue(ClusterToShowProperty, value); }
        }

        #endregion ClusterToShow dependency property

        #region IsCheckboxEditable dependency property

        /// <summary>
        /// Defaults to true, unlike ActivateCheckedObjects.
        /// </summary>
        public static readonly DependencyProperty IsCheckboxEditableProperty =
            DependencyProperty.Register("IsCheckboxEditable", typeof(bool), typeof(SystemObjectPicker), new PropertyMetadata(true));

        public bool IsCheckboxEditable {
            get { return (bool)GetValue(IsCheckboxEditableProperty); }
            set { SetValue(IsCheckboxEditableProperty, value); }
        }

        #endregion IsCheckboxEditable dependency property

        /// <summary>
        /// Overriding the default style key makes WPF look up the theme style registered for
        /// SystemObjectPicker, which supplies the control's template.
        /// </summary>
        static SystemObjectPicker() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SystemObjectPicker), new FrameworkPropertyMetadata(typeof(SystemObjectPicker)));
        }

        /// <summary>
        /// Runs once, and later calls do nothing. The template part named
        /// SystemTreeInSystemObjectPicker is disposed only if the template has been applied and
        /// that part implements IDisposable. Otherwise the flag is still set and nothing is
        /// released.
        /// </summary>
        public void Dispose() {
            if (!m_isDisposed) {
                m_isDisposed = true;

                IDisposable treeViewInPickerDisposable = GetTemplateChild("SystemTreeInSystemObjectPicker") as IDisposable;
                if (treeViewInPickerDisposable != null) {
                    treeViewInPickerDisposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Set on the first Dispose call so that later calls skip the cleanup.
        /// </summary>
        private bool m_isDisposed;
    }
}
