using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace GuiClr.Effects
{
    /// <summary>
    /// Prupose of this class is to allow the ability to draw a soft hard against everything out in the border
    /// of the control... that being said, it should be noted that this effect creates a border and expands
    /// the control size
    /// </summary>
    public class MiniGlowEffect : ShaderEffect
    {
        public static readonly DependencyProperty InputProperty = RegisterPixelShaderSamplerProperty("Input", typeof(MiniGlowEffect), 0);

        public Brush Input
        {
            get { return (Brush)GetValue(InputProperty); }
            set { SetValue(InputProperty, value); }
        }

        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register(
            "Width", typeof(double), typeof(MiniGlowEffect),
            new UIPropertyMetadata(1.0, PixelShaderConstantCallback(0)));

        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register(
            "Height", typeof(double), typeof(MiniGlowEffect),
            new UIPropertyMetadata(1.0, PixelShaderConstantCallback(1)));

        public double Height
        {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        public static readonly DependencyProperty ColourProperty = DependencyProperty.Register(
            "Colour", typeof(Color), typeof(MiniGlowEffect),
            new UIPropertyMetadata(Colors.White, PixelShaderConstantCallback(2)));

        public Color Colour
        {
            get { return (Color)GetValue(ColourProperty); }
            set { SetValue(ColourProperty, value); }
        }

        /// <summary>
        /// Padding on every side grows the effect's render area by 6 in each dimension. A 100x40
        /// element renders as 106x46 so the glow is not clipped.
        /// </summary>
        private const double k_glowSize = 3.0;

        /// <summary>
        /// Created on the first construction and frozen, so every instance and the
        /// attached-property handlers can point at the same shader.
        /// </summary>
        static PixelShader ms_shader = null;
        public MiniGlowEffect()
        {
            if (ms_shader == null)
            {
                ms_shader = new PixelShader();
                string assemblyName = System.Reflection.Assembly.GetAssembly(typeof(MiniGlowEffect)).GetName().Name;
                ms_shader.UriSource = new Uri("pack://application:,,,/" + assemblyName + ";component/MiniGlowEffect.fxo");
                ms_shader.Freeze();
            }

            PixelShader = ms_shader;
            PaddingLeft = k_glowSize;
            PaddingTop = k_glowSize;
            PaddingRight = k_glowSize;
            PaddingBottom = k_glowSize;

            // Sends the defaults (Width and Height 1.0, Colour white) to the shader.
            UpdateShaderValue(InputProperty);
            UpdateShaderValue(WidthProperty);
            UpdateShaderValue(HeightProperty);
            UpdateShaderValue(ColourProperty);
        }

        // Allows for the drawing of the soft glow to be attachable onto arbitrary elements
        // GetMiniGlowColour and SetMiniGlowColour are a getter and setter to allow
        // for the setting of the dependency object
        #region MiniGlowColour implementation
        public static Color GetMiniGlowColour(DependencyObject obj)
        {
            return (Color)obj.GetValue(MiniGlowColourProperty);
        }

        public static void SetMiniGlowColour(DependencyObject obj, Color value)
        {
            obj.SetValue(MiniGlowColourProperty, value);
        }

        // Declare the property as an attached property
        // RegisterAttributed(named the miniGlow colour property, the type of property, the parent of this element,
        // and the defined datatype
        public static readonly DependencyProperty MiniGlowColourProperty =
            DependencyProperty.RegisterAttached("MiniGlowColour", typeof(Color), typeof(MiniGlowEffect),
                new UIPropertyMetadata(OnMiniGlowColourChanged_));

        // Holds the glow effect already created for an element so later colour changes reuse it
        private static readonly DependencyProperty AttachedGlowProperty =
            DependencyProperty.RegisterAttached("AttachedGlow", typeof(MiniGlowEffect), typeof(MiniGlowEffect),
                new PropertyMetadata(null));

        /// <summary>
        /// Only FrameworkElements are handled. Other targets, and values that are not a Color, are
        /// ignored.
        /// </summary>
        private static void OnMiniGlowColourChanged_(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            // if o is a framework element and e is a valud Color then continue
            if (!(o is FrameworkElement) || !(e.NewValue is Color)) 
                return;

            FrameworkElement element = (FrameworkElement)o;
            MiniGlowEffect existingEffect = element.GetValue(AttachedGlowProperty) as MiniGlowEffect;
            if (existingEffect != null)
            {
                existingEffect.Colour = (Color)e.NewValue;
                return;
            }
            MiniGlowEffect glowEffect = new MiniGlowEffect();
            element.SetValue(AttachedGlowProperty, glowEffect);
            glowEffect.Colour = (Color)e.NewValue;  // set mini glow effect with a Color value within the e class
            // ActualWidth and ActualHeight are 0 before the first layout. The SizeChanged handler
            // corrects them later.
            glowEffect.Width = element.ActualWidth;
            glowEffect.Height = element.ActualHeight;

            // An element that is not loaded yet gets the effect from the Loaded handler instead.
            if (element.IsLoaded)
                element.Effect = glowEffect;

            element.Loaded += delegate(Object obj, RoutedEventArgs args)
            {
                // Unloaded clears the shader, so it must be restored before the effect is
                // reattached when the element loads again.
                glowEffect.PixelShader = ms_shader;
                element.Effect = glowEffect;
            };

            element.Unloaded += delegate(Object obj, RoutedEventArgs args)
            {
                // Drops the shader and the effect while the element is out of the tree.
                glowEffect.PixelShader = null;
                element.Effect = null;
            };

            element.SizeChanged += delegate(Object obj, SizeChangedEventArgs args)
            {
                // Keeps the shader's Width and Height constants equal to the element's rendered
                // size.
                glowEffect.Width = args.NewSize.Width;
                glowEffect.Height = args.NewSize.Height;
            };
        }
        #endregion
    }
}
