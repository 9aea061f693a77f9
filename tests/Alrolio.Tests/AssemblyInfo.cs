using Xunit;

// The tests share the licence server's port, the registry and the local licence store.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
