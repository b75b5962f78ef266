/*
 * Holds only dependency properties for a template and bindings to use: the column set, the items,
 * the selection mode, and the selected item or items. No behaviour is defined here.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
	public class TreeListView : Control
	{
		/// <summary>
		/// The metadata default is null; the constructor gives each instance its own collection, so
		/// columns are not shared between instances.
		/// </summary>
		public static readonly DependencyProperty ColumnsProperty =
			DependencyProperty.Register("Columns", typeof(GridViewColumnCollection),
										typeof(TreeListView), new UIPropertyMetadata(null));

		public static readonly DependencyProperty ItemsSourceProperty =
			DependencyProperty.Register("ItemsSource", typeof(IEnumerable),
										typeof(TreeListView), new UIPropertyMetadata(null));

		public static readonly DependencyProperty SelectionModeProperty =
			DependencyProperty.Register("SelectionMode", typeof(SelectionMode), typeof(TreeListView),
										new PropertyMetadata(SelectionMode.Single));

		/// <summary>
		/// Two-way by default, so a binding receives selection changes written to this property.
		/// </summary>
		public static readonly DependencyProperty SelectedItemProperty =
			DependencyProperty.Register("SelectedItem", typeof(object), typeof(TreeListView),
										new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty SelectedItemsProperty =
			DependencyProperty.Register("SelectedItems", typeof(IList), typeof(TreeListView), new FrameworkPropertyMetadata(null));

		public TreeListView()
		{
			// Set as a local value, which outranks any style setter for Columns.
			Columns = new GridViewColumnCollection();
		}

		public GridViewColumnCollection Columns
		{
			get { return (GridViewColumnCollection)GetValue(ColumnsProperty); }
			set { SetValue(ColumnsProperty, value); }
		}

		public IEnumerable ItemsSource
		{
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		public SelectionMode SelectionMode
		{
			get { return (SelectionMode)GetValue(SelectionModeProperty); }
			set { SetValue(SelectionModeProperty, value); }
		}

		public object SelectedItem
		{
			get { return GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

		public IList SelectedItems
		{
			get { return (IList)GetValue(SelectedItemsProperty); }
			set { SetValue(SelectedItemsProperty, value); }
		}
	}
}
