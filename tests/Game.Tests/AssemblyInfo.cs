using Xunit;

// The game keeps its managers and the engine stand-in's object tree in static state, as Unity does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
