/*
 * Declares paired reference-count calls; only the increment reports a result, as an int.
 */
namespace ViewerUi
{
    internal interface IViewControlBase
    {
        void DecreaseRefCount();
        int IncreaseRefCount();
    }
}
