using System.Reflection;
using Maison;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Maison.Tests
{
    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameHarness> { }

    /// <summary>
    /// One game for the whole run, its storage in a temporary XDG_DATA_HOME. Frames are run by
    /// hand and keys are handed to the topmost live screen as the screen manager would.
    /// </summary>
    public class GameHarness : IDisposable
    {
        public readonly string DataHome = Directory.CreateTempSubdirectory("maison-tests-").FullName;
        public readonly global::Maison.Maison Game;
        public readonly ScreenManager Screens;

        public GameHarness()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
            Game = new global::Maison.Maison();
            Screens = Game.Components.OfType<ScreenManager>().Single();
            Until(() => Top() is MainMenuScreen && Top().ScreenState == ScreenState.Active);
        }

        static readonly FieldInfo Accumulated = typeof(Game).GetField("_accumulatedElapsedTime", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly FieldInfo PreviousTicks = typeof(Game).GetField("_previousTicks", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly FieldInfo Timer = typeof(Game).GetField("_gameTimer", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// One frame of three fixed-step updates and a draw, however long the machine takes: the game's clock
        /// is stopped and handed three steps, so together with a seeded Setting.rand every run is the same.
        /// </summary>
        void Frame()
        {
            if (Timer.GetValue(Game) is System.Diagnostics.Stopwatch timer)
            {
                timer.Stop();
                PreviousTicks.SetValue(Game, timer.Elapsed.Ticks);
                Accumulated.SetValue(Game, Game.TargetElapsedTime * 3);
            }
            Game.RunOneFrame();
        }

        public void Frames(int n)
        {
            for (int i = 0; i < n; i++) Frame();
        }

        public void Until(Func<bool> done, int max = 3000)
        {
            for (int i = 0; i < max && !done(); i++) Frame();
            Assert.True(done(), "timed out; screens: " + string.Join(",", Screens.GetScreens().Select(s => s.GetType().Name)));
        }

        public GameScreen Top() { return Screens.GetScreens().LastOrDefault(); }

        /// <summary>A key newly pressed, seen by the topmost live screen only.</summary>
        public void Press(params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                GameScreen top = Screens.GetScreens().Last(s => !s.IsExiting && (s.ScreenState == ScreenState.TransitionOn || s.ScreenState == ScreenState.Active));
                var input = new InputState();
                input.CurrentKeyboardStates[0] = new KeyboardState(key);
                top.HandleInput(input);
                Frames(2);
                // A keyboard player: the pointer the menus warp around does not count as mouse use.
                Maison.TempData.mouseUse = 0;
            }
        }

        /// <summary>Back to the title screen alone (with its background), whatever is open.</summary>
        public void BackToTitle()
        {
            foreach (GameScreen s in Screens.GetScreens()) Screens.RemoveScreen(s);
            Screens.AddScreen(new BackgroundScreen(), PlayerIndex.One);
            Screens.AddScreen(new MainMenuScreen(true), PlayerIndex.One);
            Until(() => Top() is MainMenuScreen && Top().ScreenState == ScreenState.Active);
            Setting.rand = new Random(Seed);
        }

        /// <summary>The seed every test starts from (MAISON_SEED to try others).</summary>
        static readonly int Seed = int.TryParse(Environment.GetEnvironmentVariable("MAISON_SEED"), out int s) ? s : 1;

        /// <summary>A menu screen's entries and its cursor (both protected in MenuScreen).</summary>
        public static System.Collections.IList Entries(GameScreen s)
        {
            return (System.Collections.IList)typeof(MenuScreen).GetProperty("MenuEntries", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(s);
        }
        public static readonly PropertyInfo Selected = typeof(MenuScreen).GetProperty("SelectedEntry", BindingFlags.NonPublic | BindingFlags.Instance);

        public static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public void Dispose()
        {
            Game.Dispose();
        }
    }
}
