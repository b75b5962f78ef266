using GuiClr.App;

namespace GuiClr.ViewWindow {
    /// <summary>
    /// Creates LPR channel managers.
    /// </summary>
    public class LprChannelManagerFactory : ILprChannelManagerFactory {
        /// <summary>
        /// Creates an LPR channel manager.
        /// </summary>
        /// <param name="serverGid">
        /// Identifies the server on which the LPR channels reside.
        /// </param>
        public ILprChannelManager Create(ServerGid serverGid) {
            // Only the server is supplied here; the other two arguments are always null for
            // channel managers made by this factory.
            return new LprChannelManager(serverGid, null, null);
        }
    }
}
