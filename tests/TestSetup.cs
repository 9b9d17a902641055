using Xunit;

// Forms under Mono crash when several tests run them on different UI threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
