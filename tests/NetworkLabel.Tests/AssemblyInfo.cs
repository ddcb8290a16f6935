// The dialogs create forms; libgdiplus is not safe to use from several test threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
