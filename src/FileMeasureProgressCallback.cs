namespace Gio {
	using System;

	/// <summary>
	/// Reports the progress of measuring the disk usage of a file tree.
	/// </summary>
	public delegate void FileMeasureProgressCallback(bool reporting, ulong currentSize, ulong numDirs, ulong numFiles, IntPtr data);
}
