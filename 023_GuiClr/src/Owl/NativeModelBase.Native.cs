namespace Owl
{
    public abstract partial class NativeModelBase
    {
        /// <summary>
        /// Lets the derived controller drop its callbacks, then frees the model block that
        /// Initialize handed to CreateModel_; a second call finds no model and does nothing.
        /// </summary>
        protected unsafe void Detach()
        {
            if (m_pModel == null)
                return;
            OnDetach_();
            Module1.delete(m_pModel, 16UL);
            m_pModel = null;
        }
    }
}
