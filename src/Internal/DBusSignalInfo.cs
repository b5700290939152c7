namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GDBusSignalInfo, a reference-counted boxed record.
	/// </summary>
	public class DBusSignalInfo
	{

		[DllImport("Gio", EntryPoint = "g_dbus_signal_info_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Adds a reference and returns the same record; the returned handle owns that reference.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_dbus_signal_info_ref")]
		[Version ("2.26")]
		public static extern DBusSignalInfoOwnedHandle Ref(DBusSignalInfoOwnedHandle info);

		/// <summary>
		/// Drops a reference; the last one frees the record with its name, arguments and
		/// annotations.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_dbus_signal_info_unref")]
		[Version ("2.26")]
		public static extern void Unref(DBusSignalInfoOwnedHandle info);

	}

	/// <summary>
	/// GDBusSignalInfo: gint ref_count, gchar *name, GDBusArgInfo **args,
	/// GDBusAnnotationInfo **annotations.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct DBusSignalInfoData
	{
		public int RefCount;
		public IntPtr Name;
		public IntPtr Args;
		public IntPtr Annotations;
	}

	/// <summary>
	/// Owns one reference on a GDBusSignalInfo and drops it on release.
	/// </summary>
	public class DBusSignalInfoOwnedHandle : SafeHandle
	{
		public DBusSignalInfoOwnedHandle() : base(IntPtr.Zero, true) {}

		/// <summary>
		/// Takes over a reference the caller holds.
		/// </summary>
		public DBusSignalInfoOwnedHandle(IntPtr ptr) : base(IntPtr.Zero, true) { SetHandle(ptr); }

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Takes a reference of its own on a record that the caller does not hand over.
		/// </summary>
		public static DBusSignalInfoOwnedHandle FromUnowned(IntPtr ptr)
		{
			return new DBusSignalInfoOwnedHandle(RefNative(ptr));
		}

		public int GetRefCount() => Marshal.ReadInt32(handle, (int)Marshal.OffsetOf<DBusSignalInfoData>(nameof(DBusSignalInfoData.RefCount)));

		public void SetRefCount(int v) => Marshal.WriteInt32(handle, (int)Marshal.OffsetOf<DBusSignalInfoData>(nameof(DBusSignalInfoData.RefCount)), v);

		public IntPtr GetName() => Marshal.ReadIntPtr(handle, (int)Marshal.OffsetOf<DBusSignalInfoData>(nameof(DBusSignalInfoData.Name)));

		/// <summary>
		/// Stores v, which the record then owns: the last unref frees it with g_free.
		/// </summary>
		public void SetName(IntPtr v) => Marshal.WriteIntPtr(handle, (int)Marshal.OffsetOf<DBusSignalInfoData>(nameof(DBusSignalInfoData.Name)), v);

		protected override bool ReleaseHandle()
		{
			UnrefNative(handle);
			return true;
		}

		[DllImport("Gio", EntryPoint = "g_dbus_signal_info_ref")]
		private static extern IntPtr RefNative(IntPtr info);

		[DllImport("Gio", EntryPoint = "g_dbus_signal_info_unref")]
		private static extern void UnrefNative(IntPtr info);
	}

	/// <summary>
	/// Makes GDBusSignalInfo records on the managed side.
	/// </summary>
	public static class DBusSignalInfoManagedHandle
	{
		/// <summary>
		/// Allocates a zeroed record with one reference, laid out as g_dbus_signal_info_unref
		/// frees it: the block and its name come from g_malloc.
		/// </summary>
		public static DBusSignalInfoOwnedHandle Create()
		{
			IntPtr ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<DBusSignalInfoData>());
			Marshal.StructureToPtr(new DBusSignalInfoData { RefCount = 1 }, ptr, false);
			return new DBusSignalInfoOwnedHandle(ptr);
		}
	}

}
