/*
 * Defines protobuf-net message contracts for image and metadata parameters, which serialize to and
 * from the protocol buffers wire format and raise PropertyChanged on property writes. Each
 * optional scalar sits in a nullable backing field, so "never set" stays distinct from "set to the
 * default". The public getter returns a fallback when the field is unset, and a paired Specified
 * property, ShouldSerialize method and Reset method expose and control presence. Codec-specific
 * image settings live in nested message references under field numbers 100 to 109, and
 * ParamsMetadata nests ParamsMetadataAnnex under field 100. Every class keeps an extension object,
 * so fields it does not declare survive a read followed by a write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace Pb.Media
{
    /// <summary>
    /// Image parameters: eighteen optional scalar fields numbered 1 to 18, then ten nested codec
    /// messages numbered 100 to 109. The contract name is given explicitly, so renaming the C#
    /// class does not change the name protobuf-net uses.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ParamsImg")]
  public class ParamsImg : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    /// <summary>
    /// Null means the field was absent on the wire or never assigned. This is the only place
    /// presence is recorded, so the getter's 0 fallback can be told apart from an explicit 0 only
    /// through param_set_idSpecified.
    /// </summary>
    private uint? _param_set_id = default(uint?);
    /// <summary>
    /// The field number is the wire identity, and changing it breaks compatibility with data
    /// already written. TwosComplement writes the uint as a plain varint, so values below 128 take
    /// one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"param_set_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint param_set_id
    {
      // Reading an unset field returns 0 without storing it, so a read never makes the field
      // present.
      get { return _param_set_id ?? default(uint); }
      // Any assignment marks the field present and raises PropertyChanged, including 0 or the
      // value already held; there is no equality check.
      set { _param_set_id = value; OnPropertyChanged("param_set_id"); }
    }
    /// <summary>
    /// The flag is derived entirely from the backing field and holds no state of its own. XmlIgnore
    /// keeps it out of XML output, and Browsable(false) hides it from property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool param_set_idSpecified
    {
      get { return _param_set_id != null; }
      // Acts only when the requested state differs from the current one. Worked case: with
      // _param_set_id null, setting true stores the getter's fallback 0, and the field is written
      // from then on. Setting false on a present field clears it to null. Setting true on a
      // present field keeps its value. This path never raises PropertyChanged.
      set { if (value == (_param_set_id == null)) _param_set_id = value ? this.param_set_id : (uint?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize plus the member name by convention and skips the member
    /// when it returns false. An unset field therefore produces no bytes, rather than an explicit
    /// 0.
    /// </summary>
    private bool ShouldSerializeparam_set_id() { return param_set_idSpecified; }
    /// <summary>
    /// Reset plus the member name is the System.ComponentModel convention for restoring a property.
    /// It goes through the Specified setter, so it nulls the field without raising PropertyChanged.
    /// </summary>
    private void Resetparam_set_id() { param_set_idSpecified = false; }

    /// <summary>
    /// Enum fields follow the same nullable pattern and are written as the enum's numeric value in
    /// varint form.
    /// </summary>
    private MediaCoding? _media_coding = default(MediaCoding?);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"media_coding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MediaCoding media_coding
    {
      // An unset coding reads as MEDIA_CODING_UNKNOWN, and so does a message that explicitly
      // carries that value; only media_codingSpecified tells the two apart.
      get { return _media_coding ?? MediaCoding.MEDIA_CODING_UNKNOWN; }
      set { _media_coding = value; OnPropertyChanged("media_coding"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool media_codingSpecified
    {
      get { return _media_coding != null; }
      set { if (value == (_media_coding == null)) _media_coding = value ? this.media_coding : (MediaCoding?)null; }
    }
    private bool ShouldSerializemedia_coding() { return media_codingSpecified; }
    private void Resetmedia_coding() { media_codingSpecified = false; }

    /// <summary>
    /// Nothing here checks that width, height or any other dimension is nonzero or consistent with
    /// the others. A missing width simply reads as 0.
    /// </summary>
    private uint? _width = default(uint?);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint width
    {
      get { return _width ?? default(uint); }
      set { _width = value; OnPropertyChanged("width"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool widthSpecified
    {
      get { return _width != null; }
      set { if (value == (_width == null)) _width = value ? this.width : (uint?)null; }
    }
    private bool ShouldSerializewidth() { return widthSpecified; }
    private void Resetwidth() { widthSpecified = false; }

    private uint? _height = default(uint?);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint height
    {
      get { return _height ?? default(uint); }
      set { _height = value; OnPropertyChanged("height"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool heightSpecified
    {
      get { return _height != null; }
      set { if (value == (_height == null)) _height = value ? this.height : (uint?)null; }
    }
    private bool ShouldSerializeheight() { return heightSpecified; }
    private void Resetheight() { heightSpecified = false; }

    private uint? _origin_x = default(uint?);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"origin_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint origin_x
    {
      get { return _origin_x ?? default(uint); }
      set { _origin_x = value; OnPropertyChanged("origin_x"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool origin_xSpecified
    {
      get { return _origin_x != null; }
      set { if (value == (_origin_x == null)) _origin_x = value ? this.origin_x : (uint?)null; }
    }
    private bool ShouldSerializeorigin_x() { return origin_xSpecified; }
    private void Resetorigin_x() { origin_xSpecified = false; }

    private uint? _origin_y = default(uint?);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"origin_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint origin_y
    {
      get { return _origin_y ?? default(uint); }
      set { _origin_y = value; OnPropertyChanged("origin_y"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool origin_ySpecified
    {
      get { return _origin_y != null; }
      set { if (value == (_origin_y == null)) _origin_y = value ? this.origin_y : (uint?)null; }
    }
    private bool ShouldSerializeorigin_y() { return origin_ySpecified; }
    private void Resetorigin_y() { origin_ySpecified = false; }

    /// <summary>
    /// The default_ fields 7 to 10 are stored separately from width, height and the origin. No
    /// getter falls back from one group to the other, so an unset default_width reads 0 even when
    /// width is set.
    /// </summary>
    private uint? _default_width = default(uint?);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"default_width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint default_width
    {
      get { return _default_width ?? default(uint); }
      set { _default_width = value; OnPropertyChanged("default_width"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool default_widthSpecified
    {
      get { return _default_width != null; }
      set { if (value == (_default_width == null)) _default_width = value ? this.default_width : (uint?)null; }
    }
    private bool ShouldSerializedefault_width() { return default_widthSpecified; }
    private void Resetdefault_width() { default_widthSpecified = false; }

    private uint? _default_height = default(uint?);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"default_height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint default_height
    {
      get { return _default_height ?? default(uint); }
      set { _default_height = value; OnPropertyChanged("default_height"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool default_heightSpecified
    {
      get { return _default_height != null; }
      set { if (value == (_default_height == null)) _default_height = value ? this.default_height : (uint?)null; }
    }
    private bool ShouldSerializedefault_height() { return default_heightSpecified; }
    private void Resetdefault_height() { default_heightSpecified = false; }

    private uint? _default_origin_x = default(uint?);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"default_origin_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint default_origin_x
    {
      get { return _default_origin_x ?? default(uint); }
      set { _default_origin_x = value; OnPropertyChanged("default_origin_x"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool default_origin_xSpecified
    {
      get { return _default_origin_x != null; }
      set { if (value == (_default_origin_x == null)) _default_origin_x = value ? this.default_origin_x : (uint?)null; }
    }
    private bool ShouldSerializedefault_origin_x() { return default_origin_xSpecified; }
    private void Resetdefault_origin_x() { default_origin_xSpecified = false; }

    private uint? _default_origin_y = default(uint?);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"default_origin_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint default_origin_y
    {
      get { return _default_origin_y ?? default(uint); }
      set { _default_origin_y = value; OnPropertyChanged("default_origin_y"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool default_origin_ySpecified
    {
      get { return _default_origin_y != null; }
      set { if (value == (_default_origin_y == null)) _default_origin_y = value ? this.default_origin_y : (uint?)null; }
    }
    private bool ShouldSerializedefault_origin_y() { return default_origin_ySpecified; }
    private void Resetdefault_origin_y() { default_origin_ySpecified = false; }

    /// <summary>
    /// The aspect pair is two independent uints, and nothing here forms the ratio or guards against
    /// zero. Code that divides them has to handle 0, which is also what an unset field reads as.
    /// </summary>
    private uint? _sample_aspect_x = default(uint?);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sample_aspect_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sample_aspect_x
    {
      get { return _sample_aspect_x ?? default(uint); }
      set { _sample_aspect_x = value; OnPropertyChanged("sample_aspect_x"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sample_aspect_xSpecified
    {
      get { return _sample_aspect_x != null; }
      set { if (value == (_sample_aspect_x == null)) _sample_aspect_x = value ? this.sample_aspect_x : (uint?)null; }
    }
    private bool ShouldSerializesample_aspect_x() { return sample_aspect_xSpecified; }
    private void Resetsample_aspect_x() { sample_aspect_xSpecified = false; }

    private uint? _sample_aspect_y = default(uint?);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"sample_aspect_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sample_aspect_y
    {
      get { return _sample_aspect_y ?? default(uint); }
      set { _sample_aspect_y = value; OnPropertyChanged("sample_aspect_y"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool sample_aspect_ySpecified
    {
      get { return _sample_aspect_y != null; }
      set { if (value == (_sample_aspect_y == null)) _sample_aspect_y = value ? this.sample_aspect_y : (uint?)null; }
    }
    private bool ShouldSerializesample_aspect_y() { return sample_aspect_ySpecified; }
    private void Resetsample_aspect_y() { sample_aspect_ySpecified = false; }

    private ImgFormat? _format = default(ImgFormat?);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"format", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ImgFormat format
    {
      // An unset format reads as IMG_FORMAT_INVALID, the same as an explicitly sent
      // IMG_FORMAT_INVALID; formatSpecified is the only way to tell them apart.
      get { return _format ?? ImgFormat.IMG_FORMAT_INVALID; }
      set { _format = value; OnPropertyChanged("format"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool formatSpecified
    {
      get { return _format != null; }
      set { if (value == (_format == null)) _format = value ? this.format : (ImgFormat?)null; }
    }
    private bool ShouldSerializeformat() { return formatSpecified; }
    private void Resetformat() { formatSpecified = false; }

    private uint? _bit_depth = default(uint?);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"bit_depth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint bit_depth
    {
      get { return _bit_depth ?? default(uint); }
      set { _bit_depth = value; OnPropertyChanged("bit_depth"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool bit_depthSpecified
    {
      get { return _bit_depth != null; }
      set { if (value == (_bit_depth == null)) _bit_depth = value ? this.bit_depth : (uint?)null; }
    }
    private bool ShouldSerializebit_depth() { return bit_depthSpecified; }
    private void Resetbit_depth() { bit_depthSpecified = false; }

    private bool? _interlaced = default(bool?);
    /// <summary>
    /// This is the one boolean field. DataFormat.Default writes it as a varint 0 or 1. An unset
    /// flag reads false, so interlacedSpecified is needed to distinguish "sent false" from "not
    /// sent".
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"interlaced", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool interlaced
    {
      get { return _interlaced ?? default(bool); }
      set { _interlaced = value; OnPropertyChanged("interlaced"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool interlacedSpecified
    {
      get { return _interlaced != null; }
      set { if (value == (_interlaced == null)) _interlaced = value ? this.interlaced : (bool?)null; }
    }
    private bool ShouldSerializeinterlaced() { return interlacedSpecified; }
    private void Resetinterlaced() { interlacedSpecified = false; }

    private uint? _source_width = default(uint?);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"source_width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint source_width
    {
      get { return _source_width ?? default(uint); }
      set { _source_width = value; OnPropertyChanged("source_width"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool source_widthSpecified
    {
      get { return _source_width != null; }
      set { if (value == (_source_width == null)) _source_width = value ? this.source_width : (uint?)null; }
    }
    private bool ShouldSerializesource_width() { return source_widthSpecified; }
    private void Resetsource_width() { source_widthSpecified = false; }

    private uint? _source_height = default(uint?);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"source_height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint source_height
    {
      get { return _source_height ?? default(uint); }
      set { _source_height = value; OnPropertyChanged("source_height"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool source_heightSpecified
    {
      get { return _source_height != null; }
      set { if (value == (_source_height == null)) _source_height = value ? this.source_height : (uint?)null; }
    }
    private bool ShouldSerializesource_height() { return source_heightSpecified; }
    private void Resetsource_height() { source_heightSpecified = false; }

    private ImgRotation? _rotation = default(ImgRotation?);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"rotation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ImgRotation rotation
    {
      // An unset rotation reads as IMG_ROTATION_NONE, the same as an explicit IMG_ROTATION_NONE on
      // the wire.
      get { return _rotation ?? ImgRotation.IMG_ROTATION_NONE; }
      set { _rotation = value; OnPropertyChanged("rotation"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rotationSpecified
    {
      get { return _rotation != null; }
      set { if (value == (_rotation == null)) _rotation = value ? this.rotation : (ImgRotation?)null; }
    }
    private bool ShouldSerializerotation() { return rotationSpecified; }
    private void Resetrotation() { rotationSpecified = false; }

    /// <summary>
    /// Nested codec messages have no Specified pair, because a reference type already encodes
    /// presence as null. A null member is omitted when writing and stays null after reading when
    /// field 100 was absent.
    /// </summary>
    private ParamsImgRaw _params_img_raw = default(ParamsImgRaw);
    /// <summary>
    /// DefaultValue(null) marks null as the reset state for property tools. The codec block
    /// numbering starts at 100, leaving a gap after the scalar fields 1 to 18.
    /// </summary>
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"params_img_raw", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsImgRaw params_img_raw
    {
      get { return _params_img_raw; }
      // Assignment replaces the reference, and the event fires for the property as a whole.
      // Changes made later inside the nested object do not raise PropertyChanged on this class.
      set { _params_img_raw = value; OnPropertyChanged("params_img_raw"); }
    }

    /// <summary>
    /// Nothing in this class keeps the ten codec blocks mutually exclusive. Any number of them may
    /// be non-null at once, and each non-null one is serialized.
    /// </summary>
    private ParamsImgLossless _params_img_lossless = default(ParamsImgLossless);
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"params_img_lossless", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsImgLossless params_img_lossless
    {
      get { return _params_img_lossless; }
      set { _params_img_lossless = value; OnPropertyChanged("params_img_lossless"); }
    }

    private ParamsImgJp2k _params_img_jp2k = default(ParamsImgJp2k);
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"params_img_jp2k", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsImgJp2k params_img_jp2k
    {
      get { return _params_img_jp2k; }
      set { _params_img_jp2k = value; OnPropertyChanged("params_img_jp2k"); }
    }

    private ParamsImgJpeg _params_img_jpeg = default(ParamsImgJpeg);
    [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"params_img_jpeg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsImgJpeg params_img_jpeg
    {
      get { return _params_img_jpeg; }
      set { _params_img_jpeg = value; OnPropertyChanged("params_img_jpeg"); }
    }

    private ParamsImgPng _params_img_png = default(ParamsImgPng);
    [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"params_img_png", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsImgPng params_img_png
    {
      get { return _params_img_png; }
      set { _params_img_png = value; OnPropertyChanged("params_img_png"); }
    }

    private ParamsImgMpeg4 _params_img_mpeg4 = default(ParamsImgMpeg4);
    [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"params_img_mpeg4", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsImgMpeg4 params_img_mpeg4
    {
      get { return _params_img_mpeg4; }
      set { _params_img_mpeg4 = value; OnPropertyChanged("params_img_mpeg4"); }
    }

    private ParamsImgH264 _params_img_h264 = default(ParamsImgH264);
    [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"params_img_h264", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsImgH264 params_img_h264
    {
      get { return _params_img_h264; }
      set { _params_img_h264 = value; OnPropertyChanged("params_img_h264"); }
    }

    private ParamsImgVC1 _params_img_vc1 = default(ParamsImgVC1);
    [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"params_img_vc1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsImgVC1 params_img_vc1
    {
      get { return _params_img_vc1; }
      set { _params_img_vc1 = value; OnPropertyChanged("params_img_vc1"); }
    }

    private ParamsImgMosaic _params_img_mosaic = default(ParamsImgMosaic);
    [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"params_img_mosaic", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsImgMosaic params_img_mosaic
    {
      get { return _params_img_mosaic; }
      set { _params_img_mosaic = value; OnPropertyChanged("params_img_mosaic"); }
    }

    private ParamsImgH265 _params_img_h265 = default(ParamsImgH265);
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"params_img_h265", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsImgH265 params_img_h265
    {
      get { return _params_img_h265; }
      set { _params_img_h265 = value; OnPropertyChanged("params_img_h265"); }
    }

    /// <summary>
    /// Every property setter of this class raises this event with the property's name. The
    /// Specified setters and Reset methods write backing fields directly and so never raise it.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Virtual, so a subclass can intercept or extend notification.
    /// </summary>
    protected virtual void OnPropertyChanged(String propertyName)
    {
      // With no handler attached, the event field is null and the method does nothing. Otherwise
      // handlers run synchronously on the caller's thread, in the order they subscribed.
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Lazily created storage that protobuf-net uses for fields this contract does not declare, so
    /// they are carried through a read and rewritten on the next write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this method off the public surface. With
    /// createIfMissing false it returns null when nothing has been stored. With true it allocates
    /// on first use and keeps the object in extensionObject through the ref parameter.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A message with no declared fields: anything read into it is kept only in its extension object,
  /// so its content round-trips without being exposed as properties.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ParamsMetadataAnnex")]
  public class ParamsMetadataAnnex : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {
    /// <summary>
    /// Present to satisfy INotifyPropertyChanged. This class has no properties and never calls
    /// OnPropertyChanged, so the event is never raised from here.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// For this class, this extension storage is the only place decoded field data lands.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Metadata parameters: a coding value at field 1 and an optional annex message at field 100,
  /// using the same presence rules as ParamsImg.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ParamsMetadata")]
  public class ParamsMetadata : global::ProtoBuf.IExtensible, INotifyPropertyChanged
  {

    /// <summary>
    /// Field numbers are scoped per message, so this field 1 does not clash with ParamsImg's field
    /// 1.
    /// </summary>
    private MediaCoding? _media_coding = default(MediaCoding?);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"media_coding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MediaCoding media_coding
    {
      get { return _media_coding ?? MediaCoding.MEDIA_CODING_UNKNOWN; }
      set { _media_coding = value; OnPropertyChanged("media_coding"); }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool media_codingSpecified
    {
      get { return _media_coding != null; }
      // Worked case: with media_coding unset, setting media_codingSpecified to true stores
      // MEDIA_CODING_UNKNOWN. The field is then written on serialization, even though the getter
      // reads the same as before.
      set { if (value == (_media_coding == null)) _media_coding = value ? this.media_coding : (MediaCoding?)null; }
    }
    private bool ShouldSerializemedia_coding() { return media_codingSpecified; }
    private void Resetmedia_coding() { media_codingSpecified = false; }

    /// <summary>
    /// Null when absent. An empty ParamsMetadataAnnex object is not the same as null: it is written
    /// as a present field 100 with zero length.
    /// </summary>
    private ParamsMetadataAnnex _params_metadata_annex = default(ParamsMetadataAnnex);
    [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"params_metadata_annex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ParamsMetadataAnnex params_metadata_annex
    {
      get { return _params_metadata_annex; }
      set { _params_metadata_annex = value; OnPropertyChanged("params_metadata_annex"); }
    }
    /// <summary>
    /// Raised only by the media_coding and params_metadata_annex setters.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(String propertyName)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// This holds undeclared fields, so they survive a read and a later write, in the same way as
    /// in the two classes above.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
