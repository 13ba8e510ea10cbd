using Xunit;

// The tests share one stand-in site file (SiteStore) and the program's static state: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
