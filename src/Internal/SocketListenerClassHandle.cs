/*
 * Base for socket listener class struct handles. Each field getter first checks that the handle is
 * open and non-zero. It then marshals the whole struct from native memory and returns a single
 * field, so each call reflects the memory at that moment. Equality and hash codes use the raw
 * pointer, so two handle objects over one address compare equal.
 */
namespace Gio.Internal {
	using System;
	using System.Runtime.InteropServices;
	using GLib;

	using static GLib.AbiStructExtension;

	#region Dependencies

	using GObject = GObject;

	#endregion

	public abstract class SocketListenerClassHandle : SafeHandle
	{
		public override sealed bool IsInvalid => handle == IntPtr.Zero;

		protected
		SocketListenerClassHandle (bool ownsHandle) : base (IntPtr.Zero, ownsHandle)
		{
		}

		#region Fields

		public GObject::Internal.ObjectClassData GetParentClass()
		{
			// A closed or zero handle throws here, so no read is made at a released or null
			// address.
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketListenerClassData>(handle);
			return data.ParentClass;
		}

		public SocketListenerClassData.ChangedCallback GetChanged()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketListenerClassData>(handle);
			return data.Changed;
		}

		public SocketListenerClassData.EventCallback GetEvent()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketListenerClassData>(handle);
			return data.Event;
		}

		public SocketListenerClassData.GReserved2Callback GetGReserved2()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketListenerClassData>(handle);
			return data.GReserved2;
		}

		public SocketListenerClassData.GReserved3Callback GetGReserved3()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketListenerClassData>(handle);
			return data.GReserved3;
		}

		public SocketListenerClassData.GReserved4Callback GetGReserved4()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketListenerClassData>(handle);
			return data.GReserved4;
		}

		public SocketListenerClassData.GReserved5Callback GetGReserved5()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketListenerClassData>(handle);
			return data.GReserved5;
		}

		public SocketListenerClassData.GReserved6Callback GetGReserved6()
		{
			if (IsClosed || IsInvalid) throw new InvalidOperationException("Handle is closed or invalid");
			var data = Marshal.PtrToStructure<SocketListenerClassData>(handle);
			return data.GReserved6;
		}

		#endregion
		/// <summary>
		/// Null gives false; the same object or the same pointer gives true, whether either side is
		/// an owned or an unowned subclass.
		/// </summary>
		public bool Equals (SocketListenerClassHandle other)
		{
			if (other == null)
				return false;

			if (ReferenceEquals (this, other))
				return true;

			return handle.Equals (other.handle);
		}

		public override bool Equals (object obj)
		{
			// An object that is not such a handle turns into null through the as cast and so
			// compares unequal.
			if (!ReferenceEquals (this, obj))
				return Equals (obj as SocketListenerClassHandle);
			return true;
		}

		public override int GetHashCode ()
		{
			// Hashes the pointer alone, matching Equals so that equal handles hash alike.
			return handle.GetHashCode ();
		}
	}

}
