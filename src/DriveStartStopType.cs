namespace Gio {

	/// <summary>
	/// GDriveStartStopType: what starting and stopping a drive means.
	/// </summary>
	public enum DriveStartStopType {
		/// <summary>
		/// Unknown, or the drive cannot be started and stopped.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// Stopping powers the drive down.
		/// </summary>
		Shutdown = 1,
		/// <summary>
		/// Starting and stopping connect to and disconnect from the drive over the network.
		/// </summary>
		Network = 2,
		/// <summary>
		/// Starting and stopping assemble and take apart a drive made of several disks.
		/// </summary>
		Multidisk = 3,
		/// <summary>
		/// Starting and stopping unlock and lock the disk.
		/// </summary>
		Password = 4,
	}
}
