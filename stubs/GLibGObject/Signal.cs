// Stand-in for the GObject binding layer: native signals connected to managed handlers through
// GClosures whose marshaller converts the emitted values.
namespace GObject
{
	using System;

	public delegate void SignalHandler<TSender>(TSender sender, EventArgs args);

	public delegate void SignalHandler<TSender, TArgs>(TSender sender, TArgs args) where TArgs : SignalArgs;

	public delegate TReturn ReturningSignalHandler<TSender, TArgs, TReturn>(TSender sender, TArgs args) where TArgs : SignalArgs;

	/// <summary>
	/// The values of one emission: Args[0] is the emitting instance, the signal's own parameters
	/// follow.
	/// </summary>
	public abstract class SignalArgs
	{
		public object?[] Args { get; internal set; } = Array.Empty<object?>();

		protected static T Extract<T>(object? value) => (T) value!;
	}

	/// <summary>
	/// A signal without parameters.
	/// </summary>
	public class Signal<TSender>
	{
		private readonly Internal.SignalConnections connections;

		/// <summary>
		/// This stub ignores managedName, as do the other signal constructors here; the binding it
		/// imitates keeps both names.
		/// </summary>
		public Signal(string unmanagedName, string managedName)
		{
			connections = new Internal.SignalConnections(unmanagedName);
		}

		public void Connect(TSender o, SignalHandler<TSender> action, bool after = false)
		{
			connections.Connect(o!, action, after, typeof(TSender), (args, returnValue) => action((TSender) args[0]!, EventArgs.Empty));
		}

		public void Disconnect(TSender o, SignalHandler<TSender> action)
		{
			connections.Disconnect(o!, action);
		}
	}

	public class Signal<TSender, TArgs> where TArgs : SignalArgs, new()
	{
		private readonly Internal.SignalConnections connections;

		public Signal(string unmanagedName, string managedName)
		{
			connections = new Internal.SignalConnections(unmanagedName);
		}

		public void Connect(TSender o, SignalHandler<TSender, TArgs> action, bool after = false)
		{
			connections.Connect(o!, action, after, typeof(TSender), (args, returnValue) => action((TSender) args[0]!, new TArgs { Args = args }));
		}

		public void Disconnect(TSender o, SignalHandler<TSender, TArgs> action)
		{
			connections.Disconnect(o!, action);
		}
	}

	/// <summary>
	/// A signal whose handlers return its value.
	/// </summary>
	public class ReturningSignal<TSender, TArgs, TReturn> where TArgs : SignalArgs, new()
	{
		private readonly Internal.SignalConnections connections;

		public ReturningSignal(string unmanagedName, string managedName)
		{
			connections = new Internal.SignalConnections(unmanagedName);
		}

		public void Connect(TSender o, ReturningSignalHandler<TSender, TArgs, TReturn> action, bool after = false)
		{
			connections.Connect(o!, action, after, typeof(TSender), (args, returnValue) => {
				var result = action((TSender) args[0]!, new TArgs { Args = args });
				if (returnValue != IntPtr.Zero)
					Internal.Value.Set(returnValue, result);
			});
		}

		public void Disconnect(TSender o, ReturningSignalHandler<TSender, TArgs, TReturn> action)
		{
			connections.Disconnect(o!, action);
		}
	}
}

namespace GObject.Internal
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The handlers connected to one native signal, by instance and managed handler.
	/// </summary>
	internal sealed class SignalConnections
	{
		private delegate void ClosureMarshal(IntPtr closure, IntPtr returnValue, uint nParamValues, IntPtr paramValues, IntPtr invocationHint, IntPtr marshalData);
		private delegate void ClosureNotify(IntPtr data, IntPtr closure);

		private static readonly ClosureMarshal marshal = Marshal;
		private static readonly ClosureNotify finalize = Finalize;

		private readonly string name;
		private readonly Dictionary<(IntPtr, Delegate), Stack<ulong>> handlerIds = new();

		public SignalConnections(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Connects a closure that calls invoke with the emitted values, the sender first as its
		/// wrapper of senderType, and the GValue for the return value, or NULL when the signal
		/// returns nothing. The closure does not keep the sender's wrapper alive.
		/// </summary>
		public void Connect(object sender, Delegate handler, bool after, System.Type senderType, Action<object?[], IntPtr> invoke)
		{
			var instance = ((GObject.Object) sender).Handle.DangerousGetHandle();
			var data = GCHandle.ToIntPtr(GCHandle.Alloc((senderType, invoke)));
			// sizeof(GClosure): a 32-bit field of flags and counts, then three pointers.
			var closure = ClosureNewSimple((uint) (4 * IntPtr.Size), data);
			ClosureSetMetaMarshal(closure, data, marshal);
			ClosureAddFinalizeNotifier(closure, data, finalize);

			var id = SignalConnectClosure(instance, name, closure, after);
			if (id == 0)
				throw new ArgumentException($"The instance has no signal \"{name}\"");

			lock (handlerIds)
			{
				if (!handlerIds.TryGetValue((instance, handler), out var ids))
					handlerIds[(instance, handler)] = ids = new Stack<ulong>();
				ids.Push(id);
			}
		}

		public void Disconnect(object sender, Delegate handler)
		{
			var instance = ((GObject.Object) sender).Handle.DangerousGetHandle();
			ulong id;
			lock (handlerIds)
			{
				if (!handlerIds.TryGetValue((instance, handler), out var ids))
					return;
				id = ids.Pop();
				if (ids.Count == 0)
					handlerIds.Remove((instance, handler));
			}

			SignalHandlerDisconnect(instance, id);
		}

		private static void Marshal(IntPtr closure, IntPtr returnValue, uint nParamValues, IntPtr paramValues, IntPtr invocationHint, IntPtr marshalData)
		{
			var (senderType, invoke) = ((System.Type, Action<object?[], IntPtr>)) GCHandle.FromIntPtr(marshalData).Target!;
			try
			{
				var args = new object?[nParamValues];
				args[0] = Value.Get(paramValues, senderType);
				for (var i = 1; i < nParamValues; i++)
					args[i] = Value.Get(paramValues + i * Value.Size, typeof(GObject.Object));

				invoke(args, returnValue);
			}
			catch (Exception e)
			{
				GLib.UnhandledException.Raise(e);
				throw;
			}
		}

		private static void Finalize(IntPtr data, IntPtr closure)
		{
			GCHandle.FromIntPtr(data).Free();
		}

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_closure_new_simple")]
		private static extern IntPtr ClosureNewSimple(uint sizeofClosure, IntPtr data);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_closure_set_meta_marshal")]
		private static extern void ClosureSetMetaMarshal(IntPtr closure, IntPtr marshalData, ClosureMarshal metaMarshal);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_closure_add_finalize_notifier")]
		private static extern void ClosureAddFinalizeNotifier(IntPtr closure, IntPtr notifyData, ClosureNotify notifyFunc);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_signal_connect_closure")]
		private static extern ulong SignalConnectClosure(IntPtr instance, string detailedSignal, IntPtr closure, bool after);

		[DllImport(GLib.Internal.Library.GObject, EntryPoint = "g_signal_handler_disconnect")]
		private static extern void SignalHandlerDisconnect(IntPtr instance, ulong handlerId);
	}
}
