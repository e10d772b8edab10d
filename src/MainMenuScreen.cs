/*
 * Title menu screen that first waits for a storage device, then either loads the saved property
 * settings and applies volume, resolution and full-screen mode, or saves them, and only afterwards
 * builds its five menu entries. The constructor picks the path: a fresh start clears the storage
 * device and sets loadProp, while a returning start sets saveProp. Update advances that sequence
 * once per active frame, and Draw shows a black screen until the properties are loaded. Menu
 * entries start a new game, open the load, options or credit screens, or ask to confirm quitting.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Content;
#endregion

namespace Maison
{
	/// <summary>
	/// The main menu screen is the first thing displayed when the game starts up.
	/// </summary>
	class MainMenuScreen : MenuScreen
	{
		/// <summary>
		/// 操作開始可能かどうか
		/// </summary>
		bool canSelect = false;
		/// <summary>
		/// プロパティロード処理フラグ
		/// </summary>
		bool loadProp = false;
		/// <summary>
		/// プロパティセーブ処理フラグ
		/// </summary>
		bool saveProp = false;
		/// <summary>
		/// BGM演奏したか
		/// </summary>
		bool bgmPlay = false;
		/// <summary>
		/// 最初の一回だけ通るフラグ
		/// </summary>
		bool firstFlag = true;

		Texture2D charaTex;
		Texture2D logoTex;
		Texture2D trialTex;

		
		/// <summary>
		/// Constructor fills in the menu contents.
		/// </summary>
		public MainMenuScreen(bool returning)
			: base("")
		{
			// Temporary position; SetMenu moves the entries to (560, 450) once the menu is built.
			Position = new Vector2(410f, 500f);
			loadProp = false;
			if (returning)
			{
				canSelect = true;
				firstFlag = false;
				// A returning start saves the property data once storage is ready, instead of
				// loading it.
				saveProp = true;
			}
			else
			{
				// With no device, the first active Update has to request a storage selection
				// before anything else.
				Maison.MyStorageControl.storageDevice = null;
				loadProp = true;
				canSelect = false;
				firstFlag = true;
				saveProp = false;
			}

		}

		public override void LoadContent()
		{
			base.LoadContent();
			charaTex = Content.Load<Texture2D>(@"title\chara");
			logoTex = Content.Load<Texture2D>(@"title\logo");
			trialTex = Content.Load<Texture2D>(@"trial");
		}

		private void SetMenu()
		{
			// Cleared first because SetMenu runs after both the load and the save paths, and the
			// entries must not be added twice.
			MenuEntries.Clear();
			Position = new Vector2(560f, 450f);
            MenuEntry start = new MenuEntry(@"title\start", this);
            MenuEntry load = new MenuEntry(@"title\load", this);
            MenuEntry option = new MenuEntry(@"title\option", this);
            MenuEntry credit = new MenuEntry(@"title\credit", this);
            MenuEntry exit = new MenuEntry(@"title\exit", this);
			start.Selected += PlayGameMenuEntrySelected;
			load.Selected += LoadGameMenuEntrySelected;
			option.Selected += OptionsMenuEntrySelected;
			credit.Selected += CreditMenuEntrySelected;
			// Exit reuses OnCancel, so picking Exit and pressing cancel both show the same quit
			// confirmation.
			exit.Selected += OnCancel;
			MenuEntries.Add(start);
			MenuEntries.Add(load);
			MenuEntries.Add(option);
			MenuEntries.Add(credit);
			MenuEntries.Add(exit);
		}
		
		
		/// <summary>
		/// Event handler for when the Start Game menu entry is selected.
		/// </summary>
		void StartGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			// Restarts the storage and property-load sequence for the player who chose it; the
			// loadProp check stops a second request while one is still running.
			if (IsActive && loadProp == false)
			{
				Maison.MyStorageControl.storageDevice = null;
				loadProp = true;
				ControllingPlayer = e.PlayerIndex;
			}
		}

		/// <summary>
		/// ゲーム開始ボタン処理
		/// </summary>
		void PlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			// Stops the title BGM and resets the game data and temp data; viewMoney then takes its
			// value from the freshly cleared mansion money.
			Maison.Sound.StopBGM();
			//ゲームデータクリア
			Maison.MyGameData.ClearData();
			Maison.TempData.ClearData();
			Maison.TempData.CalkMonsterSpawn();
			Maison.TempData.viewMoney = Maison.MyGameData.mansion.money;
			LoadingScreen.Load(ScreenManager, true, e.PlayerIndex, new GameplayScreen());
		}

		/// <summary>
		/// ロードゲームメニュー
		/// </summary>
		void LoadGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			//セーブ、ロードメニュー
			ScreenManager.AddScreen(new SaveLoadMenuScreen(Language.Sel_load), e.PlayerIndex);
		}

		/// <summary>
		/// Event handler for when the Options menu entry is selected.
		/// </summary>
		void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			ScreenManager.AddScreen(new OptionsMenuScreen(), e.PlayerIndex);
		}

		/// <summary>
		/// クレジット表示
		/// </summary>
		void CreditMenuEntrySelected(object sender, PlayerIndexEventArgs e)
		{
			ScreenManager.AddScreen(new CreditMenuScreen(), e.PlayerIndex);
		}

		/// <summary>
		/// ゲーム終了確認
		/// </summary>
		protected override void OnCancel(PlayerIndex playerIndex)
		{
			MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(Language.QuitDialogue);

			confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;

			ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
		}

		/// <summary>
		/// ゲーム終了実行
		/// </summary>
		void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
		{
			ScreenManager.Game.Exit();
		}

		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
			if(IsActive)
			{
				// bgmPlay makes sure the title BGM starts only once for each instance of this
				// screen.
				if(!bgmPlay)
				{
					Maison.Sound.PlayBGM(BGMType.Title);
					bgmPlay = true;
				}
				if(loadProp == true || saveProp == true)
				{
					//ストレージ選択中
					if((Maison.MyStorageControl.storageDevice == null || Maison.MyStorageControl.storageDevice.IsConnected == false) && (canSelect || Maison.MyStorageControl.storageFlag == false) || firstFlag)
					{
						// Precedence reads as (no connected device and (canSelect or storageFlag
						// false)) or firstFlag, so the first active frame always asks for storage,
						// whatever device state it finds.
						MenuEntries.Clear();
						canSelect = false;
						firstFlag = false;
						Maison.MyStorageControl.SelectStorage(ControllingPlayer.Value);
					}
					//ストレージ選択成功後
					else if (canSelect == false && Maison.MyStorageControl.storageFlag == true && firstFlag == false && loadProp == true)
					{
						// Reached once storage is selected on the load path; setting canSelect
						// true keeps this branch from running again.
						canSelect = true;
						Maison.MyStorageControl.LoadPropertyData();
						// true sets the BGM volume and false sets the sound-effect volume.
						Maison.Sound.ChangeVolume(Maison.MyProperty.BGMVolume, true);
						Maison.Sound.ChangeVolume(Maison.MyProperty.SEVolume, false);
						loadProp = false;
						SetMenu();
						
						// Keeps the saved mode a valid ScreenSetting index, so a stored 5 with
						// MaxScreenMode 3 becomes 3.
						if (Maison.MyProperty.ScreenType > Maison.MaxScreenMode)
						{
							Maison.MyProperty.ScreenType = Maison.MaxScreenMode;
						}

					    Maison.graphics.PreferredBackBufferWidth = Setting.ScreenSetting[Maison.MyProperty.ScreenType].Width;
                        Maison.graphics.PreferredBackBufferHeight = Setting.ScreenSetting[Maison.MyProperty.ScreenType].Height;
						// ToggleFullScreen switches the current state, so it is called only when
						// that state differs from the saved one.
						if (Maison.graphicsDeviceManager.IsFullScreen != Maison.MyProperty.FullScreen)
						{
							Maison.graphicsDeviceManager.ToggleFullScreen();
						}
						// Applies the new back-buffer size, together with any full-screen switch.
						Maison.graphics.ApplyChanges();

					}
					else if(saveProp == true)
					{
						// Save path: writes the property data, then shows the menu.
						Maison.MyStorageControl.SavePropertyData();
						saveProp = false;
						SetMenu();
					}
				}
			}
		}

		public override void Draw(GameTime gameTime)
		{
			if(loadProp)
			{
				// While the properties are still loading, the screen is left black with no title
				// art.
				ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.Black, 0, 0);
			}
			else
			{
				SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
				Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
				Rectangle fullscreen = new Rectangle(0, 0, viewport.Width, viewport.Height);
				spriteBatch.Begin();
				// The alpha is 1 − TransitionPosition, so the art is fully opaque at 0 and
				// invisible at 1 during transitions.
				spriteBatch.Draw(charaTex, fullscreen, Color.White * (1f - TransitionPosition));
				// The origin is the logo's top-center, so the logo is centered horizontally and
				// sits 10 pixels from the top.
				spriteBatch.Draw(logoTex, new Vector2(viewport.Width / 2, 10), null, Color.White * (1f - TransitionPosition), 0
				                 , new Vector2(logoTex.Width/2, 0), 1f, SpriteEffects.None, 0);
				// The trial image sits at x 889, with its bottom edge on Setting.ScreenHeight
				// rather than on the viewport height.
				spriteBatch.Draw(trialTex, new Vector2(889,Setting.ScreenHeight - trialTex.Height), Color.White * (1f - TransitionPosition));
				spriteBatch.End();
			}
			// The base draw runs after the artwork, so whatever it draws appears on top of it.
			base.Draw(gameTime);
		}
		
	}
}
