// Stand-in for the GLib binding layer: the GLib enums, attributes and marker types that the Gio
// files name.
namespace GLib
{
	using System;

	/// <summary>
	/// The GLib version that introduced the annotated member.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public class Version : Attribute
	{
		public Version(string version)
		{
		}
	}

	/// <summary>
	/// A boxed native record whose pointer can be handed to native code.
	/// </summary>
	public interface BoxedRecord
	{
		IntPtr GetHandle();
	}

	/// <summary>
	/// The Gio files import it with `using static`; they use none of its members, so it has none.
	/// </summary>
	public static class AbiStructExtension
	{
	}

	/// <summary>
	/// GIOCondition.
	/// </summary>
	[Flags]
	public enum IOCondition : uint
	{
		In = 1,
		Pri = 2,
		Out = 4,
		Err = 8,
		Hup = 16,
		Nval = 32,
	}

	/// <summary>
	/// GSeekType.
	/// </summary>
	public enum SeekType
	{
		Cur = 0,
		Set = 1,
		End = 2,
	}
}
