// The message resources load lazily into one static map, which the program fills from its one UI
// thread; test classes running at once could read it half filled.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
