/*
 * A shader effect that hands its rendered Input, four corner colours and an Amount to a pixel
 * shader loaded from GradientColourizeEffect.fxo. The static constructor registers each property
 * once. TopLeft, TopRight, BottomLeft and BottomRight go to constant registers 0 to 3, and Amount
 * goes to register 4. Each property's callback copies a new value into its register. Every
 * instance builds its own PixelShader, which is not frozen, and pushes all current values into it
 * before first use.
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
    public class GradientColourizeEffect : ShaderEffect
    {
        /// <summary>
        /// Input is bound to sampler register 0, which receives the element's rendered image when
        /// the effect is applied.
        /// </summary>
        public static readonly DependencyProperty InputProperty;
        /// <summary>
        /// The four corner colours all default to black.
        /// </summary>
        public static readonly DependencyProperty TopLeftProperty;
        public static readonly DependencyProperty TopRightProperty;
        public static readonly DependencyProperty BottomLeftProperty;
        public static readonly DependencyProperty BottomRightProperty;
        /// <summary>
        /// Amount defaults to 1.0, and no coercion limits its range.
        /// </summary>
        public static readonly DependencyProperty AmountProperty;

        static GradientColourizeEffect()
        {
            // Implement the InputProperty
            InputProperty = RegisterPixelShaderSamplerProperty("Input", typeof(GradientColourizeEffect), 0);

            // Implement the TopLeftProperty
            TopLeftProperty = DependencyProperty.Register("TopLeft", typeof(Color), typeof(GradientColourizeEffect),
                new UIPropertyMetadata(Colors.Black, PixelShaderConstantCallback(0)));

            // Implement the TopRightProperty
            TopRightProperty = DependencyProperty.Register("TopRight", typeof(Color), typeof(GradientColourizeEffect),
                new UIPropertyMetadata(Colors.Black, PixelShaderConstantCallback(1)));

            // Implement the BottomLeftProperty
            BottomLeftProperty = DependencyProperty.Register("BottomLeft", typeof(Color), typeof(GradientColourizeEffect),
                new UIPropertyMetadata(Colors.Black, PixelShaderConstantCallback(2)));

            // Implement the BottomRightProperty
            BottomRightProperty = DependencyProperty.Register("BottomRight", typeof(Color), typeof(GradientColourizeEffect),
                new UIPropertyMetadata(Colors.Black, PixelShaderConstantCallback(3)));

            // Implement the AmountProperty
            AmountProperty = DependencyProperty.Register("Amount", typeof(double), typeof(GradientColourizeEffect),
                new UIPropertyMetadata(1.0, PixelShaderConstantCallback(4)));
        }

        public GradientColourizeEffect()
        {
            // Unlike DesaturateEffect, this type has no shared shader, so each instance loads the
            // resource again.
            PixelShader pixelShader = new PixelShader();
            string assemblyName = Assembly.GetAssembly(typeof(GradientColourizeEffect)).GetName().Name;
            pixelShader.UriSource = new Uri("pack://application:,,,/" + assemblyName + ";component/GradientColourizeEffect.fxo");

            // The shader is assigned before the UpdateShaderValue calls, so the pushed values have
            // a shader to go to.
            PixelShader = pixelShader;

            // Update the shader
            UpdateShaderValue(InputProperty);
            // The constant callbacks fire only on changes, so without these calls the registers
            // would not receive the black and 1.0 defaults until a property was set.
            UpdateShaderValue(TopLeftProperty);
            UpdateShaderValue(TopRightProperty);
            UpdateShaderValue(BottomLeftProperty);
            UpdateShaderValue(BottomRightProperty);
            UpdateShaderValue(AmountProperty);
        }

        public Brush Input
        {
            get { return (Brush)GetValue(InputProperty); }
            set { SetValue(InputProperty, value); }
        }

        /// <summary>
        /// Reading a corner property returns its effective value, which stays black until it is
        /// set.
        /// </summary>
        public Color TopLeft
        {
            get { return (Color)GetValue(TopLeftProperty); }
            set { SetValue(TopLeftProperty, value); }
        }

        public Color TopRight
        {
            get { return (Color)GetValue(TopRightProperty); }
            set { SetValue(TopRightProperty, value); }
        }

        public Color BottomLeft
        {
            get { return (Color)GetValue(BottomLeftProperty); }
            set { SetValue(BottomLeftProperty, value); }
        }

        public Color BottomRight
        {
            get { return (Color)GetValue(BottomRightProperty); }
            set { SetValue(BottomRightProperty, value); }
        }

        /// <summary>
        /// Any double set here reaches register 4 unchanged.
        /// </summary>
        public double Amount
        {
            get { return (double)GetValue(AmountProperty); }
            set { SetValue(AmountProperty, value); }
        }
    }
}
