// Stand-in for the GObject binding layer: the GType value and the interfaces, attributes and
// construction records through which the Gio classes describe themselves.
namespace GObject
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// A GType. Passed to native code by value, as the GType itself.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public readonly struct Type
	{
		public readonly nuint Value;

		public Type(nuint value)
		{
			Value = value;
		}

		public static implicit operator Type(nuint value) => new(value);
	}

	/// <summary>
	/// A managed class or interface that stands for a native type.
	/// </summary>
	public interface GTypeProvider
	{
		static abstract Type GetGType();
	}

	/// <summary>
	/// Creates the managed wrapper of a native instance; ownsHandle says whether the caller hands
	/// its reference over to the wrapper.
	/// </summary>
	public interface InstanceFactory
	{
		static abstract object Create(IntPtr handle, bool ownsHandle);
	}

	/// <summary>
	/// Marks the managed types that wrap a native instance.
	/// </summary>
	public interface NativeObject
	{
	}

	/// <summary>
	/// Names the handle class that a wrapper class keeps its native instance in.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class HandleAttribute<T> : Attribute where T : SafeHandle
	{
	}

	/// <summary>
	/// A property name and value given to g_object_new_with_properties. The value is converted
	/// to the property's own type.
	/// </summary>
	public sealed class ConstructArgument
	{
		internal string Name { get; }
		internal object? Value { get; }

		public ConstructArgument(string name, object? value)
		{
			Name = name;
			Value = value;
		}
	}

	/// <summary>
	/// The handle of a newly made native instance, and the step that the wrapper runs once it
	/// is constructed.
	/// </summary>
	public sealed class CreationData
	{
		public Internal.ObjectHandle Handle { get; init; } = null!;
		public Action<Object> Setup { get; init; } = null!;
	}
}
