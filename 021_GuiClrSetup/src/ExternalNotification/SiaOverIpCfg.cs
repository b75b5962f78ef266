/*
 * Settings for sending external notifications as SIA over IP: an account number, an optional site
 * receiver number, primary and secondary servers with ports, a timeout and a protocol. The eight
 * settings are protobuf fields 1 to 8, and each setter goes through SetValue_. Validate checks
 * fields in a fixed order; on the first failure it shows a localized modal message and returns
 * false, and it calls the base check only after all of its own checks pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EagleClr;
using GuiClr.Controls;
using ProtoBuf;

namespace GuiClr.Setup.ExternalNotification
{
    [ProtoContract]
    public class SiaOverIpCfg : NotificationCfg
    {
        /// <summary>
        /// Defaults applied by the constructor: both ports start at 5550 and the timeout at 10.
        /// </summary>
        const UInt32 k_defaultPort = 5550;
        const UInt32 k_defaultTimeout = 10;

        readonly IRalvibexLogger m_logger;

        string m_accountNumber;
        string m_siteReceiverNumber;
        string m_primaryServer;
        UInt32 m_primaryPort;
        string m_secondaryServer;
        UInt32 m_secondaryPort;
        UInt32 m_timeout;
        SiaOverIpProtocol m_protocol;
        string m_selectedProtocol;

        /// <summary>
        /// Creates a Logger named after this class. Protobuf-net calls this constructor when
        /// deserializing, so the defaults remain for any field missing from the data.
        /// </summary>
        public SiaOverIpCfg()
            : this(new Logger("GuiClr.Setup.ExternalNotification.SiaOverIpCfg"))
        {
        }

        public SiaOverIpCfg(IRalvibexLogger ralvibexLogger)
        {
            // A null logger is rejected here because ConvertProtocol_ logs through it.
            m_logger = ralvibexLogger ?? throw new ArgumentNullException(nameof(ralvibexLogger));
            Type = ExternalNotificationType.SiaOverIp;

            m_primaryPort = k_defaultPort;
            m_secondaryPort = k_defaultPort;
            m_timeout = k_defaultTimeout;
            Protocol = SiaOverIpProtocol.Udp;
        }

        [ProtoMember(1)]
        public string AccountNumber
        {
            get => m_accountNumber;
            set => SetValue_(ref m_accountNumber, value, () => AccountNumber);
        }

        [ProtoMember(2)]
        public string SiteReceiverNumber
        {
            get => m_siteReceiverNumber;
            set => SetValue_(ref m_siteReceiverNumber, value, () => SiteReceiverNumber);
        }

        [ProtoMember(3)]
        public string PrimaryServer
        {
            get => m_primaryServer;
            set => SetValue_(ref m_primaryServer, value, () => PrimaryServer);
        }

        [ProtoMember(4)]
        public UInt32 PrimaryPort
        {
            get => m_primaryPort;
            set => SetValue_(ref m_primaryPort, value, () => PrimaryPort);
        }

        [ProtoMember(5)]
        public string SecondaryServer
        {
            get => m_secondaryServer;
            set => SetValue_(ref m_secondaryServer, value, () => SecondaryServer);
        }

        [ProtoMember(6)]
        public UInt32 SecondaryPort
        {
            get => m_secondaryPort;
            set => SetValue_(ref m_secondaryPort, value, () => SecondaryPort);
        }

        [ProtoMember(7)]
        public UInt32 Timeout
        {
            get => m_timeout;
            set => SetValue_(ref m_timeout, value, () => Timeout);
        }

        [ProtoMember(8)]
        public SiaOverIpProtocol Protocol
        {
            get => m_protocol;
            set => SetValue_(ref m_protocol, value, () => Protocol);
        }

        /// <summary>
        /// Rebuilt on every read from all values of SiaOverIpProtocol, pairing each value with its
        /// localized label for a selection list.
        /// </summary>
        public List<Tuple<SiaOverIpProtocol, string>> ProtocolOptions
        {
            get
            {
                return Enum.GetValues(typeof(SiaOverIpProtocol))
                    .Cast<SiaOverIpProtocol>()
                    .Select(protocol => new Tuple<SiaOverIpProtocol, string>(protocol, ConvertProtocol_(protocol)))
                    .ToList();
            }
        }

        public override bool Validate()
        {
            // The account number is required and may contain only hex digits: "1A2b" passes, while
            // "12 3" fails because of the space.
            if (string.IsNullOrEmpty(m_accountNumber) || !IsValidHexString_(m_accountNumber))
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString("SiaOverIpCfgInvalidAccountNumber"),
                    (string)Localization.GetString("MainWindowTitle"));
                return false;
            }

            // The site receiver number may be empty, but when present it follows the same hex
            // rule.
            if (!string.IsNullOrEmpty(m_siteReceiverNumber) && !IsValidHexString_(m_siteReceiverNumber))
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString("SiaOverIpCfgInvalidSiteReceiverNumber"),
                    (string)Localization.GetString("MainWindowTitle"));
                return false;
            }

            // At least one server must be set; either one alone is enough.
            if (string.IsNullOrEmpty(m_primaryServer) && string.IsNullOrEmpty(m_secondaryServer))
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString("SiaOverIpCfgInvalidServer"),
                    (string)Localization.GetString("MainWindowTitle"));
                return false;
            }

            // A port is checked only for a server that is set, so a secondary port of 0 does not
            // block saving when the secondary server is empty.
            if ((!string.IsNullOrEmpty(m_primaryServer) && !IsValidPort_(m_primaryPort))
                || (!string.IsNullOrEmpty(m_secondaryServer) && !IsValidPort_(m_secondaryPort)))
            {
                DialogManager.ShowModalMessageBox(
                    Localization.GetString("SiaOverIpCfgInvalidPort"),
                    (string)Localization.GetString("MainWindowTitle"));
                return false;
            }

            return base.Validate();
        }

        bool IsValidPort_(UInt32 port)
        {
            // Valid ports are 1 to 65535; the UInt32 setter accepts larger values, so a value such
            // as 70000 is only rejected here.
            return port > 0 && port <= UInt16.MaxValue;
        }

        bool IsValidHexString_(string str)
        {
            // The pattern is anchored at both ends, so the whole string must be one or more hex
            // digits, in upper or lower case.
            return Regex.IsMatch(str, @"^[0-9a-fA-F]+$");
        }

        string ConvertProtocol_(SiaOverIpProtocol protocol)
        {
            switch (protocol)
            {
                case SiaOverIpProtocol.Udp:
                    return (string)Localization.GetString("SiaOverIpCfgProtocolUdp");
                case SiaOverIpProtocol.Tcp:
                    return (string)Localization.GetString("SiaOverIpCfgProtocolTcp");
            }

            // Reached for any protocol value the cases above do not handle; that option then gets
            // an empty label.
            m_logger.Error("Invalid SiaOverIp protocol provided");
            return string.Empty;
        }
    }
}
