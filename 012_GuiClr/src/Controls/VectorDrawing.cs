/*
 * Control that draws a DrawingGroup at a size and in colours taken from its properties. Assigning
 * DrawingSource runs OnDrawingSourceChanged_, which records an aspect ratio, fills in a missing
 * Width or Height, scales the drawing (a clone if it is frozen), stores it back, swaps the default
 * palette for any set colours and freezes the result. Each colour callback clones the current
 * drawing, recolours the clone from the old colour to the new one and stores it frozen. The Width
 * and Height notifiers rescale the drawing and keep the other dimension in ratio. m_isUpdating and
 * briefly unhooking notifiers keep these callbacks from triggering one another.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using EagleClr;
using GuiClr.Utils;

namespace GuiClr.Controls
{
  /// <summary>
  /// Control used to display a vectro drawing.  Allows color index switching with proper propagation.
  /// </summary>
  public class VectorDrawing : Control, IDisposable
  {
    /// <summary>
    /// Watches Width and Height through PropertyChangeNotifier so either change rescales the
    /// drawing; Dispose unhooks and disposes both.
    /// </summary>
    public VectorDrawing()
    {
      m_widthPropertyNotifier = new PropertyChangeNotifier(this, WidthProperty);
      m_widthPropertyNotifier.ValueChanged += OnWidthChanged_;

      m_heightPropertyNotifier = new PropertyChangeNotifier(this, HeightProperty);
      m_heightPropertyNotifier.ValueChanged += OnHeightChanged_;
    }

    public Color AccentColor
    {
      get
      {
        return (Color) GetValue(AccentColorProperty);
      }
      set
      {
        SetValue(AccentColorProperty, value);
      }
    }

    public DrawingGroup DrawingSource
    {
      get
      {
        return (DrawingGroup) GetValue(DrawingSourceProperty);
      }
      set
      {
        SetValue(DrawingSourceProperty, value);
      }
    }

    public Color PrimaryColor
    {
      get
      {
        return (Color) GetValue(PrimaryColorProperty);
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
        return (Color) GetValue(SecondaryColorProperty);
      }
      set
      {
        SetValue(SecondaryColorProperty, value);
      }
    }

    /// <summary>
    /// Width divided by height, taken from the first drawing assigned while it is still 0 and then
    /// kept for later drawings. Bounds of 200 by 100 give 2.
    /// </summary>
    private double AspectRatio { get; set; }

    public static readonly DependencyProperty AccentColorProperty = DependencyProperty.Register(
      "AccentColor", typeof(Color), typeof(VectorDrawing),
      new UIPropertyMetadata(OnAccentColorChanged_));

    public static readonly DependencyProperty DrawingSourceProperty = DependencyProperty.Register(
      "DrawingSource", typeof(DrawingGroup), typeof(VectorDrawing),
      new UIPropertyMetadata(OnDrawingSourceChanged_));

    public static readonly DependencyProperty PrimaryColorProperty = DependencyProperty.Register(
      "PrimaryColor", typeof(Color), typeof(VectorDrawing),
      new UIPropertyMetadata(OnPrimaryColorChanged_));

    public static readonly DependencyProperty SecondaryColorProperty = DependencyProperty.Register(
      "SecondaryColor", typeof(Color), typeof(VectorDrawing),
      new UIPropertyMetadata(OnSecondaryColorChanged_));

    /// <summary>
    /// Palette the source drawings are expected to use: ApplyDefaultColorsToSvg_ maps these to the
    /// set colours, and the colour callbacks use them as the old colour when none was set.
    /// </summary>
    private static readonly Color k_defaultAccentColor = Colors.MediumAquamarine;
    private static readonly Color k_defaultPrimaryColor = Colors.Black;
    private static readonly Color k_defaultSecondaryColor = Colors.Gray;

    /// <summary>
    /// Equals the value of any colour property never assigned, because none of them registers a
    /// default, so it serves as the unset marker.
    /// </summary>
    private static readonly Color mk_noColor = new Color();

    public void Dispose()
    {
      m_widthPropertyNotifier.ValueChanged -= OnWidthChanged_;
      m_heightPropertyNotifier.ValueChanged -= OnHeightChanged_;

      m_widthPropertyNotifier.Dispose();
      m_heightPropertyNotifier.Dispose();
    }

    /// <summary>
    /// Draws the source at its own coordinates without stretching, so the scaling done in the
    /// callbacks decides the rendered size.
    /// </summary>
    protected override void OnRender(DrawingContext dc)
    {
      base.OnRender(dc);

      DrawingGroup drawing = GetValue(DrawingSourceProperty) as DrawingGroup;
      if (drawing == null)
      {
        return;
      }

      dc.DrawDrawing(drawing);
    }

    /// <summary>
    /// Builds a map from each default colour to its set counterpart, skipping unset ones, and hands
    /// it to DrawingOps.ReplaceVectorColors. With only PrimaryColor set to Red the map holds just
    /// Black to Red. The three keys are distinct constants, so Add never meets a duplicate.
    /// </summary>
    private static void ApplyDefaultColorsToSvg_(DrawingGroup drawing, VectorDrawing vectorDrawing)
    {
      Dictionary<Color, Color> colorMap = new Dictionary<Color, Color>();
      if (vectorDrawing.PrimaryColor != mk_noColor)
      {
        colorMap.Add(k_defaultPrimaryColor, vectorDrawing.PrimaryColor);
      }

      if (vectorDrawing.SecondaryColor != mk_noColor)
      {
        colorMap.Add(k_defaultSecondaryColor, vectorDrawing.SecondaryColor);
      }

      if (vectorDrawing.AccentColor != mk_noColor)
      {
        colorMap.Add(k_defaultAccentColor, vectorDrawing.AccentColor);
      }

      Drawing.DrawingOps.ReplaceVectorColors(drawing, colorMap);
    }

    /// <summary>
    /// Recolours the current drawing when AccentColor changes; before a drawing is set nothing
    /// happens, and ApplyDefaultColorsToSvg_ uses the colour once a drawing arrives.
    /// </summary>
    private static void OnAccentColorChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      VectorDrawing vectorDrawing = obj as VectorDrawing;
      if (vectorDrawing == null)
      {
        return;
      }

      DrawingGroup drawing = vectorDrawing.GetValue(DrawingSourceProperty) as DrawingGroup;
      if (drawing == null)
      {
        return;
      }

      Color oldValue;
      Color newValue;
      try
      {
        oldValue = (Color)e.OldValue;
        newValue = (Color)e.NewValue;
      }
      catch (InvalidCastException)
      {
        // Reached only for values that are not colours; the callback logs and leaves the drawing
        // as it was.
        ms_logger.Error("Failed to cast values as a color. SVG colors not properly updated.");
        return;
      }

      // An unset old colour means the drawing still carries the default, so that default is the
      // colour to replace.
      if (oldValue == mk_noColor)
      {
        oldValue = k_defaultAccentColor;
      }

      // The stored drawing may be frozen, so the change is made on a clone, which is frozen before
      // it is stored.
      DrawingGroup drawingCopy = drawing.Clone();
      Drawing.DrawingOps.ColorizeVectorDrawing(drawingCopy, newValue, oldValue);
      drawingCopy.Freeze();

      // The flag makes OnDrawingSourceChanged_ return at once, so the recoloured copy is not
      // rescaled or recoloured again; the property has no render flag, so InvalidateVisual is
      // needed for OnRender to show it.
      vectorDrawing.m_isUpdating = true;
      vectorDrawing.SetCurrentValue(DrawingSourceProperty, drawingCopy);
      vectorDrawing.m_isUpdating = false;
      vectorDrawing.InvalidateVisual();
    }

    /// <summary>
    /// Runs for each new non-null drawing unless m_isUpdating is already set; the flag stays set
    /// for the whole body so the SetCurrentValue calls below re-enter and return at the guard.
    /// </summary>
    private static void OnDrawingSourceChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      VectorDrawing vectorDrawing = obj as VectorDrawing;
      if (vectorDrawing == null)
      {
        return;
      }

      DrawingGroup drawing = e.NewValue as DrawingGroup;
      if (drawing == null)
      {
        return;
      }

      if (vectorDrawing.m_isUpdating)
      {
        return;
      }

      vectorDrawing.m_isUpdating = true;
      if (vectorDrawing.AspectRatio.Equals(0.0d))
      {
        vectorDrawing.AspectRatio = drawing.Bounds.Width / drawing.Bounds.Height;
      }

      // Neither dimension set: the drawing's bounds become the size. Both notifiers are unhooked
      // first so OnHeightChanged_ and OnWidthChanged_ do not rescale while the pair is half
      // written.
      if (!vectorDrawing.Height.HasValue() && !vectorDrawing.Width.HasValue())
      {
        vectorDrawing.m_heightPropertyNotifier.ValueChanged -= vectorDrawing.OnHeightChanged_;
        vectorDrawing.m_widthPropertyNotifier.ValueChanged -= vectorDrawing.OnWidthChanged_;

        vectorDrawing.SetCurrentValue(HeightProperty, drawing.Bounds.Height);
        vectorDrawing.SetCurrentValue(WidthProperty, drawing.Bounds.Width);

        vectorDrawing.m_heightPropertyNotifier.ValueChanged += vectorDrawing.OnHeightChanged_;
        vectorDrawing.m_widthPropertyNotifier.ValueChanged += vectorDrawing.OnWidthChanged_;
      }
      else if (!vectorDrawing.Width.HasValue())
      {
        // Only Height set: width follows from the ratio, e.g. height 50 at ratio 2 gives width
        // 100; the width notifier is unhooked so this write does not feed back.
        vectorDrawing.m_widthPropertyNotifier.ValueChanged -= vectorDrawing.OnWidthChanged_;

        vectorDrawing.SetCurrentValue(WidthProperty, vectorDrawing.Height * vectorDrawing.AspectRatio);

        vectorDrawing.m_widthPropertyNotifier.ValueChanged += vectorDrawing.OnWidthChanged_;
      }
      else if (!vectorDrawing.Height.HasValue())
      {
        // Only Width set: height is width over the ratio, e.g. width 100 at ratio 2 gives 50.
        vectorDrawing.m_heightPropertyNotifier.ValueChanged -= vectorDrawing.OnHeightChanged_;

        vectorDrawing.SetCurrentValue(HeightProperty, vectorDrawing.Width / vectorDrawing.AspectRatio);

        vectorDrawing.m_heightPropertyNotifier.ValueChanged += vectorDrawing.OnHeightChanged_;
      }
      
      // A frozen drawing cannot be changed, so a clone is scaled and stored; an unfrozen one is
      // scaled in place.
      if (drawing.IsFrozen)
      {
        DrawingGroup drawingCopy = drawing.Clone();
        Drawing.DrawingOps.ScaleVectorDrawing(drawingCopy, (float)vectorDrawing.Width, (float)vectorDrawing.Height);
        vectorDrawing.SetCurrentValue(DrawingSourceProperty, drawingCopy);
      }
      else
      {
        Drawing.DrawingOps.ScaleVectorDrawing(drawing, (float)vectorDrawing.Width, (float)vectorDrawing.Height);
        vectorDrawing.SetCurrentValue(DrawingSourceProperty, drawing);
      }

      // Colours go on after scaling and before the freeze, since a frozen drawing can no longer be
      // changed; from here on size and colour changes work on clones.
      ApplyDefaultColorsToSvg_(vectorDrawing.DrawingSource, vectorDrawing);
      vectorDrawing.DrawingSource.Freeze();
      vectorDrawing.m_isUpdating = false;
      vectorDrawing.InvalidateVisual();
    }

    /// <summary>
    /// Same steps as OnAccentColorChanged_, falling back to k_defaultPrimaryColor when the old
    /// colour is unset.
    /// </summary>
    private static void OnPrimaryColorChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      VectorDrawing vectorDrawing = obj as VectorDrawing;
      if (vectorDrawing == null)
      {
        return;
      }

      DrawingGroup drawing = vectorDrawing.GetValue(DrawingSourceProperty) as DrawingGroup;
      if (drawing == null)
      {
        return;
      }

      Color oldValue;
      Color newValue;
      try
      {
        oldValue = (Color)e.OldValue;
        newValue = (Color)e.NewValue;
      }
      catch (InvalidCastException)
      {
        ms_logger.Error("Failed to cast values as a color. SVG colors not properly updated.");
        return;
      }

      if (oldValue == mk_noColor)
      {
        oldValue = k_defaultPrimaryColor;
      }

      DrawingGroup drawingCopy = drawing.Clone();
      Drawing.DrawingOps.ColorizeVectorDrawing(drawingCopy, newValue, oldValue);
      drawingCopy.Freeze();

      vectorDrawing.m_isUpdating = true;
      vectorDrawing.SetCurrentValue(DrawingSourceProperty, drawingCopy);
      vectorDrawing.m_isUpdating = false;
      vectorDrawing.InvalidateVisual();
    }

    /// <summary>
    /// Same steps as OnAccentColorChanged_, falling back to k_defaultSecondaryColor when the old
    /// colour is unset.
    /// </summary>
    private static void OnSecondaryColorChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
    {
      VectorDrawing vectorDrawing = obj as VectorDrawing;
      if (vectorDrawing == null)
      {
        return;
      }

      DrawingGroup drawing = vectorDrawing.GetValue(DrawingSourceProperty) as DrawingGroup;
      if (drawing == null)
      {
        return;
      }

      Color oldValue;
      Color newValue;
      try
      {
        oldValue = (Color)e.OldValue;
        newValue = (Color)e.NewValue;
      }
      catch (InvalidCastException)
      {
        ms_logger.Error("Failed to cast values as a color. SVG colors not properly updated.");
        return;
      }

      if (oldValue == mk_noColor)
      {
        oldValue = k_defaultSecondaryColor;
      }

      DrawingGroup drawingCopy = drawing.Clone();
      Drawing.DrawingOps.ColorizeVectorDrawing(drawingCopy, newValue, oldValue);
      drawingCopy.Freeze();

      vectorDrawing.m_isUpdating = true;
      vectorDrawing.SetCurrentValue(DrawingSourceProperty, drawingCopy);
      vectorDrawing.m_isUpdating = false;
      vectorDrawing.InvalidateVisual();
    }

    /// <summary>
    /// Keeps Width at Height times AspectRatio and rescales the drawing once both dimensions have
    /// values. The width notifier is unhooked during the write so OnWidthChanged_ does not set
    /// Height back. Example: height 40 at ratio 2.5 sets width 100.
    /// </summary>
    private void OnHeightChanged_(object sender, EventArgs e)
    {
      PropertyChangeNotifier notifier = sender as PropertyChangeNotifier;
      if (notifier?.PropertySource as VectorDrawing == null)
      {
        return;
      }

      if (DrawingSource == null)
      {
        return;
      }

      DrawingGroup drawing = DrawingSource;
      if (drawing != null && Width.HasValue() && Height.HasValue())
      {
        // An unfrozen drawing is scaled in place and frozen; a frozen one is cloned first. Either
        // way the result is stored with m_isUpdating set so OnDrawingSourceChanged_ leaves it
        // alone.
        if (!drawing.IsFrozen)
        {
          m_widthPropertyNotifier.ValueChanged -= OnWidthChanged_;
          SetCurrentValue(WidthProperty, Height * AspectRatio);
          m_widthPropertyNotifier.ValueChanged += OnWidthChanged_;
          Drawing.DrawingOps.ScaleVectorDrawing(drawing, (float) Width, (float) Height);
          drawing.Freeze();
          m_isUpdating = true;
          SetCurrentValue(DrawingSourceProperty, drawing);
          m_isUpdating = false;
        }
        else
        {
          DrawingGroup drawingCopy = drawing.Clone();
          m_widthPropertyNotifier.ValueChanged -= OnWidthChanged_;
          SetCurrentValue(WidthProperty, Height * AspectRatio);
          m_widthPropertyNotifier.ValueChanged += OnWidthChanged_;
          Drawing.DrawingOps.ScaleVectorDrawing(drawingCopy, (float) Width, (float) Height);
          drawingCopy.Freeze();
          m_isUpdating = true;
          SetCurrentValue(DrawingSourceProperty, drawingCopy);
          m_isUpdating = false;
        }
      }
    }

    /// <summary>
    /// Mirror of OnHeightChanged_: Height becomes Width over AspectRatio, e.g. width 120 at ratio 2
    /// gives 60, with the height notifier unhooked during the write.
    /// </summary>
    private void OnWidthChanged_(object sender, EventArgs e)
    {
      PropertyChangeNotifier notifier = sender as PropertyChangeNotifier;
      if (notifier?.PropertySource as VectorDrawing == null)
      {
        return;
      }

      if (DrawingSource == null)
      {
        return;
      }

      DrawingGroup drawing = DrawingSource;
      if (drawing != null && Width.HasValue() && Height.HasValue())
      {
        if (!drawing.IsFrozen)
        {
          m_heightPropertyNotifier.ValueChanged -= OnHeightChanged_;
          SetCurrentValue(HeightProperty, Width / AspectRatio);
          m_heightPropertyNotifier.ValueChanged += OnHeightChanged_;
          Drawing.DrawingOps.ScaleVectorDrawing(drawing, (float)Width, (float)Height);
          drawing.Freeze();
          m_isUpdating = true;
          SetCurrentValue(DrawingSourceProperty, drawing);
          m_isUpdating = false;
        }
        else
        {
          DrawingGroup drawingCopy = drawing.Clone();
          m_heightPropertyNotifier.ValueChanged -= OnHeightChanged_;
          SetCurrentValue(HeightProperty, Width / AspectRatio);
          m_heightPropertyNotifier.ValueChanged += OnHeightChanged_;
          Drawing.DrawingOps.ScaleVectorDrawing(drawingCopy, (float)Width, (float)Height);
          drawingCopy.Freeze();
          m_isUpdating = true;
          SetCurrentValue(DrawingSourceProperty, drawingCopy);
          m_isUpdating = false;
        }
      }
    }

    private static readonly EagleClr.Logger ms_logger = new EagleClr.Logger("GuiClr.Controls.VectorDrawing");

    private readonly PropertyChangeNotifier m_heightPropertyNotifier;
    private readonly PropertyChangeNotifier m_widthPropertyNotifier;

    /// <summary>
    /// Set while this class stores a drawing it has already prepared, telling
    /// OnDrawingSourceChanged_ to skip it.
    /// </summary>
    private bool m_isUpdating;
  }
}
