// Stand-in for the GLib binding layer: the GBytes, GSource, GVariant and GList records that the
// Gio files hand over or receive, each over an owned handle that drops the native reference.
namespace GLib
{
	using System;
	using System.Runtime.InteropServices;

	public sealed class Bytes
	{
		public Internal.BytesOwnedHandle Handle { get; }

		public Bytes(Internal.BytesOwnedHandle handle)
		{
			Handle = handle;
		}

		/// <summary>
		/// Copies data into a new native GBytes.
		/// </summary>
		public static Bytes New(ReadOnlySpan<byte> data)
		{
			return new Bytes(Internal.BytesOwnedHandle.New(ref MemoryMarshal.GetReference(data), (UIntPtr) data.Length));
		}
	}

	public sealed class Source
	{
		public Internal.SourceOwnedHandle Handle { get; }

		/// <summary>
		/// Takes over the reference that the native function returned.
		/// </summary>
		public Source(IntPtr handle)
		{
			Handle = new Internal.SourceOwnedHandle(handle);
		}
	}

	public sealed class Variant
	{
		public Internal.VariantOwnedHandle Handle { get; }

		public Variant(Internal.VariantOwnedHandle handle)
		{
			Handle = handle;
		}
	}

	/// <summary>
	/// A GList handed over by native code. An empty list is a NULL handle.
	/// </summary>
	public sealed class List
	{
		public Internal.ListOwnedHandle Handle { get; }

		public List(Internal.ListOwnedHandle handle)
		{
			Handle = handle;
		}
	}
}

namespace GLib.Internal
{
	using System;
	using System.Runtime.InteropServices;

	public class BytesOwnedHandle : SafeHandle
	{
		public BytesOwnedHandle() : base(IntPtr.Zero, true) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		[DllImport(Library.GLib, EntryPoint = "g_bytes_new")]
		internal static extern BytesOwnedHandle New(ref byte data, UIntPtr size);

		protected override bool ReleaseHandle()
		{
			Unref(handle);
			return true;
		}

		[DllImport(Library.GLib, EntryPoint = "g_bytes_unref")]
		private static extern void Unref(IntPtr bytes);
	}

	public class SourceOwnedHandle : SafeHandle
	{
		public SourceOwnedHandle(IntPtr handle) : base(IntPtr.Zero, true)
		{
			SetHandle(handle);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			Unref(handle);
			return true;
		}

		[DllImport(Library.GLib, EntryPoint = "g_source_unref")]
		private static extern void Unref(IntPtr source);
	}

	public class VariantOwnedHandle : SafeHandle
	{
		public VariantOwnedHandle() : base(IntPtr.Zero, true) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			Unref(handle);
			return true;
		}

		[DllImport(Library.GLib, EntryPoint = "g_variant_unref")]
		private static extern void Unref(IntPtr value);
	}

	/// <summary>
	/// Owns a GList of GObjects and their references (transfer full), the only kind of list the
	/// Gio files receive: each element is unreffed, then the cells are freed.
	/// </summary>
	public class ListOwnedHandle : SafeHandle
	{
		private static readonly IntPtr objectUnref = NativeLibrary.GetExport(NativeLibrary.Load(Library.GObject), "g_object_unref");

		public ListOwnedHandle() : base(IntPtr.Zero, true) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			FreeFull(handle, objectUnref);
			return true;
		}

		[DllImport(Library.GLib, EntryPoint = "g_list_free_full")]
		private static extern void FreeFull(IntPtr list, IntPtr freeFunc);
	}
}
