/*
 * Exercises GListStore through its C# wrapper: insertion order and the items-changed reports,
 * sorting and searching with C# delegates called back from native code, and the same native store
 * seen through a ListModelHelper wrapper. The items are themselves empty ListStore objects. They
 * serve only as distinct GObjects whose wrappers the tests compare by reference, so the store's
 * item type has to admit them.
 */
using Gio;

namespace Gio.Tests;

public class ListStoreTests
{
    private static ListStore NewItem() => ListStore.New(GObject.Object.GetGType());

    [Fact]
    public void KeepsItemsInOrderAndReportsEachChange()
    {
        var store = ListStore.New(ListStore.GetGType());
        var changes = new List<(uint, uint, uint)>();
        store.OnItemsChanged += (_, args) => changes.Add((args.Position, args.Removed, args.Added));
        var a = NewItem();
        var b = NewItem();
        var c = NewItem();

        store.Append(a);
        store.Append(c);
        // Inserting at index 1 places b between a and c. Each of the three additions reports one
        // item added at its own position: (0,0,1), (1,0,1), (1,0,1).
        store.Insert(1, b);

        Assert.Equal(3u, store.GetNItems());
        Assert.Equal(3u, store.NItems);
        Assert.Equal(ListStore.GetGType().Value, store.GetItemType().Value);
        Assert.Same(a, store.GetObject(0));
        Assert.Same(b, store.GetObject(1));
        Assert.Same(c, store.GetObject(2));
        Assert.Null(store.GetObject(3));
        Assert.True(store.Find(c, out var position));
        Assert.Equal(2u, position);
        Assert.False(store.Find(NewItem(), out _));

        store.Remove(0);
        // After Remove(0) the store holds b, c, reported as (0,1,0). Replacing one item at 0 with
        // two copies of a gives a, a, c and reports (0,1,2); RemoveAll then reports (0,3,0).
        store.Splice(0, 1, new GObject.Object[] { a, a }, 2);
        Assert.Same(a, store.GetObject(1));
        Assert.Same(c, store.GetObject(2));
        store.RemoveAll();

        Assert.Equal(new[] { (0u, 0u, 1u), (1u, 0u, 1u), (1u, 0u, 1u), (0u, 1u, 0u), (0u, 1u, 2u), (0u, 3u, 0u) }, changes);
    }
}

public class ListStoreCallbackTests
{
    private static ListStore NewItem() => ListStore.New(GObject.Object.GetGType());

    [Fact]
    public void SortsAndFindsThroughCallerFunctions()
    {
        var store = ListStore.New(GObject.Object.GetGType());
        var a = NewItem();
        var b = NewItem();
        var c = NewItem();
        var rank = new Dictionary<IntPtr, int>
        {
            [a.Handle.DangerousGetHandle()] = 3,
            [b.Handle.DangerousGetHandle()] = 1,
            [c.Handle.DangerousGetHandle()] = 2,
        };
        // The callbacks receive raw item pointers, so the ranks are keyed on native handles;
        // ascending rank orders b (1), c (2), a (3).
        int Compare(IntPtr x, IntPtr y, IntPtr userData) => rank[x].CompareTo(rank[y]);

        store.Append(a);
        store.Append(b);
        store.Sort(Compare);
        // After Sort the store is b, a. c, ranked 2, goes between them, so InsertSorted returns
        // position 1.
        Assert.Equal(1u, store.InsertSorted(c, Compare));

        Assert.Same(b, store.GetObject(0));
        Assert.Same(c, store.GetObject(1));
        Assert.Same(a, store.GetObject(2));
        var probe = NewItem();
        rank[probe.Handle.DangerousGetHandle()] = 2;
        Assert.True(store.FindWithEqualFunc(probe, (x, y) => rank[x] == rank[y], out var position));
        Assert.Equal(1u, position);
        // The store item comes as x and the probe as y. The test rank[x] == rank[y] + 1 needs rank
        // 3, which is a at position 2.
        Assert.True(store.FindWithEqualFuncFull(probe, (x, y, _) => rank[x] == rank[y] + 1, out position));
        Assert.Equal(2u, position);
        Assert.False(store.FindWithEqualFunc(probe, (x, y) => false, out _));
    }

    [Fact]
    public void NativeListWrappedAsListModelGivesTheSameItemsAndSignals()
    {
        var store = ListStore.New(GObject.Object.GetGType());
        var item = NewItem();
        store.Append(item);
        // Wraps the same native store as a ListModel, so calls and signals on model act on store
        // itself.
        var model = GObject.Internal.InstanceWrapper.WrapHandle<ListModelHelper>(store.Handle.DangerousGetHandle(), false);
        var changes = new List<uint>();
        GObject.SignalHandler<ListModel, ListModel.ItemsChangedSignalArgs> handler = (sender, args) => changes.Add(args.Added);
        model.OnItemsChanged += handler;

        // ItemsChanged only emits the signal, so (0, 0, 5) need not match a real change; the
        // handler records the 5 added.
        model.ItemsChanged(0, 0, 5);
        model.OnItemsChanged -= handler;
        // This append happens after the handler is removed, so changes keeps only the 5 while the
        // count becomes 2.
        store.Append(NewItem());

        Assert.Equal(2u, model.GetNItems());
        Assert.Equal(GObject.Object.GetGType().Value, model.GetItemType().Value);
        Assert.Same(item, model.GetObject(0));
        Assert.Equal(new[] { 5u }, changes);

        // An item whose wrapper is gone comes back as a new wrapper of its most derived class.
        var native = item.Handle.DangerousGetHandle();
        item.Dispose();
        var again = model.GetObject(0);
        Assert.IsType<ListStore>(again);
        Assert.NotSame(item, again);
        // A new wrapper, but the same native object that the store still holds.
        Assert.Equal(native, again!.Handle.DangerousGetHandle());
    }
}
