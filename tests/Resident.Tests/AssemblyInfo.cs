using Xunit;

// The tests share the entity provider's "Project" root, so they run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
