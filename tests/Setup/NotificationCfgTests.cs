using System.IO;
using GuiClr.Setup.ExternalNotification;
using Xunit;
using PbNotificationCfg = Pb.CmnSys.ExternalNotifier.NotificationCfg;

namespace Tests.Setup
{
    public class NotificationCfgTests
    {
        [Fact]
        public void Monitoring_station_settings_are_stored_as_the_servers_notification_message()
        {
            var cfg = new SiaOverIpCfg { AccountNumber = "1A2B", PrimaryServer = "127.0.0.1", PrimaryPort = 6000, IsEnabled = true };
            var stream = new MemoryStream();
            GuiClr.App.Serializer.SerializeAll<NotificationCfg>(stream, cfg);

            stream.Position = 0;
            PbNotificationCfg stored = ProtoBuf.Serializer.Deserialize<PbNotificationCfg>(stream);
            Assert.True(stored.enabled);
            Assert.Equal("1A2B", stored.sia_over_ip_cfg.account_number);
            Assert.Equal(6000u, stored.sia_over_ip_cfg.primary_port);
            Assert.Null(stored.generic_xml_email_cfg);

            stream.Position = 0;
            var read = Assert.IsType<SiaOverIpCfg>(GuiClr.App.Serializer.Deserialize<NotificationCfg>(stream));
            Assert.Equal(ExternalNotificationType.SiaOverIp, read.Type);
            Assert.Equal("127.0.0.1", read.PrimaryServer);
        }

        [Fact]
        public void Stored_private_smtp_settings_are_read_back()
        {
            var stream = new MemoryStream();
            GuiClr.App.Serializer.SerializeAll(stream, new NotificationCfgPrivate(new SmtpSettingsPrivate("s3cret")));

            stream.Position = 0;
            var read = GuiClr.App.Serializer.Deserialize<NotificationCfgPrivate>(stream);
            Assert.Equal("s3cret", read.SmtpSettingsPrivate.AuthPassword);
        }
    }
}
