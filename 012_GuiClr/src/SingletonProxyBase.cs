namespace GuiClr
{
    using GuiClr.Controls;

    /// <summary>
    /// A base clase for proxy classes that store a single instance.
    /// </summary>
    /// <typeparam name="TInstance">The type for the proxy instance, e.g. CloudStore.</typeparam>
    /// <typeparam name="TFactory">A factory class that supplies an instance of the proxy.</typeparam>
    public class SingletonProxyBase<TInstance, TFactory> : ProxyBase, IClosable
        where TInstance : class
        where TFactory : IFactory<TInstance>, new()
    {
        /// <summary>
        /// The singleton instance.
        /// </summary>
        protected static TInstance ms_instance;

        /// <summary>
        /// Gets the factory instance or constructs an instance using the associated factory.
        /// </summary>
        public static TInstance Instance
        {
            get
            {
                // ms_instance is static per closed generic type, so each TInstance/TFactory pair
                // keeps its own slot.
                if (ms_instance == null)
                {
                    // A new factory is built for every creation. If Create returns null, the next
                    // read calls a factory again.
                    ms_instance = new TFactory().Create();
                }

                return ms_instance;
            }
        }

        /// <summary>
        /// Checks on whether the singleton instance has been initialized or not.
        /// </summary>
        public static bool HasInstance => ms_instance != null;

        /// <summary>
        /// The event to signal that the proxy should close.
        /// </summary>
        public event BoolHandler RequestClose;

        /// <summary>
        /// The helper event to invoke the request close event and signal to close.
        /// </summary>
        /// <param name="bValue">A boolean flag; when <see langword="true"/> indicates the proxy should close.</param>
        protected void RequestClose_(bool bValue)
        {
            // No subscribers means nothing happens.
            if (RequestClose != null)
            {
                RequestClose(bValue);
            }
        }

        /// <summary>
        /// A callback function signaling the singleton proxy has been closed.
        /// </summary>
        public virtual void Closed()
        {
            // Clears the shared slot whatever the current instance is. HasInstance turns false,
            // and the next Instance read builds a new one.
            ms_instance = null;
        }
    }
}
