namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GSocketControlMessage, the base of the messages sent along with socket
	/// data.
	/// </summary>
	public class SocketControlMessage
	{

		[DllImport("Gio", EntryPoint = "g_socket_control_message_get_type")]
		public static extern nuint GetGType();

	}

}
