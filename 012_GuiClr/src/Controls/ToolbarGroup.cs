/*
 * An items control that styles its visible item containers by position: OnlyElementStyle when a
 * single one is visible, otherwise First, Middle and Last. PrepareContainerForItemOverride
 * registers each container once, subscribes to its visibility changes, and copies ButtonPadding
 * onto containers that are Controls. Both container preparation and visibility changes rerun
 * UpdateStyles_, so hiding one item restyles its neighbours.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
	public class ToolbarGroup : ItemsControl
	{
		#region Dependency Properties

		public static readonly DependencyProperty FirstElementStyleProperty =
			DependencyProperty.Register("FirstElementStyle",
				typeof(Style), typeof(ToolbarGroup),
				new UIPropertyMetadata(null));

		public static readonly DependencyProperty MiddleElementStyleProperty =
			DependencyProperty.Register("MiddleElementStyle",
				typeof(Style), typeof(ToolbarGroup),
				new UIPropertyMetadata(null));

		public static readonly DependencyProperty LastElementStyleProperty =
			DependencyProperty.Register("LastElementStyle",
				typeof(Style), typeof(ToolbarGroup),
				new UIPropertyMetadata(null));

		public static readonly DependencyProperty OnlyElementStyleProperty =
			DependencyProperty.Register("OnlyElementStyle",
				typeof(Style), typeof(ToolbarGroup),
				new UIPropertyMetadata(null));

		public static readonly DependencyProperty ButtonPaddingProperty =
			DependencyProperty.Register("ButtonPadding",
				typeof(Thickness), typeof(ToolbarGroup),
				new UIPropertyMetadata(new Thickness()));

		#endregion // Dependency Properties

		static ToolbarGroup()
		{
			DefaultStyleKeyProperty.OverrideMetadata(
					typeof(ToolbarGroup),
					new FrameworkPropertyMetadata(typeof(ToolbarGroup)));
		}

		/// <summary>
		/// Containers already prepared. This prevents a second IsVisibleChanged subscription and a
		/// second padding write when the same container is prepared again.
		/// </summary>
		private HashSet<FrameworkElement> m_elements = new HashSet<FrameworkElement>();

		public ToolbarGroup()
		{
		}

		public Style FirstElementStyle
		{
			get { return (Style)GetValue(FirstElementStyleProperty); }
			set { SetValue(FirstElementStyleProperty, value); }
		}

		public Style MiddleElementStyle
		{
			get { return (Style)GetValue(MiddleElementStyleProperty); }
			set { SetValue(MiddleElementStyleProperty, value); }
		}

		public Style LastElementStyle
		{
			get { return (Style)GetValue(LastElementStyleProperty); }
			set { SetValue(LastElementStyleProperty, value); }
		}

		public Style OnlyElementStyle
		{
			get { return (Style)GetValue(OnlyElementStyleProperty); }
			set { SetValue(OnlyElementStyleProperty, value); }
		}

		public Thickness ButtonPadding
		{
			get { return (Thickness)GetValue(ButtonPaddingProperty); }
			set { SetValue(ButtonPaddingProperty, value); }
		}

		protected override void PrepareContainerForItemOverride(
			DependencyObject element, object item)
		{
			base.PrepareContainerForItemOverride(element, item);

			if (!(element is FrameworkElement))
				return;

			var button = element as FrameworkElement;

			if (Items.IndexOf(item) < 0
				|| m_elements.Contains(button))
			{
				return;
			}

			m_elements.Add(button);

			button.IsVisibleChanged +=
				new DependencyPropertyChangedEventHandler(OnIsVisibleChanged_);

			if (element is Control)
				((Control)element).Padding = ButtonPadding;

			// Restyles every visible item, because adding one can turn the previous last item into
			// a middle one.
			UpdateStyles_();
		}

		private void OnIsVisibleChanged_(
			object sender, DependencyPropertyChangedEventArgs e)
		{
			UpdateStyles_();
		}

		/// <summary>
		/// Walks Items in order and collects only generated containers that are visible, then
		/// assigns a style by position. Four visible items get First, Middle, Middle, Last; two get
		/// First, Last. Hidden containers keep whatever style they had, and items without a
		/// generated container are skipped.
		/// </summary>
		private void UpdateStyles_()
		{
			var buttons = new List<FrameworkElement>();

			for (int i = 0; i < Items.Count; ++i)
			{
				var element = ItemContainerGenerator.ContainerFromIndex(i);

				if (element != null && element is FrameworkElement)
				{
					var button = element as FrameworkElement;

					if (button.IsVisible)
						buttons.Add(button);
				}
			}

			for (int i = 0; i < buttons.Count; ++i)
			{
				var button = buttons[i];

				if (buttons.Count == 1)
				{
					button.Style = OnlyElementStyle;
				}
				else
				{
					if (i == 0)
					{ // First.
						button.Style = FirstElementStyle;
					}
					else if (i == buttons.Count - 1)
					{ // Last.
						button.Style = LastElementStyle;
					}
					else
					{ // Middle.
						button.Style = MiddleElementStyle;
					}
				}
			}
		}
	}
}
