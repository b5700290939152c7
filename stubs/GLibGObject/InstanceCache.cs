// Stand-in for the GObject binding layer: the cache that keeps one managed wrapper per native
// instance, and the toggle references that tie a native instance to its wrapper.
namespace GObject.Internal
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	public static class InstanceCache
	{
		private sealed class Entry
		{
			public WeakReference<GObject.Object> Weak = null!;
			public GObject.Object? Strong;
		}

		private delegate void ToggleNotify(IntPtr data, IntPtr obj, bool isLastRef);

		private static readonly Dictionary<IntPtr, Entry> entries = new();
		private static readonly ToggleNotify toggleNotify = OnToggle;

		/// <summary>
		/// Records obj as the wrapper of its instance, unless another live wrapper already is.
		/// </summary>
		internal static void Add(GObject.Object obj)
		{
			var handle = obj.Handle.DangerousGetHandle();
			lock (entries)
			{
				if (!entries.TryGetValue(handle, out var entry) || !entry.Weak.TryGetTarget(out _))
					entries[handle] = new Entry { Weak = new WeakReference<GObject.Object>(obj) };
			}
		}

		internal static bool TryGet(IntPtr handle, out GObject.Object obj)
		{
			lock (entries)
			{
				obj = null!;
				return entries.TryGetValue(handle, out var entry) && entry.Weak.TryGetTarget(out obj!);
			}
		}

		/// <summary>
		/// Forgets the wrapper and drops its toggle reference, if it has one.
		/// </summary>
		internal static void Remove(GObject.Object obj)
		{
			var handle = obj.Handle.DangerousGetHandle();
			lock (entries)
			{
				if (entries.TryGetValue(handle, out var entry) && (!entry.Weak.TryGetTarget(out var target) || target == obj))
					entries.Remove(handle);
			}

			if (obj.HasToggleRef)
			{
				obj.HasToggleRef = false;
				RemoveToggleRef(handle, toggleNotify, IntPtr.Zero);
			}
		}

		/// <summary>
		/// Adds a toggle reference for the wrapper. While native code holds other references the
		/// cache holds the wrapper strongly; once the toggle reference is the last one, only
		/// weakly, so that the wrapper can be collected and then drops the toggle reference.
		/// </summary>
		public static void AddToggleRef(GObject.Object obj)
		{
			var handle = obj.Handle.DangerousGetHandle();
			lock (entries)
			{
				if (entries.TryGetValue(handle, out var entry) && entry.Weak.TryGetTarget(out var target) && target == obj)
					entry.Strong = obj;
			}

			obj.HasToggleRef = true;
			AddToggleRefNative(handle, toggleNotify, IntPtr.Zero);
		}

		private static void OnToggle(IntPtr data, IntPtr obj, bool isLastRef)
		{
			lock (entries)
			{
				if (!entries.TryGetValue(obj, out var entry))
					return;

				entry.Weak.TryGetTarget(out var target);
				entry.Strong = isLastRef ? null : target;
			}
		}

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_object_add_toggle_ref")]
		private static extern void AddToggleRefNative(IntPtr obj, ToggleNotify notify, IntPtr data);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_object_remove_toggle_ref")]
		private static extern void RemoveToggleRef(IntPtr obj, ToggleNotify notify, IntPtr data);
	}
}
