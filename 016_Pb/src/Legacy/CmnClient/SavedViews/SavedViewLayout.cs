/*
 * Describes a grid layout as three nested protobuf-net messages. CellBounds holds four optional
 * ints, ViewLayout pairs optional column and row counts with a list of CellBounds, and
 * ViewLayoutCollection holds a list of ViewLayout. Scalar fields keep nullable backing values so
 * unset and 0 stay distinct on the wire. The lists are created once and only read, so protobuf-net
 * fills them by adding items. Nothing here checks that cells fit inside the counts or that values
 * are non-negative.
 */
namespace Pb.Legacy.CmnClient.SavedViews
{
  /// <summary>
  /// Each of the four ints is optional, tagged 1 to 4, and reads as 0 when unset; a cell with only
  /// column set serializes just that field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CellBounds")]
  public class CellBounds : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public CellBounds() {}
    
    private int? _column;
    /// <summary>
    /// TwosComplement writes a plain varint: column 3 takes one byte, but a negative value takes
    /// ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"column", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int column
    {
      get { return _column ?? default(int); }
      set { _column = value; OnPropertyChanged("column"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool columnSpecified
    {
      get { return _column != default(int?); }
      // Compares the request to current presence. columnSpecified = true on an unset field stores
      // 0 and makes it serialize, false clears it, and a matching request does nothing. No
      // PropertyChanged is raised here.
      set { if(value == (_column == null)) _column = value ? column : (int?)null; }
    }
    private bool ShouldSerializecolumn() { return columnSpecified; }
    private void Resetcolumn() { columnSpecified = false; }
    
    private int? _row;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"row", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int row
    {
      get { return _row ?? default(int); }
      set { _row = value; OnPropertyChanged("row"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool rowSpecified
    {
      get { return _row != default(int?); }
      set { if(value == (_row == null)) _row = value ? row : (int?)null; }
    }
    private bool ShouldSerializerow() { return rowSpecified; }
    private void Resetrow() { rowSpecified = false; }
    
    private int? _width;
    /// <summary>
    /// Width is stored like column and row with no lower bound, so 0 or negative values pass
    /// through unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"width", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int width
    {
      get { return _width ?? default(int); }
      set { _width = value; OnPropertyChanged("width"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool widthSpecified
    {
      get { return _width != default(int?); }
      set { if(value == (_width == null)) _width = value ? width : (int?)null; }
    }
    private bool ShouldSerializewidth() { return widthSpecified; }
    private void Resetwidth() { widthSpecified = false; }
    
    private int? _height;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"height", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int height
    {
      get { return _height ?? default(int); }
      set { _height = value; OnPropertyChanged("height"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool heightSpecified
    {
      get { return _height != default(int?); }
      set { if(value == (_height == null)) _height = value ? height : (int?)null; }
    }
    private bool ShouldSerializeheight() { return heightSpecified; }
    /// <summary>
    /// protobuf-net calls Reset by name to clear the field; it goes through heightSpecified and so
    /// leaves _height null.
    /// </summary>
    private void Resetheight() { heightSpecified = false; }
  
    #region INotifyPropertyChanged Members

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(this.PropertyChanged != null)
        this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    #endregion
    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }
  
  /// <summary>
  /// One layout: optional column and row counts in fields 1 and 2, plus repeated cells in field 3,
  /// each written as a nested CellBounds message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ViewLayout")]
  public class ViewLayout : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public ViewLayout() {}
    
    private int? _columns;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"columns", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int columns
    {
      get { return _columns ?? default(int); }
      set { _columns = value; OnPropertyChanged("columns"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool columnsSpecified
    {
      get { return _columns != default(int?); }
      // Setting columnsSpecified to true leaves an unset count reading 0 but present, so the
      // layout is then written with columns = 0.
      set { if(value == (_columns == null)) _columns = value ? columns : (int?)null; }
    }
    private bool ShouldSerializecolumns() { return columnsSpecified; }
    private void Resetcolumns() { columnsSpecified = false; }
    
    private int? _rows;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rows", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rows
    {
      get { return _rows ?? default(int); }
      set { _rows = value; OnPropertyChanged("rows"); }
    }
    [global::System.Xml.Serialization.XmlIgnore, global::System.ComponentModel.Browsable(false)]
    public bool rowsSpecified
    {
      get { return _rows != default(int?); }
      set { if(value == (_rows == null)) _rows = value ? rows : (int?)null; }
    }
    private bool ShouldSerializerows() { return rowsSpecified; }
    private void Resetrows() { rowsSpecified = false; }
    
    /// <summary>
    /// Readonly and never null, so an empty list simply produces no field 3 entries. protobuf-net
    /// reads by appending to this instance, so deserializing into an existing object adds to cells
    /// already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CellBounds> _cells = new global::System.Collections.Generic.List<CellBounds>();
    [global::ProtoBuf.ProtoMember(3, Name=@"cells", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CellBounds> cells
    {
      // No setter exists: callers change cells by adding, removing or clearing, and none of these
      // raises PropertyChanged.
      get { return _cells; }
    }
  
    #region INotifyPropertyChanged Members

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Fires only for columns and rows; changes to cells or inside a nested CellBounds are not
    /// reported through this event.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(this.PropertyChanged != null)
        this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    #endregion
    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps unrecognised fields read for this layout so they survive a rewrite; created lazily
    /// when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }
  
  /// <summary>
  /// Top-level container: field 1 repeats ViewLayout messages, and with no scalar fields there is
  /// no presence tracking.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ViewLayoutCollection")]
  public class ViewLayoutCollection : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    public ViewLayoutCollection() {}
    
    /// <summary>
    /// Layouts keep their order on write and read, and duplicates are allowed since nothing
    /// compares entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ViewLayout> _layouts = new global::System.Collections.Generic.List<ViewLayout>();
    [global::ProtoBuf.ProtoMember(1, Name=@"layouts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ViewLayout> layouts
    {
      get { return _layouts; }
    }
  
    #region INotifyPropertyChanged Members

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if(this.PropertyChanged != null)
        this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    #endregion
    #region IExtensible
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }
}
