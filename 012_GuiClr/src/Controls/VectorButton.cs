/*
 * Button that carries five colour dependency properties and an IsSelected flag for styling. Only
 * PrimaryColor has a change callback: it copies the new primary colour into HoverColor and
 * PressedColor while either still holds its Transparent default, so setting just the primary
 * colour also sets those two states.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GuiClr.Controls
{
  /// <summary>
  /// A button that supports vector images.  Allows the user to specify up to three colors, Primary, Secondary, and
  /// Accent.
  /// </summary>
  public class VectorButton : Button
  {
    public Color PrimaryColor
    {
      get
      {
        return (Color)GetValue(PrimaryColorProperty);
      }
      set
      {
        SetValue(PrimaryColorProperty, value);
      }
    }

    public Color SecondaryColor
    {
      get
      {
        return (Color)GetValue(SecondaryColorProperty);
      }
      set
      {
        SetValue(SecondaryColorProperty, value);
      }
    }

    public Color AccentColor
    {
      get
      {
        return (Color)GetValue(AccentColorProperty);
      }
      set
      {
        SetValue(AccentColorProperty, value);
      }
    }

    public Color HoverColor
    {
      get
      {
        return (Color)GetValue(HoverColorProperty);
      }
      set
      {
        SetValue(HoverColorProperty, value);
      }
    }

    public Color PressedColor
    {
      get
      {
        return (Color)GetValue(PressedColorProperty);
      }
      set
      {
        SetValue(PressedColorProperty, value);
      }
    }

    public bool IsSelected
    {
      get { return (bool) GetValue(IsSelectedProperty); }
      set { SetValue(IsSelectedProperty, value); }
    }

    public static readonly DependencyProperty PrimaryColorProperty = DependencyProperty.Register(
      "PrimaryColor", typeof(Color), typeof(VectorButton), new UIPropertyMetadata(OnPrimaryColorChanged_));

    public static readonly DependencyProperty SecondaryColorProperty = DependencyProperty.Register(
      "SecondaryColor", typeof(Color), typeof(VectorButton), new UIPropertyMetadata(null));

    public static readonly DependencyProperty AccentColorProperty = DependencyProperty.Register(
      "AccentColor", typeof(Color), typeof(VectorButton), new UIPropertyMetadata(null));

    /// <summary>
    /// The Transparent default doubles as the marker OnPrimaryColorChanged_ checks before copying
    /// the primary colour in.
    /// </summary>
    public static readonly DependencyProperty HoverColorProperty = DependencyProperty.Register(
      "HoverColor", typeof(Color), typeof(VectorButton), new UIPropertyMetadata(Colors.Transparent));

    public static readonly DependencyProperty PressedColorProperty = DependencyProperty.Register(
      "PressedColor", typeof(Color), typeof(VectorButton), new UIPropertyMetadata(Colors.Transparent));

    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
      "IsSelected", typeof(bool), typeof(VectorButton), new UIPropertyMetadata(false));

    /// <summary>
    /// Writes through the CLR setters, so the copies become local values. Example: setting
    /// PrimaryColor to Red makes Hover and Pressed Red; a later change to Blue leaves them Red,
    /// since they are no longer Transparent.
    /// </summary>
    private static void OnPrimaryColorChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      VectorButton button = obj as VectorButton;
      if (button == null)
      {
        return;
      }

      // Each colour is checked on its own, so if one was set explicitly and the other left
      // Transparent, only the latter is filled in.
      if (button.PressedColor == Colors.Transparent)
      {
        button.PressedColor = button.PrimaryColor;
      }
      if (button.HoverColor == Colors.Transparent)
      {
        button.HoverColor = button.PrimaryColor;
      }
    }
  }
}
