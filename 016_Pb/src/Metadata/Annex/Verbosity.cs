/*
 * Wraps one optional unsigned verbosity level as a protobuf-net message that raises
 * PropertyChanged when the level is assigned, keeping an unset level apart from an explicit 0.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace Pb.Metadata.Annex
{
    [Serializable]
	[ProtoContract(Name = @"Verbosity")]
	public class Verbosity : IExtensible, INotifyPropertyChanged
	{
		/// <summary>
		/// Null when never set. The getter then gives 0, and anomaly_verbositySpecified tells that
		/// case apart from an explicit 0.
		/// </summary>
		private uint? _anomaly_verbosity;
		private IExtension extensionObject;
		
        public Verbosity() { }

		/// <summary>
		/// Written as a varint, so levels below 128 take one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"anomaly_verbosity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint anomaly_verbosity
        {
            get { return _anomaly_verbosity ?? default(uint); }
            set
            {
                _anomaly_verbosity = value;
                OnPropertyChanged("anomaly_verbosity");
            }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool anomaly_verbositySpecified
        {
            get { return _anomaly_verbosity != null; }
            set
            {
                // Switches presence only when asked for the opposite state: true stores 0 and
                // false clears the value. No event is raised.
                if (value == (_anomaly_verbosity == null))
                    _anomaly_verbosity = value ? anomaly_verbosity : (uint?) null;
            }
        }

        /// <summary>
        /// Keeps an unset level out of the output; serializers find it by its name.
        /// </summary>
        private bool ShouldSerializeanomaly_verbosity() { return anomaly_verbositySpecified; }
        private void Resetanomaly_verbosity() { anomaly_verbositySpecified = false; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		    => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
