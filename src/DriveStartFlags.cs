namespace Gio {
	using System;

	/// <summary>
	/// GDriveStartFlags: flags for starting a drive; none are defined.
	/// </summary>
	[Flags]
	public enum DriveStartFlags : uint {
		None = 0,
	}
}
