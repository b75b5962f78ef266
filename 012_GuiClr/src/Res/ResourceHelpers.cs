/*
 * A resource key type and two markup extensions. ContextMenuTemplateKey identifies a resource by a
 * Type, and its equality and hash come from that Type, so two keys built from the same type match
 * the same dictionary entry. VectorDrawing and ImageVector each hold a key string. When XAML asks
 * either one for its value, it returns what ResourceLoader gives for that key.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace GuiClr.Res {
    public class ContextMenuTemplateKey : ResourceKey {

        #region members

        private Type m_type;

        #endregion

        #region construction and destructon

        public ContextMenuTemplateKey(Type type) {
            m_type = type;
        }

        #endregion

        #region compare and hash code functions

        public override bool Equals(Object obj) {
            // Only the wrapped Type is compared. A key built with a null type throws
            // NullReferenceException in Equals and GetHashCode.
            return (obj is ContextMenuTemplateKey && ((ContextMenuTemplateKey)obj).m_type.Equals(m_type));
        }

        public override int GetHashCode() {
            // The hash matches Equals, because both depend only on the wrapped Type.
            return m_type.GetHashCode();
        }

        #endregion

        public override System.Reflection.Assembly Assembly {
            get {
                // This reports the key's own assembly as the owner, which WPF uses when it looks
                // the key up in theme dictionaries.
                return typeof(ContextMenuTemplateKey).Assembly;
            }
        }
    }

    [MarkupExtensionReturnType(typeof(DrawingGroup))]
    public class VectorDrawing : MarkupExtension {

        #region members
        private string m_key;
        #endregion

        #region construction and destruction
        public VectorDrawing(string key) {
            m_key = key;
        }
        #endregion

        #region methods
        public override object ProvideValue(IServiceProvider serviceProvider) {
            // ResourceLoader is called each time the extension is evaluated, and the key is passed
            // to it unchecked.
            return ResourceLoader.GetDrawingGroup(m_key);
        }
        #endregion

    }

    [MarkupExtensionReturnType(typeof(DrawingGroup))]
    public class ImageVector : MarkupExtension {

        #region members
        private string m_key;
        #endregion

        #region construction and destruction
        public ImageVector(string key) {
            m_key = key;
        }
        #endregion

        #region methods
        public override object ProvideValue(IServiceProvider serviceProvider) {
            // ResourceLoader.GetSvgSource provides the value here, not GetDrawingGroup.
            return ResourceLoader.GetSvgSource(m_key);
        }
        #endregion

    }

}
