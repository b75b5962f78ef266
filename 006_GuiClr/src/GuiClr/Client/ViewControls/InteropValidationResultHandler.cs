/*
 * Declares an unsafe callback receiving a pointer to one ValidationResult_t from the rules
 * namespace.
 */
using CmnSys.Rules;

namespace GuiClr.Client.ViewControls
{
    public unsafe delegate void InteropValidationResultHandler( ValidationResult_t* valResult );
}
