/*
 * Wraps a native object known only to implement the debug-controller interface, using a plain
 * object handle, so the factory can return a DebugController without knowing the concrete class.
 * GetGType reports the interface type. The methods and the property all forward to the interface's
 * native getter and setter.
 */
using System;
using System.Runtime.Versioning;
namespace Gio {
	using GObject = global::GObject;
	public sealed class DebugControllerHelper : GObject.Object, Gio.DebugController, GObject.InstanceFactory {
		public DebugControllerHelper(GObject.Internal.ObjectHandle handle) : base (handle)
		{}
		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new DebugControllerHelper(new GObject.Internal.ObjectHandle(handle, ownsHandle));

		public static new GObject.Type GetGType() {
			return Internal.DebugController.GetGType();
		}
		[Version("2.72")]
		public bool GetDebugEnabled() {
			return Internal.DebugController.GetDebugEnabled(Handle.DangerousGetHandle());
		}
		[Version("2.72")]
		public void SetDebugEnabled(bool debugEnabled) {
			Internal.DebugController.SetDebugEnabled(Handle.DangerousGetHandle(), debugEnabled);
		}

		public bool DebugEnabled {
			get {
				return Internal.DebugController.GetDebugEnabled(Handle.DangerousGetHandle());
			}
			set {
				Internal.DebugController.SetDebugEnabled(Handle.DangerousGetHandle(), value);
			}
		}
	}
}
