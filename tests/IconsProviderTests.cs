/*
 * Checks the schedule icon helpers: reading a single icon's bit out of an icon ID, and loading a
 * standard icon from the resources.
 */
using Brividor.IconsProvider;
using Xunit;

namespace Brividor.Tests
{
    public class IconsProviderTests
    {
        [Fact]
        public void IconIdHoldsOneBitPerIcon()
        {
            // 5 is binary 101, so bits 0 and 2 are set and bit 1 is clear.
            Assert.True(ScheduleIconsProvider.GetIconInID(5, 0));
            Assert.False(ScheduleIconsProvider.GetIconInID(5, 1));
            Assert.True(ScheduleIconsProvider.GetIconInID(5, 2));
        }

        [Fact]
        public void StandardIconComesFromTheResources()
        {
            Assert.NotNull(ScheduleIconsProvider.GetStandardIcon(StandardIcon.Forbidden, IconSize.Size16));
        }
    }
}
