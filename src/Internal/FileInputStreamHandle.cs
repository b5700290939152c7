using System;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>Safe handle for native <see cref="Gio.FileInputStream"/>.</summary>
	public class FileInputStreamHandle : InputStreamHandle
	{

		/// <summary>
		/// Adds nothing to InputStreamHandle; the pointer goes straight to its constructor.
		/// </summary>
		public FileInputStreamHandle(IntPtr handle) : base (handle)
		{
		}
	}
}
