// Stand-in for the GLib binding layer: the GLib callback types the Gio files pass to native code,
// their native delegate forms and the handlers that join the two.
namespace GLib
{
	using System;

	public delegate bool EqualFunc(IntPtr a, IntPtr b);

	public delegate bool EqualFuncFull(IntPtr a, IntPtr b, IntPtr userData);

	public delegate int CompareDataFunc(IntPtr a, IntPtr b, IntPtr userData);

	public static class UnhandledException
	{
		/// <summary>
		/// Reports an exception that escaped a managed callback called from native code, before
		/// the callback rethrows it.
		/// </summary>
		public static void Raise(Exception e)
		{
			Console.Error.WriteLine($"Unhandled exception in a callback from native code: {e}");
		}
	}
}

namespace GLib.Internal
{
	using System;

	public delegate void DestroyNotify(IntPtr data);

	public delegate bool EqualFunc(IntPtr a, IntPtr b);

	public delegate bool EqualFuncFull(IntPtr a, IntPtr b, IntPtr userData);

	public delegate int CompareDataFunc(IntPtr a, IntPtr b, IntPtr userData);

	/// <summary>
	/// For a callback that native code calls only before the call that received it returns.
	/// </summary>
	public class EqualFuncCallHandler
	{
		public EqualFunc NativeCallback;

		public EqualFuncCallHandler(GLib.EqualFunc managed)
		{
			NativeCallback = (a, b) => {
				try {
					return managed(a, b);
				} catch (Exception e) {
					UnhandledException.Raise(e);
					throw;
				}
			};
		}
	}

	public class EqualFuncFullCallHandler
	{
		public EqualFuncFull NativeCallback;

		public EqualFuncFullCallHandler(GLib.EqualFuncFull managed)
		{
			NativeCallback = (a, b, userData) => {
				try {
					return managed(a, b, userData);
				} catch (Exception e) {
					UnhandledException.Raise(e);
					throw;
				}
			};
		}
	}

	public class CompareDataFuncCallHandler
	{
		public CompareDataFunc NativeCallback;

		public CompareDataFuncCallHandler(GLib.CompareDataFunc managed)
		{
			NativeCallback = (a, b, userData) => {
				try {
					return managed(a, b, userData);
				} catch (Exception e) {
					UnhandledException.Raise(e);
					throw;
				}
			};
		}
	}
}
