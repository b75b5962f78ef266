/*
 * Describes pending changes to a device as small objects. Each subclass of ChangeAction fixes
 * Action to one ChangeActionTypes value and carries the new setting for that change, while the
 * caller sets Device to pick the device it applies to.
 */
using EagleClr;

namespace GuiClr.Setup
{
    internal abstract class ChangeAction
    {
        protected ChangeAction()
        {
        }
        /// <summary>
        /// Each subclass returns a constant, so the kind of change can be read without checking the
        /// runtime type.
        /// </summary>
        public abstract ChangeActionTypes Action { get; }

        public DeviceInfoProxy Device { get; set; }
    }

    internal class ModifyFailoverAction : ChangeAction
    {
        public override ChangeActionTypes Action
        {
            get { return ChangeActionTypes.ModifyFailover; }
        }

        public int FailoverLevel { get; set; }

        public int Priority { get; set; }
    }

    internal class ModifyEndpointSecurity : ChangeAction
    {
        public override ChangeActionTypes Action
        {
            get { return ChangeActionTypes.ModifyEndpointSecurity; }
        }

        public SecureConnectionTypes SecurityType { get; set; }
    }
    
    internal class ModifyNetworkType : ChangeAction
    {
        public override ChangeActionTypes Action
        {
            get { return ChangeActionTypes.ModifyNetworkType; }
        }

        public NetworkAreaType NetworkType { get; set; }
    }

    internal class ModifyAdvancedConnectionSettings : ChangeAction
    {
        public override ChangeActionTypes Action
        {
            get { return ChangeActionTypes.ModifyAdvancedConnectionSettings; }
        }

        public AdvancedConnectionSettings AdvancedConnectionSettings { get; set; }
    }

}
