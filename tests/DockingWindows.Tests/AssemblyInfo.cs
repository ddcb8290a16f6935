using Xunit;

// Both tests open Windows Forms windows, which must not run on two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
