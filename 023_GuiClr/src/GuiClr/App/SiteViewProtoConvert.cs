using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace GuiClr.App
{
    /// <summary>
    /// The wire form of a site view (SiteView registers it as its surrogate): the view's id and name,
    /// then its objects, each with its id (through the Gid surrogate), name and, for a group, its
    /// expanded state and its own objects.
    /// </summary>
    [ProtoContract]
    public struct SiteViewProtoConvert
    {
        [ProtoMember(1)]
        public GidProtoConvert Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public List<SiteObjectProto> Objects { get; set; }

        [ProtoContract]
        public class SiteObjectProto
        {
            [ProtoMember(1)]
            public GidProtoConvert Id { get; set; }

            [ProtoMember(2)]
            public string Name { get; set; }

            [ProtoMember(3)]
            public bool IsGroup { get; set; }

            [ProtoMember(4)]
            public bool IsExpanded { get; set; }

            [ProtoMember(5)]
            public List<SiteObjectProto> Objects { get; set; } = new List<SiteObjectProto>();
        }

        public static implicit operator SiteViewProtoConvert(SiteView siteView)
        {
            if (siteView == null)
                return new SiteViewProtoConvert();
            return new SiteViewProtoConvert { Id = siteView.SiteViewId, Name = siteView.Name, Objects = ToPb_(siteView).Objects };
        }

        public static implicit operator SiteView(SiteViewProtoConvert proto)
        {
            if (proto.Id.Id == null)
                return null;
            var siteView = new SiteView((SiteViewGid)(Gid)proto.Id, proto.Name);
            AddObjects_(siteView, proto.Objects);
            return siteView;
        }

        private static SiteObjectProto ToPb_(SiteObject siteObject)
        {
            var group = siteObject as SiteObjectGroup;
            return new SiteObjectProto
            {
                Id = siteObject.Id,
                Name = siteObject.Name,
                IsGroup = group != null,
                IsExpanded = group != null && group.IsExpanded,
                Objects = siteObject.Children.OfType<SiteObject>().Select(ToPb_).ToList()
            };
        }

        private static void AddObjects_(SiteObjectGroup parent, IEnumerable<SiteObjectProto> objects)
        {
            foreach (SiteObjectProto proto in objects ?? Enumerable.Empty<SiteObjectProto>())
            {
                if (proto.IsGroup)
                {
                    var group = new SiteObjectGroup(proto.Id, proto.Name, proto.IsExpanded);
                    AddObjects_(group, proto.Objects);
                    parent.AddObject(group);
                }
                else
                {
                    parent.AddObject(new SiteObject(proto.Id, proto.Name));
                }
            }
        }
    }
}
