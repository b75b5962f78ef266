/*
 * Declares an unsafe callback receiving a pointer to a ValidationResults structure rather than a
 * single result.
 */
namespace GuiClr.Client.ViewControls
{
    public unsafe delegate void InteropValidationResultsHandler( std.ValidationResults* valResults );
}
