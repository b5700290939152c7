#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>Private data of <see cref="Gio.FileIOStream"/>.</summary>
	/// <remarks>This class is mostly useful if you don't want to extend <see cref="Gio.FileIOStream"/>.</remarks>
	public class FileIOStreamPrivate
	{
		/// <summary>For internal use only</summary>
		public FileIOStreamPrivate ()
		{
		}
	}
}
