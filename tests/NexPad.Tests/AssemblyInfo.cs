using Xunit;

// Every test drives the same windows on one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
