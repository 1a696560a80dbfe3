// Each test hosts its own stand-in API and renders components that wait on it: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
