/*
 * Three binding markup extensions, each of which sets the converter on the underlying Binding_
 * when it is built. VisiBinding uses the shared VisibilityConverter instance, and VisiEnumBinding
 * uses the shared Enum2VisibilityConverter instance. VisiFlagBinding uses the shared
 * Flag2VisibilityConverter instance. The two enum variants also pass the given flag as the
 * ConverterParameter.
 */
using System;
using System.Windows.Markup;

using GuiClr.Conv;

namespace GuiClr.Markup {
    [MarkupExtensionReturnType(typeof(object))]
    public class VisiBinding : BindingMarkupExtension {

        #region construction and destruction
        public VisiBinding()
            : base() {
            // Both constructors set the converter, so the binding always has it, whether or not a
            // path is given.
            Binding_.Converter = SingletonConverter<VisibilityConverter>.Instance;
        }

        public VisiBinding(string path)
            : base(path) {
            Binding_.Converter = SingletonConverter<VisibilityConverter>.Instance;
        }
        #endregion
    }

    [MarkupExtensionReturnType(typeof(object))]
    public class VisiEnumBinding : BindingMarkupExtension {

        #region construction and destruction

        public VisiEnumBinding(string path, object flag)
            : base(path) {
            Binding_.Converter = SingletonConverter<Enum2VisibilityConverter>.Instance;
            // The flag is stored unchanged as the ConverterParameter for the converter to
            // interpret.
            Binding_.ConverterParameter = flag;
        }

        #endregion

    }

    [MarkupExtensionReturnType(typeof(object))]
    public class VisiFlagBinding : BindingMarkupExtension {

        #region construction and destruction

        public VisiFlagBinding(string path, object flag)
            : base(path) {
            Binding_.Converter = SingletonConverter<Flag2VisibilityConverter>.Instance;
            // Flag2VisibilityConverter parses this flag as a member name of the bound enum's type.
            // It shows the element only when that bit is set in the bound value.
            Binding_.ConverterParameter = flag;
        }

        #endregion

    }
}
