// The text edit control tests create Windows Forms controls, which Mono's libgdiplus does not allow on two threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
