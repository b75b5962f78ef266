/*
 * A shader effect that hands its rendered Input and a Desaturation value to a pixel shader. The
 * static constructor registers both properties and creates one PixelShader from
 * DesaturateEffect.fxo, and every instance shares that shader. Each instance constructor attaches
 * the shared shader and pushes the property values into it. Desaturation goes to constant register
 * 0 and is coerced so that values outside 0 to 1 are rejected.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace GuiClr.Effects
{
    public class DesaturateEffect : ShaderEffect
    {
        public static readonly DependencyProperty InputProperty;
        public static readonly DependencyProperty DesaturationProperty;
        private static PixelShader ms_shader;

        static DesaturateEffect()
        {
            // Implement the InputProperty
            InputProperty = RegisterPixelShaderSamplerProperty("Input", typeof(DesaturateEffect), 0);

            // Implement the DesaturationProperty
            DesaturationProperty =
                DependencyProperty.Register("Desaturation", typeof(double), typeof(DesaturateEffect),
                    new UIPropertyMetadata(0.0, PixelShaderConstantCallback(0), CoerceDesaturation_));

            // Load the pixel shader
            ms_shader = new PixelShader();
            string assemblyName = Assembly.GetAssembly(typeof(DesaturateEffect)).GetName().Name;
            ms_shader.UriSource =
            new Uri("pack://application:,,,/" + assemblyName + ";component/DesaturateEffect.fxo");
        }

        public DesaturateEffect()
        {
            // All instances share the one PixelShader created in the static constructor.
            PixelShader = ms_shader;

            // Update the shader
            UpdateShaderValue(InputProperty);
            // This pushes the 0.0 default, because the constant callback fires only on later
            // changes.
            UpdateShaderValue(DesaturationProperty);
        }

        public Brush Input
        {
            get { return (Brush)GetValue(InputProperty); }
            set { SetValue(InputProperty, value); }
        }

        public double Desaturation
        {
            get { return (double)GetValue(DesaturationProperty); }
            set { SetValue(DesaturationProperty, value); }
        }

        private static object CoerceDesaturation_(DependencyObject d, object value)
        {
            DesaturateEffect effect = (DesaturateEffect)d;
            double newValue = (double)value;
            // An out-of-range value keeps the current Desaturation. For example, with 0.4 set,
            // assigning 1.5 or -0.1 leaves 0.4, while 0.0 and 1.0 are both accepted.
            return newValue < 0 || newValue > 1 ? effect.Desaturation : newValue;
        }
    }
}
