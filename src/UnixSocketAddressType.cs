namespace Gio {

	/// <summary>
	/// GUnixSocketAddressType: whether a Unix socket address is unnamed, a file path or an
	/// abstract name (padded with zeros to the full length, or not).
	/// </summary>
	public enum UnixSocketAddressType
	{
		Invalid = 0,
		Anonymous = 1,
		Path = 2,
		Abstract = 3,
		AbstractPadded = 4,
	}

}
