/*
 * The four states a bulk upload can report.
 */
namespace GuiClr.Setup
{
    public enum BulkUploadStatus
    {
        NotUploading,
        Uploading,
        Aborting,
        Finished
    }
}
