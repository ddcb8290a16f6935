using Xunit;

// The tests share the entity provider's "Project" root (one looks for a project, another makes
// one), so they run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
