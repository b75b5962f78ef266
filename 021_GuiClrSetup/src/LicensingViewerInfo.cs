/*
 * Holds one license's data for a licensing list. Callers fill the setters, and the getters derive
 * display strings, a group name and state flags. The validity flag, the expired and grace-period
 * booleans combine into the invalid, inactive or active groups. Renewal and expiry checks measure
 * from the last tick of the stored day to the injected clock's current time in UTC. A default
 * DateTime means not set: it shows "-" and makes the window checks return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using GuiClr.App;
using GuiClr.WpfBase;
using GuiClr.App.Helpers;

using EagleClr;
using GuiClr;

namespace GuiClr.Setup
{
    public class LicensingViewerInfo : ProxyBase
    {
        public static readonly string k_groupActive = (string)Localization.GetString("SiteLicensingGroupNameActive");
        public static readonly string k_groupInactive = (string)Localization.GetString("SiteLicensingGroupNameInactive");
        public static readonly string k_groupInvalid = (string)Localization.GetString("SiteLicensingGroupNameInvalid");

        private IDateTimeService m_dateTimeService;

        #region Constructors

        /// <summary>
        /// A null service falls back to a new DateTimeService, which supplies Now for the
        /// date-window checks.
        /// </summary>
        public LicensingViewerInfo(IDateTimeService dateTimeService = null)
        {
            m_dateTimeService = dateTimeService ?? new DateTimeService();
        }

        #endregion
        #region Members

        public IEnumerable<string> ProductKeys { get; set; }

        public DateTime ExpiryDate { private get; set; }
        /// <summary>
        /// Drops the time of day and moves to the day's last tick; a value at 09:30 becomes
        /// 23:59:59.9999999 of the same day.
        /// </summary>
        private DateTime ExpiryDateEnd { get { return new DateTime(ExpiryDate.Year, ExpiryDate.Month, ExpiryDate.Day).AddDays(1).AddTicks(-1); } }
        /// <summary>
        /// The expired flag takes precedence over the date, and an unset date shows "-".
        /// </summary>
        public string Expiry
        {
            get
            {
                if (IsExpired)
                {
                    return (string)Localization.GetString("SiteLicensingExpired");
                }
                else if (ExpiryDate != default(DateTime))
                {
                    return ExpiryDate.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                }
                else
                {
                    return "-";
                }
            }
        }
        public DateTime RenewalDate { private get; set; }
        private DateTime RenewalDateEnd { get { return new DateTime(RenewalDate.Year, RenewalDate.Month, RenewalDate.Day).AddDays(1).AddTicks(-1); } }
        public string Renewal
        {
            get
            {
                if (RenewalDate != default(DateTime))
                {
                    return RenewalDate.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                }
                else
                {
                    return "-";
                }
            }
        }
        public bool IsExpired { get; set; }
        public string LicenseId { get; set; }
        public string Class { get; set; }
        public int Cameras { get; set; }
        public int FipsCameras { get; set; }
        public int Analytics { get; set; }
        public int FaceMatch { get; set; }
        public int WeaponDetection { get; set; }
        public int Clients { get; set; }
        public int LPR { get; set; }
        public int OpenALPR { get; set; }
        public int POS { get; set; }
        public int Microphones { get; set; }
        public int FailoverChannels { get; set; }
        public string Integrations { get; set; }
        public LicenseValidityType ValidityFlag { get; set; }
        public string ServerName { get; set; }
        public DemoLicenseType DemoType { get; set; }
        public string SKU { get; set; }
        
        public int LicenseVersion { get; set; }
        public string AppVersion { get; set; }
        public bool IsInGracePeriod { get; set; }
        public int IntendedAppVersionNumber { get; set; }
        public GuiClr.App.LicenseType Type { get; set; }
        #endregion

        #region Convenience Calculations

        /// <summary>
        /// Invalid is checked first, then inactive; anything else, for example a non-released
        /// license in its grace period that isn't flagged expired, falls into the active group.
        /// </summary>
        public string Group
        {
            get
            {
                if (IsInvalid) { return k_groupInvalid; }
                else if (IsInactive) { return k_groupInactive; }
                else { return k_groupActive; }
            }
        }
        public bool IsActive
        {
            get
            {
                // Active products are either released (regardless of whether expires in future) or within expiry date
                return (ValidityFlag == LicenseValidityType.released) || (ValidityFlag == LicenseValidityType.valid && !IsExpired);
            }
        }

        public bool IsInactive
        {
            get
            {
                // Inactive needs not active and not invalid, plus one of: no grace period,
                // extended grace period validity, or the expired flag.
                return (!IsActive && ((!IsInGracePeriod || ValidityFlag == LicenseValidityType.expiredWithExtendedGracePeriod || IsExpired) && !IsInvalid));
            }
        }

        public bool IsInvalid
        {
            get
            {
                return ValidityFlag == LicenseValidityType.invalid;
            }
        }

        public bool IsInitialTrial
        {
            get
            {
                // Compares only the first product key; an empty sequence yields null and so isn't
                // the initial trial.
                return ProductKeys.FirstOrDefault() == ProductKeyFormatOps.GetInitialTrialProductKey();
            }
        }

        public bool IsUpgradeRequiredFromV5
        {
            get
            {
                // The two upgrade properties split upgradeRequired at LicenseVersion 10, so
                // exactly one of them is true when that flag is set.
                return ValidityFlag == LicenseValidityType.upgradeRequired && LicenseVersion < 10;
            }
        }

        public bool IsUpgradeRequiredFromV6OrLater
        {
            get
            {
                return ValidityFlag == LicenseValidityType.upgradeRequired && LicenseVersion >= 10;
            }
        }

        public bool IsReactivationRequired
        {
            get
            {
                return ValidityFlag == LicenseValidityType.reactivationRequired;
            }
        }

        public bool ShouldShowSimpleProductKey
        {
            get
            {
                return !IsUpgradeRequiredFromV5;
            }
        }

        public bool IsCloseToRenewalDate
        {
            get
            {
                if (RenewalDate == default(DateTime))
                {
                    return false;
                }

                // TimeSpan.Days truncates, so 29.9 days left gives 29 and counts as close, while
                // 30.5 gives 30 and doesn't.
                var daysRemaining = (RenewalDateEnd - m_dateTimeService.Now.ToUniversalTime()).Days;
                return daysRemaining < k_numDaysClose && !IsPastRenewalDate;
            }
        }

        public bool IsPastRenewalDate
        {
            get
            {
                if (RenewalDate == default(DateTime))
                {
                    return false;
                }

                // Past only once the stored day has fully ended relative to the current UTC time.
                return RenewalDateEnd < m_dateTimeService.Now.ToUniversalTime();
            }
        }

        public bool IsCloseToExpiryDate
        {
            get
            {
                if (ExpiryDate == default(DateTime))
                {
                    return false;
                }

                var daysRemaining = (ExpiryDateEnd - m_dateTimeService.Now.ToUniversalTime()).Days;
                // Expired licenses and those in a grace period are never reported as close to
                // expiry.
                return daysRemaining < k_numDaysClose && !IsExpired && !IsInGracePeriod;
            }
        }

        /// <summary>
        /// Days-left threshold for both the renewal and expiry warnings.
        /// </summary>
        const int k_numDaysClose = 30;

        #endregion
    }
}
