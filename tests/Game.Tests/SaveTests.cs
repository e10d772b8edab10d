/*
 * Drives the running game through the shared harness to check the pause menu, saving, loading and
 * the tutorial option end to end. It does this by pressing keys, waiting on screen states and
 * reading private fields through reflection. Each test starts at the title and most begin a game
 * with NewGame, which waits for the mansion to reach the Normal state. Saving goes through Slots
 * and SaveInto, which wait for the slot list and the "saved" box. The files written under the
 * harness data folder are then checked, down to the thumbnail's image size.
 */
using System.Reflection;
using Maison;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Maison.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other, which matters because
    /// they all drive the same game through the harness.
    /// </summary>
    [Collection("game")]
    public class SaveTests
    {
        readonly GameHarness h;
        /// <summary>
        /// Returning to the title here means each test starts from the main menu, wherever the
        /// previous one stopped.
        /// </summary>
        public SaveTests(GameHarness h) { this.h = h; h.BackToTitle(); }

        /// <summary>
        /// Evaluated on every access, so checks read the current Maison.MyGameData reference.
        /// </summary>
        static GameData G { get { return Maison.MyGameData; } }
        /// <summary>
        /// The storage container folder under the harness data home, where save files and
        /// thumbnails are looked for.
        /// </summary>
        string Dir { get { return Path.Combine(h.DataHome, Setting.ContainerName); } }
        /// <summary>
        /// Waits until the top screen is a T and fully active, not merely added and still
        /// transitioning in.
        /// </summary>
        void Active<T>() { h.Until(() => h.Top() is T && h.Top().ScreenState == ScreenState.Active); }

        /// <summary>From the title, a new game played until the opening is over.</summary>
        GameplayScreen NewGame(bool tutorial)
        {
            // Set before Enter so the game about to start runs with or without the tutorial.
            Maison.MyProperty.TutorialPlay = tutorial;
            h.Press(Keys.Enter);
            Active<GameplayScreen>();
            var g = (GameplayScreen)h.Top();
            // Mansion state Normal marks the end of the opening; 1500 is the bound passed to
            // Until.
            h.Until(() => G.mansion.mansionState == MansionState.Normal, 1500);
            return g;
        }

        /// <summary>
        /// A key seen by the top screen, then updates with no draw between them, as on a slow machine: the save
        /// screens hide the mansion before it is drawn again, and the capture must be taken all the same.
        /// </summary>
        void PressThenUpdates(Keys k)
        {
            // Only key k is down, for player index 0; this goes around the harness Press, which
            // would also run frames.
            var input = new InputState(); input.CurrentKeyboardStates[0] = new KeyboardState(k);
            h.Top().HandleInput(input);
            // A default GameTime carries no elapsed time; these updates let the screens react to
            // the key before anything is drawn.
            for (int i = 0; i < 3; i++) h.Screens.Update(new Microsoft.Xna.Framework.GameTime());
            // Normal frames, with drawing, only after the save screens have taken over.
            h.Frames(2);
        }

        /// <summary>Opens the save/load slots (already on screen) and waits for the slot list.</summary>
        GameScreen Slots()
        {
            Active<SaveLoadMenuScreen>();
            // The list is ready once it holds one entry per storage slot plus one more.
            h.Until(() => GameHarness.Entries(h.Top()).Count >= Setting.ContainerNum + 1);
            return h.Top();
        }

        /// <summary>Saves into slot n from the slot screen on top and accepts the "saved" box.</summary>
        void SaveInto(int n)
        {
            var s = Slots();
            // The private selected index is set by reflection instead of moving the cursor.
            GameHarness.Selected.SetValue(s, n); h.Press(Keys.Enter);
            // A box that cannot be cancelled, together with a file date later than MinValue for
            // slot n, shows that the save has finished.
            h.Until(() => h.Top() is MessageBoxScreen && ((MessageBoxScreen)h.Top()).CancelEnable == false && Maison.MyStorageControl.fileDate[n] > DateTime.MinValue && h.Top().ScreenState == ScreenState.Active);
            // The slot label is the save time in the "s" sortable format, turned into the form
            // yyyy/MM/dd HH:mm:ss.
            Assert.Equal(Maison.MyStorageControl.fileDate[n].ToString("s").Replace("T", " ").Replace("-", "/"), ((MenuEntry)GameHarness.Entries(s)[n]).Text);
            h.Press(Keys.Enter);
        }

        [Fact]
        public void PauseMenuResumeOptionsControlsAndQuit()
        {
            var g = NewGame(false);
            h.Press(Keys.Escape);
            Active<PauseMenuScreen>();
            Assert.Equal(6, GameHarness.Entries(h.Top()).Count);                       // resume, save, load, options, controls, quit
           
            h.Press(Keys.Escape);                                           // resume
            h.Until(() => h.Top() == g && g.IsActive);
            // While playing, mansion time moves on between frames.
            double now = G.mansion.now; h.Frames(5); Assert.NotEqual(now, G.mansion.now);
            // P opens the same pause menu as Escape.
            h.Press(Keys.P);
            Active<PauseMenuScreen>();
            now = G.mansion.now; h.Frames(5); Assert.Equal(now, G.mansion.now);   // time stands still under the menu
            // Three Downs from resume land on options.
            h.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
            Active<OptionsMenuScreen>();
            h.Press(Keys.Escape);
            Active<PauseMenuScreen>();
            // One Down from options reaches controls, which opens the tutorial page list: one
            // entry per page plus one.
            h.Press(Keys.Down, Keys.Enter);
            Active<TutorialScreen>();
            Assert.Equal(Language.TutorialMenuMes.Length + 1, GameHarness.Entries(h.Top()).Count);
            h.Press(Keys.Enter);                                            // first page
            // onDetail is true while a single page is shown instead of the list.
            Assert.True((bool)GameHarness.Field(h.Top(), "onDetail"));
           
            h.Press(Keys.Escape);                                           // back to the page list
            Assert.Equal(Language.TutorialMenuMes.Length + 1, GameHarness.Entries(h.Top()).Count);
            h.Press(Keys.Escape);
            Active<PauseMenuScreen>();
            // From controls, one Down reaches quit.
            h.Press(Keys.Down, Keys.Enter);                                 // quit: asks first
            Active<MessageBoxScreen>();
            h.Press(Keys.Escape);
            Active<PauseMenuScreen>();
            // The cursor is still on quit, so Enter asks again; accepting this time returns to the
            // title.
            h.Press(Keys.Enter);
            Active<MessageBoxScreen>();
            h.Press(Keys.Enter);
            Active<MainMenuScreen>();
            Assert.DoesNotContain(h.Screens.GetScreens(), s => s is GameplayScreen);
        }

        [Fact]
        public void SaveFromPauseMenuAndLordsRoomWritesDataAndThumbnail()
        {
            var g = NewGame(false);
            h.Press(Keys.Escape);
            Active<PauseMenuScreen>();
            // Down selects save; Enter goes through the update-without-draw path so the capture is
            // tested as on a slow machine.
            h.Press(Keys.Down); PressThenUpdates(Keys.Enter);
            Slots();
            SaveInto(0);
            Active<PauseMenuScreen>();
            // Exactly one data file for slot 0, named with the S00_ prefix and the save data
            // suffix.
            Assert.Single(Directory.GetFiles(Dir, "S00_*" + Setting.SaveDataName));
            byte[] png = File.ReadAllBytes(Path.Combine(Dir, "S00.png"));
            // In a PNG file, bytes 16–19 and 20–23 are the big-endian width and height from the
            // IHDR chunk; the thumbnail must be 564 by 317.
            Assert.Equal(564, (png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19]);
            Assert.Equal(317, (png[20] << 24) | (png[21] << 16) | (png[22] << 8) | png[23]);
            var tex = Maison.MyStorageControl.GetScreenShot(0, h.Game.GraphicsDevice);
            var px = new Microsoft.Xna.Framework.Color[tex.Width * tex.Height]; tex.GetData(px);
            Assert.True(px.Distinct().Count() > 5);                        // a picture of the mansion, not one colour
            // the storage is lost as the save begins: the saving box closes, back to the slots, and the music goes on
            GameHarness.Selected.SetValue(h.Top(), 1); PressThenUpdates(Keys.Enter);
            var s = Slots(); GameHarness.Selected.SetValue(s, 2);
            var enter = new InputState(); enter.CurrentKeyboardStates[0] = new KeyboardState(Keys.Enter);
            // Storage is removed right after the key is handled, before any update runs, so it is
            // already gone when the save begins.
            s.HandleInput(enter); Maison.MyStorageControl.storageDevice = null;
            // Succeeds only once the slot screen is active again and no message box is left; 200
            // is the bound passed to Until.
            h.Until(() => h.Top() == s && s.IsActive && !h.Screens.GetScreens().Any(x => x is MessageBoxScreen), 200);
            Assert.False(((Microsoft.Xna.Framework.Audio.Cue)GameHarness.Field(Maison.Sound, "cueBGM")).IsPaused);
            // No slot 2 file may have been written.
            Assert.Empty(Directory.GetFiles(Dir, "S02_*"));
            h.Press(Keys.Escape);
            Active<PauseMenuScreen>();
            h.Press(Keys.Escape);
            h.Until(() => h.Top() == g && g.IsActive);

            ((CursorControl)GameHarness.Field(g, "cursorControl")).Target = 99; h.Press(Keys.Enter);
            Active<MaouRoomScreen>();
            ((CursorControl)GameHarness.Field(h.Top(), "cursorControl")).Target = 3; PressThenUpdates(Keys.Enter);
            SaveInto(1);
            Active<MaouRoomScreen>();
            // px is reused, which needs the second thumbnail to have the same pixel count as the
            // first.
            var tex1 = Maison.MyStorageControl.GetScreenShot(1, h.Game.GraphicsDevice); tex1.GetData(px);
            Assert.True(px.Distinct().Count() > 5);
            Assert.Single(Directory.GetFiles(Dir, "S01_*" + Setting.SaveDataName));
        }

        [Fact]
        public void LoadFromTitleAndPauseMenuRestoresTheGame()
        {
            var g = NewGame(false);
            // Marked values are saved straight into slot 5, bypassing the menus, then spoiled and
            // one agent removed, so only a real load can bring them back.
            G.mansion.money = 4321; G.mansion.day = 3; G.maouData.EventFlag[1] = 2;
            int agents = G.agents.Count, tenant = G.agents[1].State.serial; double now = G.mansion.now;
            Maison.MyStorageControl.SaveGameData(5);
            G.mansion.money = 1; G.mansion.day = 0; G.maouData.EventFlag[1] = 0; G.agents.RemoveAt(1);

            h.Press(Keys.Escape); Active<PauseMenuScreen>();
            // Two Downs from resume reach load.
            h.Press(Keys.Down, Keys.Down, Keys.Enter);
            var s = Slots();
            GameHarness.Selected.SetValue(s, 7); h.Press(Keys.Enter);                              // an empty slot: nothing happens
            Assert.Same(s, h.Top()); Assert.Equal(1, G.mansion.money);
            GameHarness.Selected.SetValue(s, 5); h.Press(Keys.Enter);
            // A load adds a new GameplayScreen, different from g.
            h.Until(() => h.Screens.GetScreens().Any(x => x is GameplayScreen && x != g));
            Assert.Equal(now, G.mansion.now);                               // not yet played on
            Active<GameplayScreen>();
            Assert.Equal(4321, G.mansion.money); Assert.Equal(3, G.mansion.day); Assert.Equal(2, G.maouData.EventFlag[1]);
            Assert.Equal(agents, G.agents.Count); Assert.Equal(tenant, G.agents[1].State.serial);
            // Either time moved on or the day rolled over.
            h.Frames(10); Assert.True(G.mansion.now > now || G.mansion.day > 3);   // play goes on

            h.BackToTitle();
            G.mansion.money = 1;
            // On the title, the second entry opens the same slot list.
            h.Press(Keys.Down, Keys.Enter);
            s = Slots(); GameHarness.Selected.SetValue(s, 5); h.Press(Keys.Enter);
            Active<GameplayScreen>();
            Assert.Equal(4321, G.mansion.money);
        }

        [Fact]
        public void TutorialStepsAndPagesOnlyWithTheOption()
        {
            // With the option on, the tutorial's first page comes up by itself.
            NewGame(true);
            Active<TutorialScreen>();                                       // page 1 asked for when the first tenant comes
            // MenuTitle is read by reflection on MenuScreen; page 1 is expected, not page 0.
            Assert.Equal(Language.TutorialMenuMes[1], (string)typeof(MenuScreen).GetProperty("MenuTitle", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(h.Top()));
            // Reads -1 while the requested page is on screen.
            Assert.Equal(-1, G.maouData.tutorialScreen);
            h.Press(Keys.Escape);
            Active<GameplayScreen>();
            var g = (GameplayScreen)h.Top();
            // Step 1 begins within 600.
            h.Until(() => G.maouData.StartTutorial == 1, 600);
            double now = G.mansion.now; h.Frames(10); Assert.Equal(now, G.mansion.now);   // held until the tenant is pointed at
            Assert.True(Language.Mes_Opening.All(m => G.eventLog.Any(e => e.msg == m)));  // the whole opening was shown before,
            Assert.Equal(Language.Tutorial[0], Maison.TempData.nowEvent);                 // then the step's instruction
            ((CursorControl)GameHarness.Field(g, "cursorControl")).Target = G.maouData.tempSerial;
            h.Until(() => G.maouData.StartTutorial == 2, 100);
            Assert.Contains(G.eventDatas.Concat(G.eventLog), e => e.msg == Language.Tutorial[1]);
            Assert.Equal(0, G.maouData.EventFlag[1]);                       // the tutorial quest is on the board

            h.BackToTitle();
            NewGame(false);
            // Without the option, 200 frames later no tutorial step, page or message has appeared.
            h.Frames(200);
            Assert.Equal(-1, G.maouData.StartTutorial);
            Assert.DoesNotContain(h.Screens.GetScreens(), s => s is TutorialScreen);
            Assert.DoesNotContain(G.eventDatas.Concat(G.eventLog), e => Language.Tutorial.Contains(e.msg));
        }
    }
}
