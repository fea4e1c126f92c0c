using Xunit;

// The catalogue (TSApplication, ExtraData) is process-wide state: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
