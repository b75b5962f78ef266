/*
 * A WPF shader effect that samples the element's rendered Input and feeds a Colour and an Amount
 * to a pixel shader loaded from this assembly's ColourizeEffect.fxo resource. Colour goes to
 * shader constant register 0 and Amount to register 1. Their defaults are transparent and 1.0.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;


namespace GuiClr.Effects {
    public class ColourizeEffect : ShaderEffect {

        public static readonly DependencyProperty InputProperty = RegisterPixelShaderSamplerProperty("Input", typeof(ColourizeEffect), 0);

        public Brush Input {
            get { return (Brush)GetValue(InputProperty); }
            set { SetValue(InputProperty, value); }
        }

        public static readonly DependencyProperty ColourProperty = DependencyProperty.Register(
             "Colour", typeof(Color), typeof(ColourizeEffect), new UIPropertyMetadata(Colors.Transparent, PixelShaderConstantCallback(0)));

        public Color Colour {
            get { return (Color)GetValue(ColourProperty); }
            set { SetValue(ColourProperty, value); }
        }

        public static readonly DependencyProperty AmountProperty = DependencyProperty.Register(
            "Amount", typeof(double), typeof(ColourizeEffect),
            new UIPropertyMetadata(1.0, PixelShaderConstantCallback(1)));

        public double Amount {
            get { return (double)GetValue(AmountProperty); }
            set { SetValue(AmountProperty, value); }
        }


        public ColourizeEffect() {
            PixelShader = new PixelShader();
            // The pack URI is built from this class's own assembly name, so the .fxo file must be
            // a resource of that assembly.
            string assemblyName = System.Reflection.Assembly.GetAssembly(typeof(ColourizeEffect)).GetName().Name;
            PixelShader.UriSource = new Uri("pack://application:,,,/" + assemblyName + ";component/ColourizeEffect.fxo");
            // Freezing must come after UriSource is set, because a frozen PixelShader can no
            // longer be changed.
            PixelShader.Freeze();
            // The constant callbacks run only when a value changes, so these calls push the
            // current values, including the defaults, into the shader.
            UpdateShaderValue(InputProperty);
            UpdateShaderValue(ColourProperty);
            UpdateShaderValue(AmountProperty);
        }
    }
}
