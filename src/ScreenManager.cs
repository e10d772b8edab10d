/*
 * Keeps a stack of screens, bottom first, and runs them each frame. Update walks the stack from
 * the top down: only the topmost live screen gets input, and every screen below a non-popup live
 * screen is told it is covered. Draw renders the visible screens bottom-up into a fixed-size scene
 * target, then stretches that target over the whole back buffer. For save screenshots, a screen
 * draws into RenderTarget and then sets IsCapture; in the same Draw pass the capture is shrunk
 * into a thumbnail and copied back into the scene, and RenderTarget then returns the thumbnail.
 * LoadContent must run before LoadGameContent, because it creates the ContentManager that
 * LoadGameContent uses.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// 画面（GameScreen）を積んで管理するコンポーネント。
    /// 一番上の画面にだけ入力を渡し、全画面を 1280x720 の描画先に描いてから
    /// バックバッファの大きさに拡大・縮小して表示する
    /// </summary>
    public class ScreenManager : DrawableGameComponent
    {
        #region Fields

        /// <summary>
        /// The last element is the topmost screen, which Update handles first and Draw draws last.
        /// </summary>
        List<GameScreen> screens = new List<GameScreen>();
        /// <summary>
        /// A scratch copy that is reused every frame. RemoveScreen also removes from it, so a
        /// screen removed during Update is not updated later in the same frame.
        /// </summary>
        List<GameScreen> screensToUpdate = new List<GameScreen>();

        InputState input = new InputState();

        ContentManager content;
        SpriteBatch spriteBatch;
        SpriteFont font;
        SpriteFont buttonFont;
        Texture2D blankTexture;
        Texture2D backTexture;
        Texture2D paperTexture;

        public Texture2D cursorTex;
        /// <summary>
        /// [id, sex]。最後のモンスター（魔王）には "_f" がないので [id, 1] は null
        /// </summary>
        public Texture2D[,] monsterTex;
        public Texture2D[] heroTex;

        // 全画面を拡大前の大きさで描く先
        RenderTarget2D sceneTarget;
        // セーブ用スクリーンショットの撮影先（1280x720）と縮小先
        RenderTarget2D captureTarget;
        RenderTarget2D thumbnailTarget;
        bool isCapture;
        bool thumbnailReady;

        bool isInitialized;

        #endregion

        #region Properties

        public SpriteBatch SpriteBatch
        {
            get { return spriteBatch; }
        }

        public SpriteFont Font
        {
            get { return font; }
        }

        public SpriteFont ButtonFont
        {
            get { return buttonFont; }
        }

        public Texture2D BackTexture
        {
            get { return backTexture; }
        }

        public Texture2D PaperTexture
        {
            get { return paperTexture; }
        }

        /// <summary>
        /// 真のあいだ GameplayScreen が RenderTarget に描く
        /// </summary>
        public bool ShouldCapture { get; set; }

        /// <summary>
        /// GameplayScreen が撮影を終えると真になる
        /// </summary>
        public bool IsCapture
        {
            get { return isCapture; }
            set
            {
                isCapture = value;
                // Any assignment clears thumbnailReady. Setting true makes the next Draw run
                // MakeThumbnail once. Setting false sends RenderTarget back to captureTarget.
                thumbnailReady = false;
            }
        }

        /// <summary>
        /// 撮影前は 1280x720 の撮影先、撮影・縮小後はサムネイル（セーブ時の SaveAsPng と同じ大きさ）
        /// </summary>
        public RenderTarget2D RenderTarget
        {
            get
            {
                // After IsCapture becomes true, this returns captureTarget until MakeThumbnail has
                // run, and thumbnailTarget from then on.
                if (isCapture && thumbnailReady)
                    return thumbnailTarget;
                return captureTarget;
            }
        }

        #endregion

        #region Initialization

        public ScreenManager(Game game)
            : base(game)
        {
            // 保存されている画面サイズで始める
            Maison.graphics.PreferredBackBufferWidth = Setting.ScreenSetting[MyProperty.ScreenType].Width;
            Maison.graphics.PreferredBackBufferHeight = Setting.ScreenSetting[MyProperty.ScreenType].Height;
        }

        public override void Initialize()
        {
            base.Initialize();

            // From here on, AddScreen and RemoveScreen load and unload each screen's content
            // immediately.
            isInitialized = true;
        }

        protected override void LoadContent()
        {
            content = new ContentManager(Game.Services, "Content");

            spriteBatch = new SpriteBatch(GraphicsDevice);
            font = content.Load<SpriteFont>("menufont");
            buttonFont = content.Load<SpriteFont>("buttonfont");
            backTexture = content.Load<Texture2D>("background");
            paperTexture = content.Load<Texture2D>("paper");
            cursorTex = content.Load<Texture2D>("cursor");

            // A 1x1 white pixel, tinted by FadeBackBufferToBlack to fill any rectangle.
            blankTexture = new Texture2D(GraphicsDevice, 1, 1);
            blankTexture.SetData(new Color[] { Color.White });

            // 画面側で描画先を外して付け直しても消えないように PreserveContents
            sceneTarget = new RenderTarget2D(GraphicsDevice, Setting.ScreenWidth, Setting.ScreenHeight,
                false, SurfaceFormat.Color, DepthFormat.None, 0, RenderTargetUsage.PreserveContents);
            captureTarget = new RenderTarget2D(GraphicsDevice, Setting.ScreenWidth, Setting.ScreenHeight,
                false, SurfaceFormat.Color, DepthFormat.None, 0, RenderTargetUsage.PreserveContents);
            // StorageControl.SaveGameData が SaveAsPng に渡す大きさと同じにする
            thumbnailTarget = new RenderTarget2D(GraphicsDevice, (int)(Setting.ScreenWidth * 0.4414), (int)(Setting.ScreenHeight * 0.4414),
                false, SurfaceFormat.Color, DepthFormat.None, 0, RenderTargetUsage.PreserveContents);

            foreach (GameScreen screen in screens)
            {
                screen.LoadContent();
            }
        }

        protected override void UnloadContent()
        {
            content.Unload();

            foreach (GameScreen screen in screens)
            {
                screen.UnloadContent();
            }
        }

        /// <summary>
        /// ゲーム用のキャラクター画像を読む。新規・ロードのたびに呼ばれるので、読み込み済みなら何もしない
        /// </summary>
        public void LoadGameContent()
        {
            // monsterTex also serves as the marker for heroTex, since both are filled together
            // below.
            if (monsterTex != null)
                return;

            // Column 0 holds each monster's base texture and column 1 holds its "_f" variant.
            monsterTex = new Texture2D[AgentDatas.MonsterData.Length, 2];
            for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
            {
                monsterTex[i, 0] = content.Load<Texture2D>(AgentDatas.MonsterData[i].AgentTag);
                // The last monster is skipped, so monsterTex[Length - 1, 1] stays null.
                if (i < AgentDatas.MonsterData.Length - 1)
                    monsterTex[i, 1] = content.Load<Texture2D>(AgentDatas.MonsterData[i].AgentTag + "_f");
            }

            heroTex = new Texture2D[AgentDatas.HeroData.Length];
            for (int i = 0; i < AgentDatas.HeroData.Length; i++)
            {
                heroTex[i] = content.Load<Texture2D>(AgentDatas.HeroData[i].AgentTag);
            }
        }

        #endregion

        #region Update and Draw

        public override void Update(GameTime gameTime)
        {
            // Input is read once per frame, before any screen sees it.
            input.Update();

            // 更新中に画面が増減しても大丈夫なようにコピーして回す
            screensToUpdate.Clear();
            foreach (GameScreen screen in screens)
                screensToUpdate.Add(screen);

            // While the game window is inactive, every screen still updates but none receives
            // input.
            bool otherScreenHasFocus = !Game.IsActive;
            bool coveredByOtherScreen = false;

            // 上の画面から順に
            while (screensToUpdate.Count > 0)
            {
                GameScreen screen = screensToUpdate[screensToUpdate.Count - 1];
                screensToUpdate.RemoveAt(screensToUpdate.Count - 1);

                screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                // Only screens that are transitioning on or active claim input or cover lower
                // screens; screens transitioning off or hidden let both pass through.
                if (screen.ScreenState == ScreenState.TransitionOn ||
                    screen.ScreenState == ScreenState.Active)
                {
                    // 入力は一番上の生きている画面だけ
                    if (!otherScreenHasFocus)
                    {
                        // With [Gameplay, Pause popup], the popup is handled first and takes the
                        // input. Because it is a popup, coveredByOtherScreen stays false, so
                        // Gameplay updates uncovered but without input.
                        screen.HandleInput(input);
                        otherScreenHasFocus = true;
                    }

                    if (!screen.IsPopup)
                        coveredByOtherScreen = true;
                }
            }

            // チュートリアル画面の表示要求（MaouData.AddTutorialScreen）
            if (MyGameData.maouData.tutorialScreen != -1)
            {
                // The request is checked after all screens have updated, so the tutorial screen
                // first updates next frame. Resetting to -1 means it is added only once.
                AddScreen(new TutorialScreen(MyGameData.maouData.tutorialScreen), PlayerIndex.One);
                MyGameData.maouData.tutorialScreen = -1;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // sceneTarget is PreserveContents, so clearing it here is what starts each frame
            // blank.
            GraphicsDevice.SetRenderTarget(sceneTarget);
            GraphicsDevice.Clear(Color.Black);

            foreach (GameScreen screen in screens)
            {
                // 撮影待ちのゲーム画面は、上の画面に隠れた後でも一度描いて撮る
                if (screen.ScreenState == ScreenState.Hidden && !(ShouldCapture && screen is GameplayScreen))
                    continue;

                // 画面側が描画先を外していたら付け直す
                if (GraphicsDevice.GetRenderTargets().Length == 0)
                    GraphicsDevice.SetRenderTarget(sceneTarget);

                // A screen may bind other render targets, for example captureTarget while
                // ShouldCapture is true, and may leave none bound.
                screen.Draw(gameTime);

                // This runs right after the screen that set IsCapture, so the captured frame is
                // copied into the scene before the screens above it draw on top.
                if (isCapture && !thumbnailReady)
                    MakeThumbnail();
            }

            if (GraphicsDevice.GetRenderTargets().Length == 0)
                GraphicsDevice.SetRenderTarget(sceneTarget);

            // マウスカーソル（キーボード操作中は GameplayScreen がカーソルを描く）
            if (TempData.mouseUse >= Setting.MouseUseDelay)
            {
                spriteBatch.Begin();
                // The cursor is shifted by CursorCenter so that its centre, not its top-left
                // corner, sits on the mouse position.
                spriteBatch.Draw(cursorTex, new Vector2(input.CurrentMouseState.X, input.CurrentMouseState.Y) - Setting.CursorCenter, Color.White);
                spriteBatch.End();
            }

            // バックバッファの大きさに合わせて表示
            GraphicsDevice.SetRenderTarget(null);
            PresentationParameters pp = GraphicsDevice.PresentationParameters;
            // Opaque blending replaces the back buffer outright. LinearClamp smooths the scaling,
            // and the stretch ignores any difference in aspect ratio.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, SamplerState.LinearClamp, null, null);
            spriteBatch.Draw(sceneTarget, new Rectangle(0, 0, pp.BackBufferWidth, pp.BackBufferHeight), Color.White);
            spriteBatch.End();
        }

        /// <summary>
        /// 撮影したフレームをセーブ用の大きさに縮小し、画面にも描く
        /// （SaveAsPng に元と違う大きさを渡すと正しく縮小されないため）
        /// </summary>
        void MakeThumbnail()
        {
            // This shrinks the full-size capture into the save-size target using linear filtering.
            GraphicsDevice.SetRenderTarget(thumbnailTarget);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, SamplerState.LinearClamp, null, null);
            spriteBatch.Draw(captureTarget, new Rectangle(0, 0, thumbnailTarget.Width, thumbnailTarget.Height), Color.White);
            spriteBatch.End();

            // 撮影したフレームは sceneTarget に描かれていないので写す
            GraphicsDevice.SetRenderTarget(sceneTarget);
            // Returning to sceneTarget here also leaves it bound for the screens drawn after this
            // one.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque, null, null, null);
            spriteBatch.Draw(captureTarget, Vector2.Zero, Color.White);
            spriteBatch.End();

            thumbnailReady = true;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The screen goes on top of the stack, so it becomes the first one Update offers input to.
        /// </summary>
        public void AddScreen(GameScreen screen, PlayerIndex? controllingPlayer)
        {
            screen.ControllingPlayer = controllingPlayer;
            screen.ScreenManager = this;
            // Clearing IsExiting lets a screen instance that was removed earlier be added again.
            screen.IsExiting = false;

            // 初期化前に積まれた画面は LoadContent でまとめて読む
            if (isInitialized)
            {
                screen.LoadContent();
            }

            screens.Add(screen);
        }

        public void RemoveScreen(GameScreen screen)
        {
            if (isInitialized)
            {
                screen.UnloadContent();
            }

            // A screen not in the stack is ignored by both Remove calls, but its UnloadContent
            // still runs.
            screens.Remove(screen);
            screensToUpdate.Remove(screen);
        }

        public GameScreen[] GetScreens()
        {
            // This returns a copy, so callers can add or remove screens while looping over it.
            return screens.ToArray();
        }

        /// <summary>
        /// 画面全体に半透明の黒を重ねる。alpha は 0〜255
        /// </summary>
        public void FadeBackBufferToBlack(int alpha)
        {
            // This is the viewport of whatever target is bound. Called during Draw, that is
            // sceneTarget, so the fade covers the whole scene.
            Viewport viewport = GraphicsDevice.Viewport;

            spriteBatch.Begin();
            // An alpha of 0 leaves the scene unchanged and 255 makes it fully black.
            spriteBatch.Draw(blankTexture, new Rectangle(0, 0, viewport.Width, viewport.Height), new Color(0, 0, 0, alpha));
            spriteBatch.End();
        }

        #endregion
    }
}
