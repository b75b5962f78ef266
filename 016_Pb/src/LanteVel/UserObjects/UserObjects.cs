/*
 * Protobuf-net message that bundles four collections into one object: web links, saved views, site
 * views and maps, each a message type from another namespace. Each member is a nullable reference
 * with no Specified flag, so null is its unset state and is not written. Each setter raises
 * PropertyChanged with the field's name.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Pb.CmnSys.UserObjects{
    [global::ProtoBuf.ProtoContractAttribute(Name=@"UserObjects")]
    [global::System.Serializable()]
    public partial class UserObjects : global::ProtoBuf.IExtensible, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Null until assigned or read from a message containing field 1, so callers must check
        /// before use.
        /// </summary>
        private Pb.CmnSys.UserObjects.WebLinksVect _web_links;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"web_links", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Pb.CmnSys.UserObjects.WebLinksVect))]
        public Pb.CmnSys.UserObjects.WebLinksVect web_links
        {
            get { return _web_links; }
            set
            {
                _web_links = value;
                // Fires only when the whole web_links object is replaced; changes inside it do not
                // reach this event.
                OnPropertyChanged("web_links");
            }
        }
        private Pb.CmnSys.SavedViews.SavedViewsVect _saved_views;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"saved_views", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Pb.CmnSys.SavedViews.SavedViewsVect))]
        public Pb.CmnSys.SavedViews.SavedViewsVect saved_views
        {
            get { return _saved_views; }
            set
            {
                _saved_views = value;
                OnPropertyChanged("saved_views");
            }
        }
        private Pb.CmnSys.SiteViews.SiteViewsVect _site_views;
        /// <summary>
        /// Field numbers 1 to 4 identify the members on the wire and must not change for saved data
        /// to read back.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"site_views", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Pb.CmnSys.SiteViews.SiteViewsVect))]
        public Pb.CmnSys.SiteViews.SiteViewsVect site_views
        {
            get { return _site_views; }
            set
            {
                _site_views = value;
                OnPropertyChanged("site_views");
            }
        }
        private Pb.CmnSys.Maps.MapsVect _maps;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"maps", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Pb.CmnSys.Maps.MapsVect))]
        public Pb.CmnSys.Maps.MapsVect maps
        {
            get { return _maps; }
            set
            {
                _maps = value;
                OnPropertyChanged("maps");
            }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields with numbers this class does not declare, so they survive a read followed
        /// by a write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
}
