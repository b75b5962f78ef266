/*
 * Holds the focus-attention filter settings: which event kinds to show, which devices to exclude,
 * and two map display flags. The settings are serialized with protobuf by member number. The Can*
 * flags are not serialized, and here they only decide which Show* values ToString includes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using EagleClr;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using ProtoBuf;

namespace GuiClr.ViewWindow.FocusAttention
{
    [ProtoContract]
    public class FocusAttentionFilter : ProxyBase, IFocusAttentionFilter
    {
        #region Public Members
        /// <summary>
        /// The numbers in ProtoMember are the wire tags. Changing or reusing one breaks reading
        /// filters saved earlier.
        /// </summary>
        [ProtoMember(1)]public string Name { get; set; }
        [ProtoMember(2)]public List<DeviceGid> GidsToExclude { get; set; } = new List<DeviceGid>();
        [ProtoMember(3)]public bool ShowMotion { get; set; }
        [ProtoMember(4)]public bool ShowAnalytics { get; set; }
        [ProtoMember(5)]public bool ShowAnomalies { get; set; }
        [ProtoMember(6)]public bool ShowAlarms { get; set; }
        [ProtoMember(7)]public bool ShowClassifiedObjectAnomalies { get; set; }
        [ProtoMember(8)]public bool ShowFaceMatches { get; set; }
        [ProtoMember(9)]public bool ShowLprMatches { get; set; }
        [ProtoMember(10)]public bool ShowNoFaceMask { get; set; }
        /// <summary>
        /// protobuf-net leaves out a value equal to its DefaultValue when writing. The initializer
        /// makes a missing field read back as true rather than false.
        /// </summary>
        [ProtoMember(11)][DefaultValue(true)]public bool ShouldHideMiniMap { get; set; } = true;
        [ProtoMember(12)][DefaultValue(true)]public bool ShouldHideDeviceHexagons { get; set; } = true;
        [ProtoMember(13)]public bool ShowWeapon { get; set; }

        /// <summary>
        /// These four flags have no ProtoMember, so a read filter holds whatever values they get by
        /// default until code sets them.
        /// </summary>
        public bool CanShowFaceMatches { get; set; }
        public bool CanShowLprMatches { get; set; }
        public bool CanShowClassifiedObjectAnomalies { get; set; }
        public bool CanShowWeapon { get; set; }

        /// <summary>
        /// Always writes five "Key:Value;" pairs, then adds one for each Can* flag that is true.
        /// Name, GidsToExclude and the two map flags are never included. With every flag false, the
        /// result is
        /// "ShowMotion:False;ShowAnalytics:False;ShowAnomalies:False;ShowAlarms:False;ShowNoFaceMask:False;".
        /// </summary>
        public override string ToString()
        {
            string result = "ShowMotion:" + ShowMotion.ToString() + ";ShowAnalytics:" + ShowAnalytics.ToString() + ";ShowAnomalies:" + ShowAnomalies.ToString()+ ";ShowAlarms:" + ShowAlarms.ToString() + ";ShowNoFaceMask:" + ShowNoFaceMask.ToString() + ";";
            if (CanShowClassifiedObjectAnomalies)
            {
                result = result  + "ShowClassifiedObjectAnomalies:" + ShowClassifiedObjectAnomalies.ToString() + ";";
            }

            if (CanShowFaceMatches)
            {
                result = result  + "ShowFaceMatches:" + ShowFaceMatches.ToString() + ";";
            }

            if (CanShowLprMatches)
            {
                result = result  + "ShowLprMatches:" + ShowLprMatches.ToString() + ";";
            }

            if (CanShowWeapon)
            {
                result = result  + "ShowWeapon:" + ShowWeapon.ToString() + ";";
            }


            return result;
        }
        #endregion
    }
}
