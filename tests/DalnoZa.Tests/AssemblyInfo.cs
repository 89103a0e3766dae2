using Xunit;

// The classes outside the "Forms" collection would otherwise run beside it, and their fixtures
// fill the shared container again (new singletons, the real alert service) under a running test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
