// Stand-in for the GObject binding layer: finds or makes the managed wrapper of a native
// instance, choosing the most derived managed class whose native type the instance has.
namespace GObject.Internal
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.InteropServices;

	public static class InstanceWrapper
	{
		public static T WrapHandle<T>(IntPtr handle, bool ownsHandle) where T : GObject.Object
		{
			return (T) Wrap(handle, ownsHandle, typeof(T));
		}

		public static T? WrapNullableHandle<T>(IntPtr handle, bool ownsHandle) where T : GObject.Object
		{
			return handle == IntPtr.Zero ? null : WrapHandle<T>(handle, ownsHandle);
		}

		/// <summary>
		/// Returns the cached wrapper of handle if it is a managedType, else a new one, whose
		/// factory takes a reference handed over with ownsHandle. A cached one holds its own, so
		/// that reference is dropped.
		/// </summary>
		internal static GObject.Object Wrap(IntPtr handle, bool ownsHandle, System.Type managedType)
		{
			if (InstanceCache.TryGet(handle, out var cached) && managedType.IsInstanceOfType(cached))
			{
				if (ownsHandle)
					Object.Unref(handle);
				return cached;
			}

			return (GObject.Object) TypeDictionary.Create(handle, ownsHandle, managedType);
		}
	}

	/// <summary>
	/// The managed classes that wrap native types: every GObject.Object subclass that is an
	/// InstanceFactory, keyed by the GType its GetGType gives.
	/// </summary>
	internal static class TypeDictionary
	{
		private const nuint InterfaceFundamental = 2 << 2;

		private static readonly Dictionary<nuint, System.Type> byGType = new();
		private static readonly Dictionary<System.Type, Func<IntPtr, bool, object>> factories = new();
		private static readonly HashSet<System.Type> interfaceHelpers = new();

		static TypeDictionary()
		{
			var createVia = typeof(TypeDictionary).GetMethod(nameof(CreateVia), BindingFlags.NonPublic | BindingFlags.Static)!;
			var self = typeof(GObject.Object).Assembly;
			var types = AppDomain.CurrentDomain.GetAssemblies()
				.Where(a => a == self || a.GetReferencedAssemblies().Any(r => r.Name == self.GetName().Name))
				.SelectMany(a => a.GetTypes())
				.Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters
					&& typeof(GObject.Object).IsAssignableFrom(t) && typeof(InstanceFactory).IsAssignableFrom(t));

			foreach (var type in types)
			{
				factories[type] = createVia.MakeGenericMethod(type).CreateDelegate<Func<IntPtr, bool, object>>();

				var getGType = type.GetMethod("GetGType", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly, System.Type.EmptyTypes);
				if (getGType is null)
					continue;

				nuint gtype;
				try
				{
					gtype = ((GObject.Type) getGType.Invoke(null, null)!).Value;
				}
				catch (TargetInvocationException e) when (e.InnerException is EntryPointNotFoundException)
				{
					// The type needs a newer GLib than the one loaded.
					continue;
				}

				if (TypeFundamental(gtype) == InterfaceFundamental)
					interfaceHelpers.Add(type);
				else
					byGType.TryAdd(gtype, type);
			}
		}

		private static object CreateVia<T>(IntPtr handle, bool ownsHandle) where T : InstanceFactory => T.Create(handle, ownsHandle);

		/// <summary>
		/// Walks the instance's native type and its parents to the first one whose managed class
		/// is a managedType. If there is none, managedType itself makes the wrapper, or for an
		/// interface the helper class that wraps it.
		/// </summary>
		public static object Create(IntPtr handle, bool ownsHandle, System.Type managedType)
		{
			var target = managedType.IsInterface ? interfaceHelpers.First(managedType.IsAssignableFrom) : managedType;
			// G_TYPE_FROM_INSTANCE: the instance starts with its class, which starts with its GType.
			for (var gtype = (nuint) Marshal.ReadIntPtr(Marshal.ReadIntPtr(handle)); gtype != 0; gtype = TypeParent(gtype))
			{
				if (byGType.TryGetValue(gtype, out var type) && managedType.IsAssignableFrom(type))
				{
					target = type;
					break;
				}
			}

			return factories[target](handle, ownsHandle);
		}

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_type_parent")]
		private static extern nuint TypeParent(nuint type);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_type_fundamental")]
		private static extern nuint TypeFundamental(nuint typeId);
	}
}
