/*
 * Holds four settings serialized with protobuf-net, each kept in a private field and assigned
 * through the SetValue_ helper inherited from ProxyBase.
 */
using System.Security;
using System.Xml.Serialization;
using ProtoBuf;
namespace GuiClr.Setup {
	[ProtoContract]
	public class LprConfig : ProxyBase {
		/// <summary>
		/// The ProtoMember numbers 1 to 4 identify the fields in serialized data, so renumbering
		/// one makes data written earlier map to the wrong property.
		/// </summary>
		[ProtoMember(1)]
		public bool SupportMaxImageAnalysisRate { get => m_supportMaxImageAnalysisRate; set => SetValue_( ref m_supportMaxImageAnalysisRate, value, ()=> SupportMaxImageAnalysisRate ); } bool m_supportMaxImageAnalysisRate;
		[ProtoMember(2)]
		public bool GpuMode { get => m_gpuMode; set => SetValue_( ref m_gpuMode, value, ()=> GpuMode ); } bool m_gpuMode;
		[ProtoMember(3)]
		public int MaxFrameWidth { get => m_maxFrameWidth; set => SetValue_( ref m_maxFrameWidth, value, ()=> MaxFrameWidth ); } int m_maxFrameWidth;
		[ProtoMember(4)]
		public int MaxFrameHeight { get => m_maxFrameHeight; set => SetValue_( ref m_maxFrameHeight, value, ()=> MaxFrameHeight ); } int m_maxFrameHeight;
	}
}
