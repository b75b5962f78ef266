/*
 * Holds a user-uploaded image as a result item, with body and face images, cluster, time range,
 * object and generator ids and snapshots, all as settable properties. Only Image and FaceImage
 * raise change notifications, through the base; the other properties do not notify bindings.
 */
using System;
using System.Collections.Generic;
using GuiClr.App;
using System.Windows.Media;

namespace GuiClr.Search.Thumbnails
{
    public class UploadedImageResultItem : BaseResultItem
    {
        public UploadedImageResultItem (ClusterGid clusterId, DateTime startTime, DateTime endTime, uint objectId, uint generatorId, 
            ImageSource bodyImage, ImageSource faceImage, List<AppearanceSearchSnapshotInfo> snapshots)
            : base(null)
        {
            ClusterId = clusterId;
            StartTime = startTime;
            EndTime = endTime;
            ObjectId = objectId;
            GeneratorId = generatorId;
            Image = bodyImage;
            FaceImage = faceImage;
            Snapshots = snapshots;
        }

        public ClusterGid ClusterId { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public uint ObjectId { get; set; }

        public uint GeneratorId { get; set; }

        public List<AppearanceSearchSnapshotInfo> Snapshots { get; set; }
    }
}
