namespace Gio.Internal {

	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The imports of this assembly name the library "Gio"; this maps that name to the native
	/// GIO library. It is set when the assembly is loaded, before any import is called.
	/// </summary>
	internal static class ImportResolver
	{
		private const string GioLibrary = "libgio-2.0.so.0";

#pragma warning disable CA2255
		[ModuleInitializer]
		internal static void Register()
		{
			NativeLibrary.SetDllImportResolver(typeof(ImportResolver).Assembly, Resolve);
		}
#pragma warning restore CA2255

		private static IntPtr Resolve(string libraryName, Assembly assembly, DllImportSearchPath? searchPath)
		{
			return libraryName == "Gio" ? NativeLibrary.Load(GioLibrary, assembly, searchPath) : IntPtr.Zero;
		}
	}

}
