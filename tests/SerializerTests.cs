/*
 * Checks that Serializer round-trips ring lists through a file and a stream, stores colours as
 * HTML hex, and reports failure as null or false.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Xunit;
using Range = RadarControls.Range;
using Serializer = RadarControls.Utilities.Serializer;

namespace RadarControls.Tests
{
    public class SerializerTests
    {
        /// <summary>
        /// Also used by ExampleTests to build the ring file it passes to Example.exe.
        /// </summary>
        internal static List<Range> TwoRings()
        {
            return new List<Range> { new Range(50, Color.FromArgb(255, 128, 0)), new Range(100, Color.Lime) };
        }

        static void AssertSameRings(List<Range> expected, List<Range> actual)
        {
            Assert.Equal(expected.Count, actual.Count);
            for (int i = 0; i < expected.Count; i++)
            {
                Assert.Equal(expected[i].Size, actual[i].Size);
                // Colours are compared by ARGB value, since Color equality also considers whether
                // a colour is named.
                Assert.Equal(expected[i].RangeColor.ToArgb(), actual[i].RangeColor.ToArgb());
            }
        }

        [Fact]
        public void RingShowsItsSizeAndColour()
        {
            Assert.Equal("50 [Color [Red]]", new Range(50, Color.Red).ToString());
        }

        [Fact]
        public void RingsRoundTripThroughAFile()
        {
            string path = Path.GetTempFileName();
            List<Range> rings = TwoRings();

            Assert.True(Serializer.SerializeToXml(path, rings));
            // The colour (255,128,0) is stored as hex RR GG BB, giving #FF8000.
            Assert.Contains("<RangeColorHtml>#FF8000</RangeColorHtml>", File.ReadAllText(path));
            AssertSameRings(rings, Serializer.DeserializeFromXml<List<Range>>(path));
            File.Delete(path);
        }

        [Fact]
        public void MissingFileLoadsAsNullAndUnwritablePathSavesAsFalse()
        {
            // The random directory is never created, so the file is missing and cannot be written.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "ranges.xml");

            // A missing file loads as null, and a failed save returns false.
            Assert.Null(Serializer.DeserializeFromXml<List<Range>>(path));
            Assert.False(Serializer.SerializeToXml(path, TwoRings()));
        }

        [Fact]
        public void RingsRoundTripThroughAStream()
        {
            List<Range> rings = TwoRings();

            AssertSameRings(rings, Serializer.DeserializeFromStream<List<Range>>(Serializer.SerializeToStream(rings)));
        }
    }
}
