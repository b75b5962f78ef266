/*
 * Plain data holder for an identity watch list and the GIDs of the faces it contains.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public class IdentityWatchList
    {
        public IdentityWatchList(string name, string description)
            : this(null, name, description)
        {
        }

        public IdentityWatchList(IdentityWatchListGid gid, string name = null, string description = null, int conf = 0, long duration = 0,
                                 ISet<Gid> faceGids = null, int expiryType = 1)
        {
            this.Gid = gid;
            this.Name = name;
            this.Description = description;
            this.Confidence = conf;
            this.Duration = duration;
            // The set is stored by reference, so later changes made by the caller show here; it
            // may be null.
            this.FaceGids = faceGids;
            this.DefaultExpiryType = expiryType;
        }

        public IdentityWatchListGid Gid { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int Confidence { get; set; }

        public long Duration { get; set; }

        public ISet<Gid> FaceGids { get; set; }

        public int DefaultExpiryType { get; set; }
    }
}
