/*
 * Wraps native memory blocks holding DebugControllerInterfaceData in SafeHandle types, split by
 * whether the wrapper frees the block. Owned handles get their block from GLib Malloc or Memdup2
 * and return it with GLib Free. Unowned handles only point at memory that lives elsewhere. Copy
 * and UnownedCopy duplicate exactly one struct's bytes, so a copy outlives its source. The array
 * handles move between contiguous native struct arrays and managed Gio.DebugControllerInterface
 * arrays, copying each element into its own owned block.
 */
using Gio;
using GLib;
using GObject;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Principal;

#nullable enable

namespace Gio.Internal
{
	public class DebugControllerInterface
	{}

	#region Handles

	public abstract class DebugControllerInterfaceHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected DebugControllerInterfaceHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) {}

		/// <summary>
		/// Equality is by address: two distinct handle objects wrapping the same pointer compare
		/// equal, and GetHashCode hashes that same pointer to stay consistent.
		/// </summary>
		public bool Equals(DebugControllerInterfaceHandle? other)
		{
			if (other == null)
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			return handle.Equals(other.handle);
		}

		public override bool Equals(object? obj)
		{
			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			return obj is DebugControllerInterfaceHandle other && Equals(other);
		}

		public override int GetHashCode() => handle.GetHashCode();
	}

	public class DebugControllerInterfaceUnownedHandle : DebugControllerInterfaceHandle
	{
		private static DebugControllerInterfaceUnownedHandle? nullHandle;

		public static DebugControllerInterfaceUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DebugControllerInterfaceUnownedHandle());

		internal DebugControllerInterfaceUnownedHandle() : base(false) {}

		public DebugControllerInterfaceUnownedHandle(IntPtr ptr) : base(false) { SetHandle(ptr); }

		public DebugControllerInterfaceOwnedHandle Copy()
		{
			int length = Marshal.SizeOf<DebugControllerInterfaceData>();
			// Memdup2 allocates a new block and copies SizeOf bytes into it, so the owned result
			// can be freed independently of the memory this handle points at.
			return new DebugControllerInterfaceOwnedHandle(GLib.Functions.Memdup2(handle, (nuint)length));
		}

		/// <summary>
		/// The base is built with ownsHandle false, so SafeHandle does not call this; it only
		/// throws if that setting were changed.
		/// </summary>
		protected override bool ReleaseHandle() => throw new Exception("UnownedHandle must not be freed");
	}

	public class DebugControllerInterfaceOwnedHandle : DebugControllerInterfaceHandle
	{
		internal DebugControllerInterfaceOwnedHandle() : base(true) {}
		public DebugControllerInterfaceOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

		public static DebugControllerInterfaceOwnedHandle Create()
		{
			IntPtr ptr = GLib.Functions.Malloc((nuint)Marshal.SizeOf<DebugControllerInterfaceData>());
			// Writes a default struct so the fresh Malloc block starts with defined field values;
			// passing false skips freeing the block's prior contents.
			Marshal.StructureToPtr(new DebugControllerInterfaceData(), ptr, false);
			return new DebugControllerInterfaceOwnedHandle(ptr);
		}

		public void CopyTo(IntPtr ptr)
		{
			// Reads this block's struct and writes it into the caller's memory at ptr without
			// freeing what was there before.
			Marshal.StructureToPtr(Marshal.PtrToStructure<DebugControllerInterfaceData>(handle), ptr, false);
		}

		public DebugControllerInterfaceUnownedHandle UnownedCopy()
		{
			int length = Marshal.SizeOf<DebugControllerInterfaceData>();
			return new DebugControllerInterfaceUnownedHandle(GLib.Functions.Memdup2(handle, (nuint)length));
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

	public abstract class DebugControllerInterfaceArrayHandle : SafeHandle
	{
		public sealed override bool IsInvalid => handle == IntPtr.Zero;

		protected DebugControllerInterfaceArrayHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }
	}

	public class DebugControllerInterfaceArrayUnownedHandle : DebugControllerInterfaceArrayHandle
	{
		private static DebugControllerInterfaceArrayUnownedHandle? nullHandle;

		public static DebugControllerInterfaceArrayUnownedHandle NullHandle => nullHandle ?? (nullHandle = new DebugControllerInterfaceArrayUnownedHandle());

		private int length;

		internal DebugControllerInterfaceArrayUnownedHandle() : base(false) {}

		public DebugControllerInterfaceArrayUnownedHandle(IntPtr ptr, int length) : base(false)
		{
			this.length = length;
			SetHandle(ptr);
		}

		public Gio.DebugControllerInterface[] ToArray(int length)
		{
			return ToNullableArray(length) ?? throw new InvalidOperationException("Handle is invalid");
		}

		public Gio.DebugControllerInterface[]? ToNullableArray(int length)
		{
			if (IsInvalid)
			{
				return null;
			}
		
			Gio.DebugControllerInterface[] array = new Gio.DebugControllerInterface[length];
			IntPtr ptr = handle;
			// Steps by one struct size per element: with length 3, reads at offsets 0, size and
			// 2×size. Each element is copied into its own owned block, so the result does not
			// depend on this memory. A length of 0 yields an empty array.
			for (int i = 0; i < length; ++i)
			{
				array[i] = new Gio.DebugControllerInterface(new DebugControllerInterfaceUnownedHandle(ptr).Copy());
				ptr += Marshal.SizeOf<DebugControllerInterfaceData>();
			}
			return array;
		}

		protected override bool ReleaseHandle() => throw new Exception("UnownedHandle must not be freed");
	}

	public class DebugControllerInterfaceArrayOwnedHandle : DebugControllerInterfaceArrayHandle
	{
		private DebugControllerInterfaceArrayOwnedHandle(IntPtr ptr) : base(true) { SetHandle(ptr); }

		public static DebugControllerInterfaceArrayOwnedHandle Create(Gio.DebugControllerInterface[] data)
		{
			int typeSize = Marshal.SizeOf<DebugControllerInterfaceData>();
			// This block comes from AllocHGlobal, so ReleaseHandle must use FreeHGlobal, not GLib
			// Free.
			IntPtr ptr = Marshal.AllocHGlobal( typeSize * data.Length);
			IntPtr iter = ptr;
			for (int i = 0; i < data.Length; ++i)
			{
				// Copies each source element's struct bytes into consecutive slots, giving the
				// packed layout that ToNullableArray reads back.
				Marshal.StructureToPtr(Marshal.PtrToStructure<DebugControllerInterfaceData>(data[i].Handle.DangerousGetHandle()), iter, false);
				iter += typeSize;
			}
			return new DebugControllerInterfaceArrayOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			Marshal.FreeHGlobal(handle);
			return true;
		}
	}

	#endregion
}
