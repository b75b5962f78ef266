using System;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App
{
	/// <summary>
	/// Represents a keyboard shortcut.
	/// </summary>
	public struct Shortcut
	{
		/// <summary>
		/// Initializes a shortcut made of two keys, each with its own key event.
		/// </summary>
		/// <param name="key_"></param>
		/// <param name="keyTwo_"></param>
		/// <param name="keyEvent_"></param>
		/// <param name="keyTwoEvent_"></param>
		public Shortcut(Key key_, Key keyTwo_, KeyEventType keyEvent_, KeyEventType keyTwoEvent_)
		{
			// The two-key form carries no modifiers; each key has its own event.
			keyTwo = keyTwo_;
			key = key_;
			modifiers = ModifierKeys.None;
			keyEvent = keyEvent_;
			keyEventTwo = keyTwoEvent_;
		}

		/// <summary>
		/// Initializes a shortcut from a key, its modifiers and the key event.
		/// </summary>
		/// <param name="key_"></param>
		/// <param name="modifiers_"></param>
		/// <param name="keyEvent_"></param>
		public Shortcut(Key key_, ModifierKeys modifiers_, KeyEventType keyEvent_)
		{
			// Single-key forms leave keyTwo as Key.None and keyEventTwo as none, which marks the
			// shortcut as one key only.
			keyTwo = Key.None;
			key = key_;
			modifiers = modifiers_;
			keyEvent = keyEvent_;
			keyEventTwo = KeyEventType.none;
		}

		/// <summary>
		/// Initializes a shortcut from a key and its modifiers. The modifiers parameter is of type
		/// flag enumeration ModifierKeys, and can be None, Control, Shift, Alt
		/// or a logical combination of those. The key event is down.
		/// </summary>
		/// <param name="key_"></param>
		/// <param name="modifiers_"></param>
		public Shortcut(Key key_, ModifierKeys modifiers_)
		{
			keyTwo = Key.None;
			key = key_;
			modifiers = modifiers_;
			// When no event is given the shortcut fires on key down.
			keyEvent = KeyEventType.down;
			keyEventTwo = KeyEventType.none;
		}

		/// <summary>
		/// Initializes a shortcut from a key and the key event on which it fires.
		/// </summary>
		/// <param name="key_"></param>
		/// <param name="keyEvent_"></param>
		public Shortcut(Key key_, KeyEventType keyEvent_)
		{
			keyTwo = Key.None;
			key = key_;
			modifiers = ModifierKeys.None;
			keyEvent = keyEvent_;
			keyEventTwo = KeyEventType.none;
		}

		/// <summary>
		/// Initializes a shortcut with just the key itself.
		/// </summary>
		/// <param name="key_"></param>
		public Shortcut(Key key_)
		{
			keyTwo = Key.None;
			key = key_;
			modifiers = ModifierKeys.None;
			keyEvent = KeyEventType.down;
			keyEventTwo = KeyEventType.none;
		}

		/// <summary>
		/// key of second key event.
		/// </summary>
		public Key keyTwo;
			/// <summary>
		/// Key associated with this shortcut.
		/// </summary>
		public Key key;
		/// <summary>
		/// Modifiers associated with this shortcut.
		/// </summary>
		public ModifierKeys modifiers;
		/// <summary>
		/// Event on which the key action should be fired. For example, KeyEvent.up.
		/// </summary>
		public KeyEventType keyEvent;
		/// <summary>
		/// event of second key event.
		/// </summary>
		public KeyEventType keyEventTwo;
	}

	/// <summary>
	/// Represents an arbitrary WPF input action.
	/// Most input actions can be specified in terms of a keyboard shortcut ("Ctrl + A", LeftClick, etc).
	/// This class lets the developer specify an arbitrary method to execute when the given shortcut is detected.
	/// </summary>
	public class InputAction
	{

		/// <summary>
		/// A struct field, so an action built without a shortcut holds a default Shortcut rather
		/// than null.
		/// </summary>
		private Shortcut m_shortcut;
		private InputActionType m_actionType;
		private VoidHandler m_pDelegate;
		/// <summary>
		/// Initializes a new instance of InputAction. Takes an InputActionType, and delegate method that will
		/// be used to execute whenever the target item action is executed.
		/// </summary>
		/// <param name="actionType"></param>
		/// <param name="pDelegate"></param>
		public InputAction(InputActionType actionType, VoidHandler pDelegate)
		{
			m_actionType = actionType;
			m_pDelegate = pDelegate;
		}
		/// <summary>
		/// Initializes a new instance of InputAction. Takes a shortcut, and delegate method that will
		/// be used to execute whenever the target item action is executed.
		/// </summary>
		/// <param name="shortcut"></param>
		/// <param name="pDelegate"></param>
		public InputAction(Shortcut shortcut, VoidHandler pDelegate)
		{
			m_shortcut = shortcut;
			// A shortcut-only action gets the none action type.
			m_actionType = InputActionType.none;
			m_pDelegate = pDelegate;
		}
		/// <summary>
		/// Initializes a new instance of InputAction. Takes a shortcut, delegate method that will
		/// be used to execute whenever the target item action is executed,
		/// and an InputActionType to specify the general type of InputAction this should be classified as.
		/// </summary>
		/// <param name="shortcut"></param>
		/// <param name="actionType"></param>
		/// <param name="pDelegate"></param>
		public InputAction(Shortcut shortcut, InputActionType actionType, VoidHandler pDelegate)
		{
			m_shortcut = shortcut;
			m_actionType = actionType;
			m_pDelegate = pDelegate;
		}

		/// <summary>
		/// Initializes a new instance of InputAction.
		/// </summary>
		public InputAction()
		{ m_actionType = InputActionType.none; }

		/// <summary>
		/// The input action type.
		/// </summary>
		public InputActionType ActionType
		{
			get { return m_actionType; }
			set { m_actionType = value; }
		}
		/// <summary>
		/// Shortcut of this input action.
		/// </summary>
		public Shortcut KeyShortcut
		{
			get { return m_shortcut; }
			set { m_shortcut = value; }
		}

		/// <summary>
		/// Executes the delegate function.
		/// </summary>
		public virtual void  Execute()
		{
			// With no delegate, Execute does nothing and does not throw.
			if (m_pDelegate != null)
				m_pDelegate();
		}

		/// <summary>
		/// Always returns true.
		/// </summary>
		/// <returns></returns>
		public virtual Boolean CanExecute()
		{
			// Subclasses may override this to turn the action off; the base class always permits
			// it.
			return true;
		}
	}
}
