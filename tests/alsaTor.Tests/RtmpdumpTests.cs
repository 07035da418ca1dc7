using Xunit;

namespace alsaTor.Tests
{
    public class RtmpdumpTests
    {
        [Theory]
        // V17 et TF1 : reprise seule
        [InlineData(false, true, " -o \"a.flv\" -r \"u\" --resume")]
        // -W avant --resume, seulement avec useSwfVfy
        [InlineData(true, true, " -o \"a.flv\" -r \"u\" -W \"s.swf\" --resume")]
        [InlineData(false, false, " -o \"a.flv\" -r \"u\"")]
        public void GetParameters_KeepsTheOptionOrder(bool useSwfVfy, bool useResume, string expected)
        {
            Rtmpdump r = new Rtmpdump("a.flv", "u", "s.swf", useSwfVfy, useResume);

            Assert.Equal(expected, r.GetParameters());
        }

        [Fact]
        public void GetParameters_RemovesQuotesAndGivesNullAsEmpty()
        {
            // m6Dl passe une adresse SWF nulle
            Rtmpdump r = new Rtmpdump("C:\\dl\\\"a\".flv", "rtmp://h/\"v\"", null, true, false);

            Assert.Equal(" -o \"C:\\dl\\a.flv\" -r \"rtmp://h/v\" -W \"\"", r.GetParameters());
        }
    }
}
