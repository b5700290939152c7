/*
 * Base for socket service class struct handles. Every getter rejects a closed or zero handle, then
 * marshals the full struct and returns one field; the parent class field comes back as socket
 * listener class data. Equality and hashing use only the pointer, so separate handle objects over
 * one address are equal.
 */
namespace Gio.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public abstract class SocketServiceClassHandle : SafeHandle
	{
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected
		SocketServiceClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		#region Fields

		public SocketListenerClassData GetParentClass()
		{
			// Throws before any read so a closed or null address is never marshaled.
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketServiceClassData>(handle);
			return data.ParentClass;
		}

		public SocketServiceClassData.IncomingCallback GetIncoming()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketServiceClassData>(handle);
			return data.Incoming;
		}

		public SocketServiceClassData.GReserved1Callback GetGReserved1()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketServiceClassData>(handle);
			return data.GReserved1;
		}

		public SocketServiceClassData.GReserved2Callback GetGReserved2()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketServiceClassData>(handle);
			return data.GReserved2;
		}

		public SocketServiceClassData.GReserved3Callback GetGReserved3()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketServiceClassData>(handle);
			return data.GReserved3;
		}

		public SocketServiceClassData.GReserved4Callback GetGReserved4()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketServiceClassData>(handle);
			return data.GReserved4;
		}

		public SocketServiceClassData.GReserved5Callback GetGReserved5()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketServiceClassData>(handle);
			return data.GReserved5;
		}

		public SocketServiceClassData.GReserved6Callback GetGReserved6()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketServiceClassData>(handle);
			return data.GReserved6;
		}

		#endregion
		/// <summary>
		/// Returns false for null and true for the same object or the same native pointer, across
		/// owned and unowned subclasses.
		/// </summary>
		public bool Equals (SocketServiceClassHandle other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals (this, other))
				return true;

			return handle.Equals (other.handle);
		}

		public override bool Equals (object obj)
		{
			// Anything that is not such a handle becomes null through the as cast and compares
			// unequal.
			if (!ReferenceEquals (this, obj))
				return Equals (obj as SocketServiceClassHandle);
			return true;
		}

		public override int GetHashCode ()
		{
			// Uses only the pointer, consistent with Equals.
			return handle.GetHashCode ();
		}
	}

}
