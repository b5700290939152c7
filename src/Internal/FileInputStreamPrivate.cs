#pragma warning disable CS1591

namespace Gio.Internal {
	/// <summary>Private data of <see cref="Gio.FileInputStream"/>.</summary>
	/// <remarks>This class is mostly useful if you don't want to extend <see cref="Gio.FileInputStream"/>.</remarks>
	public class FileInputStreamPrivate
	{
		/// <summary>For internal use only</summary>
		public FileInputStreamPrivate ()
		{
		}
	}
}
