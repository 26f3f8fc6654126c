/*
 * Builds a Frmmsg and checks that its background image, window icon and title come out as its
 * designer resources set them.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Xunit;

namespace Icons_Extractor.Tests
{
    public class FrmmsgTests
    {
        [Fact]
        public void NewFormHasItsImageIconAndTitle()
        {
            using (Frmmsg form = new Frmmsg())
            {
                Assert.Equal(new Size(361, 138), form.BackgroundImage.Size);
                // An Icon has no value equality, so both icons are saved to streams and their
                // bytes compared.
                Icon icon = (Icon)new ComponentResourceManager(typeof(Frmmsg)).GetObject("$this.Icon");
                MemoryStream expected = new MemoryStream(), actual = new MemoryStream();
                icon.Save(expected);
                form.Icon.Save(actual);
                Assert.Equal(expected.ToArray(), actual.ToArray());
                Assert.Equal("Message Box", form.Text);
            }
        }
    }
}
