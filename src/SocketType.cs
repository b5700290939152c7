namespace Gio {

	/// <summary>
	/// GSocketType: how a socket carries data.
	/// </summary>
	public enum SocketType
	{
		Invalid = 0,
		Stream = 1,
		Datagram = 2,
		Seqpacket = 3,
	}

}
