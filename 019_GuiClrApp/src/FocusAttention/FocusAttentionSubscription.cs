using System;

namespace GuiClr.App.FocusAttention
{
    /// <summary>
    /// What a focus-attention Subscribe returns. Disposing it runs the owner's unsubscribe, which
    /// drops the observer if it is still the subscribed one; the owner itself stays alive.
    /// </summary>
    public sealed class FocusAttentionSubscription : IDisposable
    {
        private readonly Action m_unsubscribe;

        public FocusAttentionSubscription(Action unsubscribe)
        {
            m_unsubscribe = unsubscribe;
        }

        public void Dispose()
        {
            m_unsubscribe();
        }
    }
}
