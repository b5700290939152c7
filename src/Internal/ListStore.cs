namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Raw imports for GListStore. The reading side of a store (items, count, item type) is the
	/// GListModel interface, see ListModel.
	/// </summary>
	public class ListStore
	{

		[DllImport("Gio", EntryPoint = "g_list_store_get_type")]
		public static extern nuint GetGType();

		/// <summary>
		/// Creates an empty store for items of itemType, which must be a GObject type.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_list_store_new")]
		[Version ("2.44")]
		public static extern IntPtr New(GObject.Type itemType);

		[DllImport("Gio", EntryPoint = "g_list_store_append")]
		[Version ("2.44")]
		public static extern void Append(IntPtr store, IntPtr item);

		[DllImport("Gio", EntryPoint = "g_list_store_insert")]
		[Version ("2.44")]
		public static extern void Insert(IntPtr store, uint position, IntPtr item);

		/// <summary>
		/// Returns the position the item was inserted at.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_list_store_insert_sorted")]
		[Version ("2.44")]
		public static extern uint InsertSorted(IntPtr store, IntPtr item, GLib.Internal.CompareDataFunc compareFunc, IntPtr userData);

		[DllImport("Gio", EntryPoint = "g_list_store_remove")]
		[Version ("2.44")]
		public static extern void Remove(IntPtr store, uint position);

		[DllImport("Gio", EntryPoint = "g_list_store_remove_all")]
		[Version ("2.44")]
		public static extern void RemoveAll(IntPtr store);

		[DllImport("Gio", EntryPoint = "g_list_store_sort")]
		[Version ("2.46")]
		public static extern void Sort(IntPtr store, GLib.Internal.CompareDataFunc compareFunc, IntPtr userData);

		/// <summary>
		/// Removes nRemovals items at position and inserts the nAdditions items of additions there.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_list_store_splice")]
		[Version ("2.44")]
		public static extern void Splice(IntPtr store, uint position, uint nRemovals, IntPtr[] additions, uint nAdditions);

		/// <summary>
		/// position is only written when the item is found.
		/// </summary>
		[DllImport("Gio", EntryPoint = "g_list_store_find")]
		[Version ("2.64")]
		public static extern bool Find(IntPtr store, IntPtr item, out uint position);

		[DllImport("Gio", EntryPoint = "g_list_store_find_with_equal_func")]
		[Version ("2.64")]
		public static extern bool FindWithEqualFunc(IntPtr store, IntPtr item, GLib.Internal.EqualFunc equalFunc, out uint position);

		[DllImport("Gio", EntryPoint = "g_list_store_find_with_equal_func_full")]
		[Version ("2.74")]
		public static extern bool FindWithEqualFuncFull(IntPtr store, IntPtr item, GLib.Internal.EqualFuncFull equalFunc, IntPtr userData, out uint position);

	}

}
