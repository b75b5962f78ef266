namespace GuiClr.Containers
{
    /// <summary>
    /// Determines the class of the key that will be used to determine the priority queue's ordering
    /// </summary>
    internal class PriorityQueueKeyGenerator
    {
        /// <summary>
        /// Creates a key that will be used for comparing and prioritizing items in the queue
        /// </summary>
        /// <param name="value">The value which the key will be associated with</param>
        /// <param name="priority">The priority that the value is associated with.</param>
        public static PriorityQueueKey CreateKey(string value, int priority)
        {
            // Each call takes the next counter value, so on a single thread a key created later
            // carries a larger count than earlier ones.
            PriorityQueueKey key = new PriorityQueueKey(priority, ms_lastKey);
            ms_lastKey += 1;
            return key;
        }

        private static ulong ms_lastKey;
    }
}
