using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

// The test classes share the program's static state and one database, so they run in one fixed order (by name).
[assembly: TestCollectionOrderer("Cello.Tests.ByName", "Cello.Tests")]

namespace Cello.Tests
{
	public class ByName : ITestCollectionOrderer
	{
		public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
		{
			return testCollections.OrderBy(c => c.DisplayName);
		}
	}
}
