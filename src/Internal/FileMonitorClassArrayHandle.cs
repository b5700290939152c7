using System;
using System.Runtime.InteropServices;
using System.Security;
using GLib;
using Gio;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>Generic SafeHandle type for an array of <see cref="Gio.FileMonitorClass"/>.
	/// Provides access to fields without marshalling the whole structure.
	/// This class is abstract to make sure unowned and owned types are used</summary>
	public abstract class FileMonitorClassArrayHandle : SafeHandle
	{
		/// <summary>
		/// Zero is the only invalid value. It is sealed so the owned and unowned arrays agree.
		/// </summary>
		public sealed override bool IsInvalid
		{
			get { return handle == IntPtr.Zero; }
		}

		/// <summary>
		/// The subclass chooses ownership; the handle starts at zero until SetHandle.
		/// </summary>
		protected FileMonitorClassArrayHandle (bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}
	}
}
