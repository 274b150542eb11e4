using System.Windows;
using IXVEVO.Interop.WinspoolerAgent;
using Xunit;

namespace IXVEVO.Interop.Tests
{
    public class SpoolerPrinterTests
    {
        [Fact]
        public void PaperSizesAreEqualOnlyWhenIdSizeAndNameAllMatch()
        {
            var a4 = new SizedItem(9, "A4", new Size(2100, 2970));
            Assert.Equal(a4, new SizedItem(9, "A4", new Size(2100, 2970)));
            Assert.True(a4 != new SizedItem(9, "A4", new Size(2970, 2100)));
            Assert.True(a4 != new SizedItem(9, "a4", new Size(2100, 2970)));
            Assert.False(a4.Equals(new NamedItem()));
        }
    }
}
