/*
 * Declares an empty managed class with no members or behavior.
 */
using System.Security;
#pragma warning disable CS1591

namespace Gio.Internal {
	public class FileIOStreamClass
	{
	}
}
