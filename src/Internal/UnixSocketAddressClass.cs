namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GSocketAddressClass: GObjectClass and the functions that give the native sockaddr.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SocketAddressClassData
	{
		public GObject.Internal.ObjectClassData ParentClass;
		public IntPtr GetFamily;
		public IntPtr GetNativeSize;
		public IntPtr ToNative;
	}

	/// <summary>
	/// GUnixSocketAddressClass, which adds nothing to GSocketAddressClass.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct UnixSocketAddressClassData
	{
		public SocketAddressClassData ParentClass;
	}

	/// <summary>
	/// Owns a class struct allocated with GLib's allocator and frees it with GLib's free.
	/// </summary>
	public class UnixSocketAddressClassOwnedHandle : SafeHandle
	{
		private UnixSocketAddressClassOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Allocates one struct and writes a default value, so no field holds leftover memory.
		/// </summary>
		public static UnixSocketAddressClassOwnedHandle Create()
		{
			var ptr = GLib.Functions.Malloc((UIntPtr) Marshal.SizeOf<UnixSocketAddressClassData>());
			Marshal.StructureToPtr(new UnixSocketAddressClassData(), ptr, false);
			return new UnixSocketAddressClassOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// Handle to the opaque GUnixSocketAddressPrivate, which belongs to its address: it can be
	/// neither copied nor freed on its own.
	/// </summary>
	public class UnixSocketAddressPrivateOwnedHandle : SafeHandle
	{
		internal UnixSocketAddressPrivateOwnedHandle() : base(IntPtr.Zero, true) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			throw new System.NotSupportedException("Can't free this handle");
		}
	}

}
