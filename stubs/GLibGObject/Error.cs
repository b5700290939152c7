// Stand-in for the GLib binding layer: the GError out-parameter handle and the exception that
// carries a GError's message, domain and code.
namespace GLib.Internal
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Receives the GError** of a native call. It stays invalid (NULL) when the call succeeded.
	/// </summary>
	public class ErrorOwnedHandle : SafeHandle
	{
		public ErrorOwnedHandle() : base(IntPtr.Zero, true) { }

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle()
		{
			ErrorFree(handle);
			return true;
		}

		[DllImport(Library.GLib, EntryPoint = "g_error_free")]
		private static extern void ErrorFree(IntPtr error);
	}
}

namespace GLib
{
	using System;
	using System.Runtime.InteropServices;

	public class GException : Exception
	{
		/// <summary>
		/// The GError's domain, e.g. "g-io-error-quark".
		/// </summary>
		public string Domain { get; }

		/// <summary>
		/// The GError's code within its domain.
		/// </summary>
		public int Code { get; }

		/// <summary>
		/// Copies what the GError holds (GQuark domain, gint code, gchar* message) and frees it.
		/// </summary>
		public GException(Internal.ErrorOwnedHandle error) : base(ReadMessage(error))
		{
			var ptr = error.DangerousGetHandle();
			Domain = Marshal.PtrToStringUTF8(QuarkToString((uint) Marshal.ReadInt32(ptr)))!;
			Code = Marshal.ReadInt32(ptr, 4);
			error.Dispose();
		}

		private static string ReadMessage(Internal.ErrorOwnedHandle error)
		{
			return Marshal.PtrToStringUTF8(Marshal.ReadIntPtr(error.DangerousGetHandle(), 8))!;
		}

		[DllImport(Internal.Library.GLib, EntryPoint = "g_quark_to_string")]
		private static extern IntPtr QuarkToString(uint quark);
	}
}
