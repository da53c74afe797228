using Xunit;

// The game keeps its managers and the engine stand-in's object tree in static state, as Unity does:
// the test classes that run it in this process stand in the collection "Game" and run one at a time.
// Those that run the player in a process of its own (GameRun.Play) run side by side.
[assembly: CollectionBehavior(MaxParallelThreads = 4)]
