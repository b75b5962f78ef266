/*
 * Declares two protobuf-net message classes: RoiState, with eight float fields and one bool, and
 * NormRectangle, with four float fields. Every field follows one pattern: a nullable backing field
 * tracks presence, the getter falls back to zero or false, the Specified property and
 * ShouldSerialize method tell the serializer whether to write the field, and the Reset method
 * clears it. Floats use the fixed 32-bit encoding, so each present float takes the same space on
 * the wire whatever its value. Setters raise PropertyChanged with the field's wire name, but
 * toggling a Specified property does not.
 */
namespace Pb {
  namespace Media {

    /// <summary>
    /// Field numbers 1 to 9 are each member's identity on the wire. Changing a number breaks
    /// compatibility with data already written, while the property name alone does not affect the
    /// binary form.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoiState")]
    public class RoiState : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
      public RoiState() {}

      /// <summary>
      /// An unset nx reads as 0.0f and is not written, whereas nx = 0 stores a present zero that is
      /// written; nxSpecified tells the two apart.
      /// </summary>
      private float? _nx;
      /// <summary>
      /// FixedSize writes the float as a fixed 32-bit value, which is the protobuf wire form for
      /// float fields.
      /// </summary>
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float nx
      {
        get { return _nx ?? default(float); }
        set { _nx = value; OnPropertyChanged("nx"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nxSpecified
      {
        get => _nx != null;
        // Changes the field only when the requested presence differs from the current one. Setting
        // true on a null field stores the getter's fallback 0.0f, and setting false on a set field
        // clears it; any other call does nothing. For example, with nx = 2.5, nxSpecified = true
        // keeps 2.5, while nxSpecified = false makes the field null so nx then reads 0.
        set
        {
          if (value == (_nx == null))
            _nx = value ? this.nx : (float?)null;
        }
      }
      /// <summary>
      /// protobuf-net finds these members by their exact names, ShouldSerialize or Reset followed
      /// by the property name. Renaming the property without renaming them disconnects the presence
      /// check.
      /// </summary>
      private bool ShouldSerializenx() => nxSpecified;
      private void Resetnx() => nxSpecified = false;

      private float? _ny;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ny", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float ny
      {
        get { return _ny ?? default(float); }
        set { _ny = value; OnPropertyChanged("ny"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nySpecified
      {
        get => _ny != null;
        set
        {
          if (value == (_ny == null))
            _ny = value ? this.ny : (float?)null;
        }
      }
      private bool ShouldSerializeny() => nySpecified;
      private void Resetny() => nySpecified = false;

      private float? _nz;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nz", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float nz
      {
        get { return _nz ?? default(float); }
        set { _nz = value; OnPropertyChanged("nz"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool nzSpecified
      {
        get => _nz != null;
        set
        {
          if (value == (_nz == null))
            _nz = value ? this.nz : (float?)null;
        }
      }
      private bool ShouldSerializenz() => nzSpecified;
      private void Resetnz() => nzSpecified = false;

      /// <summary>
      /// tx, ty and tz repeat the nx pattern with field numbers 4 to 6. Each can be present or
      /// absent independently of the others.
      /// </summary>
      private float? _tx;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tx", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float tx
      {
        get { return _tx ?? default(float); }
        set { _tx = value; OnPropertyChanged("tx"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool txSpecified
      {
        get => _tx != null;
        set
        {
          if (value == (_tx == null))
            _tx = value ? this.tx : (float?)null;
        }
      }
      private bool ShouldSerializetx() => txSpecified;
      private void Resettx() => txSpecified = false;

      private float? _ty;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ty", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float ty
      {
        get { return _ty ?? default(float); }
        set { _ty = value; OnPropertyChanged("ty"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool tySpecified
      {
        get => _ty != null;
        set
        {
          if (value == (_ty == null))
            _ty = value ? this.ty : (float?)null;
        }
      }
      private bool ShouldSerializety() => tySpecified;
      private void Resetty() => tySpecified = false;

      private float? _tz;
      [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tz", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float tz
      {
        get { return _tz ?? default(float); }
        set { _tz = value; OnPropertyChanged("tz"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool tzSpecified
      {
        get => _tz != null;
        set
        {
          if (value == (_tz == null))
            _tz = value ? this.tz : (float?)null;
        }
      }
      private bool ShouldSerializetz() => tzSpecified;
      private void Resettz() => tzSpecified = false;

      /// <summary>
      /// input_aspect and output_aspect are independent floats; the class neither derives nor
      /// checks one from the other, and a missing value reads as 0.
      /// </summary>
      private float? _input_aspect;
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"input_aspect", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float input_aspect
      {
        get { return _input_aspect ?? default(float); }
        set { _input_aspect = value; OnPropertyChanged("input_aspect"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool input_aspectSpecified
      {
        get => _input_aspect != null;
        set
        {
          if (value == (_input_aspect == null))
            _input_aspect = value ? this.input_aspect : (float?)null;
        }
      }
      private bool ShouldSerializeinput_aspect() => input_aspectSpecified;
      private void Resetinput_aspect() => input_aspectSpecified = false;

      private float? _output_aspect;
      [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"output_aspect", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float output_aspect
      {
        get { return _output_aspect ?? default(float); }
        set { _output_aspect = value; OnPropertyChanged("output_aspect"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool output_aspectSpecified
      {
        get => _output_aspect != null;
        set
        {
          if (value == (_output_aspect == null))
            _output_aspect = value ? this.output_aspect : (float?)null;
        }
      }
      private bool ShouldSerializeoutput_aspect() => output_aspectSpecified;
      private void Resetoutput_aspect() => output_aspectSpecified = false;

      /// <summary>
      /// The bool uses the default varint encoding. An unset value reads false, so check
      /// aspect_correctionSpecified to tell "false" from "not sent".
      /// </summary>
      private bool? _aspect_correction;
      [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"aspect_correction", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool aspect_correction
      {
        get { return _aspect_correction ?? default(bool); }
        set { _aspect_correction = value; OnPropertyChanged("aspect_correction"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool aspect_correctionSpecified
      {
        get => _aspect_correction != null;
        set
        {
          if (value == (_aspect_correction == null))
            _aspect_correction = value ? this.aspect_correction : (bool?)null;
        }
      }
      private bool ShouldSerializeaspect_correction() => aspect_correctionSpecified;
      private void Resetaspect_correction() => aspect_correctionSpecified = false;

      /// <summary>
      /// Keeps wire fields not declared here, such as numbers above 9, so a message that is read
      /// and written again retains them. protobuf-net allocates it only when createIfMissing is
      /// true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      /// <summary>
      /// Called synchronously from each setter after the store, so handlers already see the new
      /// value; with no subscribers nothing happens.
      /// </summary>
      protected virtual void OnPropertyChanged(string propertyName)
      {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
  }

  namespace Media {

    /// <summary>
    /// Holds four independent edge values. The class enforces no ordering between edges and no
    /// range, so any float, including NaN, passes through unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NormRectangle")]
    public class NormRectangle : global::ProtoBuf.IExtensible, System.ComponentModel.INotifyPropertyChanged
    {
      public NormRectangle() {}

      /// <summary>
      /// left, top, right and bottom use field numbers 1 to 4 in that order. An edge that was never
      /// set reads 0 and is left out on write.
      /// </summary>
      private float? _left;
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"left", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float left
      {
        get { return _left ?? default(float); }
        set { _left = value; OnPropertyChanged("left"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool leftSpecified
      {
        get => _left != null;
        // Setting true on an unset left stores 0.0f and marks it present; setting false drops it,
        // so leftSpecified reads false afterwards.
        set
        {
          if (value == (_left == null))
            _left = value ? this.left : (float?)null;
        }
      }
      private bool ShouldSerializeleft() => leftSpecified;
      private void Resetleft() => leftSpecified = false;

      private float? _top;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"top", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float top
      {
        get { return _top ?? default(float); }
        set { _top = value; OnPropertyChanged("top"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool topSpecified
      {
        get => _top != null;
        set
        {
          if (value == (_top == null))
            _top = value ? this.top : (float?)null;
        }
      }
      private bool ShouldSerializetop() => topSpecified;
      private void Resettop() => topSpecified = false;

      private float? _right;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"right", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float right
      {
        get { return _right ?? default(float); }
        set { _right = value; OnPropertyChanged("right"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool rightSpecified
      {
        get => _right != null;
        set
        {
          if (value == (_right == null))
            _right = value ? this.right : (float?)null;
        }
      }
      private bool ShouldSerializeright() => rightSpecified;
      private void Resetright() => rightSpecified = false;

      private float? _bottom;
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bottom", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
      public float bottom
      {
        get { return _bottom ?? default(float); }
        set { _bottom = value; OnPropertyChanged("bottom"); }
      }
      [global::System.Xml.Serialization.XmlIgnore]
      [global::System.ComponentModel.Browsable(false)]
      public bool bottomSpecified
      {
        get => _bottom != null;
        set
        {
          if (value == (_bottom == null))
            _bottom = value ? this.bottom : (float?)null;
        }
      }
      private bool ShouldSerializebottom() => bottomSpecified;
      private void Resetbottom() => bottomSpecified = false;

      /// <summary>
      /// Stores undeclared wire fields per instance, so each rectangle round-trips its own unknown
      /// data.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
