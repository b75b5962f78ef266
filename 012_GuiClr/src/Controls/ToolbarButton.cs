/*
 * A button that drives its own visual states from mouse, enable, visibility and selection changes.
 * Each trigger calls UpdateState_, which ranks the conditions, stores the winning state in
 * m_state, and calls the VisualStateManager only when that state differs from the stored one.
 * OnApplyTemplate replays the stored state without transitions once a template exists. IsPushed is
 * set only by left-button down and up, and is cleared when visibility changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GuiClr.Controls
{
	/// <summary>
	/// SetState_ requests exactly these names; if a template lacks one, the visual stays unchanged
	/// when that state is requested.
	/// </summary>
	[TemplateVisualState(Name = "ButtonNormal", GroupName = "ToolbarButtonStates")]
	[TemplateVisualState(Name = "ButtonHot", GroupName = "ToolbarButtonStates")]
	[TemplateVisualState(Name = "ButtonPressed", GroupName = "ToolbarButtonStates")]
	[TemplateVisualState(Name = "ButtonDisabled", GroupName = "ToolbarButtonStates")]
	[TemplateVisualState(Name = "ButtonSelected", GroupName = "ToolbarButtonStates")]
	public class ToolbarButton : Button
	{
		public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register("IsSelected", typeof(bool), typeof(ToolbarButton), new UIPropertyMetadata(false, OnIsSelectedChanged_));
		public static readonly DependencyProperty IsPushedProperty = DependencyProperty.Register("IsPushed", typeof(bool), typeof(ToolbarButton), new UIPropertyMetadata(false));
		public static readonly DependencyProperty BorderOpacityProperty = DependencyProperty.Register("BorderOpacity", typeof(double), typeof(ToolbarButton), new UIPropertyMetadata(1.0));

		static ToolbarButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolbarButton), new FrameworkPropertyMetadata(typeof(ToolbarButton)));
		}

		public ToolbarButton() : base()
		{
			// Enable and visibility changes arrive as events rather than overridable methods, so
			// they are hooked here, and each one refreshes the state.
			IsEnabledChanged += new DependencyPropertyChangedEventHandler(OnIsEnabledChanged_);
			IsVisibleChanged += new DependencyPropertyChangedEventHandler(OnIsVisibleChanged_);
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// No transition here, so a freshly applied template starts directly in the current
			// state.
			SetState_(false);
		}

		public bool IsSelected
		{
			get { return (bool)GetValue(IsSelectedProperty); }
			set { SetValue(IsSelectedProperty, value); }
		}

		private static void OnIsSelectedChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			if (obj is ToolbarButton)
				((ToolbarButton)obj).UpdateState_();
		}

		/// <summary>
		/// The setter drops any assigned value; only the mouse and visibility handlers change it,
		/// through IsPushedProperty.
		/// </summary>
		public new bool IsPushed
		{
			get { return (bool)GetValue(IsPushedProperty); }
			set { /* 여기서는 이 속성을 수정하지 않음. */ }
		}

		public double BorderOpacity
		{
			get { return (double)GetValue(BorderOpacityProperty); }
			set { SetValue(BorderOpacityProperty, value); }
		}

		/// <summary>
		/// The last state sent to the VisualStateManager. It starts as Normal, so an UpdateState_
		/// that finds Normal sends nothing.
		/// </summary>
		private State m_state = State.Normal;

		private void UpdateState_()
		{
			// Later checks override earlier ones, giving the order Disabled > Selected > Pressed >
			// Hot > Normal. A selected button under the mouse shows Selected, and a disabled
			// selected one shows Disabled.
			State state = State.Normal;

			if (IsMouseOver)
				state = State.Hot;

			if (IsPushed)
				state = State.Pressed;

			if (IsSelected)
				state = State.Selected;

			if (!IsEnabled)
				state = State.Disabled;

			if (state == m_state)
				return;

			m_state = state;
			SetState_(true);
		}

		private void SetState_(bool bUseTransitions)
		{
			switch (m_state)
			{

#pragma warning disable 618
				case State.Normal:
					VisualStateManager.GoToState((FrameworkElement)this, "ButtonNormal", bUseTransitions);
					break;

				case State.Hot:
					VisualStateManager.GoToState((FrameworkElement)this, "ButtonHot", bUseTransitions);
					break;

				case State.Pressed:
					VisualStateManager.GoToState((FrameworkElement)this, "ButtonPressed", bUseTransitions);
					break;

				case State.Selected:
					VisualStateManager.GoToState((FrameworkElement)this, "ButtonSelected", bUseTransitions);
					break;

				case State.Disabled:
					VisualStateManager.GoToState((FrameworkElement)this, "ButtonDisabled", bUseTransitions);
					break;

#pragma warning restore 618
				default:
					break;
			}
		}

		protected override void OnMouseEnter(System.Windows.Input.MouseEventArgs e)
		{
			base.OnMouseEnter(e);
			UpdateState_();
		}

		protected override void OnMouseLeave(System.Windows.Input.MouseEventArgs e)
		{
			base.OnMouseLeave(e);
			UpdateState_();
		}

		protected override void OnMouseDown(MouseButtonEventArgs e)
		{
			base.OnMouseDown(e);
			// A press is recorded only for the left button and only when not already pushed or
			// selected, so a selected button never enters Pressed.
			if (e.ChangedButton == MouseButton.Left
				&& !IsPushed
				&& !IsSelected)
			{
				SetValue(IsPushedProperty, true);
				UpdateState_();
			}
		}

		protected override void OnMouseUp(MouseButtonEventArgs e)
		{
			base.OnMouseUp(e);
			// Clears the push only if this control recorded one; the base handler runs first.
			if (e.ChangedButton == MouseButton.Left
				&& IsPushed)
			{
				SetValue(IsPushedProperty, false);
				UpdateState_();
			}
		}

		private void OnIsEnabledChanged_(object sender, DependencyPropertyChangedEventArgs e)
		{
			UpdateState_();
		}

		private void OnIsVisibleChanged_(object sender, DependencyPropertyChangedEventArgs e)
		{
			// Any push is dropped on hide or show, so a press started before the button was hidden
			// does not stay Pressed when it reappears.
			SetValue(IsPushedProperty, false);
			UpdateState_();
		}

		enum State
		{
			/// <summary>
			/// 버튼이 활성화되어있음.
			/// </summary>
			Normal,

			/// <summary>
			/// 버튼이 활성화되어있음.
			/// 마우스가 버튼 위에 있음.
			/// </summary>
			Hot,

			/// <summary>
			/// 버튼이 활성화되어있음.
			/// 눌려 있다는 것을 보이기 위한 Pushed.
			/// Left Button 이 Up 될때까지 유지됨.
			/// </summary>
			Pressed,

			/// <summary>
			/// 버튼이 비활성화되어있음.
			/// </summary>
			Disabled,

			/// <summary>
			/// 버튼이 활성화되어있음.
			/// 선택되어 있다는 것을 보이기 위한 상태.
			/// IsSelected == false 가 될때까지 유지됨.
			/// </summary>
			Selected
		}
	}
}
