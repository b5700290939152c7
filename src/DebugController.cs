/*
 * Declares the debug-controller contract, a debug-enabled flag exposed both as the DebugEnabled
 * property and as get and set methods, with the GType supplied by the native interface.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
namespace Gio {
	using GObject = global::GObject;
	public interface DebugController : GObject.NativeObject, GObject.GTypeProvider {
		static GObject.Type GObject.GTypeProvider.GetGType () => Internal.DebugController.GetGType();
		public static readonly GObject.Property<bool, Gio.DebugController> DebugEnabledPropertyDefinition = new GObject.Property<bool, Gio.DebugController>("debug-enabled", "DebugEnabled");
		bool DebugEnabled { get; set; }
		[Version("2.72")]
		bool GetDebugEnabled();
		[Version("2.72")]
		void SetDebugEnabled(bool debugEnabled);
	}
}
