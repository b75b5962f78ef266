/*
 * Holds a scene's black-body reference: its bounding quad and temperature, kept in read-only
 * properties.
 */
using GuiClr.Geometry;

namespace GuiClr.App
{
    public class BlackBodyBoundingBoxInfo : IBoundingBoxInfo
    {
        public Quad Quad { get; }
        public float Temperature { get; }

        public BlackBodyBoundingBoxInfo(Quad quad, float temperature)
        {
            Quad = quad;
            Temperature = temperature;
        }
    }

    public class SceneDescription
    {
        public SceneDescription(BlackBodyBoundingBoxInfo blackBodyInfo)
        {
            BlackBody = blackBodyInfo;
        }

        /// <summary>
        /// Shares the same BlackBodyBoundingBoxInfo instance rather than copying it, which works
        /// because its properties are get-only.
        /// </summary>
        public SceneDescription(SceneDescription other)
        {
            BlackBody = other.BlackBody;
        }

        public BlackBodyBoundingBoxInfo BlackBody { get; }
    }
}
