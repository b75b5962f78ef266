using System.Threading.Tasks;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// This observer will observe any seamless FloorPlan upload events..
    /// </summary>
    public interface IMapSeamlessObserver
    {
       /// <summary>
       /// Takes a base64-encoded floor plan archive.
       /// </summary>
       Task SeamlessFloorPlanUpload(string base64Input);
       
    }
}
