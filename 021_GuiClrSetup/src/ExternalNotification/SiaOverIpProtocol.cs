/*
 * Two transports with explicit values, Udp 1 and Tcp 2; zero names no member.
 */
namespace GuiClr.Setup.ExternalNotification
{
	public enum SiaOverIpProtocol
	{
		Udp = 1,
		Tcp = 2,
	}
}
