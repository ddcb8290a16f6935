using Xunit;

// The dialogs are Windows Forms under Mono: one at a time (libgdiplus is not safe across threads).
[assembly: CollectionBehavior(DisableTestParallelization = true)]
