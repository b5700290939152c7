/* Stand-in for a drive device, for the tests of the drive wrappers. No drive exists on the test
 * machines and GIO ships no GDrive implementation (drives come from volume-monitor daemons), so
 * this is a plain GObject type that implements GDrive with fixed values. The tests call
 * standin_drive_new to make one, standin_drive_set_eject_fails to make its ejects fail and
 * standin_drive_emit to emit its signals. Built by tests/Gio.Tests/Gio.Tests.csproj. */
#include <gio/gio.h>

typedef struct {
  GObject parent_instance;
  gboolean eject_fails;
} StandinDrive;

typedef struct {
  GObjectClass parent_class;
} StandinDriveClass;

static void standin_drive_drive_init (GDriveIface *iface);

G_DEFINE_TYPE_WITH_CODE (StandinDrive, standin_drive, G_TYPE_OBJECT,
                         G_IMPLEMENT_INTERFACE (G_TYPE_DRIVE, standin_drive_drive_init))

static void standin_drive_init (StandinDrive *self) {}
static void standin_drive_class_init (StandinDriveClass *klass) {}

static gboolean yes (GDrive *drive) { return TRUE; }
static gboolean no (GDrive *drive) { return FALSE; }
static char *get_name (GDrive *drive) { return g_strdup ("Stand-in Drive"); }
static GIcon *get_icon (GDrive *drive) { return g_themed_icon_new ("drive-removable-media"); }
static GIcon *get_symbolic_icon (GDrive *drive) { return g_themed_icon_new ("drive-removable-media-symbolic"); }
static GList *get_volumes (GDrive *drive) { return NULL; }
static const gchar *get_sort_key (GDrive *drive) { return "standin-0"; }
static GDriveStartStopType get_start_stop_type (GDrive *drive) { return G_DRIVE_START_STOP_TYPE_SHUTDOWN; }

static char *
get_identifier (GDrive *drive, const char *kind)
{
  return g_strcmp0 (kind, G_DRIVE_IDENTIFIER_KIND_UNIX_DEVICE) == 0 ? g_strdup ("/dev/standin0") : NULL;
}

static char **
enumerate_identifiers (GDrive *drive)
{
  const char *kinds[] = { G_DRIVE_IDENTIFIER_KIND_UNIX_DEVICE, NULL };
  return g_strdupv ((char **) kinds);
}

/* Completes through a GTask in the caller's main context, with an error when asked to. */
static void
eject (GDrive *drive, GMountUnmountFlags flags, GCancellable *cancellable,
       GAsyncReadyCallback callback, gpointer user_data)
{
  GTask *task = g_task_new (drive, cancellable, callback, user_data);
  if (((StandinDrive *) drive)->eject_fails)
    g_task_return_new_error (task, G_IO_ERROR, G_IO_ERROR_BUSY, "The stand-in drive is busy");
  else
    g_task_return_boolean (task, TRUE);
  g_object_unref (task);
}

static gboolean
eject_finish (GDrive *drive, GAsyncResult *result, GError **error)
{
  return g_task_propagate_boolean (G_TASK (result), error);
}

static void
standin_drive_drive_init (GDriveIface *iface)
{
  iface->get_name = get_name;
  iface->get_icon = get_icon;
  iface->get_symbolic_icon = get_symbolic_icon;
  iface->has_volumes = no;
  iface->get_volumes = get_volumes;
  iface->is_removable = yes;
  iface->is_media_removable = yes;
  iface->has_media = yes;
  iface->is_media_check_automatic = yes;
  iface->can_eject = yes;
  iface->can_poll_for_media = no;
  iface->eject = eject;
  iface->eject_finish = eject_finish;
  iface->get_identifier = get_identifier;
  iface->enumerate_identifiers = enumerate_identifiers;
  iface->get_sort_key = get_sort_key;
  iface->get_start_stop_type = get_start_stop_type;
  iface->can_start = no;
  iface->can_start_degraded = no;
  iface->can_stop = yes;
}

GDrive *
standin_drive_new (void)
{
  return g_object_new (standin_drive_get_type (), NULL);
}

void
standin_drive_set_eject_fails (GDrive *drive, gboolean fails)
{
  ((StandinDrive *) drive)->eject_fails = fails;
}

/* Emits one of the GDrive signals: "changed", "disconnected", "eject-button", "stop-button". */
void
standin_drive_emit (GDrive *drive, const char *signal)
{
  g_signal_emit_by_name (drive, signal);
}
