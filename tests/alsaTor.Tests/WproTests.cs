/*
 * Checks that Wpro wraps wget -c in a /c command line chained with an echo, quoting the path and
 * the URL after stripping the URL's own quotes.
 */
using Xunit;

namespace alsaTor.Tests
{
    public class WproTests
    {
        [Fact]
        public void GetParameters_RunsWgetThenEchoesDownloadComplete()
        {
            Wpro w = new Wpro("C:\\dl\\sample.flv", "http://localhost:8080/videos/sample.flv?id=1&x=\"2\"");

            Assert.Equal("/c \"wget.exe -c -O \"C:\\dl\\sample.flv\" \"http://localhost:8080/videos/sample.flv?id=1&x=2\" && echo Download complete\"",
                w.GetParameters());
        }
    }
}
