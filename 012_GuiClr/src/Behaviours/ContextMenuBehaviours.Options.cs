using System.Windows.Controls;

namespace GuiClr.Behaviours
{
  /// <summary>
  /// The factory forms 018's SearchOptionsMenu calls: an item in a given style whose text can be
  /// left off (the icon alone, as in the search options drop menu) and whose tooltip is a key.
  /// </summary>
  public static partial class ContextMenuBehaviours
  {
    public static MenuItem CreateMenuItem(string labelKey, VoidHandler action, string imageKey,
        bool enableText, string toolTip, string overrideMenuItemStyle)
    {
      var item = CreateMenuItem(labelKey, action, imageKey, styleId: overrideMenuItemStyle);
      SetTextAndToolTip_(item, enableText, toolTip);
      return item;
    }

    public static MenuItem CreateMenuItemWithVectorImage(string labelKey, VoidHandler action, string imageKey,
        bool enableText, string toolTip, string overrideMenuItemStyle, int iconHeight = 0, int iconWidth = 0)
    {
      var item = CreateMenuItemWithVectorImage(labelKey, action, imageKey, styleId: overrideMenuItemStyle,
          imageWidth: iconWidth, imageHeight: iconHeight);
      SetTextAndToolTip_(item, enableText, toolTip);
      return item;
    }

    private static void SetTextAndToolTip_(MenuItem item, bool enableText, string toolTipKey)
    {
      var command = (Command)item.DataContext;
      if (!enableText)
      {
        command.Text = string.Empty;
      }
      command.ToolTip = EagleClr.Localization.GetString(toolTipKey);
    }
  }
}
