namespace Gio.Internal {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// GSimpleProxyResolverPrivate is opaque: there is no layout to allocate or copy, and the
	/// private data belongs to its resolver, so this handle cannot free it.
	/// </summary>
	public class SimpleProxyResolverPrivateOwnedHandle : SafeHandle
	{

		public
		SimpleProxyResolverPrivateOwnedHandle (IntPtr ptr) : base (IntPtr.Zero, true)
		{
			SetHandle (ptr);
		}

		public override bool IsInvalid => handle == IntPtr.Zero;

		protected override bool ReleaseHandle ()
		{
			throw new System.NotSupportedException("Can't free this handle");
		}

	}

}
