namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GOutputMessage: one message to send, to Address or, when it is zero, to the connected
	/// peer. BytesSent is written by the call.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct OutputMessageData
	{
		public IntPtr Address;
		public IntPtr Vectors;
		public uint NumVectors;
		public uint BytesSent;
		public IntPtr ControlMessages;
		public uint NumControlMessages;
	}

	/// <summary>
	/// GOutputVector: a buffer to send and its size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct OutputVectorData
	{
		public IntPtr Buffer;
		public nuint Size;
	}

	/// <summary>
	/// Owns one block from GLib's allocator holding a GOutputMessage and its one GOutputVector,
	/// keeps the caller's buffer pinned and the address alive while it lives.
	/// </summary>
	public class OutputMessageOwnedHandle : SafeHandle
	{
		private static readonly int VectorOffset = Marshal.SizeOf<OutputMessageData>();

		private GCHandle pinnedBuffer;
		private readonly Gio.SocketAddress? address;
		// The array that was last passed to native code, and this message's element in it: the
		// call writes BytesSent there. Holding the array keeps that element's memory alive.
		private OutputMessageArrayOwnedHandle? array;
		private IntPtr element;

		private OutputMessageOwnedHandle(IntPtr ptr, GCHandle pinnedBuffer, Gio.SocketAddress? address) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
			this.pinnedBuffer = pinnedBuffer;
			this.address = address;
			element = ptr;
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Makes a message that sends buffer to address, or to the connected peer when it is null.
		/// </summary>
		public static OutputMessageOwnedHandle Create(Gio.SocketAddress? address, byte[] buffer)
		{
			var pinned = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			var ptr = GLib.Functions.Malloc((UIntPtr) (VectorOffset + Marshal.SizeOf<OutputVectorData>()));
			Marshal.StructureToPtr(new OutputVectorData { Buffer = pinned.AddrOfPinnedObject(), Size = (nuint) buffer.Length }, ptr + VectorOffset, false);
			Marshal.StructureToPtr(new OutputMessageData { Address = address is null ? IntPtr.Zero : address.Handle.DangerousGetHandle(), Vectors = ptr + VectorOffset, NumVectors = 1 }, ptr, false);
			return new OutputMessageOwnedHandle(ptr, pinned, address);
		}

		internal void SentIn(OutputMessageArrayOwnedHandle array, IntPtr element)
		{
			this.array = array;
			this.element = element;
		}

		public uint GetBytesSent()
		{
			return Marshal.PtrToStructure<OutputMessageData>(element).BytesSent;
		}

		protected override bool ReleaseHandle()
		{
			pinnedBuffer.Free();
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// Owns a C array of GOutputMessage, copied from the messages' own structs; each message
	/// reads what the call wrote into its element.
	/// </summary>
	public class OutputMessageArrayOwnedHandle : SafeHandle
	{
		// Keeps the messages, their buffers and addresses alive while native code uses them.
		private readonly Gio.OutputMessage[] messages;

		private OutputMessageArrayOwnedHandle(IntPtr ptr, Gio.OutputMessage[] messages) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
			this.messages = messages;
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		public static unsafe OutputMessageArrayOwnedHandle Create(Gio.OutputMessage[] data)
		{
			var size = Marshal.SizeOf<OutputMessageData>();
			var ptr = GLib.Functions.MallocN((UIntPtr) data.Length, (UIntPtr) size);
			var result = new OutputMessageArrayOwnedHandle(ptr, data);
			for (var i = 0; i < data.Length; i++)
			{
				var element = ptr + i * size;
				System.Buffer.MemoryCopy((void*) data[i].Handle.DangerousGetHandle(), (void*) element, size, size);
				data[i].Handle.SentIn(result, element);
			}
			return result;
		}

		protected override bool ReleaseHandle()
		{
			GLib.Functions.Free(handle);
			return true;
		}
	}

}
