/*
 * Checks the map rules that the circle container and circle units follow: booth numbering against
 * the real mapping file, hit-testing, load errors, half rectangles and colour lookup. Each rule
 * except the numbering test builds its data from one-line mapping files written to a temp path, or
 * from a field array passed straight to a unit.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace reitaisai6map.Tests
{
    /// <summary>The rules under the form: booth numbering, map lookup, loading, halves and colours.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Nine colours with alpha 85 and distinct channels, so each colour the container returns
        /// can be traced to its palette index.
        /// </summary>
        private static readonly Color[] Palette = Enumerable.Range(1, 9).Select(i => Color.FromArgb(85, i, 2 * i, 3 * i)).ToArray();
        /// <summary>
        /// Eleven tab-separated fields, the same layout as the array in Halves: the last three
        /// place the unit at x 1638, y 100, with direction value 0.
        /// </summary>
        private static readonly string Line = "あ\t01\tA\tPA\t\tB\tPB\t\t1638\t100\t0";

        private static circleContainer Load(params string[] lines)
        {
            // The same file name is reused, so each call overwrites the previous file.
            string path = Path.Combine(Path.GetTempPath(), "reitaisai6map-rules.txt");
            File.WriteAllLines(path, lines, Encoding.GetEncoding("Shift-JIS"));
            return new circleContainer(path, Palette);
        }

        [Fact]
        public void NumberingAgreesAtIslandBordersAndRefusesOutOfRange()
        {
            circleContainer cc = new circleContainer(Path.Combine(AppFixture.Output, "mapping.txt"), Palette);
            string[] spaces = { "あ67", "い01", "け01", "こ01", "さ01", "ひ56" };
            int[] indices = { 66, 67, 459, 511, 559, 1490 };
            // These indices sit at island borders, where an off-by-one in either direction would
            // show.
            Assert.Equal(spaces, indices.Select(cc.LinearIdxToString));
            Assert.Equal(indices, spaces.Select(cc.StringToLinearIdx));
            // Every index up to Length must round-trip through its booth string.
            for (int i = 0; i < cc.Length; i++)
            {
                Assert.Equal(i, cc.StringToLinearIdx(cc.LinearIdxToString(i)));
            }
            Assert.Throws<ArgumentOutOfRangeException>(() => cc.LinearIdxToString(-1));
            // 1491 is one past the last index (1490, "ひ56") and must fail with a plain
            // ArgumentException, unlike -1.
            Assert.Throws<ArgumentException>(() => cc.LinearIdxToString(1491));
        }

        [Fact]
        public void CircleFromPosFindsHalvesUpToLastColumnAndRefusesOutside()
        {
            circleContainer cc = Load("# one unit against the right edge", Line);
            // The unit starts at x 1638, so 1638 to 1653 is its 16-pixel width: 1653 is the last
            // column of half b, and 1654 is outside.
            Assert.Equal("あ01a", cc.getCircleFromPos(1640, 105).Space);
            Assert.Equal("あ01b", cc.getCircleFromPos(1653, 105).Space);
            Assert.Same(circle.NULLCircle, cc.getCircleFromPos(1654, 105));
            Assert.Same(circle.NULLCircle, cc.getCircleFromPos(-1, 105));
            Assert.Same(circle.NULLCircle, cc.getCircleFromPos(1640, 5000));
            // This point is on the map but covered by no unit.
            Assert.Same(circle.NULLCircle, cc.getCircleFromPos(500, 500));
        }

        [Fact]
        public void LoadingRefusesMissingFileAndReportsBadLine()
        {
            Assert.Throws<FileNotFoundException>(() => new circleContainer("no-such-mapping.txt", Palette));
            // The third written line stops after four fields.
            InvalidOperationException ex = Assert.Throws<InvalidOperationException>(() => Load("# comment", Line, "あ\t02\tA\tPA"));
            // The report must give the bad line as "(2行目)", even though a comment line comes
            // first.
            Assert.Contains("(2行目)", ex.Message);
        }

        private static Rectangle[] Halves(circleDirection direction, bool wall)
        {
            string[] infos = { "い", "01", "A", "PA", "", "B", "PB", "", "100", "40", ((int)direction).ToString() };
            circleUnit unit = new circleUnit(0, "い01", infos, wall);
            // The indexer's true half comes first and its false half second.
            return new[] { unit[true].Rect, unit[false].Rect };
        }

        [Fact]
        public void UnitHalvesFollowDirectionOnWallAndIsland()
        {
            // Up and Down split the 16-by-15 unit into two 8-wide halves, while Left and Right
            // split a 15-by-16 unit into two 8-tall halves.
            Rectangle left = new Rectangle(100, 40, 8, 15), right = new Rectangle(108, 40, 8, 15);
            Rectangle top = new Rectangle(100, 40, 15, 8), bottom = new Rectangle(100, 48, 15, 8);
            Assert.Equal(new[] { left, right }, Halves(circleDirection.Up, true));
            // For the same direction, an island unit swaps the half order of a wall unit.
            Assert.Equal(new[] { right, left }, Halves(circleDirection.Up, false));
            Assert.Equal(new[] { right, left }, Halves(circleDirection.Down, true));
            Assert.Equal(new[] { left, right }, Halves(circleDirection.Down, false));
            Assert.Equal(new[] { bottom, top }, Halves(circleDirection.Left, true));
            Assert.Equal(new[] { top, bottom }, Halves(circleDirection.Right, true));
            // Left and Right are accepted only for wall units.
            Assert.Throws<ArgumentException>(() => Halves(circleDirection.Left, false));
            Assert.Throws<ArgumentException>(() => Halves(circleDirection.Right, false));
        }

        [Fact]
        public void ColourZeroIsTransparentAndNIsPaletteEntryNMinusOne()
        {
            circleContainer cc = Load(Line);
            // Colour 0 is transparent, and colour n maps to palette entry n-1, for example 9 gives
            // Palette[8].
            Assert.Equal(Color.Transparent, cc.getColor(0));
            Assert.Equal(Palette[0], cc.getColor(1));
            Assert.Equal(Palette[8], cc.getColor(9));
        }
    }
}
