/*
 * Gives read access to a native file-monitor class structure. Each getter rejects a closed or zero
 * handle, marshals the whole structure at the pointer into a fresh managed value and returns one
 * field, so nothing is cached between calls. Equality and hashing use only the pointer address, so
 * owned and unowned handles over one address are equal.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>Generic SafeHandle type for <see cref="Gio.FileMonitorClass"/> and subclasses.
	/// Provides access to fields without marshalling the whole structure.
	/// This class is abstract to make sure Unowned and Owned types are always used</summary>
	public abstract class FileMonitorClassHandle : SafeHandle
	{
		/// <summary>
		/// Zero is the only invalid pointer; sealing keeps the getters' check the same across all
		/// subclasses.
		/// </summary>
		public sealed override bool IsInvalid
		{
			get { return handle == IntPtr.Zero; }
		}

		protected FileMonitorClassHandle (bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}

		public GObject.Internal.ObjectClassData GetParentClass()
		{
			// Guards the read, so marshalling never starts from a zero or closed handle.
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileMonitorClassData>(handle);

			// Returns the embedded object-class structure as it was read now; later native changes
			// are not reflected.
			return data.ParentClass;
		}

		/// <summary>
		/// The function-pointer field comes back as a delegate of the matching callback type.
		/// </summary>
		public FileMonitorClassData.ChangedCallback GetChanged()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileMonitorClassData>(handle);

			return data.Changed;
		}

		public FileMonitorClassData.CancelCallback GetCancel()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileMonitorClassData>(handle);

			return data.Cancel;
		}

		/// <summary>
		/// The reserved slots use the same check, marshal and return pattern.
		/// </summary>
		public FileMonitorClassData.GReserved1Callback GetGReserved1()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileMonitorClassData>(handle);

			return data.GReserved1;
		}

		public FileMonitorClassData.GReserved2Callback GetGReserved2()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileMonitorClassData>(handle);

			return data.GReserved2;
		}

		public FileMonitorClassData.GReserved3Callback GetGReserved3()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileMonitorClassData>(handle);

			return data.GReserved3;
		}

		public FileMonitorClassData.GReserved4Callback GetGReserved4()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileMonitorClassData>(handle);

			return data.GReserved4;
		}

		public FileMonitorClassData.GReserved5Callback GetGReserved5()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileMonitorClassData>(handle);

			return data.GReserved5;
		}
		public bool Equals(FileMonitorClassHandle other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			// Distinct handles are equal exactly when they wrap the same address, regardless of
			// ownership.
			return handle.Equals(other.handle);
		}

		public override bool Equals(object obj)
		{
			// An instance of any subclass goes through the typed overload.
			return ReferenceEquals (this, obj) || (obj is FileMonitorClassHandle other && Equals(other));
		}

		public override int GetHashCode()
		{
			// Hashes the address only, consistent with Equals.
			return handle.GetHashCode();
		}
	}
}
