namespace Gio.Internal {

	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GInputMessage: where native code puts one received message. Address points to a slot
	/// that receives the sender's address (transfer full); BytesReceived and Flags are written by
	/// the call.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct InputMessageData
	{
		public IntPtr Address;
		public IntPtr Vectors;
		public uint NumVectors;
		public nuint BytesReceived;
		public int Flags;
		public IntPtr ControlMessages;
		public IntPtr NumControlMessages;
	}

	/// <summary>
	/// GInputVector: a buffer to receive into and its size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct InputVectorData
	{
		public IntPtr Buffer;
		public nuint Size;
	}

	/// <summary>
	/// Owns one block from GLib's allocator holding a GInputMessage, its one GInputVector and the
	/// slot for the sender's address, and keeps the caller's buffer pinned while it lives.
	/// </summary>
	public class InputMessageOwnedHandle : SafeHandle
	{
		private static readonly int VectorOffset = Marshal.SizeOf<InputMessageData>();
		private static readonly int AddressOffset = VectorOffset + Marshal.SizeOf<InputVectorData>();

		private GCHandle pinnedBuffer;
		// The array that was last passed to native code, and this message's element in it: the
		// call writes BytesReceived there. Holding the array keeps that element's memory alive.
		private InputMessageArrayOwnedHandle? array;
		private IntPtr element;

		private InputMessageOwnedHandle(IntPtr ptr, GCHandle pinnedBuffer) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
			this.pinnedBuffer = pinnedBuffer;
			element = ptr;
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		/// <summary>
		/// Makes a message that receives into buffer and asks for the sender's address.
		/// </summary>
		public static InputMessageOwnedHandle Create(byte[] buffer)
		{
			var pinned = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			var ptr = GLib.Functions.Malloc((UIntPtr) (AddressOffset + IntPtr.Size));
			Marshal.StructureToPtr(new InputVectorData { Buffer = pinned.AddrOfPinnedObject(), Size = (nuint) buffer.Length }, ptr + VectorOffset, false);
			Marshal.WriteIntPtr(ptr + AddressOffset, IntPtr.Zero);
			Marshal.StructureToPtr(new InputMessageData { Address = ptr + AddressOffset, Vectors = ptr + VectorOffset, NumVectors = 1 }, ptr, false);
			return new InputMessageOwnedHandle(ptr, pinned);
		}

		/// <summary>
		/// Called as the message is copied into an array for a call: an address left by an earlier
		/// receive is dropped, as the call writes the slot without freeing it.
		/// </summary>
		internal void ReceivedIn(InputMessageArrayOwnedHandle array, IntPtr element)
		{
			this.array = array;
			this.element = element;
			DropAddress();
		}

		public nuint GetBytesReceived()
		{
			return Marshal.PtrToStructure<InputMessageData>(element).BytesReceived;
		}

		/// <summary>
		/// The address that the last receive left in the slot, or zero. The slot keeps its
		/// reference.
		/// </summary>
		public IntPtr GetAddress()
		{
			return Marshal.ReadIntPtr(handle + AddressOffset);
		}

		private void DropAddress()
		{
			var address = Marshal.ReadIntPtr(handle + AddressOffset);
			if (address == IntPtr.Zero)
				return;
			GObject.Internal.Object.Unref(address);
			Marshal.WriteIntPtr(handle + AddressOffset, IntPtr.Zero);
		}

		protected override bool ReleaseHandle()
		{
			DropAddress();
			pinnedBuffer.Free();
			GLib.Functions.Free(handle);
			return true;
		}
	}

	/// <summary>
	/// Owns a C array of GInputMessage, copied from the messages' own structs. The pointers in
	/// them still lead to each message's buffer and address slot, and each message reads what
	/// the call wrote into its element, so the caller sees it through the message.
	/// </summary>
	public class InputMessageArrayOwnedHandle : SafeHandle
	{
		// Keeps the messages, their buffers and address slots alive while native code uses them.
		private readonly Gio.InputMessage[] messages;

		private InputMessageArrayOwnedHandle(IntPtr ptr, Gio.InputMessage[] messages) : base(IntPtr.Zero, true)
		{
			SetHandle(ptr);
			this.messages = messages;
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		public static unsafe InputMessageArrayOwnedHandle Create(Gio.InputMessage[] data)
		{
			var size = Marshal.SizeOf<InputMessageData>();
			var ptr = GLib.Functions.MallocN((UIntPtr) data.Length, (UIntPtr) size);
			var result = new InputMessageArrayOwnedHandle(ptr, data);
			for (var i = 0; i < data.Length; i++)
			{
				var element = ptr + i * size;
				System.Buffer.MemoryCopy((void*) data[i].Handle.DangerousGetHandle(), (void*) element, size, size);
				data[i].Handle.ReceivedIn(result, element);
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
