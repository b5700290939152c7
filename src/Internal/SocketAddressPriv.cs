/*
 * Wraps fixed-size blocks of unmanaged memory, each laid out as one of the marshalled data
 * structs, in handle objects that free the block when they are released. Every class repeats one
 * pattern. A static Create sizes the block with Marshal.SizeOf for its struct, allocates it with
 * AllocHGlobal, copies either the given struct or its default value into it, and passes the
 * pointer to a private constructor. The constructor stores the pointer with SetHandle, and
 * ReleaseHandle later returns it to FreeHGlobal. Callers receive the base handle type, so code
 * elsewhere can use the pointer without knowing which allocator produced it.
 */
namespace Gio.Internal
{
    using System;
    using System.Runtime.InteropServices;

    public class NativeSocketAddressPrivateManagedHandle : NativeSocketAddressPrivateHandle
    {
      /// <summary>
      /// Allocation and initialisation happen in one call, so no caller sees a handle over leftover
      /// bytes. For example, if the struct marshals to 24 bytes, AllocHGlobal reserves 24
      /// uninitialised bytes and StructureToPtr then writes the struct's fields over them.
      /// </summary>
      public static NativeSocketAddressPrivateHandle Create ( NativeSocketAddressPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<NativeSocketAddressPrivateData> () );
        // A null argument is not an error. The else branch writes
        // default(NativeSocketAddressPrivateData), so the block starts as the struct's default
        // value, with numeric fields zero and reference fields null, rather than whatever
        // AllocHGlobal left there.
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(NativeSocketAddressPrivateData), memoryPtr, false );
        return new NativeSocketAddressPrivateManagedHandle ( memoryPtr );
      }

      /// <summary>
      /// This constructor is private, so Create is the only way to build the handle. That
      /// guarantees the stored pointer came from AllocHGlobal and matches the FreeHGlobal in
      /// ReleaseHandle.
      /// </summary>
      NativeSocketAddressPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      /// <summary>
      /// Returning true reports the release as successful. FreeHGlobal receives exactly the pointer
      /// stored by SetHandle, so the block goes back to the allocator that produced it.
      /// </summary>
      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class NetworkAddressPrivateManagedHandle : NetworkAddressPrivateHandle
    {
      public static NetworkAddressPrivateHandle Create ( NetworkAddressPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<NetworkAddressPrivateData> () );
        // The last StructureToPtr argument is false because the freshly allocated block holds no
        // earlier structure. Passing true would make the marshaller first clean up fields read
        // from uninitialised memory.
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(NetworkAddressPrivateData), memoryPtr, false );
        // The concrete handle is returned typed as NetworkAddressPrivateHandle. Callers depend
        // only on the base type, while this class's ReleaseHandle override still decides how the
        // memory is freed.
        return new NetworkAddressPrivateManagedHandle ( memoryPtr );
      }

      /// <summary>
      /// The true given to the base constructor, together with the ReleaseHandle override, ties the
      /// lifetime of the allocated block to this handle object.
      /// </summary>
      NetworkAddressPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class NetworkServicePrivateManagedHandle : NetworkServicePrivateHandle
    {
      /// <summary>
      /// Marshal.SizeOf measures the struct's unmanaged layout, which can differ from its managed
      /// size. It is the size StructureToPtr writes, so the block is exactly large enough for the
      /// copy that follows.
      /// </summary>
      public static NetworkServicePrivateHandle Create ( NetworkServicePrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<NetworkServicePrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(NetworkServicePrivateData), memoryPtr, false );
        return new NetworkServicePrivateManagedHandle ( memoryPtr );
      }

      NetworkServicePrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      /// <summary>
      /// Only the block allocated in Create is freed here. ReleaseHandle does not walk the struct's
      /// fields, so memory those fields may point to is left to whoever set them.
      /// </summary>
      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class OutputStreamPrivateManagedHandle : OutputStreamPrivateHandle
    {
      /// <summary>
      /// If AllocHGlobal cannot reserve the memory, it throws before any handle exists, so a failed
      /// allocation leaves nothing for the caller to release.
      /// </summary>
      public static OutputStreamPrivateHandle Create ( OutputStreamPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<OutputStreamPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(OutputStreamPrivateData), memoryPtr, false );
        return new OutputStreamPrivateManagedHandle ( memoryPtr );
      }

      OutputStreamPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class PermissionPrivateManagedHandle : PermissionPrivateHandle
    {
      /// <summary>
      /// Because data is a nullable struct, data.Value copies the caller's struct before
      /// marshalling. Later changes to the caller's variable do not reach the unmanaged block, and
      /// later writes through the pointer do not reach the caller's variable.
      /// </summary>
      public static PermissionPrivateHandle Create ( PermissionPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<PermissionPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(PermissionPrivateData), memoryPtr, false );
        return new PermissionPrivateManagedHandle ( memoryPtr );
      }

      PermissionPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class ProxyAddressEnumeratorPrivateManagedHandle : ProxyAddressEnumeratorPrivateHandle
    {
      /// <summary>
      /// Calling Create with no argument gives a block holding the default
      /// ProxyAddressEnumeratorPrivateData. Passing a value instead stores a marshalled copy of
      /// that value.
      /// </summary>
      public static ProxyAddressEnumeratorPrivateHandle Create ( ProxyAddressEnumeratorPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<ProxyAddressEnumeratorPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(ProxyAddressEnumeratorPrivateData), memoryPtr, false );
        return new ProxyAddressEnumeratorPrivateManagedHandle ( memoryPtr );
      }

      /// <summary>
      /// SetHandle only records the pointer; it does not copy or inspect the memory. The block
      /// written in Create is therefore the one this handle exposes and later frees.
      /// </summary>
      ProxyAddressEnumeratorPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class ProxyAddressPrivateManagedHandle : ProxyAddressPrivateHandle
    {
      public static ProxyAddressPrivateHandle Create ( ProxyAddressPrivateData? data = null )
      {
        // The size is taken from ProxyAddressPrivateData itself, so each class allocates for its
        // own struct. Pairing one class's Create with another struct would leave the block the
        // wrong size.
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<ProxyAddressPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(ProxyAddressPrivateData), memoryPtr, false );
        return new ProxyAddressPrivateManagedHandle ( memoryPtr );
      }

      ProxyAddressPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class ResolverPrivateManagedHandle : ResolverPrivateHandle
    {
      public static ResolverPrivateHandle Create ( ResolverPrivateData? data = null )
      {
        // Both branches write the whole struct, so after Create returns, every marshalled field of
        // ResolverPrivateData in the block holds a defined value.
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<ResolverPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(ResolverPrivateData), memoryPtr, false );
        return new ResolverPrivateManagedHandle ( memoryPtr );
      }

      ResolverPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class ResourceManagedHandle : ResourceHandle
    {
      /// <summary>
      /// This Create follows the same allocate, initialise and wrap sequence as the others, sized
      /// by ResourceData, and returns a ResourceHandle.
      /// </summary>
      public static ResourceHandle Create ( ResourceData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<ResourceData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(ResourceData), memoryPtr, false );
        return new ResourceManagedHandle ( memoryPtr );
      }

      ResourceManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SettingsBackendPrivateManagedHandle : SettingsBackendPrivateHandle
    {
      /// <summary>
      /// The settings backend handle owns its memory from the moment Create returns. The caller
      /// keeps the handle object rather than the raw pointer, so the release path stays with the
      /// handle.
      /// </summary>
      public static SettingsBackendPrivateHandle Create ( SettingsBackendPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SettingsBackendPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SettingsBackendPrivateData), memoryPtr, false );
        return new SettingsBackendPrivateManagedHandle ( memoryPtr );
      }

      SettingsBackendPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SettingsPrivateManagedHandle : SettingsPrivateHandle
    {
      public static SettingsPrivateHandle Create ( SettingsPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SettingsPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SettingsPrivateData), memoryPtr, false );
        return new SettingsPrivateManagedHandle ( memoryPtr );
      }

      SettingsPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      /// <summary>
      /// FreeHGlobal pairs only with AllocHGlobal. The memory is freed here rather than by native
      /// code, so a block created by Create is released through this override.
      /// </summary>
      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SettingsSchemaKeyManagedHandle : SettingsSchemaKeyHandle
    {
      /// <summary>
      /// The schema key block is initialised from the given SettingsSchemaKeyData when one is
      /// supplied. Otherwise it gets the default value, so its contents are never left as raw
      /// allocator output.
      /// </summary>
      public static SettingsSchemaKeyHandle Create ( SettingsSchemaKeyData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SettingsSchemaKeyData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SettingsSchemaKeyData), memoryPtr, false );
        return new SettingsSchemaKeyManagedHandle ( memoryPtr );
      }

      SettingsSchemaKeyManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SettingsSchemaManagedHandle : SettingsSchemaHandle
    {
      public static SettingsSchemaHandle Create ( SettingsSchemaData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SettingsSchemaData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SettingsSchemaData), memoryPtr, false );
        return new SettingsSchemaManagedHandle ( memoryPtr );
      }

      SettingsSchemaManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SettingsSchemaSourceManagedHandle : SettingsSchemaSourceHandle
    {
      /// <summary>
      /// As in every class here, the nullable parameter collapses two constructors into one: a
      /// supplied struct is copied in, and an absent one becomes default(SettingsSchemaSourceData).
      /// </summary>
      public static SettingsSchemaSourceHandle Create ( SettingsSchemaSourceData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SettingsSchemaSourceData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SettingsSchemaSourceData), memoryPtr, false );
        return new SettingsSchemaSourceManagedHandle ( memoryPtr );
      }

      SettingsSchemaSourceManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SimpleActionGroupPrivateManagedHandle : SimpleActionGroupPrivateHandle
    {
      public static SimpleActionGroupPrivateHandle Create ( SimpleActionGroupPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SimpleActionGroupPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SimpleActionGroupPrivateData), memoryPtr, false );
        return new SimpleActionGroupPrivateManagedHandle ( memoryPtr );
      }

      SimpleActionGroupPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SimpleAsyncResultClassManagedHandle : SimpleAsyncResultClassHandle
    {
      /// <summary>
      /// SimpleAsyncResultClassData is marshalled the same way as the private data structs. Its
      /// size comes from Marshal.SizeOf, and the block receives either the caller's value or the
      /// default.
      /// </summary>
      public static SimpleAsyncResultClassHandle Create ( SimpleAsyncResultClassData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SimpleAsyncResultClassData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SimpleAsyncResultClassData), memoryPtr, false );
        return new SimpleAsyncResultClassManagedHandle ( memoryPtr );
      }

      SimpleAsyncResultClassManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SimpleProxyResolverPrivateManagedHandle : SimpleProxyResolverPrivateHandle
    {
      public static SimpleProxyResolverPrivateHandle Create ( SimpleProxyResolverPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SimpleProxyResolverPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SimpleProxyResolverPrivateData), memoryPtr, false );
        return new SimpleProxyResolverPrivateManagedHandle ( memoryPtr );
      }

      SimpleProxyResolverPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SocketClientPrivateManagedHandle : SocketClientPrivateHandle
    {
      /// <summary>
      /// The socket client block is written before the handle is constructed. The handle is never
      /// observed pointing at memory that StructureToPtr has not yet filled.
      /// </summary>
      public static SocketClientPrivateHandle Create ( SocketClientPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SocketClientPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SocketClientPrivateData), memoryPtr, false );
        return new SocketClientPrivateManagedHandle ( memoryPtr );
      }

      SocketClientPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SocketConnectionPrivateManagedHandle : SocketConnectionPrivateHandle
    {
      /// <summary>
      /// The return type is SocketConnectionPrivateHandle, so the managed class name stays internal
      /// to allocation and release.
      /// </summary>
      public static SocketConnectionPrivateHandle Create ( SocketConnectionPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SocketConnectionPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SocketConnectionPrivateData), memoryPtr, false );
        return new SocketConnectionPrivateManagedHandle ( memoryPtr );
      }

      SocketConnectionPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SocketControlMessagePrivateManagedHandle : SocketControlMessagePrivateHandle
    {
      public static SocketControlMessagePrivateHandle Create ( SocketControlMessagePrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SocketControlMessagePrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SocketControlMessagePrivateData), memoryPtr, false );
        return new SocketControlMessagePrivateManagedHandle ( memoryPtr );
      }

      SocketControlMessagePrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      /// <summary>
      /// Releasing the control message handle frees the block once through FreeHGlobal, using the
      /// pointer the private constructor stored.
      /// </summary>
      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SocketListenerPrivateManagedHandle : SocketListenerPrivateHandle
    {
      public static SocketListenerPrivateHandle Create ( SocketListenerPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SocketListenerPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SocketListenerPrivateData), memoryPtr, false );
        return new SocketListenerPrivateManagedHandle ( memoryPtr );
      }

      SocketListenerPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
    public class SocketPrivateManagedHandle : SocketPrivateHandle
    {
      /// <summary>
      /// The socket block follows the same sequence as the rest. Sizing, initial contents and
      /// release all depend only on SocketPrivateData, so changing that struct's layout changes the
      /// allocation without any edit here.
      /// </summary>
      public static SocketPrivateHandle Create ( SocketPrivateData? data = null )
      {
        var memoryPtr = Marshal.AllocHGlobal ( Marshal.SizeOf<SocketPrivateData> () );
        if ( data != null )
          Marshal.StructureToPtr ( data.Value, memoryPtr, false );
        else
          Marshal.StructureToPtr ( default(SocketPrivateData), memoryPtr, false );
        return new SocketPrivateManagedHandle ( memoryPtr );
      }

      SocketPrivateManagedHandle ( IntPtr handle ) : base ( true )
      {
        SetHandle ( handle );
      }

      /// <summary>
      /// As with the other handles, true is returned once FreeHGlobal has given back the block that
      /// Create allocated.
      /// </summary>
      protected override bool ReleaseHandle ()
      {
        Marshal.FreeHGlobal ( handle );
        return true;
      }
    }
}
