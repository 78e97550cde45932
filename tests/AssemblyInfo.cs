using Xunit;

// The app keeps its container, device and servers in process-wide state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
