using System;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>Safe handle for native <see cref="Gio.FileIOStream"/>.</summary>
	public class FileIOStreamHandle : IOStreamHandle
	{

		/// <summary>
		/// Adds nothing to IOStreamHandle; the pointer goes straight to its constructor.
		/// </summary>
		public FileIOStreamHandle(IntPtr handle) : base (handle)
		{
		}
	}
}
