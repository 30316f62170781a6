using Xunit;

// AlarmServer, LanguageServer and the WinForms pages are process-wide: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
