namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GUnixFDListClass: GObjectClass and five reserved slots, read as delegates (null where the
	/// slot is empty).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct UnixFDListClassData
	{
		public delegate void GReserved1Callback();
		public delegate void GReserved2Callback();
		public delegate void GReserved3Callback();
		public delegate void GReserved4Callback();
		public delegate void GReserved5Callback();

		public GObject.Internal.ObjectClassData ParentClass;
		public GReserved1Callback GReserved1;
		public GReserved2Callback GReserved2;
		public GReserved3Callback GReserved3;
		public GReserved4Callback GReserved4;
		public GReserved5Callback GReserved5;
	}

}
