using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace GuiClr.Animations
{
    /// <summary>
    /// Animates a LinearGradientBrush by blending the colour and offset of each gradient stop in
    /// turn.
    /// </summary>
    public class GradientBrushAnimation : AnimationTimeline
    {
        public GradientBrushAnimation()
            : base()
        {
        }

        public GradientBrushAnimation(LinearGradientBrush fromValue, LinearGradientBrush toValue, Duration duration)
            : this()
        {
            this.From = fromValue;
            this.To = toValue;
            this.Duration = duration;
        }

        /// <summary>
        /// From
        /// </summary>  
        public LinearGradientBrush From
        {
            get
            {
                return (LinearGradientBrush)GetValue(FromProperty);
            }
            set
            {
                SetValue(FromProperty, value);
            }
        }

        public static readonly DependencyProperty FromProperty =
            DependencyProperty.Register("From",
                typeof(LinearGradientBrush),
                typeof(GradientBrushAnimation),
                new UIPropertyMetadata(null));

        /// <summary>
        /// To
        /// </summary>    
        public LinearGradientBrush To
        {
            get
            {
                return (LinearGradientBrush)GetValue(ToProperty);
            }
            set
            {
                SetValue(ToProperty, value);
            }
        }

        public static readonly DependencyProperty ToProperty =
            DependencyProperty.Register("To",
                typeof(LinearGradientBrush),
                typeof(GradientBrushAnimation),
                new UIPropertyMetadata(null));

        /// <summary>
        /// Creates a modifiable clone of this Animation, making deep copies of this object's values.
        /// When copying this object's dependency properties, expression objects are copied, but 
        /// not evaluated.  
        /// </summary>
        public new GradientBrushAnimation Clone()
        {
            return (GradientBrushAnimation)base.Clone();
        }

        /// <summary>
        /// Returns this animation's value.
        /// </summary>
        public sealed override object GetCurrentValue(
            object defaultOriginValue,
            object defaultDestinationValue,
            AnimationClock animationClock)
        {
            // Without a start (From or default origin) and an end (To or default destination) there
            // is nothing to blend, so the animation gives null.
            if (( defaultOriginValue == null && From == null) ||
                (defaultDestinationValue == null && To == null))
            {
                return null;
            }

            return GetCurrentValue(
                (LinearGradientBrush)defaultOriginValue,
                (LinearGradientBrush)defaultDestinationValue,
                animationClock);
        }

        /// <summary>
        /// Returns this animation's value.
        /// </summary>
        public LinearGradientBrush GetCurrentValue(LinearGradientBrush defaultOriginValue, LinearGradientBrush defaultDestinationValue, AnimationClock animationClock)
        {
            ReadPreamble();

            return GetCurrentValueCore(defaultOriginValue, defaultDestinationValue, animationClock);
        }

        /// <summary>
        /// Calculates the value this animation believes should be the current value for the property.
        /// </summary>
        protected LinearGradientBrush GetCurrentValueCore(LinearGradientBrush defaultOriginValue, LinearGradientBrush defaultDestinationValue, AnimationClock animationClock)
        {
            // A From or To that is not set falls back to the property's base or destination value.
            LinearGradientBrush from = From ?? defaultOriginValue;
            LinearGradientBrush to = To ?? defaultDestinationValue;

            // check to see if from and to are consistent
            // if from and to do not have the same # of gradient stops
            // this cannot be animated
            if (from.GradientStops.Count != to.GradientStops.Count ||
                animationClock.CurrentProgress.HasValue == false)
            {
                return from;
            }
            
            if (animationClock.CurrentProgress.Value == 0)
            {
                // at the start of the animation
                return from;
            }

            // gradient stop list is the same now
            // blend gradient stops
            GradientStopCollection gradientStopCollection = new GradientStopCollection(from.GradientStops.Count);

            for (int iStop = 0; iStop < from.GradientStops.Count; ++iStop)
            {
                GradientStop fromStop = from.GradientStops[iStop];
                GradientStop toStop = to.GradientStops[iStop];

                Color fromColor = fromStop.Color;
                // Colour maths runs per channel, alpha included: halfway from red (255,0,0) to
                // blue (0,0,255) gives (127.5, 0, 127.5) before it is stored.
                Color deltaColor = Color.Subtract(toStop.Color, fromColor );
                deltaColor = Color.Multiply(deltaColor, (float)animationClock.CurrentProgress.Value);

                Color animatedColor = Color.Add(deltaColor, fromColor );

                double fromOffset = fromStop.Offset;
                double toOffset = toStop.Offset;

                // An offset from 0.2 to 0.6 at progress 0.25 becomes 0.3.
                double animatedOffset = fromOffset + (toOffset - fromOffset) * animationClock.CurrentProgress.Value;

                gradientStopCollection.Add(new GradientStop(animatedColor, animatedOffset));
            }

            // The start and end points are taken from the From brush, so a change of direction
            // between the brushes is not animated.
            return new LinearGradientBrush(gradientStopCollection, from.StartPoint, from.EndPoint);
        }

        /// <summary>
        /// Specifies the type of value the animation generates.
        /// </summary>
        public override Type TargetPropertyType
        {
            get
            {
                return typeof(LinearGradientBrush);
            }
        }

        /// <summary>
        /// Creates a new instance of the animation object.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new GradientBrushAnimation();
        }

    }
}
