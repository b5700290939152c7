namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GUnixCredentialsMessageClass: GSocketControlMessageClass and two reserved slots, read as
	/// delegates (null where the slot is empty).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct UnixCredentialsMessageClassData
	{
		public delegate void GReserved1Callback();
		public delegate void GReserved2Callback();

		public SocketControlMessageClassData ParentClass;
		public GReserved1Callback GReserved1;
		public GReserved2Callback GReserved2;
	}

}
