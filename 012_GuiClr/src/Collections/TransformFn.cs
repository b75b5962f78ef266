/*
 * Declares a generic delegate mapping one TypeT value to a TransformedT result.
 */
namespace GuiClr.Collections
{
    public delegate TransformedT TransformFn<TypeT, TransformedT>(TypeT obj);
}
