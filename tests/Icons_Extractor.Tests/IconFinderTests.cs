/*
 * Tests IconFinder's search against a local service. Every request goes through the process-wide
 * default proxy. Each test runs GetIcons and then reads PageCount for the count kept from that
 * last search.
 */
using System.Net;
using Xunit;

namespace Icons_Extractor.Tests
{
    /// <summary>
    /// Runs against the stand-in service of stubs/iconfinder.py, reached as a proxy.
    /// </summary>
    public class IconFinderTests
    {
        const string Icons = "http://icons.iconfinder.test/";

        public IconFinderTests()
        {
            // xUnit builds a new instance for each test, so every test starts with this proxy even
            // after the failure test replaces it.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:8731");
        }

        [Fact]
        public void SearchListsTheMatchingIconsAndTheirTotal()
        {
            IconFinder finder = new IconFinder();
            Assert.Equal(new[] { Icons + "dog-32.png" }, finder.GetIcons("dog", "", "1"));
            Assert.Equal("1", finder.PageCount());
        }

        [Fact]
        public void CategorySizeAndPageSelectTheSubset()
        {
            IconFinder finder = new IconFinder();
            // Page "2" returns a single icon while PageCount reports "3", so the count is not the
            // length of the returned list.
            Assert.Equal(new[] { Icons + "fish-24.png" }, finder.GetIcons("animal", "foss", "2", "20", "48"));
            Assert.Equal("3", finder.PageCount());
        }

        [Fact]
        public void UnreachableServiceThrowsAndClearsTheLastCount()
        {
            IconFinder finder = new IconFinder();
            // This first search succeeds, so the finder holds a count before the failing call.
            finder.GetIcons("cat", "", "1");
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            Assert.Throws<WebException>(() => finder.GetIcons("cat", "", "1"));
            // The failed search leaves the count as the empty string rather than the earlier
            // value.
            Assert.Equal("", finder.PageCount());
        }
    }
}
