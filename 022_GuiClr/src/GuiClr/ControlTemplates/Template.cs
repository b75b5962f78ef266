/*
 * Keeps event handler delegates inside holder objects, so the holder can be passed around and
 * shared. The root holder's + and - operators change its stored delegate in place and return the
 * same instance, so holder += handler updates every place that shares that holder.
 */
using System;

using GuiClr.Client.ViewControls;

namespace GuiClr.ControlTemplates
{
    internal class RootInfoHandlerHolder
    {
        public RootInfoHandler pDelegate;

        public static RootInfoHandlerHolder operator +(RootInfoHandlerHolder pInstance, RootInfoHandler pDelegate)
        {
            // The first handler is stored as it is. Later handlers are combined into a multicast
            // chain, which invokes them in the order they were added.
            if (pInstance.pDelegate == null)
                pInstance.pDelegate = pDelegate;
            else
                pInstance.pDelegate = (RootInfoHandler)Delegate.Combine(pInstance.pDelegate, pDelegate);
            return pInstance;
        }
        public static RootInfoHandlerHolder operator -(RootInfoHandlerHolder pInstance, RootInfoHandler pDelegate)
        {
            if (pInstance.pDelegate != null)
                pInstance.pDelegate = (RootInfoHandler)Delegate.Remove(pInstance.pDelegate, pDelegate);
            return pInstance;
        }
    }

    internal class EntityInfoHandlerHolder
    {
        public EntityInfoHandler pDelegate;
    }
}
