/*
 * JSON description of a camera's field-of-view cone. It holds an id, a shape, and the distance,
 * width, height and rotation taken from FovInfo. The shape is circular for fisheye lenses and
 * rectangular otherwise, unless the caller supplies it directly.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using System;
   using System.Diagnostics.CodeAnalysis;
   using App;
   using Common;
   using Interfaces.Json;
   using Newtonsoft.Json;
   using Newtonsoft.Json.Converters;

   public class JsonEntityCone : IJsonEntityCone
   {
      public JsonEntityCone()
      {
      }
      public JsonEntityCone(IEntityInfoCamera entityInfoCamera)
      {
         // The null-conditional check makes a null camera and a camera with null FovInfo both
         // throw ArgumentNullException, rather than a NullReferenceException.
         if (entityInfoCamera?.FovInfo == null)
         {
            throw new ArgumentNullException("EntityInfoCamera is null");
         }
         Id = entityInfoCamera.Id.ToString();
         FovType = GetFovType_(entityInfoCamera);
         Distance = entityInfoCamera.FovInfo.Distance;
         Width = entityInfoCamera.FovInfo.Width;
         Height = entityInfoCamera.FovInfo.Height;
         Rotation = entityInfoCamera.FovInfo.Rotation;
      }

      [ExcludeFromCodeCoverage]
      public JsonEntityCone(string id, FovType fovType, FovInfo fovInfo)
      {
         Id = id;
         FovType = fovType;
         Distance = fovInfo.Distance;
         Width = fovInfo.Width;
         Height = fovInfo.Height;
         Rotation = fovInfo.Rotation;
      }

      [JsonProperty("id")]
      public string Id
      {
         get;
         private set;
      }

      [JsonProperty("fovType")]
      [JsonConverter(typeof(StringEnumConverter))]
      public FovType FovType
      {
         get;
         private set;
      }

      [JsonProperty("distance")]
      public double Distance
      {
         get;
         private set;
      }

      [JsonProperty("width")]
      public double Width
      {
         get;
         private set;
      }

      [JsonProperty("height")]
      public double Height
      {
         get;
         private set;
      }

      [JsonProperty("rotation")]
      public double Rotation
      {
         get;
         private set;
      }

      /// <summary>
      /// Decided only by DeviceTypesOps.LensIsFisheye on the camera's lens type: true gives
      /// circular, false gives rectangular.
      /// </summary>
      private FovType GetFovType_(IEntityInfoCamera entityInfoCamera)
      {
         if (!DeviceTypesOps.LensIsFisheye(entityInfoCamera.LensType))
         {
            return FovType.rectangular;
         }
         return FovType.circular;
      }
   }
}
