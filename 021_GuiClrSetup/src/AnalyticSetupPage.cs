/*
 * Configures video analytics for one device by choosing which server receives its settings and
 * routing each setting path to a directory view controller for that server. SelectServer_ must run
 * first: it picks either the device's own server or a separate server-side analytics server, and
 * records whether the two differ. CreateVC_ then builds one DirectorySetupVC when the servers are
 * the same, or a remote one plus an optional local one when they differ. UpdateVC_ points the
 * inherited m_directoryVC at the right controller before subclasses attach settings. OpenView_ and
 * OnCommit_ split proxy paths by whether they contain "Setup/Devices/", then open and send each
 * group through its own controller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Iota = GuiClr.Iotas.Iota;
using GuiClr.App;
using GuiClr.Client.ViewControls;
using GuiClr.ImagePanel;

namespace GuiClr.Setup 
{
    /// <summary>
    /// Subclasses supply the device and analytic settings. This base handles the choice of server
    /// and the split between a local and a remote directory controller.
    /// </summary>
    public abstract class AnalyticSetupPage:DirectorySetupPage
    {
        /// <summary>
        /// Any proxy path containing this substring counts as a device setting and is routed
        /// locally in OpenView_ and OnCommit_; every other path is treated as analytics. The check
        /// uses Contains, not StartsWith, so the segment matches anywhere in the path.
        /// </summary>
        protected const string k_pathRoot = "Setup/Devices/";
        /// <summary>
        /// Used instead of k_pathRoot as the prefix for analytic settings when server-side
        /// analytics are chosen. Because it does not contain "Setup/Devices/", such paths fall into
        /// the remote group in OpenView_ and OnCommit_.
        /// </summary>
        protected const string k_serverAnalyticsPathRoot = "Setup/Analytics/";

        /// <summary>
        /// Default ObjectType for most rules in DefaultAnalyticRuleDescriptions. It is a string
        /// because every parameter value in that table is a string.
        /// </summary>
        protected static readonly string k_defaultObjectClassDefaultValues = "3";

        /// <summary>
        /// Default ObjectType for the too-close rule and the three person temperature rules.
        /// </summary>
        protected static readonly string k_defaultObjectClassSocialDistancing = "1";

        /// <summary>
        /// Float temperature defaults available to subclasses; the rule table below sets its
        /// threshold defaults as separate string literals.
        /// </summary>
        protected static readonly float k_defaultPersonElevatedTemperature = 37.5f;
        protected static readonly float k_defaultPersonAbnormallyLowTemperature = 35.0f;

        /// <summary>
        /// Maps each ActivityType to the rule name used as a key in
        /// DefaultAnalyticRuleDescriptions. The map is not one-to-one: AT_OBJECT_NOT_PRESENT and
        /// AT_VCA_DETERMINE_PRESENCE both give "tavg:ObjectNotPresent", so a reverse lookup cannot
        /// tell them apart. The names for AT_TOUR_GUIDE and AT_TEMPERATURE_LIMIT have no entry in
        /// the default table, so looking them up there finds nothing: TryGetValue returns false and
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<ActivityType, string> ActivityRuleNameMapping = new Dictionary<ActivityType, string>()
        {
            { ActivityType.AT_OBJECT_PRESENT, "tavg:ObjectPresent" },
            { ActivityType.AT_OBJECT_NOT_PRESENT ,"tavg:ObjectNotPresent"},
            { ActivityType.AT_OBJECT_LOITERING , "tavg:ObjectLoitering"},
            { ActivityType.AT_OBJECT_CROSSES , "tavg:ObjectCrosses"},
            { ActivityType.AT_OBJECT_ENTERS , "tavg:ObjectEnters"},
            { ActivityType.AT_OBJECT_LEAVES , "tavg:ObjectLeaves"},
            { ActivityType.AT_OBJECT_STOPS , "tavg:ObjectStops"},
            { ActivityType.AT_OBJECT_APPEARS , "tavg:ObjectAppears"},
            { ActivityType.AT_OBJECT_DISAPPEARS , "tavg:ObjectDisappears"},
            { ActivityType.AT_PROHIBITED_DIRECTION , "tavg:ProhibitedDirection"},
            { ActivityType.AT_OCCUPANCY , "tavg:ObjectPresentRepeated"},
            { ActivityType.AT_VCA_DETERMINE_PRESENCE , "tavg:ObjectNotPresent"},
            { ActivityType.AT_OBJECT_COUNTING_ENTER , "tavg:ObjectCountingEnter"},
            { ActivityType.AT_OBJECT_COUNTING_EXIT , "tavg:ObjectCountingExit"},
            { ActivityType.AT_SOCIAL_DISTANCING , "tavg:ObjectsTooClose"},
            { ActivityType.AT_LOW_TEMPERATURE_SCREENING_PERSON , "tavg:PersonAbnormallyLowTemperature"},
            { ActivityType.AT_ELEVATED_TEMPERATURE_SCREENING_PERSON , "tavg:PersonElevatedTemperature"},
            { ActivityType.AT_REGULAR_TEMPERATURE_SCREENING_PERSON , "tavg:PersonNormalTemperature"},
            { ActivityType.AT_TOUR_GUIDE, "tavg:ObjectsInAreaAutotrack"},
            { ActivityType.AT_TEMPERATURE_LIMIT, "tavg:RadiometricTemperatureThreshold"}
        };


        /// <summary>
        /// Controller for the device's own server. When both servers are the same it receives every
        /// path; when they differ it receives only device-setting paths, and it exists only if
        /// HaveDeviceSettings_ returns true.
        /// </summary>
        private DirectorySetupVC m_directoryVCLocal; //where to send setup settings
        /// <summary>
        /// Controller for the separate analytics server. It is created only when that server
        /// differs from the device's own, and in that case it also becomes the default
        /// m_directoryVC.
        /// </summary>
        private DirectorySetupVC m_directoryVCRemote; //where to send setup settings

        /// <summary>
        /// Set by SelectServer_ and then kept, because SelectServer_ returns early once this is
        /// non-null. CreateVC_, ServerAnalyticCaps and the analytics checks all read it.
        /// </summary>
        protected IServerInfo m_selectedServerInfo; //server for the device currently being set up
        /// <summary>
        /// Stays true unless SelectServer_ finds a server-side analytics source whose Id differs
        /// from the device's own server. It decides whether the page uses one controller or two
        /// throughout.
        /// </summary>
        private bool m_bIsLocalServer = true;

        /// <summary>
        /// In remote mode this decides whether a second controller to the device's own server is
        /// created, and whether UpdateVC_ switches m_directoryVC between the two controllers.
        /// </summary>
        protected abstract bool HaveDeviceSettings_();
        /// <summary>
        /// Receives k_pathRoot plus the device id. It is called just after UpdateVC_() has selected
        /// the device-settings controller.
        /// </summary>
        protected abstract void AttachDeviceSettingsToDirectories_(string path);

        /// <summary>
        /// Receives the analytics path chosen in AttachAllSettingsToDirectories_. By then
        /// m_directoryVC already points at the controller for that path.
        /// </summary>
        protected abstract void AttachServerSettingsToDirectories_(string path);


        /// <summary>
        /// Passes the flag to the base. When the flag is true, OnCommit_ skips its gathering step
        /// and sends nothing.
        /// </summary>
        public AnalyticSetupPage(bool bImmediateSubmit = false):base(bImmediateSubmit)
        {
        }

        public SetupAnalyticCaps ServerAnalyticCaps
        {
            // Reads through m_selectedServerInfo without a null check, so SelectServer_ must have
            // succeeded first.
            get { return m_selectedServerInfo.AnalyticCaps; }
        }

        /// <summary>
        /// Built fresh on every get, so each caller receives its own dictionaries and can change
        /// entries without affecting other callers or later reads.
        /// </summary>
        public static Dictionary<string, SetupAnalyticRuleDescription> DefaultAnalyticRuleDescriptions
        {
            get
            {
                // Keys are the rule names from ActivityRuleNameMapping, and each parameter carries
                // an XSD-style type plus string min, max and default. Most rules share Enabled
                // default "1", Sensitivity 1–10 default 8 and Timeout 60–3600 default 3600.
                // Duration ranges differ per rule, for example 0–59 for ObjectPresent and 0–1800
                // with default 30 for ObjectLoitering. Area rules take "tavg:roi" and line rules
                // take "tavg:beam". The counting rules fix MinimumObjectCount at exactly 1. The
                // temperature rules omit Sensitivity, and their upper threshold bound "3.40282e38"
                // is the largest single-precision float.
                return new Dictionary<string, SetupAnalyticRuleDescription>()
                {
                    { "tavg:ObjectPresent", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "59", defaultValue = "2" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "MinimumObjectCount", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "20", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } }
                            }
                        }
                    },
                    { "tavg:ObjectNotPresent", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "3600", defaultValue = "2" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } }
                            }
                        }
                    },
                    { "tavg:ObjectLoitering", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "1800", defaultValue = "30" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } }
                            }
                        }
                    },
                    { "tavg:ObjectCrosses", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "900", defaultValue = "0" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "MinimumObjectCount", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "20", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Beam", new SetupAnalyticRuleParameters() { type = "tavg:beam" } }
                            }
                        }
                    },
                    { "tavg:ObjectEnters", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "900", defaultValue = "0" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "MinimumObjectCount", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "20", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } }
                            }
                        }
                    },
                    { "tavg:ObjectLeaves", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "900", defaultValue = "0" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "MinimumObjectCount", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "20", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } }
                            }
                        }
                    },
                    { "tavg:ObjectStops", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "900", defaultValue = "10" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } }
                            }
                        }
                    },
                    { "tavg:ObjectAppears", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } }
                            }
                        }
                    },
                    { "tavg:ObjectDisappears", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } }
                            }
                        }
                    },
                    { "tavg:ProhibitedDirection", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "900", defaultValue = "2" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Direction", new SetupAnalyticRuleParameters() { type = "xsd:float", defaultValue = "0" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } }
                            }
                        }
                    },
                    { "tavg:ObjectPresentRepeated", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "59", defaultValue = "0" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } }
                            }
                        }
                    },
                    { "tavg:ObjectsTooClose", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "59", defaultValue = "0" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassSocialDistancing } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } },
                                { "Distance", new SetupAnalyticRuleParameters() { type = "xsd:float", min = "0.3048", max = "3.048", defaultValue = "1.8288" } }
                            }
                        }
                    },
                    { "tavg:ObjectCountingEnter", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "MinimumObjectCount", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "1", defaultValue = "1" } },
                                { "Message", new SetupAnalyticRuleParameters() { type = "xsd:string" } },
                                { "BeamUnidirectional", new SetupAnalyticRuleParameters() { type = "tavg:beam" } }
                            }
                        }
                    },
                    { "tavg:ObjectCountingExit", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassDefaultValues } },
                                { "Sensitivity", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "10", defaultValue = "8" } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "MinimumObjectCount", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "1", max = "1", defaultValue = "1" } },
                                { "Message", new SetupAnalyticRuleParameters() { type = "xsd:string" } },
                                { "BeamUnidirectional", new SetupAnalyticRuleParameters() { type = "tavg:beam" } }
                            }
                        }
                    },
                    { "tavg:PersonAbnormallyLowTemperature", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "59", defaultValue = "0" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassSocialDistancing } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } },
                                { "LowerTemperatureThreshold", new SetupAnalyticRuleParameters() { type = "xsd:float", min = "0", max = "3.40282e38", defaultValue = "27" } }
                            }
                        }
                    },
                    { "tavg:PersonElevatedTemperature", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "59", defaultValue = "0" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassSocialDistancing } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } },
                                { "ElevatedTemperatureThreshold", new SetupAnalyticRuleParameters() { type = "xsd:float", min = "0", max = "3.40282e38", defaultValue = "37" } }
                            }
                        }
                    },
                    { "tavg:PersonNormalTemperature", new SetupAnalyticRuleDescription()
                        {
                            parameters = new Dictionary<string, SetupAnalyticRuleParameters>()
                            {
                                { "Duration", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "0", max = "59", defaultValue = "0" } },
                                { "Enabled", new SetupAnalyticRuleParameters() { type = "xsd:boolean", defaultValue = "1" } },
                                { "ObjectType", new SetupAnalyticRuleParameters() { type = "xsd:int", defaultValue = k_defaultObjectClassSocialDistancing } },
                                { "Timeout", new SetupAnalyticRuleParameters() { type = "xsd:int", min = "60", max = "3600", defaultValue = "3600" } },
                                { "Roi", new SetupAnalyticRuleParameters() { type = "tavg:roi" } },
                                { "ElevatedTemperatureThreshold", new SetupAnalyticRuleParameters() { type = "xsd:float", min = "0", max = "3.40282e38", defaultValue = "27" } },
                                { "LowerTemperatureThreshold", new SetupAnalyticRuleParameters() { type = "xsd:float", min = "0", max = "3.40282e38", defaultValue = "27" } }
                            }
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Disposes and clears both controllers before the base, and nulling them makes this part a
        /// no-op on a repeated call. m_directoryVC is not touched here; in the local and remote
        /// branches of CreateVC_ it refers to one of these two objects.
        /// </summary>
        public override void Dispose()
        {
            if (m_directoryVCLocal != null)
            {
                m_directoryVCLocal.Dispose();
                m_directoryVCLocal = null;
            }

            if (m_directoryVCRemote != null)
            {
                m_directoryVCRemote.Dispose();
                m_directoryVCRemote = null;
            }

            // Base disposal runs only after the controllers have been released.
            base.Dispose();
        }

        /// <summary>
        /// Chooses the server that will receive analytic settings and returns false only for a null
        /// device, true otherwise. An earlier choice wins. Onboard analytics use the device's own
        /// server. Otherwise a server-side source is looked up, with a fallback to the device's own
        /// server when none is found. Only a found source with a different Id switches the page to
        /// remote mode.
        /// </summary>
        protected bool SelectServer_(DeviceGid deviceGid)
        {
            if (deviceGid == null)
            {
                return false;
            }

            // Keeps the first choice. Because this method is the only writer of m_bIsLocalServer,
            // that flag is never recomputed on the same page instance either.
            if (m_selectedServerInfo != null)
            {
                //already have a setup server
                return true;
            }

            // Onboard analytics run on the device itself, so settings go to the server that owns
            // the device and local mode is kept.
            if (deviceGid.HasDeviceAnalyticsCap(SetupAnalyticCaps.SAC_DEVICE_ONBOARD))
            {
                m_selectedServerInfo = GuiManager.Instance.SystemCatalog.GetServer(deviceGid.ToServerGid);

                return true;
            }

            // May yield null; that case is handled next.
            m_selectedServerInfo = deviceGid.FindServerSideAnalyticsSource();

            // The fallback leaves local mode in place, so every setting goes to the device's own
            // server through a single controller.
            if (m_selectedServerInfo == null)
            {
                //no analytic available, fallback to default
                m_selectedServerInfo = GuiManager.Instance.SystemCatalog.GetServer(deviceGid.ToServerGid);

                return true;
            }

            // Example: a device owned by server A whose analytics source is server B gets B here.
            // Since B's Id is not A, the page switches to two controllers. If the source is A
            // itself, the page stays in local mode.
            if (m_selectedServerInfo.Id != deviceGid.ToServerGid)
            {
                m_bIsLocalServer = false;
            }

            return true;
        }


        /// <summary>
        /// Builds the controllers once and reports whether m_directoryVC is usable. It fails when
        /// the selection is not a device or when SelectServer_ has not set a server. If
        /// m_directoryVC already exists, it returns true without rebuilding anything.
        /// </summary>
        protected override bool CreateVC_()
        {
            if (SelectedObject == null || SelectedObject.Type != GidType.GT_DEVICE)
            {
                return false;
            }

            // This early exit makes repeated calls from UpdateVC_ and OpenView_ cheap, and keeps
            // AddVC_ from being called again for the same controller.
            if (m_directoryVC != null)
            {
                //we already exist
                return true;
            }

            ClusterGid gidCluster = null; 
            ServerGid gidServer = null;
            // Used only in the remote branch, to reach the device's own server.
            DeviceGid gidSelected = SelectedObject as DeviceGid;

            // Without a selected server there is nothing to route settings to, so SelectServer_
            // must have run before this.
            if (m_selectedServerInfo == null)
            {
                return false;
            }
            // Taken from the selected server. In remote mode that is the analytics server, not the
            // device's own server.
            gidServer = m_selectedServerInfo.Id;

            // At this point we should have a server selected.
            gidCluster = gidServer.ToClusterGid;
            // A server with no cluster is treated as unusable, and no controller is made.
            if (gidCluster == null)
            {
                return false;
            }

            if (gidServer == null)
            {
                //cluster case configs sent always to receving server
                m_directoryVC = new DirectorySetupVC(gidCluster);
            }
            else if (m_bIsLocalServer)
            {
                // Same-server mode: one registered controller takes device and analytic paths
                // alike.
                m_directoryVCLocal = new DirectorySetupVC(gidServer);
                AddVC_(m_directoryVCLocal);
                //everything goes to one vc 
                m_directoryVC = m_directoryVCLocal;
            }
            else
            {
                // Remote mode: the analytics server's controller is created first and made the
                // default target.
                m_directoryVCRemote = new DirectorySetupVC(gidServer);
                AddVC_(m_directoryVCRemote);
                //default vc for analytics, and some device settings
                m_directoryVC = m_directoryVCRemote;

                // The second controller, to the device's own server, exists only when the subclass
                // has device settings. Without them, m_directoryVCLocal stays null in remote mode.
                if (HaveDeviceSettings_())
                {
                    //Some device settings should act as analytic settings
                    m_directoryVCLocal = new DirectorySetupVC(gidSelected.ToServerGid);
                    // m_directoryVC stays on the remote controller here; UpdateVC_ switches to
                    // this one when device paths are attached.
                    AddVC_(m_directoryVCLocal);                    
                }
            }

            
            // True whenever one of the branches above assigned m_directoryVC.
            return m_directoryVC != null;
        }

        /// <summary>
        /// Adds a live-connection requirement to the checks in IsServerSideAnalyticsEnabled_. The
        /// cheap null and connection test runs first.
        /// </summary>
        protected bool IsServerSideAnalyticsAvailable_(DeviceGid device)
        {
            if (m_selectedServerInfo == null || !m_selectedServerInfo.IsConnected)
            {
                //no server connection
                return false;
            }

            return IsServerSideAnalyticsEnabled_(device);
        }

        /// <summary>
        /// Unlike the method above, this ignores connection state. It returns true only when the
        /// current user holds the metadata-generation privilege on the selected server and the
        /// catalog has a source-devices link from that server whose target is this device.
        /// </summary>
        protected bool IsServerSideAnalyticsEnabled_(DeviceGid device)
        {
            if (m_selectedServerInfo == null)
            {
                //no setup server
                return false;
            }

            // The two conditions are joined with &&, so the link lookup is skipped when the
            // privilege check fails.
            return GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SERVER_SIM_VEHICLE_ANALYTICS_METADATA_GENERATION,
                m_selectedServerInfo.Id) && GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey ( m_selectedServerInfo.Id, LinkType.LT_SOURCE_DEVICES))
                .Where(l => l.Target == device)
                .Any();
        }

        /// <summary>
        /// Call this before each subclass attach step so that m_directoryVC points at the right
        /// controller. It first makes sure the controllers exist. Then, only in remote mode with
        /// device settings, it picks the remote controller for analytics paths and the local one
        /// otherwise. In every other case m_directoryVC stays as CreateVC_ left it. The default of
        /// false selects the device-settings controller.
        /// </summary>
        protected void UpdateVC_(bool bIsAnalyticsPath = false)
        {
            //ensure directoryVC correctly set up
            CreateVC_();

            //if there are two views
            if (HaveDeviceSettings_() && !m_bIsLocalServer)
            {
                // True selects the analytics server's controller; false selects the controller for
                // the device's own server.
                if (bIsAnalyticsPath)
                {
                    m_directoryVC = m_directoryVCRemote;
                }
                else
                {
                    m_directoryVC = m_directoryVCLocal;
                }
            }
        }


        /// <summary>
        /// Opens views only for paths the page holds proxies for, split the same way OnCommit_
        /// splits entries. It returns quietly if no controller can be built.
        /// </summary>
        protected override void OpenView_(ViewType viewType)
        {
            //make sure the VC exists
            if (!CreateVC_())
            {
                //we dont have a device/cluster
                return;
            }

            // Each path is listed once even when several proxies share it. Because Exists is a
            // linear scan, the cost grows with the square of the proxy count.
            List<string> lstLocalPath = new List<string>();
            List<string> lstRemotePath = new List<string>();

            // m_iotaParameterProxiesList is inherited from the base, and every proxy path lands in
            // exactly one of the two lists.
            foreach (var iotaParameterProxy in m_iotaParameterProxiesList)
            {
                // Device paths are recognized by substring. For device id "42", "Setup/Devices/42"
                // goes to the local list and "Setup/Analytics/42" to the remote list.
                if (iotaParameterProxy.Path.Contains(k_pathRoot)) //its a device setting
                {
                    if (!lstLocalPath.Exists(e => e == iotaParameterProxy.Path))
                    {

                        lstLocalPath.Add(iotaParameterProxy.Path);
                    }
                }
                else //its a analytics setting
                {
                    if (!lstRemotePath.Exists(e => e == iotaParameterProxy.Path))
                    {
                        lstRemotePath.Add(iotaParameterProxy.Path);
                    }
                }
            }

            //open the views
            if (m_bIsLocalServer)
            {
                //all setting go in one view
                lstLocalPath.AddRange(lstRemotePath);
                // The merged list may be empty, in which case no Open call is made.
                if (lstLocalPath.Count > 0)
                {
                    m_directoryVCLocal.Open(viewType, lstLocalPath);
                }
            }
            else
            {
                // In remote mode each controller opens only its own group, and a group with no
                // paths opens nothing.
                if (lstLocalPath.Count > 0)
                {
                    m_directoryVCLocal.Open(viewType, lstLocalPath);
                }
                if (lstRemotePath.Count > 0)
                {
                    m_directoryVCRemote.Open(viewType, lstRemotePath);
                }
            }
        }

        /// <summary>
        /// Closes whichever controllers were built. Either may be null; for example, the local one
        /// is null in remote mode without device settings.
        /// </summary>
        protected override void CloseView_()
        {
            if (m_directoryVCLocal != null)
            {
                m_directoryVCLocal.Close();
            }
            if (m_directoryVCRemote != null)
            {
                m_directoryVCRemote.Close();
            }
        }

        /// <summary>
        /// Attaches device settings and then analytic settings, each step preceded by UpdateVC_ so
        /// that m_directoryVC targets the matching controller. Example with deviceId "42": device
        /// settings use "Setup/Devices/42". Analytic settings use "Setup/Analytics/42" when
        /// bUseServerAnalytics is true; otherwise they also use "Setup/Devices/42", which OpenView_
        /// and OnCommit_ then route locally.
        /// </summary>
        protected void AttachAllSettingsToDirectories_(bool bUseServerAnalytics, string deviceId)
        {
            //attach device settings to local directory
            UpdateVC_();
            // Runs while the local controller is current. The second UpdateVC_ may switch
            // m_directoryVC to the remote controller, so this step has to come first.
            AttachDeviceSettingsToDirectories_(k_pathRoot + deviceId);

            //attach analytic settings to appropriate directory
            UpdateVC_(bUseServerAnalytics);
            // The ternary chooses only the prefix; the device id is appended in both cases.
            AttachServerSettingsToDirectories_((bUseServerAnalytics ? k_serverAnalyticsPathRoot : k_pathRoot) + deviceId);
        }

        ////Overrides////
        protected override bool OnCommit_(bool bIgnoreNonErrorResults)
        {
            // Collects every proxy flagged NeedsCommit into four lists, split by device versus
            // analytic path and by whether the proxy was received, then sends each group through
            // its controller. It returns true only if at least one Request was made. It returns
            // false, with nothing sent, in immediate-submit mode, when no controller exists, or
            // when no proxy needs committing.
            List<DirectoryEntry> lstLocalSetAttributes = new List<DirectoryEntry>();
            List<DirectoryEntry> lstLocalRemoveAttributes = new List<DirectoryEntry>();

            List<DirectoryEntry> lstRemoteSetAttributes = new List<DirectoryEntry>();
            List<DirectoryEntry> lstRemoteRemoveAttributes = new List<DirectoryEntry>();
            // In immediate-submit mode collection is skipped entirely, so the proxies' NeedsCommit
            // flags are left unchanged.
            if (!m_bImmediateSubmit && m_directoryVC != null)
            {

                {
                    //find all user modified values
                    foreach (var proxy in m_iotaParameterProxiesList)
                    {
                        // Only flagged proxies are sent; untouched ones contribute no entries.
                        if (proxy.NeedsCommit)
                        {
                            // Builds one DirectoryEntry per flagged proxy, keyed by the proxy's
                            // path.
                            DirectoryEntry de = new DirectoryEntry();
                            de.Path = proxy.Path;
                            de.Attributes = new Dictionary<string, Iota>();
                            // A private proxy stores its value only under "privateVal". A public
                            // proxy stores it under "val" and also adds "privateVal" when
                            // PrivateValue is non-null. Example: a public proxy with both values
                            // set produces two attributes, while a private proxy produces one.
                            if (proxy.Private)
                            {
                                de.Attributes["privateVal"] = proxy.Value;
                            }
                            else
                            {
                                de.Attributes["val"] = proxy.Value;
                            }

                            if (!proxy.Private && proxy.PrivateValue != null)
                            {
                                de.Attributes["privateVal"] = proxy.PrivateValue;
                            }

                            // Received proxies go into the first list passed to Request and the
                            // others into the second. Within each, the k_pathRoot substring
                            // decides local versus remote.
                            if (proxy.Received)
                            {
                                //existed before loading
                                if (de.Path.Contains(k_pathRoot))
                                {
                                    lstLocalSetAttributes.Add(de);
                                }
                                else
                                {
                                    lstRemoteSetAttributes.Add(de);
                                }
                            }
                            else
                            {
                                //a new value
                                if (de.Path.Contains(k_pathRoot))
                                {
                                    lstLocalRemoveAttributes.Add(de);
                                }
                                else
                                {
                                    lstRemoteRemoveAttributes.Add(de);
                                }

                            }

                            // The flag is cleared during gathering, before any Request is issued.
                            // A later commit therefore does not gather this proxy again until
                            // something sets the flag anew.
                            proxy.NeedsCommit = false;
                        }
                    }

                    // Stays false when every list is empty.
                    bool bProcessedRequests = false;
                    //send modified data
                    if (m_bIsLocalServer)
                    {
                        // put it all into the local setting view for easy send later
                        lstLocalSetAttributes.AddRange(lstRemoteSetAttributes);
                        lstLocalRemoveAttributes.AddRange(lstRemoteRemoveAttributes);

                        // Local mode has merged the remote lists into the local ones just above,
                        // so one Request on the local controller carries every change.
                        if (lstLocalSetAttributes.Any() ||
                            lstLocalRemoveAttributes.Any())
                        {
                            m_directoryVCLocal.Request(false, lstLocalSetAttributes, lstLocalRemoveAttributes);

                            bProcessedRequests = true;
                        }
                    }
                    else
                    {
                        // Remote mode sends each group to its own controller and skips a
                        // controller whose two lists are both empty.
                        if ((lstLocalSetAttributes.Count > 0) || (lstLocalRemoveAttributes.Count > 0))
                        {
                            m_directoryVCLocal.Request(false, lstLocalSetAttributes, lstLocalRemoveAttributes);
                            bProcessedRequests = true;
                        }

                        // When changes span both groups, both controllers receive a Request in the
                        // same commit.
                        if ((lstRemoteSetAttributes.Count > 0) || (lstRemoteRemoveAttributes.Count > 0))
                        {
                            m_directoryVCRemote.Request(false, lstRemoteSetAttributes, lstRemoteRemoveAttributes);
                            bProcessedRequests = true;
                        }
                    }

                    // Reports whether anything was sent, not whether the server accepted it.
                    return bProcessedRequests;
                }
            }

            // Reached only in immediate-submit mode or when m_directoryVC is null.
            return false;
        }
    }
}
