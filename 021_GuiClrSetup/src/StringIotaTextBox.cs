/*
 * Edits a string iota parameter, copying its value into the text and typed text back into the
 * parameter.
 */
using System.Diagnostics.CodeAnalysis;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    [ExcludeFromCodeCoverage]
    [SuppressMessage( "ExtendedArchitecture", "EX003", Justification = "Shared code" )]
    public class StringIotaTextBox : IotaTextBox<IotaString>
    {
        protected override void OnTextChanged_()
        {
            // Edits are ignored until UpdateValues_ has cached a value.
            if ( m_valueIota == null || IotaParameter == null )
                return;

            // Writing back only on a real difference avoids echoing the value just displayed.
            if ( Text != m_valueIota.Value )
                IotaParameter.Value = new IotaString( Text );
        }

        protected override void UpdateValues_()
        {
            if ( IotaParameter == null || IotaParameter.Value == null )
                return;

            m_valueIota = IotaParameter.Value as IotaString;
            Text = m_valueIota.Value;
        }
    }
}
