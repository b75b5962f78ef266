using System;

namespace GuiClr
{
    /// <summary>
    /// A class that composes access to a singleton instance.  Provides an ease factor for creating any singleton instance.
    /// </summary>
    /// <typeparam name="TInstance">The type of singleton instance.</typeparam>
    public class SingletonProvider<TInstance>
    {
        /// <summary>
        /// The initializing constructor.
        /// </summary>
        /// <param name="hasInstance">A check function as to whether an instance has been initialized or not.</param>
        /// <param name="getInstance">A function to retrieve the singleton instance.</param>
        public SingletonProvider(
            Func<bool> hasInstance,
            Func<TInstance> getInstance)
        {
            // Neither delegate is cached or evaluated here. Both run on every read, so the
            // provider always reflects the current state of the owner.
            m_hasInstance = hasInstance ?? throw new ArgumentNullException(nameof(hasInstance));
            m_getInstance = getInstance ?? throw new ArgumentNullException(nameof(getInstance));
        }

        /// <summary>
        /// Returns whether there has been a singleton instance initialized.
        /// </summary>
        public bool HasInstance => m_hasInstance();

        /// <summary>
        /// Returns the recorded singleton instance.
        /// </summary>
        public TInstance Instance => m_getInstance();

        private readonly Func<bool> m_hasInstance;
        private readonly Func<TInstance> m_getInstance;
    }
}
