using System;

namespace Gio
{
    /// <summary>
    /// Interface over a native volume. Callers should expect null from GetActivationRoot, GetDrive,
    /// GetIdentifier, GetMount, GetSortKey and GetUuid, as their docs allow it. When
    /// GetActivationRoot and GetMount both return a value, the root of that mount equals the
    /// activation root or is a prefix of it. EnumerateIdentifiers lists the kinds worth passing to
    /// GetIdentifier, and a kind not listed can give null. Handlers of OnRemoved should release
    /// their references to the volume so that it can be finalized. Each Finish method reports
    /// failure through its bool result, as the docs describe. Ejecting with an operation has its
    /// own EjectWithOperationFinish.
    /// </summary>
    public interface Volume : GObject.NativeObject, GObject.GTypeProvider, System.IDisposable
    {
        /// <summary>Emitted when the volume has been changed.</summary>
        event GObject.SignalHandler<Gio.Volume> OnChanged;

        /// <summary>This signal is emitted when the #GVolume have been removed. If the recipient is holding references to the object they should release them so the object can be finalized.</summary>
        event GObject.SignalHandler<Gio.Volume> OnRemoved;

        /// <summary>
        /// Checks if a volume can be ejected.
        /// </summary>
        /// <returns>
        /// `TRUE` if the @volume can be ejected. `FALSE` otherwise
        /// </returns>
        bool CanEject();

        /// <summary>
        /// Checks if a volume can be mounted.
        /// </summary>
        /// <returns>
        /// `TRUE` if the @volume can be mounted. `FALSE` otherwise
        /// </returns>
        bool CanMount();

        /// <summary>
        /// Finishes ejecting a volume. If any errors occurred during the operation,
        /// @error will be set to contain the errors and `FALSE` will be returned.
        /// </summary>
        /// <param name="result">a `GAsyncResult`</param>
        /// <returns>`TRUE`, `FALSE` if operation failed</returns>
        bool EjectFinish(Gio.AsyncResult result);

        /// <summary>
        /// Finishes an eject volume operation.
        /// </summary>
        /// <param name="result">a `GAsyncResult`</param>
        /// <returns>`TRUE` if the volume was successfully ejected. `FALSE` otherwise</returns>
        [Version("2.22")]
        bool EjectWithOperationFinish(Gio.AsyncResult result);

        /// <summary>
        /// Gets the kinds of identifiers that @volume has.
        /// Use g_volume_get_identifier() to obtain the identifiers
        /// themselves.
        /// </summary>
        /// <returns>a %NULL-terminated array of strings containing kinds of identifiers. Use g_strfreev() to free</returns>
        string[] EnumerateIdentifiers();

        /// <summary>
        /// Gets the activation root for a #GVolume if it is known ahead of
        /// mount time. Returns %NULL otherwise. If not %NULL and if @volume
        /// is mounted, then the result of g_mount_get_root() on the
        /// #GMount object obtained from g_volume_get_mount() will always
        /// either be equal or a prefix of what this function returns.
        /// </summary>
        /// <returns>a #GFile or %NULL if no activation URL exists. The returned object should be unreffed with g_object_unref() when no longer needed.</returns>
        [Version("2.18")]
        Gio.File GetActivationRoot();

        /// <summary>
        /// Gets the drive for the @volume.
        /// </summary>
        /// <returns>a #GDrive or %NULL if @volume is not associated with a drive. The returned object should be unreffed with g_object_unref() when no longer needed.</returns>
        Gio.Drive GetDrive();

        /// <summary>
        /// Gets the icon for @volume.
        /// </summary>
        /// <returns>a #GIcon The returned object should be unreffed with g_object_unref() when no longer needed.</returns>
        Gio.Icon GetIcon();

        /// <summary>
        /// Gets the identifier of the given kind for @volume.
        /// See the [introduction][gio-GVolume--volume-identifier] for more
        /// information about volume identifiers.
        /// </summary>
        /// <param name="kind">
        /// the kind of identifier to return
        /// </param>
        /// <returns>a newly allocated string containing the requested identifier, or %NULL if the #GVolume doesn't have this kind of identifier</returns>
        string GetIdentifier(string kind);

        /// <summary>
        /// Gets the mount for the volume.
        /// </summary>
        /// <returns>a #GMount or %NULL if @volume isn't mounted. The returned object should be unreffed with g_object_unref() when no longer needed.</returns>
        Gio.Mount GetMount();

        /// <summary>
        /// Gets the name of @volume.
        /// </summary>
        /// <returns>the name for the given @volume. The returned string should be freed with g_free() when no longer needed.</returns>
        string GetName();

        /// <summary>
        /// Gets the sort key for @volume, if any.
        /// </summary>
        /// <returns>Sorting key for @volume or %NULL if no such key is available</returns>
        [Version("2.32")]
        string GetSortKey();

        /// <summary>
        /// Gets the symbolic icon for @volume.
        /// Since: 2.34
        /// </summary>
        /// <returns>a #GIcon The returned object should be unreffed with g_object_unref() when no longer needed.</returns>
        [Version("2.34")]
        Gio.Icon GetSymbolicIcon();

        /// <summary>
        /// Gets the UUID for the @volume. The reference is typically based on
        /// the file system UUID for the volume in the form of UUID if available,
        /// otherwise it is in implementation-specific form.
        /// </summary>
        /// <returns>the UUID for @volume or %NULL if no UUID can be computed. The returned string should be freed with g_free() when no longer needed.</returns>
        string GetUuid();

        /// <summary>
        /// Finishes a mount operation. See g_volume_mount() for details.
        /// </summary>
        /// <param name="result">a #GAsyncResult</param>
        /// <returns>`TRUE` if finished successfully. `FALSE` otherwise.</returns>
        bool MountFinish(Gio.AsyncResult result);

        /// <summary>
        /// Returns whether the volume should be automatically mounted.
        /// </summary>
        /// <returns>`TRUE` if the volume should be automatically mounted</returns>
        bool ShouldAutomount();
        /// <summary>
        /// This static interface member is implemented explicitly, so it is reached through a type
        /// parameter constrained to GTypeProvider, not by calling it on Volume itself.
        /// </summary>
        static GObject.Type GObject.GTypeProvider.GetGType() => Internal.Volume.GetGType();
    }
}
