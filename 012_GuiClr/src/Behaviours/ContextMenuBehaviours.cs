/*
 * Context-menu helpers in three parts. One attached property hides redundant separators and
 * invisible items each time a menu opens. Another replaces an element's own context menu with one
 * built from a DataTemplate chosen by the runtime type of its DataContext. Static factory methods
 * build styled MenuItems and join groups of them with separators. The filtering helper snapshots
 * the menu's items on Opened and answers the item view's filter from that snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GuiClr.Res;

namespace GuiClr.Behaviours
{
  public static partial class ContextMenuBehaviours
  {
    public static readonly DependencyProperty AutoCleanProperty = DependencyProperty.RegisterAttached(
        "AutoClean",
        typeof(bool),
        typeof(ContextMenu),
        new PropertyMetadata(true));

    /// <summary>
    /// Each call creates its own helper and subscribes it to Opened; that helper keeps state for
    /// this menu between openings.
    /// </summary>
    public static void SetAutoClean(ContextMenu element, bool value)
    {
      element.SetValue(AutoCleanProperty, value);

      var filteringHelper = new ContextMenuFilteringHelper();
      element.Opened += filteringHelper.ContextMenuOpened;
    }

    public static bool GetAutoClean(ContextMenu element)
    {
      return (bool)element.GetValue(AutoCleanProperty);
    }

    private class ContextMenuFilteringHelper
    {
      private bool m_firstItemAccepted;
      private object[] m_unfilteredItems;

      public void ContextMenuOpened(object sender, RoutedEventArgs routedEventArgs)
      {
        var menu = (ContextMenu)sender;
        // The filter is cleared first because Items enumerates the filtered view, so the snapshot
        // would otherwise miss items hidden at the previous opening; assigning the filter again
        // makes the view re-evaluate every item.
        menu.Items.Filter = null;

        m_unfilteredItems = menu.Items.OfType<object>().ToArray();
        m_firstItemAccepted = false;

        menu.Items.Filter = Filter_;
      }

      /// <summary>
      /// Trace for items [Sep, A, Sep, Sep, B], all visible and filtered in list order: the first
      /// Sep has nothing before it yet and is hidden; A is shown and sets the flag; the next Sep is
      /// followed by a Sep and is hidden; the last Sep has a previous entry and B after it, so the
      /// menu shows A, Sep, B.
      /// </summary>
      private bool Filter_(object o)
      {
        int idx = Array.FindIndex(m_unfilteredItems, elem => elem == o);
        object prev = GetPrevValidItem_(idx);
        object next = GetNextValidItem_(idx);

        object val = o;

        // if we have 2 adjacent separators then don't show any of them
        if (val is Separator && next is Separator)
          return false;

        // don't show any not visible items
        if (val is MenuItem item && !item.IsVisible)
          return false;

        if (val is Separator)
        {
          // don't show separator if no visible items before and/or after
          if (prev == null || next == null)
            return false;
        }

        m_firstItemAccepted = true;

        return true;
      }

      /// <summary>
      /// Skips MenuItems whose IsVisible is false and stops at the first visible MenuItem or any
      /// other entry, so a separator is returned even if it is filtered out itself; returns null
      /// until some item has passed the filter, which hides leading separators.
      /// </summary>
      private object GetPrevValidItem_(int idx)
      {
        if (!m_firstItemAccepted)
          return null;

        --idx;
        while (idx >= 0)
        {
          if (m_unfilteredItems[idx] is MenuItem item)
          {
            if (item.IsVisible)
              return item;
          }
          else
          {
            // the only non-MenuItem in ContextMenu is a Separator.
            return m_unfilteredItems[idx];
          }

          --idx;
        }

        return null;
      }

      /// <summary>
      /// Same scan forward without the acceptance check, so a separator with nothing visible after
      /// it gets null and is hidden.
      /// </summary>
      private object GetNextValidItem_(int idx)
      {
        ++idx;
        while (idx < m_unfilteredItems.Length)
        {
          if (m_unfilteredItems[idx] is MenuItem item)
          {
            if (item.IsVisible)
              return item;
          }
          else
          {
            // the only non-MenuItem in ContextMenu is a Separator.
            return m_unfilteredItems[idx];
          }

          ++idx;
        }

        return null;
      }
    }

    /// <summary>
    /// Registered as bool; the string accessors convert to and from the stored bool value.
    /// </summary>
    public static readonly DependencyProperty CreateFromMenuTemplateProperty = DependencyProperty.RegisterAttached(
        "CreateFromMenuTemplate",
        typeof(bool),
        typeof(ContextMenuBehaviours),
        new UIPropertyMetadata(false, OnCreateFromMenuTemplateChanged_));

    public static string GetCreateFromMenuTemplate(DependencyObject obj)
    {
      return ((bool)obj.GetValue(CreateFromMenuTemplateProperty)).ToString();
    }

    public static void SetCreateFromMenuTemplate(DependencyObject obj, string value)
    {
      // Convert.ToBoolean accepts "True" or "False" in any letter case, treats null as false and
      // throws FormatException for other text.
      obj.SetValue(CreateFromMenuTemplateProperty, Convert.ToBoolean(value));
    }

    static void OnCreateFromMenuTemplateChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
    {
      if (!(obj is FrameworkElement element))
        return;

      if ((bool)args.NewValue)
      {
        element.ContextMenuOpening += OnFrameworkElementContextMenuOpening_;
      }
      else
      {
        element.ContextMenuOpening -= OnFrameworkElementContextMenuOpening_;
      }
    }

    static void OnFrameworkElementContextMenuOpening_(object sender, ContextMenuEventArgs args)
    {
      // Marked handled before the checks, so the element's own ContextMenu does not open while
      // this is enabled, even when no DataContext or template is found.
      args.Handled = true;

      var host = sender as FrameworkElement;
      if (host?.DataContext == null)
        return;

      ShowTemplateMenu(host, host.DataContext);

    }

    /// <summary>
    /// obj must be non-null, because its runtime type builds the resource key; the opening handler
    /// checks DataContext first. If no DataTemplate is found, or the template's root is not a
    /// ContextMenu, nothing is shown.
    /// </summary>
    public static void ShowTemplateMenu(FrameworkElement element, object obj)
    {
      if (!(element.TryFindResource(new ContextMenuTemplateKey(obj.GetType())) is DataTemplate menuTemplate))
        return;

      if (menuTemplate.LoadContent() is ContextMenu menu)
      {
        menu.DataContext = obj;
        menu.PlacementTarget = element;
        menu.IsOpen = true;
      }
    }

    /// <summary>
    /// Empty groups are skipped, and a styled separator goes only between non-empty groups, so ([a,
    /// b], [], [c]) yields a, b, separator, c with no leading or trailing separator.
    /// </summary>
    public static IEnumerable<Control> JoinMenuGroups(params IEnumerable<MenuItem>[] groups)
    {
      var res = new List<Control>();
      bool bFirstGroup = true;
      foreach (var g in groups)
      {
        if (g.Any())
        {
          if (bFirstGroup)
          {
            bFirstGroup = false;
          }
          else
          {
            var separator = new Separator();
            separator.Style = (Style)separator.FindResource("DropMenuSeparatorStyle");
            res.Add(separator);
          }

          res.AddRange(g);
        }
      }

      return res;
    }

    public static MenuItem CreateMenuItem(string labelKey, VoidHandler action, string imageKey = "",
        bool bChecked = false, string automationId = "", string styleId = "", bool bTranslated = true, bool isEnabled = true)
    {
      return CreateMenuItem_(
        string.IsNullOrEmpty(imageKey) ? null : ResourceLoader.GetImageSource(imageKey),
        labelKey,
        action,
        bChecked,
        automationId,
        styleId,
        bTranslated,
        isEnabled);
    }

    public static MenuItem CreateMenuItemWithVectorImage(string labelKey, VoidHandler action, string imageKey = "",
        bool bChecked = false, string automationId = "", string styleId = "", bool bTranslated = true,
        int imageWidth = 0, int imageHeight = 0)
    {
      // A zero dimension falls back to 16, so width 24 with height 0 gives a 24 by 16 image; items
      // built here are always enabled.
      System.Drawing.Size size = new System.Drawing.Size(imageWidth == 0 ? 16 : imageWidth,
          imageHeight == 0 ? 16 : imageHeight);
      var image = string.IsNullOrEmpty(imageKey) ? null : ResourceLoader.GetImageSourceFromSvg(imageKey, size);
      return CreateMenuItem_(image, labelKey, action, bChecked, automationId, styleId, bTranslated, true);
    }

    private static MenuItem CreateMenuItem_(ImageSource image, string labelKey, VoidHandler action,
        bool bChecked = false, string automationId = "", string styleId = "", bool bTranslated = true, bool isEnabled = true)
    {

      // The item's DataContext is a Command carrying the label, action, image and automation id;
      // bTranslated chooses between the Localization.GetString lookup and the raw key.
      MenuItem item = new MenuItem
      {
        DataContext = new Command(bTranslated ? EagleClr.Localization.GetString(labelKey) : labelKey, action, image)
        { AutomationId = automationId }
      };

      // Without a styleId the DropMenuItemStyle resource is used; FindResource throws if either
      // key cannot be resolved.
      item.Style = !string.IsNullOrEmpty(styleId) ? (Style)item.FindResource(styleId) :
          (Style)item.FindResource("DropMenuItemStyle");

      item.IsChecked = bChecked;
      item.IsEnabled = isEnabled;
      return item;
    }
  }
}
