/*
 * Tests the disposable helpers from Office2007Renderer. Each one changes a Graphics setting for
 * the length of a using block and puts the previous setting back when it is disposed.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Office2007Renderer;
using Xunit;

namespace Icons_Extractor.Tests
{
    public class RendererTests
    {
        [Fact]
        public void ModeHelpersSetTheirModeOnlyInsideTheirScope()
        {
            using (Bitmap bmp = new Bitmap(4, 4))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The starting modes differ from the ones the helpers set, so both the change and
                // the restore can be seen.
                g.SmoothingMode = SmoothingMode.None;
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;
                using (new UseAntiAlias(g))
                using (new UseClearTypeGridFit(g))
                {
                    Assert.Equal(SmoothingMode.AntiAlias, g.SmoothingMode);
                    Assert.Equal(TextRenderingHint.ClearTypeGridFit, g.TextRenderingHint);
                }
                Assert.Equal(SmoothingMode.None, g.SmoothingMode);
                Assert.Equal(TextRenderingHint.SingleBitPerPixel, g.TextRenderingHint);
            }
        }

        /// <summary>
        /// Runs once clipping by a GraphicsPath and once by a Region built from the same path.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ClippingDrawsInsideBothAreasAndRestoresTheOldClip(bool byPath)
        {
            using (Bitmap bmp = new Bitmap(20, 10))
            using (Graphics g = Graphics.FromImage(bmp))
            using (GraphicsPath path = new GraphicsPath())
            {
                // The old clip covers x 0 to 9 and the path covers x 5 to 19, so the fill should
                // land only on x 5 to 9.
                g.Clip = new Region(new Rectangle(0, 0, 10, 10));
                path.AddRectangle(new Rectangle(5, 0, 15, 10));
                using (byPath ? new UseClipping(g, path) : new UseClipping(g, new Region(path)))
                {
                    g.FillRectangle(Brushes.Red, 0, 0, 20, 10);
                }
                // Pixel (7,5) lies in both areas. Pixel (2,5) lies only in the old clip and (12,5)
                // only in the path, so those two keep the new bitmap's transparent alpha of 0.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(7, 5).ToArgb());
                Assert.Equal(0, bmp.GetPixel(2, 5).A);
                Assert.Equal(0, bmp.GetPixel(12, 5).A);
                // After disposal the clip is back to the original 10 by 10 rectangle.
                Assert.Equal(new RectangleF(0, 0, 10, 10), g.ClipBounds);
            }
        }
    }
}
