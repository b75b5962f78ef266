using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace GuiClr.Markup {
    /// <summary>
    /// Base of the binding shortcuts: holds a Binding that derived classes set up, and provides
    /// it as the markup value.
    /// </summary>
    [MarkupExtensionReturnType(typeof(object))]
    public abstract class BindingMarkupExtension : MarkupExtension {

        protected BindingMarkupExtension() {
            Binding_ = new Binding();
        }

        protected BindingMarkupExtension(string path) {
            Binding_ = new Binding(path);
        }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return Binding_.ProvideValue(serviceProvider);
        }

        protected Binding Binding_ { get; }
    }
}
