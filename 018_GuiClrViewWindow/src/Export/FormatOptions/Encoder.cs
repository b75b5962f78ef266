/*
 * Holds the export encoder choice as an integer that persists in the registry under ExportEncoder.
 * The value is loaded at construction, with 3 used when the value is absent, and written back by
 * Save. Coding maps the integer onto ExportCoding.
 */
using System;
using System.Linq.Expressions;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Helpers;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public class Encoder
        : FormatOptionsBase
    {
        public Encoder(IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null)
            : base(guiManager, registryHelper)
        {
            Value = m_registryHelper.GetRegistryValue(k_regKeyEncoder, 3);
        }

        public ExportCoding Coding
        {
            get
            {
                // Any integer outside the ExportCoding values reads as Hardware, so a bad stored
                // value still yields a usable coding.
                return Enum.IsDefined(typeof(ExportCoding), m_value)
                    ? (ExportCoding)m_value
                    : ExportCoding.Hardware;
            }
        }

        public int Value
        {
            get
            {
                return m_value;
            }
            set => SetValue_(ref m_value, value, () => Value);
        }

        public override void Save()
        {
            // With no registry helper, nothing is saved.
            m_registryHelper?.SetRegistryValue(k_regKeyEncoder, Value);
        }

        private const string k_regKeyEncoder = "ExportEncoder";
        private int m_value;
    }
}
