// Windows Forms under Mono (libgdiplus) crashes when forms are built on several threads at once, so the test
// collections run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
