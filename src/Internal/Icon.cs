namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GIcon interface.
	/// </summary>
	public class Icon
	{

		[DllImport("Gio", EntryPoint = "g_icon_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// icon2 may be NULL, which is equal to no icon.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_icon_equal")]
		public static extern bool Equal(IntPtr icon1, IntPtr icon2);

		[DllImport("Gio", EntryPoint = "g_icon_hash")]
		public static extern uint Hash(IntPtr icon);

		/// <summary>
		/// Returns a new GVariant, or NULL when the icon cannot be serialized.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_icon_serialize")]
		[Version ("2.38")]
		public static extern GLib.Internal.VariantOwnedHandle Serialize(IntPtr icon);

		/// <summary>
		/// Returns a new string, or NULL when the icon has no string form.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_icon_to_string")]
		[Version ("2.20")]
		public static extern GLib.Internal.NullableUtf8StringOwnedHandle ToString(IntPtr icon);

	}

}
