/*
 * Holds two packed repeated integer fields as a protobuf-net message, with length_diffs sent as
 * ZigZag varints and offset_jumps as plain unsigned varints. Both lists sit behind getter-only
 * properties, so callers fill them in place and no list change raises PropertyChanged.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace Pb.CmnSys.Stor
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccessUnits")]
  public class AccessUnits : global::ProtoBuf.IExtensible, global::System.ComponentModel.INotifyPropertyChanged
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// ZigZag maps small negatives to small codes, so -1 is sent as 1 and 1 as 2, each in one byte;
    /// IsPacked puts the whole list in one length-prefixed block.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _length_diffs = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsPacked = true, Name=@"length_diffs", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> length_diffs
    {
      get => _length_diffs;
    }

    private readonly global::System.Collections.Generic.List<uint> _offset_jumps = new global::System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMemberAttribute(2, IsPacked = true, Name=@"offset_jumps", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<uint> offset_jumps
    {
      get => _offset_jumps;
    }

    public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021
