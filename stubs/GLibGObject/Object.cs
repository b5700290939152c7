// Stand-in for the GObject binding layer: the GObject wrapper base class, its handle and the
// native GObject functions it rests on.
namespace GObject
{
	using System;

	/// <summary>
	/// The managed wrapper of a native GObject. There is at most one wrapper per native instance
	/// while the wrapper lives (see Internal.InstanceWrapper).
	/// </summary>
	public class Object : GTypeProvider, InstanceFactory, IDisposable
	{
		private bool disposed;

		public Internal.ObjectHandle Handle { get; }

		/// <summary>
		/// Set by InstanceCache.AddToggleRef: the wrapper keeps its native instance alive through a
		/// toggle reference instead of through its handle.
		/// </summary>
		internal bool HasToggleRef { get; set; }

		protected Object(Internal.ObjectHandle handle)
		{
			Handle = handle;
			Internal.InstanceCache.Add(this);
		}

		protected Object(CreationData data) : this(data.Handle)
		{
			data.Setup(this);
		}

		public static Type GetGType() => Internal.Object.GetGType();

		static object InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new Object(new Internal.ObjectHandle(handle, ownsHandle));

		/// <summary>
		/// Drops the wrapper's reference on the native instance.
		/// </summary>
		public void Dispose()
		{
			if (disposed)
				return;

			disposed = true;
			GC.SuppressFinalize(this);
			Internal.InstanceCache.Remove(this);
			Handle.Dispose();
		}

		~Object()
		{
			// A handle that owns a reference drops it in its own finalizer; what is left here is
			// the cache entry and a toggle reference. There is no handle when making the native
			// instance failed in the constructor.
			if (Handle is not null)
				Internal.InstanceCache.Remove(this);
		}
	}
}

namespace GObject.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// A GObject*. Made with ownsHandle, the handle holds one reference (it takes one when the
	/// caller keeps its own) and drops it when released. Made from the pointer alone, it holds
	/// none: the toggle reference of InstanceCache.AddToggleRef keeps the instance alive.
	/// </summary>
	public class ObjectHandle : SafeHandle
	{
		public ObjectHandle(IntPtr handle, bool ownsHandle) : base(IntPtr.Zero, true)
		{
			if (!ownsHandle)
				Object.Ref(handle);
			SetHandle(handle);
		}

		public ObjectHandle(IntPtr handle) : base(IntPtr.Zero, false)
		{
			SetHandle(handle);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			Object.Unref(handle);
			return true;
		}
	}

	public static class Object
	{
		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_object_get_type")]
		internal static extern nuint GetGType();

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_object_ref")]
		public static extern IntPtr Ref(IntPtr obj);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_object_get_property")]
		internal static extern void GetProperty(IntPtr obj, string propertyName, IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_object_set_property")]
		internal static extern void SetProperty(IntPtr obj, string propertyName, IntPtr value);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_object_unref")]
		public static extern void Unref(IntPtr obj);

		/// <summary>
		/// Makes a native instance of type with the given properties set; each value is converted
		/// to its property's type. The caller owns the returned reference.
		/// </summary>
		public static IntPtr NewWithProperties(GObject.Type type, GObject.ConstructArgument[] constructArguments)
		{
			var names = new IntPtr[constructArguments.Length];
			var values = Value.Allocate(constructArguments.Length);
			var typeClass = TypeClassRef(type.Value);
			try
			{
				for (var i = 0; i < constructArguments.Length; i++)
				{
					var value = values + i * Value.Size;
					Value.Init(value, Value.PropertyType(typeClass, constructArguments[i].Name));
					Value.Set(value, constructArguments[i].Value);
					names[i] = GLib.Internal.StringHelper.StringToPtrUtf8(constructArguments[i].Name);
				}

				return NewWithPropertiesNative(type.Value, (uint) constructArguments.Length, names, values);
			}
			finally
			{
				for (var i = 0; i < constructArguments.Length; i++)
				{
					Value.Unset(values + i * Value.Size);
					GLib.Functions.Free(names[i]);
				}
				Value.Free(values);
				TypeClassUnref(typeClass);
			}
		}

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_object_new_with_properties")]
		private static extern IntPtr NewWithPropertiesNative(nuint objectType, uint nProperties, IntPtr[] names, IntPtr values);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_type_class_ref")]
		private static extern IntPtr TypeClassRef(nuint type);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_type_class_unref")]
		private static extern void TypeClassUnref(IntPtr typeClass);
	}
}
