using Xunit;

// The dialog and the capacity bar are Windows Forms under Mono: one at a time (libgdiplus is not safe across threads).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
