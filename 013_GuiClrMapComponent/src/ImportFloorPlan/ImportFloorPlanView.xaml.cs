/*
 * Code-behind for a WPF user control; the constructor loads the control's XAML-defined layout.
 */
namespace GuiClr.MapComponent.ImportFloorPlan
{
   using System.Windows.Controls;

   public partial class ImportFmtView : UserControl
   {
      public ImportFmtView()
      {
         InitializeComponent();
      }
   }
}
