/*
 * Gives read access to a native class structure of stream operations without keeping a managed
 * copy. Every getter first rejects a closed or zero handle, then marshals the entire structure at
 * the pointer into a fresh managed value and returns one field of it. Each call therefore reads
 * the current native memory, and nothing is cached between calls. Equality and hashing go by the
 * pointer address alone, so an owned and an unowned handle over the same address compare equal.
 * The concrete owned and unowned subclasses decide whether the memory is freed.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>Generic SafeHandle type for <see cref="Gio.FileIOStreamClass"/> and subclasses.
	/// Provides access to fields without marshalling the whole structure.
	/// This class is abstract to make sure Unowned and Owned types are always used</summary>
	public abstract class FileIOStreamClassHandle : SafeHandle
	{
		/// <summary>
		/// A zero pointer is the only invalid value; sealing stops subclasses from redefining it,
		/// and the getters' checks rely on that.
		/// </summary>
		public sealed override bool IsInvalid
		{
			get { return handle == IntPtr.Zero; }
		}

		/// <summary>
		/// Starts at zero; subclasses must call SetHandle, and ownsHandle controls whether the
		/// runtime ever calls their ReleaseHandle.
		/// </summary>
		protected FileIOStreamClassHandle (bool ownsHandle) : base(IntPtr.Zero, ownsHandle)
		{
		}

		public IOStreamClassData GetParentClass()
		{
			// Checked before every read, so marshalling never starts from a zero pointer or from a
			// handle that is already closed.
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			// The whole structure is copied even though only one field is returned, so a caller
			// reading several fields pays this once per getter.
			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			// Returns the embedded parent structure as it was read at this moment; it does not
			// follow later changes to native memory.
			return data.ParentClass;
		}

		/// <summary>
		/// Returns the function-pointer field, marshalled as a delegate of the matching callback
		/// type.
		/// </summary>
		public FileIOStreamClassData.TellCallback GetTell()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.Tell;
		}

		public FileIOStreamClassData.CanSeekCallback GetCanSeek()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.CanSeek;
		}

		public FileIOStreamClassData.SeekCallback GetSeek()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.Seek;
		}

		public FileIOStreamClassData.CanTruncateCallback GetCanTruncate()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.CanTruncate;
		}

		public FileIOStreamClassData.TruncateFnCallback GetTruncateFn()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.TruncateFn;
		}

		public FileIOStreamClassData.QueryInfoCallback GetQueryInfo()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.QueryInfo;
		}

		public FileIOStreamClassData.QueryInfoAsyncCallback GetQueryInfoAsync()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.QueryInfoAsync;
		}

		public FileIOStreamClassData.QueryInfoFinishCallback GetQueryInfoFinish()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.QueryInfoFinish;
		}

		public FileIOStreamClassData.GetEtagCallback GetGetEtag()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.GetEtag;
		}

		/// <summary>
		/// The reserved slots follow the same check, marshal and return pattern as the other
		/// fields.
		/// </summary>
		public FileIOStreamClassData.GReserved1Callback GetGReserved1()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.GReserved1;
		}

		public FileIOStreamClassData.GReserved2Callback GetGReserved2()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.GReserved2;
		}

		public FileIOStreamClassData.GReserved3Callback GetGReserved3()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.GReserved3;
		}

		public FileIOStreamClassData.GReserved4Callback GetGReserved4()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.GReserved4;
		}

		public FileIOStreamClassData.GReserved5Callback GetGReserved5()
		{
			if (IsClosed || IsInvalid) {
				throw new InvalidOperationException ("Handle is closed or invalid");
			}

			var data = Marshal.PtrToStructure<FileIOStreamClassData>(handle);

			return data.GReserved5;
		}
		/// <summary>
		/// Null is never equal; otherwise two distinct handles are equal exactly when they wrap the
		/// same address, whatever their ownership.
		/// </summary>
		public bool Equals(FileIOStreamClassHandle other)
		{
			if (other is null)
				return false;
			if (ReferenceEquals (this, other))
				return true;
			return handle.Equals(other.handle);
		}

		public override bool Equals(object obj)
		{
			// Accepts an instance of any subclass and routes it through the typed overload, so the
			// address comparison is what decides.
			return ReferenceEquals (this, obj) || (obj is FileIOStreamClassHandle other && Equals(other));
		}

		public override int GetHashCode()
		{
			// Hashes the address only, which keeps hashing consistent with Equals.
			return handle.GetHashCode();
		}
	}
}
