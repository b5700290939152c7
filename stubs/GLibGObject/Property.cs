// Stand-in for the GObject binding layer: a native property of a wrapped object, read and
// written through g_object_get_property and g_object_set_property.
namespace GObject
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The native property unmanagedName of TObject (a wrapper class, or an interface that
	/// wrappers implement), as a T.
	/// </summary>
	public class Property<T, TObject>
	{
		private readonly string unmanagedName;

		public Property(string unmanagedName, string managedName)
		{
			this.unmanagedName = unmanagedName;
		}

		public T Get(TObject obj)
		{
			var handle = ((Object) (object) obj!).Handle.DangerousGetHandle();
			var value = Internal.Value.Allocate(1);
			try
			{
				Internal.Value.Init(value, Internal.Value.PropertyType(Marshal.ReadIntPtr(handle), unmanagedName));
				Internal.Object.GetProperty(handle, unmanagedName, value);
				return (T) Internal.Value.Get(value, typeof(T))!;
			}
			finally
			{
				Internal.Value.Unset(value);
				Internal.Value.Free(value);
			}
		}

		public void Set(TObject obj, T value)
		{
			var handle = ((Object) (object) obj!).Handle.DangerousGetHandle();
			var gvalue = Internal.Value.Allocate(1);
			try
			{
				Internal.Value.Init(gvalue, Internal.Value.PropertyType(Marshal.ReadIntPtr(handle), unmanagedName));
				Internal.Value.Set(gvalue, value);
				Internal.Object.SetProperty(handle, unmanagedName, gvalue);
			}
			finally
			{
				Internal.Value.Unset(gvalue);
				Internal.Value.Free(gvalue);
			}
		}
	}
}
