/*
 * A thin IApplicationWrapper over a WPF Application that exposes its resources and a typed
 * resource lookup.
 */
using System.Windows;

namespace GuiClr.App.Theme
{
    public class ApplicationWrapper: IApplicationWrapper
    {
        private Application m_application;

        public ApplicationWrapper(Application application)
        {
            m_application = application;
        }

        public ResourceDictionary Resources => m_application.Resources;

        public T TryFindResource<T>(string resourceName)
        {
            // Casts the lookup result directly, so a missing key yields null, and unboxing that
            // null throws when T is a value type.
            return (T)m_application.TryFindResource(resourceName);
        }
    }
}
