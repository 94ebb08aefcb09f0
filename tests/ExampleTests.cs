/*
 * Runs Example.exe under mono with a temp ring file saved by Serializer, pipes two chat commands
 * into its standard input, and checks its standard output for the expected display and key-send
 * lines.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using Serializer = RadarControls.Utilities.Serializer;

namespace RadarControls.Tests
{
    public class ExampleTests
    {
        [Fact]
        public void ExampleShowsRingsAndSendsTypedCommandsThroughTheHelpers()
        {
            string path = Path.GetTempFileName();
            Serializer.SerializeToXml(path, SerializerTests.TwoRings());
            ProcessStartInfo start = new ProcessStartInfo("mono", "Example.exe \"" + path + "\"")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };

            string output;
            using (Process example = Process.Start(start))
            {
                example.StandardInput.Write("/echo hello  there\n/radar range 30\n");
                // Closing standard input signals end of input to the child process.
                example.StandardInput.Close();
                // Reading all output before WaitForExit keeps the child from blocking on a full
                // output pipe.
                output = example.StandardOutput.ReadToEnd();
                example.WaitForExit();
            }
            File.Delete(path);

            // The orange ring (255,128,0) has no colour name, so its text shows ARGB parts, while
            // Lime shows its name.
            Assert.Contains("CTHSetText 1 Range0 50 [Color [A=255, R=255, G=128, B=0]]\n", output);
            Assert.Contains("CTHSetColor 1 Range0 255,255,128,0\n", output);
            Assert.Contains("CTHSetText 1 Range1 100 [Color [Lime]]\n", output);
            Assert.Contains("CTHSetColor 1 Range1 255,0,255,0\n", output);
            Assert.Contains("CTHSetFont 1 Range1 Arial 10\n", output);
            Assert.Contains("CTHSetLocation 1 Range1 10,30\n", output);
            Assert.Contains("CTHSetVisibility 1 Range1 1\n", output);
            // One command must produce this exact sequence: block input, send the string, key down
            // then up, unblock.
            Assert.Contains("CKHBlockInput 3 1\nCKHSendString 3 /echo hello there\nCKHSetKey 3 28 1\nCKHSetKey 3 28 0\nCKHBlockInput 3 0\n", output);
            Assert.Contains("CKHSendString 3 /radar range 30\n", output);
        }
    }
}
