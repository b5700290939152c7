namespace Gio {
	using System;

	/// <summary>
	/// GMountUnmountFlags: how an unmount, or the unmount an eject needs, is done.
	/// </summary>
	[Flags]
	public enum MountUnmountFlags : uint {
		None = 0,
		/// <summary>
		/// Unmount even while file operations on the mount are still open.
		/// </summary>
		Force = 1,
	}
}
