/*
 * Declares a delegate carrying a SocketException and a four-member network message enum.
 */
using System.Net.Sockets;

namespace GalvaTra
{
	public delegate void NetEventHandler(object sender, SocketException ex);
	public enum NetMsgType
	{
		MsgType_None,
		MsgType_Connected,
		MsgType_Error,
		MsgType_Data
	}
}
