/*
 * Represents a face match as a snapshot event with a ROI, a reference face gid and long and short
 * descriptions. The base receives faceTime as the event time, while StartTime keeps the separate
 * start time. The reference image arrives after construction through SetReferenceImage, which
 * raises a change notification for ReferenceImage.
 */
using System;
using System.Windows;

namespace GuiClr.ViewWindow.FocusAttention.Events
{
    public class FaceMatchEvent : SnapshotEvent, App.FocusAttention.IFocusAttentionFaceMatchEvent
    {
        /// <summary>
        /// eventName goes into the base constructor's details position, which is why Clone passes
        /// Details back in this slot.
        /// </summary>
        public FaceMatchEvent(App.FocusAttention.IFocusAttentionEventId id, DateTime startTime, DateTime faceTime, App.FaceGid referenceFaceGid, App.IRoiGeometry roi, App.DeviceGid device, string eventName, string longDescription, string shortDescription, uint objectId, uint priority)
            : base(id, faceTime, roi, device, eventName, priority)
        {
            StartTime = startTime;
            ReferenceFaceGid = referenceFaceGid;
            LongDescription = longDescription;
            ShortDescription = shortDescription;
            ObjectId = objectId;
        }

        public override bool CanBeSpam { get { return false; } }

        public DateTime StartTime { get; }

        public App.FaceGid ReferenceFaceGid { get; set; }

        public string LongDescription { get; }

        public string ShortDescription { get; }

        public uint ObjectId { get; }

        private byte[] m_referenceImage;

        public byte[] ReferenceImage
        {
            get { return m_referenceImage; }
        }

        public override App.FocusAttention.IFocusAttentionEvent Clone()
        {
            // EventTime is passed as faceTime, so the face time and the start time each return to
            // the same fields; m_referenceImage is not passed, so the clone starts with no
            // reference image.
            return new FaceMatchEvent(Id, StartTime, EventTime, ReferenceFaceGid, Roi,
                DeviceId, Details, LongDescription, ShortDescription, ObjectId, Priority);
        }

        public override string GetEventName()
        {
            return (string)EagleClr.Localization.GetString("FocusAttentionOptionsFaceMatchEvent");
        }

        public override bool ShouldShowEvent(App.FocusAttention.IFocusAttentionFilter filter)
        {
            if (filter == null)
            {
                return false;
            }

            // Needs filter support, the user's switch and a device outside the exclusion list.
            return filter.CanShowFaceMatches && filter.ShowFaceMatches && !filter.GidsToExclude.Contains(DeviceId);
        }

        public void SetReferenceImage(byte[] referenceImage)
        {
            // Passing the property name lets anything bound to ReferenceImage pick up the new
            // bytes.
            SetValue_(ref m_referenceImage, referenceImage, nameof(ReferenceImage));
        }
    }
}
