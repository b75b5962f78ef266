/*
 * Protobuf contract that stores a WPF Rect as four integer edges, with implicit conversions in
 * both directions.
 */
using System;
using System.Windows;
using ProtoBuf;

namespace GuiClr.App
{
    [ProtoContract]
    public class RectProtoConvert
    {
        [ProtoMember(1)]
        public int Left { get; set; }

        [ProtoMember(2)]
        public int Top { get; set; }

        [ProtoMember(3)]
        public int Right { get; set; }

        [ProtoMember(4)]
        public int Bottom { get; set; }

        public static implicit operator Rect(RectProtoConvert proto)
        {
            return ToSys_(proto);
        }

        public static implicit operator RectProtoConvert(Rect rect)
        {
            return ToPb_(rect);
        }

        /// <summary>
        /// Width and height are derived from edge differences. A Right below Left gives a negative
        /// width, which Rect does not accept.
        /// </summary>
        private static Rect ToSys_(RectProtoConvert proto)
        {
            return new Rect
            {
                X = proto.Left,
                Y = proto.Top,
                Width = proto.Right - proto.Left,
                Height = proto.Bottom - proto.Top,
            };
        }

        private static RectProtoConvert ToPb_(Rect rect)
        {
            // Rect.Empty becomes all zeros, so converting back yields a 0x0 rect at the origin
            // rather than Rect.Empty.
            if (rect == Rect.Empty)
            {
                return new RectProtoConvert
                {
                    Left = 0,
                    Top = 0,
                    Right = 0,
                    Bottom = 0
                };
            }

            // Convert.ToInt32 rounds to the nearest integer, with halves going to even. For
            // example, Rect(1.4, 2.6, 10, 5) stores 1, 3, 11 and 8.
            return new RectProtoConvert
            {
                Left = Convert.ToInt32(rect.Left),
                Top = Convert.ToInt32(rect.Top),
                Right = Convert.ToInt32(rect.X + rect.Width),
                Bottom = Convert.ToInt32(rect.Y + rect.Height)
            };
        }
    }
}
