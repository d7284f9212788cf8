using Xunit;

// The engine stand-in keeps one player loop and one scene per process, as Unity does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
