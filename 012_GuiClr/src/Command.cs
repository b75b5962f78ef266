using GuiClr.Commands;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;

namespace GuiClr
{
  /// <summary>
  /// Generic command implementing ICommand
  /// </summary>
  public class Command : ProxyBase, GuiClr.WpfBase.IViewCommand, ICommand, IRaiseCanExecuteChanged
  {
    private string m_text;
    private DrawingGroup m_vectorSource;
    private ImageSource m_image;
    private string m_toolTip;
    private bool m_bEnabled = true;
    private bool m_bAvailable = true;
    private bool m_bSelected;
    private string m_automationId = String.Empty;
    private bool m_showNewFeatureLabel;

    private VoidHandler m_action;
    private ActionWithArgsHandler m_actionWithArgs;
    private IsValidHandler m_isValid;

    /// <summary>
    /// Handlers are held through weak references. A handler with no other reference can be
    /// collected, and after that it is no longer called.
    /// </summary>
    private WeakReferenceList<EventHandler> m_canExecuteList = new WeakReferenceList<EventHandler>();
    #region Constructors

    public Command()
    {
    }

    public Command(VoidHandler action)
    {
      m_action = action;
    }

    /// <summary>
    /// Create a command
    /// </summary>
    /// <param name="image">Image to use</param>
    public Command(string text, VoidHandler action, ImageSource image, DrawingGroup vector = null)
    {
      m_text         = text;
      m_image        = image;
      m_action       = action;
      m_vectorSource = vector;
    }

