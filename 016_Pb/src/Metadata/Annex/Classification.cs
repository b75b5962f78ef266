/*
 * Holds a classification result as a protobuf-net message with scalar fields, two enumerated-style
 * fields and a repeated list of facets. Scalars live in nullable fields so each one can be absent.
 * Getters fall back to 0 for the numbers and to the UNKNOWN members for superclass and subclass,
 * so an absent superclass and an explicit SUPERCLASS_UNKNOWN read alike and only
 * superclassSpecified separates them. The tag numbers jump (1, 4, 5, 10, 11, 20); they identify
 * the fields on the wire, so renumbering one breaks reading of data already encoded.
 */
namespace Pb.Metadata.Annex
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Classification")]
  public class Classification : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    #region Private members

    /// <summary>
    /// Null means no class was set; object_class then reads 0, so 0 alone doesn't show whether a
    /// class was given.
    /// </summary>
    private uint? _object_class;
    private uint? _superclass_confidence;

    private uint? _subclass_confidence;
    private Superclass? _superclass;
    private Subclass? _subclass;
    #endregion

    #region Public members

    #region object_class
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"object_class")]
    public uint object_class
    {
      get { return _object_class ?? default(uint); }
      set
      {
        _object_class = value;
        OnPropertyChanged("object_class");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool object_classSpecified
    {
      get { return _object_class != null; }
      set
      {
          if((value == (_object_class == null)))
          {
            _object_class = value ? this.object_class : default(uint?);
          }
      }
    }
    private bool ShouldSerializeobject_class()
    {
        return object_classSpecified;
    }
    private void Resetobject_class()
    {
        object_classSpecified = false;
    }
    #endregion

    #region superclass_confidence
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"superclass_confidence")]
    public uint superclass_confidence
    {
      // No range is checked: any uint is stored as given, and an absent confidence reads as 0.
      get { return _superclass_confidence ?? default(uint); }
      set
      {
        _superclass_confidence = value;
        OnPropertyChanged("superclass_confidence");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool superclass_confidenceSpecified
    {
      // After decoding into a fresh object, this reports whether tag 4 was present in the input.
      get { return _superclass_confidence != null; }
      set
      {
          if((value == (_superclass_confidence == null)))
          {
            _superclass_confidence = value ? this.superclass_confidence : default(uint?);
          }
      }
    }
    private bool ShouldSerializesuperclass_confidence()
    {
        return superclass_confidenceSpecified;
    }
    private void Resetsuperclass_confidence()
    {
        superclass_confidenceSpecified = false;
    }
    #endregion

    #region subclass_confidence
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"subclass_confidence")]
    public uint subclass_confidence
    {
      get { return _subclass_confidence ?? default(uint); }
      set
      {
        _subclass_confidence = value;
        OnPropertyChanged("subclass_confidence");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool subclass_confidenceSpecified
    {
      get { return _subclass_confidence != null; }
      set
      {
          if((value == (_subclass_confidence == null)))
          {
            _subclass_confidence = value ? this.subclass_confidence : default(uint?);
          }
      }
    }
    private bool ShouldSerializesubclass_confidence()
    {
        return subclass_confidenceSpecified;
    }
    private void Resetsubclass_confidence()
    {
        subclass_confidenceSpecified = false;
    }
    #endregion

    #region superclass
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"superclass")]
    public Superclass superclass
    {
      // Falls back to the named SUPERCLASS_UNKNOWN member rather than default(Superclass), so code
      // reading an unset message sees that member.
      get { return _superclass ?? Superclass.SUPERCLASS_UNKNOWN; }
      set
      {
        _superclass = value;
        OnPropertyChanged("superclass");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool superclassSpecified
    {
      get { return _superclass != null; }
      set
      {
          // Switching presence on while unset stores the getter's fallback, SUPERCLASS_UNKNOWN;
          // switching it off while set drops the stored value; any other call does nothing.
          if((value == (_superclass == null)))
          {
            _superclass = value ? this.superclass : default(Superclass?);
          }
      }
    }
    /// <summary>
    /// Lets the serializer skip tag 10 when unset, so an absent superclass isn't written out as
    /// SUPERCLASS_UNKNOWN.
    /// </summary>
    private bool ShouldSerializesuperclass()
    {
        return superclassSpecified;
    }
    private void Resetsuperclass()
    {
        superclassSpecified = false;
    }
    #endregion

    #region subclass
    /// <summary>Default value is null</summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"subclass")]
    public Subclass subclass
    {
      // Same fallback rule as superclass but with SUBCLASS_UNKNOWN; it is set and cleared
      // independently of superclass.
      get { return _subclass ?? Subclass.SUBCLASS_UNKNOWN; }
      set
      {
        _subclass = value;
        OnPropertyChanged("subclass");
      }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool subclassSpecified
    {
      get { return _subclass != null; }
      set
      {
          if((value == (_subclass == null)))
          {
            _subclass = value ? this.subclass : default(Subclass?);
          }
      }
    }
    private bool ShouldSerializesubclass()
    {
        return subclassSpecified;
    }
    private void Resetsubclass()
    {
        subclassSpecified = false;
    }
    #endregion

    /// <summary>
    /// Readonly and created with the object, so facet_collection is never null. Callers and the
    /// deserializer add items to this same list, and those edits raise no PropertyChanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Facet> _facet_collection = new global::System.Collections.Generic.List<Facet>();
    [global::ProtoBuf.ProtoMember(20, Name=@"facet_collection")]
    public global::System.Collections.Generic.List<Facet> facet_collection
    {
      get { return _facet_collection; }
    }

    /// <summary>
    /// Fires only from the value setters; Specified switches and list edits change state without
    /// notice.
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
    /// Lazily holds fields with tags this class doesn't declare, so they survive a read and a later
    /// write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}
