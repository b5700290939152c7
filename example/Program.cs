// Keeps a list of objects in a native GListStore and prints what its "items-changed" signal
// reports.
var store = Gio.ListStore.New(GObject.Object.GetGType());
store.OnItemsChanged += (_, args) => Console.WriteLine($"items-changed: position {args.Position}, removed {args.Removed}, added {args.Added}");

var first = Gio.ListStore.New(GObject.Object.GetGType());
var second = Gio.ListStore.New(GObject.Object.GetGType());
store.Append(second);
store.Insert(0, first);

Console.WriteLine($"{store.GetNItems()} items; the first is the one inserted first: {ReferenceEquals(store.GetObject(0), first)}");
