namespace Gio {
	using System;

	/// <summary>
	/// A native GIcon: an icon by name, file or other means, which can be compared, hashed and
	/// turned into a string or a GVariant.
	/// </summary>
	public interface Icon : GObject.NativeObject, GObject.GTypeProvider {
		static GObject.Type GObject.GTypeProvider.GetGType() => Internal.Icon.GetGType();

		bool Equal(Gio.Icon icon2);

		uint Hash();

		[Version("2.38")]
		GLib.Variant Serialize();

		[Version("2.20")]
		string ToString();
	}

	/// <summary>
	/// Wraps a native object known only as a GIcon.
	/// </summary>
	public sealed class IconHelper : GObject.Object, Gio.Icon, GObject.InstanceFactory {
		public IconHelper(GObject.Internal.ObjectHandle handle) : base(handle)
		{
		}

		static object GObject.InstanceFactory.Create(IntPtr handle, bool ownsHandle) => new IconHelper(new GObject.Internal.ObjectHandle(handle, ownsHandle));

		/// <summary>
		/// The interface type, not the type of the object behind the handle.
		/// </summary>
		public static new GObject.Type GetGType() => Internal.Icon.GetGType();

		public bool Equal(Gio.Icon icon2) {
			return Internal.Icon.Equal(Handle.DangerousGetHandle(), icon2 == null ? IntPtr.Zero : ((GObject.Object) icon2).Handle.DangerousGetHandle());
		}

		public uint Hash() {
			return Internal.Icon.Hash(Handle.DangerousGetHandle());
		}

		[Version("2.38")]
		public GLib.Variant Serialize() {
			var result = Internal.Icon.Serialize(Handle.DangerousGetHandle());
			return result.IsInvalid ? null : new GLib.Variant(result);
		}

		[Version("2.20")]
		public new string ToString() {
			return Internal.Icon.ToString(Handle.DangerousGetHandle()).ConvertToString();
		}
	}
}
