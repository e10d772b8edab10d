using Maison;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    [Collection("game")]
    public class TitleTests
    {
        readonly GameHarness h;
        public TitleTests(GameHarness h) { this.h = h; h.BackToTitle(); }

        [Fact]
        public void StartShowsTitleWithFiveEntries()
        {
            var title = (MainMenuScreen)h.Top();
            Assert.Equal(5, ((System.Collections.IList)typeof(MenuScreen).GetProperty("MenuEntries", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(title)).Count);
            Assert.True(Maison.MyStorageControl.storageFlag);
            Assert.True(File.Exists(Path.Combine(h.DataHome, Setting.ContainerName, Setting.PropertyDataName)) || Maison.MyStorageControl.storageDevice.IsConnected);
        }
    }
}
