/*
 * Declares entry points into the native Gio library for file monitors. They cover the runtime type
 * id, cancelling and checking cancellation, emitting a change event for a child and another file,
 * and setting the rate limit.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
#pragma warning disable CS1591

namespace Gio.Internal {
	public class FileMonitor
	{
		[DllImport("Gio", EntryPoint = "g_file_monitor_get_type")]
		public static extern System.UIntPtr GetGType();

		[DllImport("Gio", EntryPoint = "g_file_monitor_cancel")]
		public static extern bool Cancel(IntPtr monitor);

		[DllImport("Gio", EntryPoint = "g_file_monitor_emit_event")]
		public static extern void EmitEvent(IntPtr monitor, IntPtr child, IntPtr otherFile, Gio.FileMonitorEvent eventType);

		[DllImport("Gio", EntryPoint = "g_file_monitor_is_cancelled")]
		public static extern bool IsCancelled(IntPtr monitor);

		[DllImport("Gio", EntryPoint = "g_file_monitor_set_rate_limit")]
		public static extern void SetRateLimit(IntPtr monitor, int limitMsecs);

	}
}
