/*
 * Mirrors the native GInputStreamClass layout field for field, so the class struct can be read or
 * filled from managed code; field order and sizes must match the native struct exactly.
 */
namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GInputStreamClass: GObjectClass, the stream functions and five reserved slots.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct InputStreamClassData
	{
		/// <summary>
		/// Embedded by value, not as a pointer, so ReadFn starts right after the whole parent class
		/// struct.
		/// </summary>
		public GObject.Internal.ObjectClassData ParentClass;
		public IntPtr ReadFn;
		public IntPtr Skip;
		public IntPtr CloseFn;
		public IntPtr ReadAsync;
		public IntPtr ReadFinish;
		public IntPtr SkipAsync;
		public IntPtr SkipFinish;
		public IntPtr CloseAsync;
		public IntPtr CloseFinish;
		public IntPtr GReserved1;
		public IntPtr GReserved2;
		public IntPtr GReserved3;
		public IntPtr GReserved4;
		public IntPtr GReserved5;
	}

}
