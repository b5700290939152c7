// Stand-in for the GObject binding layer: the native layouts of GObjectClass and
// GTypeInterface, which the class and interface structs of the Gio files start with.
namespace GObject.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GObjectClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ObjectClassData
	{
		public nuint GTypeClass;
		public IntPtr ConstructProperties;
		public IntPtr Constructor;
		public IntPtr SetProperty;
		public IntPtr GetProperty;
		public IntPtr Dispose;
		public IntPtr Finalize;
		public IntPtr DispatchPropertiesChanged;
		public IntPtr Notify;
		public IntPtr Constructed;
		public nuint Flags;
		public nuint NConstructProperties;
		public IntPtr Pspecs;
		public nuint NPspecs;
		public IntPtr Pdummy0;
		public IntPtr Pdummy1;
		public IntPtr Pdummy2;
	}

	/// <summary>
	/// GTypeInterface.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TypeInterfaceData
	{
		public nuint GType;
		public nuint GInstanceType;
	}
}
