/*
 * Carries an identity face into protobuf form. The parameterless constructor serves the
 * serializer, while the other copies the face's identifier and descriptions and encodes its
 * reference image as a Base64 JPEG string. FaceGid, ShortDescription and LongDescription carry
 * ProtoMember numbers, but ImageData does not, though Equals still compares it.
 */
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using EagleClr;
using GuiClr.App;
using ProtoBuf;

namespace GuiClr.Rpc.ProtoBufHelpers
{
    /// <summary>
    /// This is a helper object that is used by the ProtoBuf serializer.
    /// This object should not be used by the GUI at all.
    /// </summary>
    [ProtoContract]
    public class ProtoBufFaceData
    {
        public ProtoBufFaceData()
        {
        }

        public ProtoBufFaceData(IdentityFace face)
        {
            ImageData = ImageSourceToString_(face.ReferenceImage);
            FaceGid = face.Gid;
            ShortDescription = face.ShortDescription;
            LongDescription = face.LongDescription;
        }

        public string ImageData { get; set; }

        [ProtoMember(1)]
        public FaceGid FaceGid { get; set; }

        [ProtoMember(2)]
        public string ShortDescription { get; set; }

        [ProtoMember(3)]
        public string LongDescription { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            ProtoBufFaceData face = ((ProtoBufFaceData)obj);
            // Identifiers are compared after casting both to GuiClr.App.Gid, and every other
            // property must match exactly, including the Base64 image text.
            return (GuiClr.App.Gid)FaceGid == (GuiClr.App.Gid)face.FaceGid &&
                   face.ShortDescription == ShortDescription &&
                   face.LongDescription == LongDescription &&
                   face.ImageData == ImageData;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private static string ImageSourceToString_(ImageSource image)
        {
            MemoryStream stream = new MemoryStream();

            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            // The cast throws if the reference image is not a BitmapSource, and the single frame
            // is encoded as JPEG into the memory stream.
            encoder.Frames.Add(BitmapFrame.Create((BitmapSource)image));
            encoder.Save(stream);

            return Convert.ToBase64String(stream.ToArray());
        }
    }
}
