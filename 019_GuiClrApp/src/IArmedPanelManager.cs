/*
 * Declares adding and removing armed child panels and acknowledging a panel's alert.
 */
namespace GuiClr.App
{
    public interface IArmedPanelManager
    {
        void AddArmedPanel(IChildPanel panel);
        void RemoveArmedPanel(IChildPanel panel);
        void AcknowledgeAlert(IChildPanel panel);
    }
}
