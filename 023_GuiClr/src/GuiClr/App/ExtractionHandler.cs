/*
 * Parameterless extraction callback. It carries no result or error.
 */
namespace GuiClr.App
{
    public delegate void ExtractionHandler();
}
