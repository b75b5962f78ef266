/*
 * Describes one part of an object as a protobuf-net message. It has a numeric part type with
 * presence tracking, plus shape, appearance and pose members. Those other members have no
 * Specified pair and hold their type's default until assigned; for the two Shape members, that
 * default is null. Setters raise PropertyChanged, and fields with unknown tags are kept in the
 * extension object. The tags run from 5 to 100 with gaps; they are the wire identity and must stay
 * as they are.
 */
namespace Pb.Metadata.Annex
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ObjectPart")]
  public class ObjectPart : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    #region Private members

    /// <summary>
    /// Null means no part type was set; part_type then reads 0.
    /// </summary>
    private uint? _part_type;
    private Shape _part_shape;
    private Appearance _appearance;
    /// <summary>
    /// part_shape and full_shape are separate Shape references, but assigning one instance to both
    /// shares it, so a change made through one shows in the other.
    /// </summary>
    private Shape _full_shape;

    private Pose _pose;
    #endregion

    #region Public members

    #region part_type
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"part_type")]
    public uint part_type
    {
      get { return _part_type ?? default(uint); }
      set
      {
        _part_type = value;
        OnPropertyChanged("part_type");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool part_typeSpecified
    {
      get { return _part_type != null; }
      set
      {
          if((value == (_part_type == null)))
          {
            // Example: part_typeSpecified = true on an unset part stores 0, which is then written
            // as tag 5; false on a set part clears it and drops the tag.
            _part_type = value ? this.part_type : default(uint?);
          }
      }
    }
    private bool ShouldSerializepart_type()
    {
        return part_typeSpecified;
    }
    private void Resetpart_type()
    {
        part_typeSpecified = false;
    }
    #endregion

    #region part_shape
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"part_shape")]
    [global::System.ComponentModel.DefaultValue(default(Shape))]
    public Shape part_shape
    {
      get { return _part_shape; }
      set
      {
        _part_shape = value;
        OnPropertyChanged("part_shape");
      }
    }
    #endregion

    #region appearance
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"appearance")]
    [global::System.ComponentModel.DefaultValue(default(Appearance))]
    public Appearance appearance
    {
      get { return _appearance; }
      set
      {
        _appearance = value;
        OnPropertyChanged("appearance");
      }
    }
    #endregion

    #region full_shape
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"full_shape")]
    [global::System.ComponentModel.DefaultValue(default(Shape))]
    public Shape full_shape
    {
      get { return _full_shape; }
      set
      {
        _full_shape = value;
        OnPropertyChanged("full_shape");
      }
    }
    #endregion

    #region pose
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"pose")]
    [global::System.ComponentModel.DefaultValue(default(Pose))]
    public Pose pose
    {
      get { return _pose; }
      set
      {
        _pose = value;
        OnPropertyChanged("pose");
      }
    }
    #endregion

    /// <summary>
    /// Only this object's value setters raise it; edits inside a nested Shape raise that Shape's
    /// event, not this one.
    /// </summary>
    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
        if(PropertyChanged != null)
        {
            PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Lazily created holder for fields with undeclared tags, kept across a decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}
