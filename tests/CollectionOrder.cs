using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Tests.CollectionOrder", "Tests")]

namespace Tests
{
    /// <summary>
    /// Runs the test classes by name, so that OCRServiceTests runs before PluginTests loads the plug-in
    /// into the one OCRService: a loaded plug-in stays subscribed to it and shows a message box, which
    /// blocks under Mono, at the end of every job.
    /// </summary>
    public class CollectionOrder : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(collection => collection.DisplayName);
        }
    }
}
