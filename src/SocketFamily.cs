namespace Gio {

	/// <summary>
	/// GSocketFamily: the address family of a socket.
	/// </summary>
	public enum SocketFamily
	{
		Invalid = 0,
		Unix = 1,
		Ipv4 = 2,
		Ipv6 = 10,
	}

}
