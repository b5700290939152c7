// Stand-in for the GObject binding layer: converts between GValues and managed values, for
// properties, construct arguments and signal emissions.
namespace GObject.Internal
{
	using System;
	using System.Runtime.InteropServices;

	internal static class Value
	{
		/// <summary>
		/// sizeof(GValue): a GType and two 8-byte data words.
		/// </summary>
		public const int Size = 24;

		private const nuint Interface = 2 << 2;
		private const nuint Boolean = 5 << 2;
		private const nuint Int = 6 << 2;
		private const nuint UInt = 7 << 2;
		private const nuint Enum = 12 << 2;
		private const nuint Flags = 13 << 2;
		private const nuint String = 16 << 2;
		private const nuint Boxed = 18 << 2;
		private const nuint ObjectType = 20 << 2;

		/// <summary>
		/// Zeroed room for count GValues, as G_VALUE_INIT leaves them.
		/// </summary>
		public static IntPtr Allocate(int count)
		{
			var size = Size * Math.Max(count, 1);
			var ptr = Marshal.AllocHGlobal(size);
			for (var i = 0; i < size; i += 8)
				Marshal.WriteInt64(ptr, i, 0);
			return ptr;
		}

		public static void Free(IntPtr values) => Marshal.FreeHGlobal(values);

		/// <summary>
		/// The value type of the named property of a GObjectClass.
		/// </summary>
		public static nuint PropertyType(IntPtr objectClass, string name)
		{
			var pspec = FindProperty(objectClass, name);
			if (pspec == IntPtr.Zero)
				throw new ArgumentException($"The type has no property \"{name}\"", nameof(name));

			// GParamSpec: GTypeInstance, name, flags, then value_type.
			return (nuint) Marshal.ReadIntPtr(pspec, 3 * IntPtr.Size);
		}

		public static void Init(IntPtr value, nuint type) => InitNative(value, type);

		/// <summary>
		/// Clears an initialized value; a value that was never initialized is left as it is.
		/// </summary>
		public static void Unset(IntPtr value)
		{
			if (Marshal.ReadIntPtr(value) != IntPtr.Zero)
				UnsetNative(value);
		}

		/// <summary>
		/// Reads an initialized value. An object becomes its managed wrapper of managedType (or of
		/// the most derived class known for it).
		/// </summary>
		public static object? Get(IntPtr value, System.Type managedType)
		{
			var type = (nuint) Marshal.ReadIntPtr(value);
			switch (TypeFundamental(type))
			{
				case Boolean:
					return GetBoolean(value);
				case Int:
					return GetInt(value);
				case UInt:
					return GetUInt(value);
				case Enum:
					return managedType.IsEnum ? System.Enum.ToObject(managedType, GetEnum(value)) : GetEnum(value);
				case Flags:
					return managedType.IsEnum ? System.Enum.ToObject(managedType, GetFlags(value)) : GetFlags(value);
				case String:
					return Marshal.PtrToStringUTF8(GetString(value));
				case Boxed when type == StrvGetType():
					return new GLib.Internal.Utf8StringArrayNullTerminatedUnownedHandle(GetBoxed(value)).ConvertToStringArray();
				case Interface:
				case ObjectType:
					var obj = GetObject(value);
					return obj == IntPtr.Zero ? null : InstanceWrapper.Wrap(obj, false, managedType.IsAssignableTo(typeof(GObject.Object)) || managedType.IsInterface ? managedType : typeof(GObject.Object));
				// This stub converts only the fundamental types listed above, plus the GStrv boxed
				// type; GObject's GValue also holds doubles, 64-bit integers, pointers, other
				// boxed types and GVariants, which throw NotSupportedException here, and Set below
				// does the same.
				default:
					throw new NotSupportedException($"GValues of type {Marshal.PtrToStringUTF8(TypeName(type))} are not supported");
			}
		}

		/// <summary>
		/// Stores managedValue into an initialized value, converted to the value's type.
		/// </summary>
		public static void Set(IntPtr value, object? managedValue)
		{
			var type = (nuint) Marshal.ReadIntPtr(value);
			switch (TypeFundamental(type))
			{
				case Boolean:
					SetBoolean(value, (bool) managedValue!);
					break;
				case Int:
					SetInt(value, Convert.ToInt32(managedValue));
					break;
				case UInt:
					SetUInt(value, Convert.ToUInt32(managedValue));
					break;
				case Enum:
					SetEnum(value, Convert.ToInt32(managedValue));
					break;
				case Flags:
					SetFlags(value, Convert.ToUInt32(managedValue));
					break;
				case String:
					using (var str = GLib.Internal.NullableUtf8StringOwnedHandle.Create((string?) managedValue))
						SetString(value, str);
					break;
				case Boxed when type == StrvGetType():
					if (managedValue is null)
						SetBoxed(value, IntPtr.Zero);
					else
						using (var strv = GLib.Internal.Utf8StringArrayNullTerminatedOwnedHandle.Create((string[]) managedValue))
							SetBoxed(value, strv.DangerousGetHandle());
					break;
				case Interface:
				case ObjectType:
					SetObject(value, managedValue is null ? IntPtr.Zero : ((GObject.Object) managedValue).Handle.DangerousGetHandle());
					break;
				default:
					throw new NotSupportedException($"GValues of type {Marshal.PtrToStringUTF8(TypeName(type))} are not supported");
			}
		}

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_object_class_find_property")]
		private static extern IntPtr FindProperty(IntPtr objectClass, string propertyName);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_type_fundamental")]
		private static extern nuint TypeFundamental(nuint typeId);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_type_name")]
		private static extern IntPtr TypeName(nuint type);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_strv_get_type")]
		private static extern nuint StrvGetType();

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_init")]
		private static extern IntPtr InitNative(IntPtr value, nuint gType);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_unset")]
		private static extern void UnsetNative(IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_get_boolean")]
		private static extern bool GetBoolean(IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_set_boolean")]
		private static extern void SetBoolean(IntPtr value, bool vBoolean);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_get_int")]
		private static extern int GetInt(IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_set_int")]
		private static extern void SetInt(IntPtr value, int vInt);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_get_uint")]
		private static extern uint GetUInt(IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_set_uint")]
		private static extern void SetUInt(IntPtr value, uint vUint);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_get_enum")]
		private static extern int GetEnum(IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_set_enum")]
		private static extern void SetEnum(IntPtr value, int vEnum);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_get_flags")]
		private static extern uint GetFlags(IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_set_flags")]
		private static extern void SetFlags(IntPtr value, uint vFlags);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_get_string")]
		private static extern IntPtr GetString(IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_set_string")]
		private static extern void SetString(IntPtr value, GLib.Internal.NullableUtf8StringHandle vString);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_get_boxed")]
		private static extern IntPtr GetBoxed(IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_set_boxed")]
		private static extern void SetBoxed(IntPtr value, IntPtr vBoxed);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_get_object")]
		private static extern IntPtr GetObject(IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_value_set_object")]
		private static extern void SetObject(IntPtr value, IntPtr vObject);
	}
}
