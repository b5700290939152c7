namespace Gio {

	/// <summary>
	/// GSocketProtocol: the protocol of a socket; Default lets the system choose for the family
	/// and type.
	/// </summary>
	public enum SocketProtocol
	{
		Unknown = -1,
		Default = 0,
		Tcp = 6,
		Udp = 17,
		Sctp = 132,
	}

}
