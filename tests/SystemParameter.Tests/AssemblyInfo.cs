using Xunit;

// The tests share the parameter data engine's tables and the parts editor folder, and open forms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
