namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GDebugControllerDBusClass: GObjectClass, the authorize slot and twelve pointers of padding.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DebugControllerDBusClassData
	{
		public delegate bool AuthorizeCallback(IntPtr controller, IntPtr invocation);

		public GObject.Internal.ObjectClassData ParentClass;
		public AuthorizeCallback Authorize;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
		public IntPtr[] Padding;
	}

	/// <summary>
	/// Base for handles to a GDebugControllerDBusClass struct; a zero pointer is invalid.
	/// </summary>
	public abstract class DebugControllerDBusClassHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected DebugControllerDBusClassHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}
	}

	/// <summary>
	/// Borrows a class struct owned elsewhere.
	/// </summary>
	public class DebugControllerDBusClassUnownedHandle : DebugControllerDBusClassHandle
	{
		public DebugControllerDBusClassUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

		/// <summary>
		/// Duplicates the struct with GLib's memdup into memory that the returned handle frees.
		/// </summary>
		public DebugControllerDBusClassOwnedHandle Copy()
		{
			return new DebugControllerDBusClassOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)Marshal.SizeOf<DebugControllerDBusClassData>()));
		}

		protected override bool ReleaseHandle() => throw new Exception("UnownedHandle must not be freed");
	}

}
