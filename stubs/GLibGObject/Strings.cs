// Stand-in for the GLib binding layer: handles that carry UTF-8 and file-name strings, and
// NULL-terminated string arrays, across the native boundary. An owned handle frees its memory
// with the GLib function that matches how it was allocated; an unowned one never frees.
namespace GLib.Internal
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	public static class StringHelper
	{
		/// <summary>
		/// Copies the string into a NUL-terminated UTF-8 block from g_malloc, which native code may
		/// free with g_free. A null string gives a null pointer.
		/// </summary>
		public static IntPtr StringToPtrUtf8(string? str)
		{
			if (str is null)
				return IntPtr.Zero;

			var bytes = Encoding.UTF8.GetBytes(str);
			var ptr = Functions.Malloc((UIntPtr) (bytes.Length + 1));
			Marshal.Copy(bytes, 0, ptr, bytes.Length);
			Marshal.WriteByte(ptr, bytes.Length, 0);
			return ptr;
		}
	}

	public abstract class NonNullableUtf8StringHandle : SafeHandle
	{
		protected NonNullableUtf8StringHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		public string ConvertToString() => Marshal.PtrToStringUTF8(handle)!;
	}

	public class NonNullableUtf8StringOwnedHandle : NonNullableUtf8StringHandle
	{
		public NonNullableUtf8StringOwnedHandle() : base(true) { }

		private NonNullableUtf8StringOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		public static NonNullableUtf8StringOwnedHandle Create(string s) => new(StringHelper.StringToPtrUtf8(s));

		protected override bool ReleaseHandle()
		{
			Functions.Free(handle);
			return true;
		}
	}

	public class NonNullableUtf8StringUnownedHandle : NonNullableUtf8StringHandle
	{
		public NonNullableUtf8StringUnownedHandle() : base(false) { }

		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}

	public abstract class NullableUtf8StringHandle : SafeHandle
	{
		protected NullableUtf8StringHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		public string? ConvertToString() => Marshal.PtrToStringUTF8(handle);
	}

	public class NullableUtf8StringOwnedHandle : NullableUtf8StringHandle
	{
		public NullableUtf8StringOwnedHandle() : base(true) { }

		private NullableUtf8StringOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		public static NullableUtf8StringOwnedHandle Create(string? s) => new(StringHelper.StringToPtrUtf8(s));

		protected override bool ReleaseHandle()
		{
			Functions.Free(handle);
			return true;
		}
	}

	public class NullableUtf8StringUnownedHandle : NullableUtf8StringHandle
	{
		public NullableUtf8StringUnownedHandle() : base(false) { }

		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}

	/// <summary>
	/// File names in the GLib file-name encoding, which is UTF-8 on the platforms this library
	/// runs on.
	/// </summary>
	public abstract class NonNullablePlatformStringHandle : SafeHandle
	{
		protected NonNullablePlatformStringHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;
	}

	public class NonNullablePlatformStringOwnedHandle : NonNullablePlatformStringHandle
	{
		private NonNullablePlatformStringOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		public static NonNullablePlatformStringOwnedHandle Create(string s) => new(StringHelper.StringToPtrUtf8(s));

		protected override bool ReleaseHandle()
		{
			Functions.Free(handle);
			return true;
		}
	}

	public abstract class Utf8StringArrayNullTerminatedHandle : SafeHandle
	{
		protected Utf8StringArrayNullTerminatedHandle(bool ownsHandle) : base(IntPtr.Zero, ownsHandle) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Reads the strings up to the terminating NULL. A null array gives null.
		/// </summary>
		public string[]? ConvertToStringArray()
		{
			if (IsInvalid)
				return null;

			var count = 0;
			while (Marshal.ReadIntPtr(handle, count * IntPtr.Size) != IntPtr.Zero)
				count++;

			var result = new string[count];
			for (var i = 0; i < count; i++)
				result[i] = Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(handle, i * IntPtr.Size))!;

			return result;
		}
	}

	public class Utf8StringArrayNullTerminatedOwnedHandle : Utf8StringArrayNullTerminatedHandle
	{
		public Utf8StringArrayNullTerminatedOwnedHandle() : base(true) { }

		private Utf8StringArrayNullTerminatedOwnedHandle(IntPtr ptr) : base(true)
		{
			SetHandle(ptr);
		}

		/// <summary>
		/// Builds a g_malloc'd array of g_malloc'd strings with a NULL at the end, the layout that
		/// g_strfreev frees.
		/// </summary>
		public static Utf8StringArrayNullTerminatedOwnedHandle Create(string[] s)
		{
			var ptr = Functions.MallocN((UIntPtr) (s.Length + 1), (UIntPtr) IntPtr.Size);
			for (var i = 0; i < s.Length; i++)
				Marshal.WriteIntPtr(ptr, i * IntPtr.Size, StringHelper.StringToPtrUtf8(s[i]));
			Marshal.WriteIntPtr(ptr, s.Length * IntPtr.Size, IntPtr.Zero);

			return new Utf8StringArrayNullTerminatedOwnedHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			StrFreev(handle);
			return true;
		}

		[DllImport(Library.GLib, EntryPoint = "g_strfreev")]
		private static extern void StrFreev(IntPtr strArray);
	}

	public class Utf8StringArrayNullTerminatedUnownedHandle : Utf8StringArrayNullTerminatedHandle
	{
		private static Utf8StringArrayNullTerminatedUnownedHandle? nullHandle;

		public static Utf8StringArrayNullTerminatedUnownedHandle NullHandle => nullHandle ??= new Utf8StringArrayNullTerminatedUnownedHandle();

		public Utf8StringArrayNullTerminatedUnownedHandle() : base(false) { }

		public Utf8StringArrayNullTerminatedUnownedHandle(IntPtr ptr) : base(false)
		{
			SetHandle(ptr);
		}

		protected override bool ReleaseHandle()
		{
			throw new Exception("UnownedHandle must not be freed");
		}
	}
}
