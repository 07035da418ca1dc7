/*
 * Tests pin the exact argument string Rtmpdump builds: output and URL come first, then -W only
 * when swf verification is on, then --resume. Embedded quotes are stripped, and a null swf path
 * becomes an empty quoted value. The last test checks that Stop tolerates a process that has
 * already exited, even when it is called twice.
 */
using System.Diagnostics;
using System.Reflection;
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
            // The path C:\dl\"a".flv loses both quotes and becomes C:\dl\a.flv.
            Rtmpdump r = new Rtmpdump("C:\\dl\\\"a\".flv", "rtmp://h/\"v\"", null, true, false);

            Assert.Equal(" -o \"C:\\dl\\a.flv\" -r \"rtmp://h/v\" -W \"\"", r.GetParameters());
        }

        [Fact]
        public void Stop_AfterRtmpdumpHasFinished_CanBeCalledAgain()
        {
            Rtmpdump r = new Rtmpdump("a.flv", "u", null, false, true);
            // Start lance le process par son nom ; ici un process déjà terminé prend sa place
            Process fini = Process.Start("true");
            fini.WaitForExit();
            typeof(Rtmpdump).GetField("p", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(r, fini);

            r.Stop();
            // The test passes only if neither call throws.
            r.Stop();
        }
    }
}
