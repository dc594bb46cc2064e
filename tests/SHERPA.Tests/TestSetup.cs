// Config, Segmentation and the recent-files list are static state shared by every test class.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
