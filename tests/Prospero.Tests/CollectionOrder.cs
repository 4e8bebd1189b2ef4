using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Prospero.Tests.CollectionOrder", "Prospero.Tests")]

namespace Prospero.Tests
{
    // Under Mono, the first SOAP proxy made in the tests' AppDomain switches ConfigurationManager to
    // the web configuration, which has no ProsperoConnection: the middle tier made in-process after
    // that has no connection string. So the hosted middle tier's tests, which make proxies, run
    // last, and collections run one after another (xunit.runner.json).
    public class CollectionOrder : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName.Contains("Hosted middle tier"));
        }
    }
}
