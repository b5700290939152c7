namespace Gio {
	using System;

	/// <summary>
	/// The result of an asynchronous operation, as handed to its callback; the operation's
	/// Finish method takes it.
	/// </summary>
	public interface AsyncResult : GObject.NativeObject {
	}

	/// <summary>
	/// Wraps a native object known only as a GAsyncResult, such as the result a callback
	/// receives.
	/// </summary>
	public sealed class AsyncResultHelper : GObject.Object, Gio.AsyncResult, GObject.GTypeProvider, GObject.InstanceFactory {
		public AsyncResultHelper(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		/// <summary>
		/// The interface type, not the type of the object behind the handle.
		/// </summary>
		public static new GObject.Type GetGType() => Internal.AsyncResult.GetGType();

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new AsyncResultHelper(new GObject.Internal.ObjectHandle(handle, ownsHandle));
	}

	/// <summary>
	/// Called when an asynchronous operation finishes, with its source object and result.
	/// </summary>
	public delegate void AsyncReadyCallback(IntPtr sourceObject, IntPtr res, IntPtr userData);
}