    /// <summary>
    /// Create a command
    /// </summary>
    /// <param name="image">Image to use</param>
    public Command(VoidHandler      action        = null,
                   ActionWithArgsHandler actionWithArgs = null, 
                   IsValidHandler   isValid       = null,
                   string           text          = null,
                   ImageSource      image         = null,
                   string           toolTip       = null,
                   DrawingGroup     vector        = null)
    {
      m_action       = action;
      m_actionWithArgs = actionWithArgs;
      m_isValid      = isValid;
      m_text         = text;
      m_image        = image;
      m_toolTip      = toolTip;
      m_vectorSource = vector;

      UpdateCanExecute_();
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets/sets the text for the display.
    /// </summary>
    public string Text
    {
      get { return m_text; }
      // SetValue_ raises PropertyChanged only when the value actually differs. The property name
      // is taken from the lambda.
      set { SetValue_(ref m_text, value, () => Text); }
    }

    /// <summary>
    /// Gets/sets the DrawingGroup used to create the image.
    /// </summary>
    public DrawingGroup VectorSource
    {
      get { return m_vectorSource; }
      set { SetValue_(ref m_vectorSource, value, () => VectorSource); }
    }

    /// <summary>
    /// Gets/sets the image for the display.
    /// Note that this is ignored if VectorSource is not null.
    /// </summary>
    public ImageSource Image
    {
      get { return m_image; }
      set { SetValue_(ref m_image, value, () => Image); }
    }

    /// <summary>
    /// Gets/sets the flag that indicates whether to show the "New" label next to the task panel item.
    /// </summary>
    public bool ShowNewFeatureLabel
    {
      get { return m_showNewFeatureLabel; }
      set { SetValue_(ref m_showNewFeatureLabel, value, () => ShowNewFeatureLabel); }
    }

    /// <summary>
    /// The text for the "New" feature label.
    /// </summary>
    public string NewLabel
    {
      // The string is looked up on every read and is never cached.
      get { return (string)EagleClr.Localization.GetString("NewTaskPanelNewFeatureLabel"); }
    }

    /// <summary>
    /// Get or set the tooltip
    /// </summary>
    public string ToolTip
    {
      get { return m_toolTip; }
      set { SetValue_(ref m_toolTip, value, () => ToolTip); }
    }

    /// <summary>
    /// Is this command enabled
    /// </summary>
    public bool Enabled
    {
      get { return m_bEnabled; }
      set
      {
        SetValue_(ref m_bEnabled, value, () => Enabled);
        // CanExecuteChanged is raised on every set, even when the value is unchanged, because the
        // result of SetValue_ is not checked.
        UpdateCanExecute_();
      }
    }

    /// <summary>
    /// Is this command available to be used (ie. when might it be hidden)
    /// </summary>
    public bool Available
    {
      get { return m_bAvailable; }
      set
      {
        SetValue_(ref m_bAvailable, value, () => Available);
        // As with Enabled, availability changes always re-notify CanExecuteChanged subscribers.
        UpdateCanExecute_();
      }
    }

    /// <summary>
    /// Is this command selected
    /// </summary>
    public bool Selected
    {
      get { return m_bSelected; }
      set { SetValue_(ref m_bSelected, value, () => Selected); }
    }

    /// <summary>
    /// Is this command shown at all (a menu leaves out the ones that are not)
    /// </summary>
    public bool Visible
    {
      get { return m_bVisible; }
      set { SetValue_(ref m_bVisible, value, () => Visible); }
    }
    private bool m_bVisible = true;

    /// <summary>
    /// Store the unique identifier of this command
    /// </summary>
    public string AutomationId
    {
      get { return m_automationId; }
      set { SetValue_(ref m_automationId, value, () => AutomationId); }
    }
    #endregion Properties

    #region ICommand Members
    public bool CanExecute(object param)
    {
      // isValid can veto but never enable. For example, with Enabled true and Available false the
      // result is false whatever isValid says.
      if (m_isValid != null && !m_isValid(param))
      {
        return false;
      }
      return m_bEnabled && m_bAvailable;
    }

    public void Execute(object param)
    {
      // When both handlers are set, both run: the argument handler first, then the parameterless
      // action through Execute_.
      if (m_actionWithArgs != null) m_actionWithArgs(param);
      Execute_();
    }

    public event EventHandler CanExecuteChanged
    {
      // Duplicates are allowed. Remove drops every entry holding this exact delegate instance, and
      // any collected ones as well.
      add { m_canExecuteList.Add(value); }
      remove { m_canExecuteList.Remove(value); }
    }

    public void RaiseCanExecuteChanged()
    {
      UpdateCanExecute_();
    }
    #endregion ICommand Members

    /// <summary>
    /// Execute the action related to this command
    /// </summary>
    protected virtual void Execute_()
    {
      // An override replaces only the parameterless action, because the argument handler has
      // already run in Execute.
      if (m_action != null) m_action();
    }

    private void UpdateCanExecute_()
    {
      // Delegates returns a pruned snapshot, so a handler may unsubscribe during this loop.
      foreach (var handler in m_canExecuteList.Delegates)
      {
        handler(this, EventArgs.Empty);
      }
    }
  }

  /// <summary>
  /// Command that is a Singleton
  /// </summary>
  public class SingletonCommand<TypeT> : Command
    where TypeT : Command
  {
    public SingletonCommand()
    {
    }

    public SingletonCommand(VoidHandler action       = null,
                            ActionWithArgsHandler actionWithArgs = null,
                            IsValidHandler isValid   = null)
      : base(action,
             actionWithArgs,
             isValid,
             text     :null,
             image    :null)
    {
    }

    /// <summary>
    /// The instance is created on first read through TypeT's public parameterless constructor.
    /// Activator throws if TypeT has none.
    /// </summary>
    public static TypeT Instance
    {
      get
      {
        if (ms_instance == null)
        {
          ms_instance = Activator.CreateInstance<TypeT>();
        }

        return ms_instance;
      }
    }

    /// <summary>
    /// A static field in a generic class exists once per closed type, so each TypeT has its own
    /// instance.
    /// </summary>
    private static TypeT ms_instance;
  }
}

namespace GuiClr.Controls
{
    /// <summary>
    /// A view model whose window is cancelled and closed, through this command, when its parent
    /// window closes.
    /// </summary>
    public interface ICancelOnParentWindowClose
    {
        Command CancelAndClose { get; }
    }
}
