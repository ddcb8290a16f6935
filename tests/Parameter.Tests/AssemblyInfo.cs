// The editors are Windows Forms controls: one test at a time, so two never drive Mono's message loop at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
