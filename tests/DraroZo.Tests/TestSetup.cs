using Xunit;

// The app, Forms' statics and the server stand-in are one per process, as on a phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
