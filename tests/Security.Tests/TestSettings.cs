using Xunit;

// The tests share one directory stand-in, the emulated registry and the static CurrentSettings: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
