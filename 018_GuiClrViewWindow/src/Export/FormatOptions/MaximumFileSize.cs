/*
 * Holds the size at which a file export is split into parts and stores it in the registry. The
 * size is either picked from a list of named preset sizes or typed in as a number. The constructor
 * builds the preset list before reading the stored value, because matching that value needs the
 * list. Every write to the amount goes through the clamping SplitFileAmount setter, and Cutoff
 * turns the result into bytes, where 0 means no limit.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    /// <summary>
    /// This class contains the Max File Size that is applied to the export when the output is File based.
    /// </summary>
    public class MaximumFileSize : FormatOptionsBase
    {
        #region Constants

        private const int k_defaultSplitFileAmount = 0;
        private const int k_bytesPerMb = 1048576;
        private const int k_defaultMinSplitSize = 20;
        private const string k_regKeyCutOffMb = "ExportCutoffMB";
        private const int k_unlimitedSplitFileSize = 0;
        #endregion

        #region Member Variables

        private long m_splitFileAmount;
        private string m_inputtedText;

        #endregion

        #region Constructor, Destructor

        public MaximumFileSize(IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(guiManager, registryHelper)
        {
            SetFileSizeOptions_();
            GetDefaultValues_();
        } 

        #endregion

        #region Properties

        public ulong Cutoff
        {
            get
            {
                if (m_splitFileAmount > 0)
                {
                    // Computed in long arithmetic; for example, 650 gives 681,574,400 bytes. The
                    // setter's cap of 65535 keeps the product within range.
                    return Convert.ToUInt64(m_splitFileAmount * k_bytesPerMb);
                }
                return 0;
            }
        }

        public IDictionary<string, int> FileSizeOptions { get; set; }

        public KeyValuePair<string, int> SelectedOption { get; set; }

        public long SplitFileAmount
        {
            get { return m_splitFileAmount; }
            set
            {
                // Clamps the amount to either 0 (unlimited) or a value from 20 through 65535:
                // 70000 becomes 65535, 5 or any negative value becomes 20, and 0 stays 0.
                if (value > ushort.MaxValue)
                {
                    SetValue_(ref m_splitFileAmount, ushort.MaxValue, () => SplitFileAmount);
                }
                else if (value < k_defaultMinSplitSize && value != k_unlimitedSplitFileSize)
                {
                    SetValue_(ref m_splitFileAmount, k_defaultMinSplitSize, () => SplitFileAmount);
                }
                else
                {
                    SetValue_(ref m_splitFileAmount, value, () => SplitFileAmount);
                }
            }
        }

        public string InputtedText
        {
            get { return m_inputtedText; }
            set
            {
                // Reparses the text only when SetValue_ returns true.
                if (SetValue_(ref m_inputtedText, value, () => InputtedText))
                {
                    SetSplitFileAmount_(value);
                }
            }
        }
   
        #endregion

        #region Methods

        public override void Save()
        {
            int val;
            try
            {
                // If the value does not fit an int, Save returns without writing.
                val = Convert.ToInt32(m_splitFileAmount);
            }
            catch (OverflowException)
            {
                return;
            }
            m_registryHelper?.SetRegistryValue(k_regKeyCutOffMb, val);
        }

        private void GetDefaultValues_()
        {
            // The stored value, with 0 passed as the default, goes through the clamping setter, so
            // a stored 5 is read back as 20.
            SplitFileAmount = m_registryHelper.GetRegistryValue(k_regKeyCutOffMb, k_defaultSplitFileAmount);

            // FirstOrDefault over a dictionary with no match returns a pair whose Key is null,
            // which the check below treats as "not a preset". For example, a stored 700 selects
            // its preset, while 1234 becomes typed text.
            var selectedItem = FileSizeOptions.FirstOrDefault(item => item.Value == SplitFileAmount);
            if (selectedItem.Key != null)
            {
                SelectedOption = selectedItem;
            }
            else
            {
                // Setting the text reparses it and assigns the same amount again.
                InputtedText = SplitFileAmount.ToString();
            }

            // SelectedOption is an auto-property that raises no change itself, so the change is
            // announced here.
            RaisePropertyChanged_(() => SelectedOption);
        }

        private void SetFileSizeOptions_()
        {
            // The localized labels are used as keys, so they must all differ, because
            // Dictionary.Add throws on a repeated key. The values are the amounts that Cutoff
            // multiplies by k_bytesPerMb.
            FileSizeOptions = new Dictionary<string, int>();
            FileSizeOptions.Add(Localization.GetString("ExportSplitFilesUnlimited"), k_unlimitedSplitFileSize);
            FileSizeOptions.Add(Localization.GetString("ExportSplitFilesCD"), 650);
            FileSizeOptions.Add(Localization.GetString("ExportSplitFilesLongCD"), 700);
            FileSizeOptions.Add(Localization.GetString("ExportSplitFilesCD90min"), 800);
            FileSizeOptions.Add(Localization.GetString("ExportSplitFilesDVD"), 4700);
            FileSizeOptions.Add(Localization.GetString("ExportSplitFilesDLDVD"), 8500);
            FileSizeOptions.Add(Localization.GetString("ExportSplitFilesBD"), 26844);
            FileSizeOptions.Add(Localization.GetString("ExportSplitFilesDLBD"), 53687);
        }

        private void SetSplitFileAmount_(string value)
        {
            int intValue;

            //Get value by key
            if (FileSizeOptions.TryGetValue(value, out intValue))
            {
                SplitFileAmount = intValue;
            }
            else
            {
                int inputValue;
                SplitFileAmount = int.TryParse(value, out inputValue) ? inputValue : k_defaultSplitFileAmount;
            }
        }

        #endregion
    }
}
