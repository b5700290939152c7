namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for the GListModel interface.
	/// </summary>
	public class ListModel
	{

		[DllImport("Gio", EntryPoint = "g_list_model_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Returns a new reference to the item at position, or NULL past the end.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_list_model_get_item")]
		[Version ("2.44")]
		public static extern IntPtr GetItem(IntPtr list, uint position);

		[DllImport("Gio", EntryPoint = "g_list_model_get_item_type")]
		[Version ("2.44")]
		public static extern nuint GetItemType(IntPtr list);

		[DllImport("Gio", EntryPoint = "g_list_model_get_n_items")]
		[Version ("2.44")]
		public static extern uint GetNItems(IntPtr list);

		/// <summary>
		/// Same as GetItem, typed as a GObject.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_list_model_get_object")]
		[Version ("2.44")]
		public static extern IntPtr GetObject(IntPtr list, uint position);

		/// <summary>
		/// Emits "items-changed" on the list.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_list_model_items_changed")]
		[Version ("2.44")]
		public static extern void ItemsChanged(IntPtr list, uint position, uint removed, uint added);

	}

}
