/*
 * Game class that owns the shared game data, property data, temporary data, storage control and
 * sound control as static instances, and exposes them through static properties so any screen can
 * reach them without a reference to the game. The constructor sets the content root, creates the
 * graphics manager, registers a ScreenManager as a game component and queues a background screen
 * followed by the main menu. Each frame, Update ticks the sound control before the components
 * update, and Draw clears the frame to black before the components draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Maison
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Maison : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// These static instances are created once when the class is first used, so they exist
        /// before any Maison is constructed.
        /// </summary>
        private static GameData gameData = new GameData();
        private static PropertyData propertyData = new PropertyData();

        private static TempGameData tempData = new TempGameData();

        private static StorageControl storageControl = new StorageControl();
        private static SoundControl sound = new SoundControl();


        /// <summary>
        /// This stays null until the Maison constructor runs.
        /// </summary>
        public static GraphicsDeviceManager graphics;

        public static GraphicsDeviceManager graphicsDeviceManager
        {
            get { return graphics; }
        }



        public static GameData MyGameData
        {
            get { return Maison.gameData; }
        }

        /// <summary>
        /// Only MyProperty and TempData have setters, so callers can swap in a whole new instance;
        /// the other shared objects can only be read.
        /// </summary>
        public static PropertyData MyProperty
        {
            get { return Maison.propertyData; }
            set { Maison.propertyData = value; }
        }
        public static TempGameData TempData
        {
            get { return Maison.tempData; }
            set { Maison.tempData = value; }
        }

        public static StorageControl MyStorageControl
        {
            get { return Maison.storageControl; }
        }

        public static SoundControl Sound
        {
            get { return Maison.sound; }
        }



        public static int MaxScreenMode
        {
            get { return maxGraphicsMode; }
            set { maxGraphicsMode = value; }
        }
        /// <summary>
        /// The default is 2 until something assigns MaxScreenMode.
        /// </summary>
        private static int maxGraphicsMode = 2;



        ScreenManager screenManager;



        public Maison()
        {
            Content.RootDirectory = "Content";
            graphics = new GraphicsDeviceManager(this);


            //ゲームコンポーネントをはめ込むことでゲームが起動する
            screenManager = new ScreenManager(this);

            // Once it is in Components, base.Update and base.Draw drive the screen manager every
            // frame.
            Components.Add(screenManager);

            //the activity screen of the app for start
            screenManager.AddScreen(new BackgroundScreen(), PlayerIndex.One);
            // The main menu is added after the background screen, with false passed to its
            // constructor.
            screenManager.AddScreen(new MainMenuScreen(false), PlayerIndex.One);
        }



        protected override void Update(GameTime gameTime)
        {

            // The sound control is updated before base.Update, which updates the screen manager.
            sound.Update();
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            //バックバッファをクリーンする。
            //つまり、今回のフレームで表示する背景色を黒にする
            graphics.GraphicsDevice.Clear(Color.Black);

            // The clear has to come first so that the screens drawn by the components land on a
            // black frame.
            base.Draw(gameTime);
        }
    }
}
