/*
 * Defines protobuf-net message contracts for license data: LicenseFeatures holds sixteen optional
 * unsigned counts, FeaturesBlock pairs an optional server class and a version with one
 * LicenseFeatures, FeaturesBlocks carries a repeated list of those blocks, and
 * IntegrationIdentifierList carries a repeated list of strings. Each optional scalar is kept in a
 * nullable backing field, so that "not set" and "set to 0" stay distinct on the wire. Each type
 * raises PropertyChanged from its property setters for UI binding. Each type keeps an extension
 * object so that fields it does not declare can be held between a read and a write.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Pb.CmnSys.Licensing
{
    /// <summary>
    /// Each count is an optional field with four parts: a nullable backing field, a value property,
    /// a Specified flag, and a ShouldSerialize/Reset pair that the serializer consults. Decoding
    /// fills only the fields present in the input; the rest stay null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LicenseFeatures")]
    public class LicenseFeatures : INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field was never set or was cleared, and a null field is not written out;
        /// any non-null value, including 0, is written.
        /// </summary>
        private uint? _numDeviceConnections;
        private uint? _numLANClients;
        private uint? _numLprChannels;
        private uint? _numSdkClients;
        private uint? _numIntegrationClients;
        private uint? _numAudioChannels;
        private uint? _numTextTransactSources;
        private uint? _numSpeakerChannels;
        private uint? _numGatewayConnections;
        private uint? _numAnalyticsChannels;
        private uint? _numFailoverChannels;
        private uint? _numOpenAlprChannels;
        private uint? _numIntegrationWEPClients;
        private uint? _numFaceMatchChannels;
        private uint? _numFipsDeviceConnections;
        private uint? _numWeaponDetectionChannels;
        /// <summary>
        /// Created lazily through Extensible.GetExtensionObject and holds fields that this contract
        /// does not declare, so they are carried along when the object is encoded again.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Leaves every backing field null, so a new instance encodes to an empty message.
        /// </summary>
        public LicenseFeatures()
        {
        }

        /// <summary>
        /// The number 1 is the wire tag, and the Name values are only contract names. Changing a
        /// tag breaks compatibility with data already encoded. TwosComplement on a uint gives a
        /// plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"numDeviceConnections", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numDeviceConnections
        {
            // An absent field reads as 0, so this getter alone cannot tell "unset" from "zero";
            // check numDeviceConnectionsSpecified for that.
            get { return _numDeviceConnections ?? default(uint); }
            set
            {
                // Any assignment marks the field present. Setting it to 0 explicitly therefore
                // still writes a 0 on the wire, unlike a field that was never set.
                _numDeviceConnections = value;
                // Fires on every assignment, even when the value is unchanged; the string has to
                // match the property name exactly for bindings to pick it up.
                OnPropertyChanged("numDeviceConnections");
            }
        }
        /// <summary>
        /// XmlIgnore keeps the flag itself out of XML output. Browsable(false) hides it from
        /// property grids.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numDeviceConnectionsSpecified
        {
            // True exactly when the backing field is non-null.
            get { return _numDeviceConnections != null; }
            // Changes the field only when the request differs from the current state. Setting true
            // on an absent field stores the getter's 0. Setting false on a present field stores
            // null. Setting true twice, or false on an absent field, does nothing. Example: with
            // the count at 5, assigning false clears it, and the getter then reads 0.
            set { if (value == (_numDeviceConnections == null)) _numDeviceConnections = value ? numDeviceConnections : (uint?)null; }
        }
        /// <summary>
        /// protobuf-net looks up this name pattern to decide whether tag 1 is written, so an unset
        /// field is left out of the output.
        /// </summary>
        private bool ShouldSerializenumDeviceConnections() { return numDeviceConnectionsSpecified; }
        /// <summary>
        /// Follows the ComponentModel Reset pattern. It clears the field back to absent by way of
        /// the Specified setter.
        /// </summary>
        private void ResetnumDeviceConnections() { numDeviceConnectionsSpecified = false; }

        /// <summary>
        /// Tag 2 uses the same optional-uint pattern as tag 1; each block from here to tag 16
        /// differs only in its name and tag number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"numLANClients", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numLANClients
        {
            get { return _numLANClients ?? default(uint); }
            set
            {
                _numLANClients = value;
                OnPropertyChanged("numLANClients");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numLANClientsSpecified
        {
            get { return _numLANClients != null; }
            // For example, if numLANClients holds 3, assigning numLANClientsSpecified = true
            // leaves the 3 in place, because the condition is false.
            set { if (value == (_numLANClients == null)) _numLANClients = value ? numLANClients : (uint?)null; }
        }
        private bool ShouldSerializenumLANClients() { return numLANClientsSpecified; }
        private void ResetnumLANClients() { numLANClientsSpecified = false; }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"numLprChannels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numLprChannels
        {
            get { return _numLprChannels ?? default(uint); }
            set
            {
                _numLprChannels = value;
                OnPropertyChanged("numLprChannels");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numLprChannelsSpecified
        {
            get { return _numLprChannels != null; }
            // Clearing through this flag does not call OnPropertyChanged, so a bound view still
            // shows the old value until some other change is signalled.
            set { if (value == (_numLprChannels == null)) _numLprChannels = value ? numLprChannels : (uint?)null; }
        }
        private bool ShouldSerializenumLprChannels() { return numLprChannelsSpecified; }
        private void ResetnumLprChannels() { numLprChannelsSpecified = false; }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"numSdkClients", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numSdkClients
        {
            get { return _numSdkClients ?? default(uint); }
            set
            {
                _numSdkClients = value;
                OnPropertyChanged("numSdkClients");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numSdkClientsSpecified
        {
            get { return _numSdkClients != null; }
            // Because the Specified setter stores the getter's result, it can only ever add a 0; a
            // nonzero value has to come through numSdkClients itself.
            set { if (value == (_numSdkClients == null)) _numSdkClients = value ? numSdkClients : (uint?)null; }
        }
        private bool ShouldSerializenumSdkClients() { return numSdkClientsSpecified; }
        private void ResetnumSdkClients() { numSdkClientsSpecified = false; }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"numIntegrationClients", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numIntegrationClients
        {
            get { return _numIntegrationClients ?? default(uint); }
            set
            {
                _numIntegrationClients = value;
                OnPropertyChanged("numIntegrationClients");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numIntegrationClientsSpecified
        {
            get { return _numIntegrationClients != null; }
            // Both the ShouldSerialize method and the Specified flag read the same null test, so
            // the serializer and the XML path agree on presence.
            set { if (value == (_numIntegrationClients == null)) _numIntegrationClients = value ? numIntegrationClients : (uint?)null; }
        }
        private bool ShouldSerializenumIntegrationClients() { return numIntegrationClientsSpecified; }
        private void ResetnumIntegrationClients() { numIntegrationClientsSpecified = false; }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"numAudioChannels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numAudioChannels
        {
            get { return _numAudioChannels ?? default(uint); }
            set
            {
                _numAudioChannels = value;
                OnPropertyChanged("numAudioChannels");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numAudioChannelsSpecified
        {
            get { return _numAudioChannels != null; }
            set { if (value == (_numAudioChannels == null)) _numAudioChannels = value ? numAudioChannels : (uint?)null; }
        }
        private bool ShouldSerializenumAudioChannels() { return numAudioChannelsSpecified; }
        private void ResetnumAudioChannels() { numAudioChannelsSpecified = false; }

        /// <summary>
        /// The tags run from 1 to 16 in declaration order, but wire order does not depend on
        /// declaration order; only the numbers matter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"numTextTransactSources", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numTextTransactSources
        {
            get { return _numTextTransactSources ?? default(uint); }
            set
            {
                _numTextTransactSources = value;
                OnPropertyChanged("numTextTransactSources");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numTextTransactSourcesSpecified
        {
            get { return _numTextTransactSources != null; }
            set { if (value == (_numTextTransactSources == null)) _numTextTransactSources = value ? numTextTransactSources : (uint?)null; }
        }
        private bool ShouldSerializenumTextTransactSources() { return numTextTransactSourcesSpecified; }
        private void ResetnumTextTransactSources() { numTextTransactSourcesSpecified = false; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"numSpeakerChannels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numSpeakerChannels
        {
            get { return _numSpeakerChannels ?? default(uint); }
            set
            {
                _numSpeakerChannels = value;
                OnPropertyChanged("numSpeakerChannels");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numSpeakerChannelsSpecified
        {
            get { return _numSpeakerChannels != null; }
            set { if (value == (_numSpeakerChannels == null)) _numSpeakerChannels = value ? numSpeakerChannels : (uint?)null; }
        }
        private bool ShouldSerializenumSpeakerChannels() { return numSpeakerChannelsSpecified; }
        private void ResetnumSpeakerChannels() { numSpeakerChannelsSpecified = false; }

        /// <summary>
        /// Decoding into an existing instance overwrites this field only when tag 9 appears in the
        /// input; otherwise the earlier value stays.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"numGatewayConnections", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numGatewayConnections
        {
            get { return _numGatewayConnections ?? default(uint); }
            set
            {
                _numGatewayConnections = value;
                OnPropertyChanged("numGatewayConnections");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numGatewayConnectionsSpecified
        {
            get { return _numGatewayConnections != null; }
            set { if (value == (_numGatewayConnections == null)) _numGatewayConnections = value ? numGatewayConnections : (uint?)null; }
        }
        private bool ShouldSerializenumGatewayConnections() { return numGatewayConnectionsSpecified; }
        private void ResetnumGatewayConnections() { numGatewayConnectionsSpecified = false; }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"numAnalyticsChannels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numAnalyticsChannels
        {
            get { return _numAnalyticsChannels ?? default(uint); }
            set
            {
                _numAnalyticsChannels = value;
                OnPropertyChanged("numAnalyticsChannels");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numAnalyticsChannelsSpecified
        {
            get { return _numAnalyticsChannels != null; }
            set { if (value == (_numAnalyticsChannels == null)) _numAnalyticsChannels = value ? numAnalyticsChannels : (uint?)null; }
        }
        private bool ShouldSerializenumAnalyticsChannels() { return numAnalyticsChannelsSpecified; }
        private void ResetnumAnalyticsChannels() { numAnalyticsChannelsSpecified = false; }

        /// <summary>
        /// Same pattern at tag 11. The getter's ?? default(uint) makes missing input read as zero
        /// capacity for this count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"numFailoverChannels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numFailoverChannels
        {
            get { return _numFailoverChannels ?? default(uint); }
            set
            {
                _numFailoverChannels = value;
                OnPropertyChanged("numFailoverChannels");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numFailoverChannelsSpecified
        {
            get { return _numFailoverChannels != null; }
            set { if (value == (_numFailoverChannels == null)) _numFailoverChannels = value ? numFailoverChannels : (uint?)null; }
        }
        private bool ShouldSerializenumFailoverChannels() { return numFailoverChannelsSpecified; }
        private void ResetnumFailoverChannels() { numFailoverChannelsSpecified = false; }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"numOpenAlprChannels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numOpenAlprChannels
        {
            get { return _numOpenAlprChannels ?? default(uint); }
            set
            {
                _numOpenAlprChannels = value;
                OnPropertyChanged("numOpenAlprChannels");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numOpenAlprChannelsSpecified
        {
            get { return _numOpenAlprChannels != null; }
            set { if (value == (_numOpenAlprChannels == null)) _numOpenAlprChannels = value ? numOpenAlprChannels : (uint?)null; }
        }
        private bool ShouldSerializenumOpenAlprChannels() { return numOpenAlprChannelsSpecified; }
        private void ResetnumOpenAlprChannels() { numOpenAlprChannelsSpecified = false; }

        /// <summary>
        /// Tag 13. The property name is used unchanged as the contract name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"numIntegrationWEPClients", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numIntegrationWEPClients
        {
            get { return _numIntegrationWEPClients ?? default(uint); }
            set
            {
                _numIntegrationWEPClients = value;
                OnPropertyChanged("numIntegrationWEPClients");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numIntegrationWEPClientsSpecified
        {
            get { return _numIntegrationWEPClients != null; }
            set { if (value == (_numIntegrationWEPClients == null)) _numIntegrationWEPClients = value ? numIntegrationWEPClients : (uint?)null; }
        }
        private bool ShouldSerializenumIntegrationWEPClients() { return numIntegrationWEPClientsSpecified; }
        private void ResetnumIntegrationWEPClients() { numIntegrationWEPClientsSpecified = false; }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"numFaceMatchChannels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numFaceMatchChannels
        {
            get { return _numFaceMatchChannels ?? default(uint); }
            set
            {
                _numFaceMatchChannels = value;
                OnPropertyChanged("numFaceMatchChannels");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numFaceMatchChannelsSpecified
        {
            get { return _numFaceMatchChannels != null; }
            set { if (value == (_numFaceMatchChannels == null)) _numFaceMatchChannels = value ? numFaceMatchChannels : (uint?)null; }
        }
        private bool ShouldSerializenumFaceMatchChannels() { return numFaceMatchChannelsSpecified; }
        private void ResetnumFaceMatchChannels() { numFaceMatchChannelsSpecified = false; }

        /// <summary>
        /// Tag 15 follows the same pattern as the others; its count is stored separately from
        /// numDeviceConnections at tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"numFipsDeviceConnections", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numFipsDeviceConnections
        {
            get { return _numFipsDeviceConnections ?? default(uint); }
            set
            {
                _numFipsDeviceConnections = value;
                OnPropertyChanged("numFipsDeviceConnections");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numFipsDeviceConnectionsSpecified
        {
            get { return _numFipsDeviceConnections != null; }
            set { if (value == (_numFipsDeviceConnections == null)) _numFipsDeviceConnections = value ? numFipsDeviceConnections : (uint?)null; }
        }
        private bool ShouldSerializenumFipsDeviceConnections() { return numFipsDeviceConnectionsSpecified; }
        private void ResetnumFipsDeviceConnections() { numFipsDeviceConnectionsSpecified = false; }

        /// <summary>
        /// Tag 16 is the highest tag used here. A new count needs a number that no existing field
        /// has used.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"numWeaponDetectionChannels", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint numWeaponDetectionChannels
        {
            get { return _numWeaponDetectionChannels ?? default(uint); }
            set
            {
                _numWeaponDetectionChannels = value;
                OnPropertyChanged("numWeaponDetectionChannels");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool numWeaponDetectionChannelsSpecified
        {
            get { return _numWeaponDetectionChannels != null; }
            // The last of the sixteen Specified setters, with the same flip-only-on-difference
            // rule as the others.
            set { if (value == (_numWeaponDetectionChannels == null)) _numWeaponDetectionChannels = value ? numWeaponDetectionChannels : (uint?)null; }
        }
        private bool ShouldSerializenumWeaponDetectionChannels() { return numWeaponDetectionChannelsSpecified; }
        private void ResetnumWeaponDetectionChannels() { numWeaponDetectionChannelsSpecified = false; }

        /// <summary>
        /// Shared by all sixteen count setters. Nothing is raised for the Specified flags or for
        /// Reset calls.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Does nothing when no handler is attached. The event argument carries only the
            // property name, not the old or new value.
            if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Explicit IExtensible implementation, so it is reached only through the interface. It
        /// passes the field by ref so that the helper can create the object on first use when
        /// createIfMissing is true.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Groups one optional server class, one optional version reference and one nested
    /// LicenseFeatures, each of which may be absent independently.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FeaturesBlock")]
    public class FeaturesBlock : INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Uses the same nullable scheme as the counts: null means absent, and the getter then
        /// reads 0.
        /// </summary>
        private uint? _server_class;
        /// <summary>
        /// For this reference field, null is the absent state and is not written.
        /// </summary>
        private Pb.Eagle.Version _version;
        /// <summary>
        /// Nested message. A null reference leaves tag 3 out of the output entirely, while an empty
        /// LicenseFeatures writes tag 3 with no content.
        /// </summary>
        private LicenseFeatures _features;
        private IExtension extensionObject;

        /// <summary>
        /// All three fields start absent.
        /// </summary>
        public FeaturesBlock() { }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"server_class", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint server_class
        {
            get { return _server_class ?? default(uint); }
            set
            {
                _server_class = value;
                OnPropertyChanged("server_class");
            }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool server_classSpecified
        {
            get { return _server_class != null; }
            // Same rule as in LicenseFeatures: true adds a 0 only when absent, and false clears
            // only when present.
            set { if (value == (_server_class == null)) _server_class = value ? server_class : (uint?)null; }
        }
        private bool ShouldSerializeserver_class() { return server_classSpecified; }
        private void Resetserver_class() { server_classSpecified = false; }

        /// <summary>
        /// DefaultValue(null) marks null as the value left unwritten. Tag 2 is encoded as a nested
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Pb.Eagle.Version version
        {
            get { return _version; }
            set
            {
                _version = value;
                // Raised whenever the reference is replaced. Changes made inside the Version
                // object itself do not come through here.
                OnPropertyChanged("version");
            }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"features", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public LicenseFeatures features
        {
            get { return _features; }
            set
            {
                // Only replacing the reference raises the event. Setting a count on the existing
                // LicenseFeatures raises PropertyChanged on that object, not on this block.
                _features = value;
                OnPropertyChanged("features");
            }
        }

        /// <summary>
        /// Raised by the server_class, version and features setters.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Keeps undeclared fields of a block, independent of the extension object inside the
        /// nested LicenseFeatures.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Wrapper whose only field is a repeated list of FeaturesBlock messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FeaturesBlocks")]
    public class FeaturesBlocks : INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// The list is created once and is readonly, so it is never null. Callers fill it in place,
        /// and adding or removing items raises no PropertyChanged.
        /// </summary>
        private readonly List<FeaturesBlock> _features_blocks = new List<FeaturesBlock>();
        /// <summary>
        /// Repeated tag 1: each element is written as its own tag-1 entry and order is kept. An
        /// empty list writes nothing. Decoding into an instance that already has items appends to
        /// them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"features_blocks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FeaturesBlock> features_blocks
        {
            // There is no setter, so the serializer and callers share this one list instance.
            get { return _features_blocks; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Fields at tags other than 1 land here when decoded.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// Wrapper whose only field is a repeated list of strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntegrationIdentifierList")]
    public class IntegrationIdentifierList : INotifyPropertyChanged, global::ProtoBuf.IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Created up front and never replaced, so it is empty rather than null when nothing was
        /// decoded.
        /// </summary>
        private readonly List<string> _integration_identifier = new List<string>();
        /// <summary>
        /// Repeated string at tag 1: one entry per element in list order, and duplicates are kept
        /// as separate entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"integration_identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> integration_identifier
        {
            // Adding or removing strings raises no PropertyChanged, because only property setters
            // would raise it and this property has none.
            get { return _integration_identifier; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Holds any fields of this message other than tag 1 so that they are written back out when
        /// the object is encoded again.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
