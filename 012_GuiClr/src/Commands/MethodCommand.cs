using System;
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

namespace GuiClr.Commands
{
    /// <summary>
    /// Allows binding methods of view models to commands directly.
    /// </summary>
    public class MethodCommand : MarkupExtension
    {
        private object m_targetObject;
        private object m_targetProperty;

        public MethodCommand(string method)
        {
            Method = method;
        }

        [ConstructorArgument("method")]
        public string Method { get; set; }

        public object Source { get; set; }
        
		/// <summary>
		/// Only the target element is captured here. The method is looked up when the command runs,
		/// so a DataContext set later is still used.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var info = serviceProvider.GetService(typeof(System.Windows.Markup.IProvideValueTarget)) as System.Windows.Markup.IProvideValueTarget;
            if (info != null)
            {
                m_targetObject = info.TargetObject;
                m_targetProperty = info.TargetProperty;
            }

			return new Command(() => Execute_());
        }

        private void Execute_()
        {
            // Handle method name, target and source.
            var method = Method;
            var source = Source;
            // Without an explicit Source, the target element's DataContext is used. A target that
            // is not a FrameworkElement is itself the source.
            if (source == null)
            {
                // Try to get source from target object's data context as this is mostly the
                // expected behaviour.
                source = m_targetObject;
                if (source != null && source is FrameworkElement)
                    source = (source as FrameworkElement).DataContext;
            }

            // Find a method on source and raise it.
            var info = source?.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing source or method makes the command do nothing. The method must take no
            // parameters, since Invoke passes none. Public and non-public instance methods are
            // both found.
            if (info == null || source == null)
                return;

            info.Invoke(source, null);
        }
    }
}
