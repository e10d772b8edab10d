/*
 * Checks the title menu of the running game: its entries and music at start, every option, the
 * credits screen and the exit confirmation. For the options it also checks that they are written
 * to the settings file and read back on the next start. Like the save tests, it runs in the "game"
 * collection and each test starts from BackToTitle. Menu choices go through Choose, which presses
 * Down until the private selected index matches. Sound volumes and the exit request are read from
 * private fields by reflection.
 */
using System.Reflection;
using System.Xml.Linq;
using Maison;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    /// <summary>Start, options, credits and exit from the title menu.</summary>
    [Collection("game")]
    public class TitleTests
    {
        readonly GameHarness h;
        public TitleTests(GameHarness h) { this.h = h; h.BackToTitle(); }


        /// <summary>Moves the menu cursor with Down to entry i and presses Enter.</summary>
        void Choose(int i)
        {
            var menu = (MenuScreen)h.Top();
            // n counts the presses; after 20 the test fails instead of looping forever on a menu
            // that never reaches i.
            for (int n = 0; (int)GameHarness.Selected.GetValue(menu) != i; n++)
            {
                Assert.True(n < 20, "menu cursor stuck at " + GameHarness.Selected.GetValue(menu));
                h.Press(Keys.Down);
            }
            h.Press(Keys.Enter);
        }

        float CategoryVolume(string field)
        {
            // The private audio category held by Sound, then the first element of its private
            // _volume array.
            var category = (AudioCategory)GameHarness.Field(Maison.Sound, field);
            return ((float[])GameHarness.Field(category, "_volume"))[0];
        }

        [Fact]
        public void StartShowsTitleWithFiveEntriesAndTitleMusic()
        {
            Assert.IsType<MainMenuScreen>(h.Top());
            Assert.Equal(5, GameHarness.Entries(h.Top()).Count);
            Assert.True(Maison.MyStorageControl.storageFlag);               // the storage was chosen and its slots read
            Assert.Equal(BGMType.Title, GameHarness.Field(Maison.Sound, "playBGMType"));
            new SoundControl().StopBGM();                                   // stopping before any music was played does nothing
        }

        [Fact]
        public void OptionsChangeEverySettingAndAreSavedAndReadBack()
        {
            PropertyData before = Maison.MyProperty;
            bool enemy = before.StopAtEnemy, all = before.StopAtAllEvent, tutorial = before.TutorialPlay, full = before.FullScreen;
            float bgm = before.BGMVolume, se = before.SEVolume;
            int screen = before.ScreenType;
            // Title entry 2 opens the options.
            Choose(2);
            var options = Assert.IsType<OptionsMenuScreen>(h.Top());
            // Entries 0, 1 and 2 each toggle one setting: stop at enemy, stop at every event,
            // tutorial play.
            Choose(0); Choose(1); Choose(2);
            Assert.Equal(!enemy, Maison.MyProperty.StopAtEnemy);
            Assert.Equal(!all, Maison.MyProperty.StopAtAllEvent);
            Assert.Equal(!tutorial, Maison.MyProperty.TutorialPlay);

            Choose(3);
            // Two Lefts lower BGM by 0.01 in all; one Left on SE below lowers it by 0.005;
            // compared to 3 decimals.
            h.Press(Keys.Left, Keys.Left);
            Assert.Equal(bgm - 0.01f, Maison.MyProperty.BGMVolume, 3);
            // The audio category follows the stored setting at once.
            Assert.Equal(Maison.MyProperty.BGMVolume, CategoryVolume("categoryBGM"), 3);
            h.Press(Keys.Down, Keys.Left);
            Assert.Equal(se - 0.005f, Maison.MyProperty.SEVolume, 3);
            Assert.Equal(Maison.MyProperty.SEVolume, CategoryVolume("categorySE"), 3);

            Choose(5);
            // Entry 5 cycles the screen type; for example, with MaxScreenMode 2 and type 2, the
            // next type is 0.
            int mode = (screen + 1) % (Maison.MaxScreenMode + 1);
            Assert.Equal(mode, Maison.MyProperty.ScreenType);
            Assert.Equal(Setting.ScreenSetting[mode].Width, h.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
            // Entry 6 toggles full screen; the second press puts it back.
            Choose(6);
            Assert.Equal(!full, Maison.MyProperty.FullScreen);
            Assert.Equal(!full, Maison.graphics.IsFullScreen);
            Choose(6);
            Assert.Equal(full, Maison.graphics.IsFullScreen);
            h.Press(Keys.Escape);
            h.Until(() => h.Top() is MainMenuScreen);

            // Back to the title as the pause menu does it: the settings are written out.
            h.BackToTitle();
            string file = Path.Combine(h.DataHome, Setting.ContainerName, Setting.PropertyDataName);
            // The settings file is XML whose root has a StopAtEnemy element holding lowercase true
            // or false.
            Assert.Equal((!enemy).ToString().ToLower(), XDocument.Load(file).Root.Element("StopAtEnemy").Value);

            // The next start reads them back.
            Maison.MyProperty = new PropertyData();
            // Clearing every screen and adding a fresh main menu repeats the start of the game.
            foreach (GameScreen s in h.Screens.GetScreens()) h.Screens.RemoveScreen(s);
            h.Screens.AddScreen(new MainMenuScreen(false), Microsoft.Xna.Framework.PlayerIndex.One);
            // Five entries mean the menu has loaded, and with it the settings file.
            h.Until(() => GameHarness.Entries(h.Top()).Count == 5);
            Assert.Equal(!enemy, Maison.MyProperty.StopAtEnemy);
            Assert.Equal(!tutorial, Maison.MyProperty.TutorialPlay);
            Assert.Equal(mode, Maison.MyProperty.ScreenType);
            Assert.Equal(se - 0.005f, Maison.MyProperty.SEVolume, 3);
            // The read-back BGM volume is applied to the audio category again.
            Assert.Equal(Maison.MyProperty.BGMVolume, CategoryVolume("categoryBGM"), 3);
        }

        [Fact]
        public void CreditsOpenAndClose()
        {
            // Title entry 3 opens the credits.
            Choose(3);
            Assert.IsType<CreditMenuScreen>(h.Top());
            h.Press(Keys.Escape);
            h.Until(() => h.Top() is MainMenuScreen);
        }

        [Fact]
        public void ExitAsksFirstThenEndsOnAccept()
        {
            // The framework Game's private exit request, read to see an exit asked for without
            // ending the process.
            FieldInfo shouldExit = typeof(Microsoft.Xna.Framework.Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance);
            // Title entry 4 is exit, and it asks first.
            Choose(4);
            Assert.IsType<MessageBoxScreen>(h.Top());
            h.Press(Keys.Escape);
            h.Until(() => h.Top() is MainMenuScreen);
            Assert.False((bool)shouldExit.GetValue(h.Game));

            // Escape on the title opens the same exit box.
            h.Press(Keys.Escape);
            Assert.IsType<MessageBoxScreen>(h.Top());
            // The accepted box asks the game to end; the next frame would act on it.
            var enter = new InputState();
            enter.CurrentKeyboardStates[0] = new KeyboardState(Keys.Enter);
            // Handled directly, so no frame runs and the game does not actually end.
            h.Top().HandleInput(enter);
            Assert.True((bool)shouldExit.GetValue(h.Game));
            // Cleared so the shared game keeps running for later tests.
            shouldExit.SetValue(h.Game, false);
        }
    }
}
