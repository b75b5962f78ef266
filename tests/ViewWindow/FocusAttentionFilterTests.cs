using System;
using System.Collections.Generic;
using System.IO;
using GuiClr.App;
using GuiClr.ViewWindow.FocusAttention;
using GuiClr.ViewWindow.FocusAttention.Events;
using Xunit;

namespace Tests.ViewWindow
{
    /// <summary>
    /// The focus-of-attention feed shows an event only when the saved filter asks for its kind (and,
    /// for the kinds a site may not offer, when the site can show it) and its camera is not
    /// excluded; with no filter nothing is shown. The options are saved even where the profile has
    /// no folder for them yet.
    /// </summary>
    public class FocusAttentionFilterTests
    {
        private static readonly DeviceGid k_camera = Camera_("5d2e8a41-7c3b-4f90-8e16-2a9b0c4d7e53");
        private static readonly DeviceGid k_otherCamera = Camera_("0a7c3e92-4b1d-4e6f-9c28-7d5e1f3a8b60");
        private static readonly DateTime k_time = new DateTime(2026, 5, 4, 9, 0, 0, DateTimeKind.Utc);

        private static DeviceGid Camera_(string id)
        {
            return (DeviceGid)(Gid)new GidProtoConvert { Id = new Guid(id).ToByteArray(), Type = GidType.Device };
        }

        [Fact]
        public void An_event_shows_when_its_kind_is_asked_for_and_its_camera_is_not_excluded()
        {
            var motion = new MotionEvent(new FocusAttentionEventId(k_camera, 1), k_time, k_camera, 1);
            var filter = new FocusAttentionFilter { ShowMotion = true };

            Assert.True(motion.ShouldShowEvent(filter));
            Assert.False(motion.ShouldShowEvent(null));
            Assert.False(motion.ShouldShowEvent(new FocusAttentionFilter { ShowAnalytics = true }));

            filter.GidsToExclude = new List<DeviceGid> { k_otherCamera };
            Assert.True(motion.ShouldShowEvent(filter));
            filter.GidsToExclude.Add(k_camera);
            Assert.False(motion.ShouldShowEvent(filter));
        }

        [Fact]
        public void A_weapon_event_needs_the_site_to_offer_it_as_well_as_the_users_choice()
        {
            var weapon = new ObjectEvent(new FocusAttentionEventId(k_camera, 2), k_camera, "Weapon", k_time, k_time, k_time.AddSeconds(4), 7, 1);

            Assert.False(weapon.ShouldShowEvent(new FocusAttentionFilter { ShowWeapon = true }));
            Assert.False(weapon.ShouldShowEvent(new FocusAttentionFilter { CanShowWeapon = true }));
            Assert.True(weapon.ShouldShowEvent(new FocusAttentionFilter { CanShowWeapon = true, ShowWeapon = true }));
        }

        [Fact]
        public void The_options_are_saved_on_a_profile_that_has_no_folder_for_them_yet()
        {
            string profile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", profile);
            try
            {
                var store = new FocusAttentionFilterFileReadWrite();
                Assert.False(store.HasFilter);
                Assert.True(store.Write(new FocusAttentionFilter { ShowMotion = true }));
                Assert.True(store.HasFilter);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved);
                if (System.IO.Directory.Exists(profile))
                    System.IO.Directory.Delete(profile, true);
            }
        }
    }
}
