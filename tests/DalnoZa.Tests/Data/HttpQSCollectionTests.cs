/*
 * Checks that HttpQSCollection writes its pairs as an escaped query string in insertion order, and
 * that ParseQueryString reads the pairs back with keys matched regardless of case.
 */
using DalnoZa.Data.Http;
using Xunit;

namespace DalnoZa.Tests.Data
{
    public class HttpQSCollectionTests
    {
        [Fact]
        public void QueryStringIsWrittenEscapedAndReadBack()
        {
            var query = new HttpQSCollection
            {
                { "siteid", 12 },
                { "searchTerm", "Anna & Ben=1" },
                { "lastUpdateTime", (string)null },
            };

            // A space becomes %20, & becomes %26 and = becomes %3D, and the null value is written
            // as nothing after its =.
            Assert.Equal("siteid=12&searchTerm=Anna%20%26%20Ben%3D1&lastUpdateTime=", query.ToString());

            // The appended portal=a+b checks that a plus sign is read back as a space.
            var read = HttpQSCollection.ParseQueryString("?" + query + "&portal=a+b");
            Assert.Equal("12", read["SiteId"]);
            Assert.Equal("Anna & Ben=1", read["searchterm"]);
            Assert.Equal("", read["lastUpdateTime"]);
            Assert.Equal("a b", read["portal"]);
        }
    }
}
