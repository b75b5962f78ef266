/*
 * Plain data holder for one face in an identity list, identified either by its server GID or by a
 * local reference image only.
 */
using System.Windows.Media;

namespace GuiClr.App
{
    public class IdentityFace
    {
        public IdentityFace(ImageSource refImage, string shortDescription, string longDescription)
            : this((FaceGid)null, shortDescription, longDescription)
        {
            this.ReferenceImage = refImage;
        }

        public IdentityFace(FaceGid gid, string shortDescription = null, string longDescription = null, int conf = 0, long expiry = 0)
        {
            this.Gid = gid;
            this.ShortDescription = shortDescription;
            this.LongDescription = longDescription;
            this.Confidence = conf;
            this.Expiry = expiry;
        }

        public ImageSource ReferenceImage { get; set; } // Used when the face does not exist on the server and is local only.

        public string ShortDescription { get; set; }

        public string LongDescription { get; set; }

        public FaceGid Gid { get; set; }

        public int Confidence { get; set; }

        public long Expiry { get; set; }
    }
}
