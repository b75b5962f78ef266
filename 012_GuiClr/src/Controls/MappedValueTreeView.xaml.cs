/*
 * A TreeView that keeps SelectedValues, a collection of the Value of every checked
 * MappedValueItem. As each container is prepared, ProcessMappedValue_ walks the item and its
 * Children recursively. It subscribes to IsCheckChanged and adds values that are already checked.
 * Later check changes add or remove values and raise SelectedChanged.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

#endregion

namespace GuiClr.Controls {
	public partial class MappedValueTreeView : TreeView {
		#region Attributes

		/// <summary>
		/// The key is internal, so outside this assembly only the getter is usable and the
		/// collection instance cannot be replaced.
		/// </summary>
		internal static readonly DependencyPropertyKey SelectedValuesKey = DependencyProperty.RegisterReadOnly("SelectedValues", typeof(ObservableCollection<Object>), typeof(MappedValueTreeView), new PropertyMetadata());

		#endregion

		#region Construction

		public MappedValueTreeView() {
			InitializeComponent();

			SetValue(SelectedValuesKey, new ObservableCollection<Object>());
		}

		protected override void PrepareContainerForItemOverride(DependencyObject element, Object item) {
			base.PrepareContainerForItemOverride(element, item);

			if(item is MappedValueItem)
				ProcessMappedValue_(item as MappedValueItem);
		}

		#endregion

		#region Properties

		public ObservableCollection<Object> SelectedValues {
			get { return (ObservableCollection<Object>)GetValue(SelectedValuesKey.DependencyProperty); }
		}
		#endregion

		#region Implementation

		private void ProcessMappedValue_(MappedValueItem item) {
			foreach(MappedValueItem child in item.Children)
				ProcessMappedValue_(child);

			// Removing the handler before adding it leaves exactly one subscription when the same
			// item is prepared more than once.
			item.IsCheckChanged -= new MappedValueObjectHandler(OnMappedValueCheckChanged_);
			item.IsCheckChanged += new MappedValueObjectHandler(OnMappedValueCheckChanged_);
			// The Contains check keeps duplicates out, so two checked items with equal Values
			// appear once.
			if(item.IsChecked == true && item.Value != null && !SelectedValues.Contains(item.Value)) {
				SelectedValues.Add(item.Value);
				OnSelectionChanged_(item.Value, true);
			}
		}

		private void OnMappedValueCheckChanged_(Object value, Boolean? bIsChecked) {
			if(value == null)
				return;

			// Both false and null (indeterminate) remove the value. SelectedChanged is raised even
			// when the collection did not change.
			if(bIsChecked == true) {
				if(!SelectedValues.Contains(value))
					SelectedValues.Add(value);
			}
			else SelectedValues.Remove(value);

			OnSelectionChanged_(value, bIsChecked);
		}

		#endregion

		#region Events

		public event ObjectAndBoolHandler SelectedChanged;
		protected virtual void OnSelectionChanged_(object value, bool? bIsSelected) {
			if(SelectedChanged != null)
				SelectedChanged(value, bIsSelected);
		}

		#endregion
	}
}
