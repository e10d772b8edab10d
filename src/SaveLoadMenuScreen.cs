using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Maison
{
    /// <summary>
    /// Lets the player pick a save slot to save the game into
    /// or to load the game from.
    /// </summary>
    class SaveLoadMenuScreen : MenuScreen
    {

        private bool canSelect;

        private Texture2D scrShotTex;
        private Texture2D scrWakuTex;

        private MessageBoxScreen onSaveMessageBox;

        /// <summary>
        /// One slot more than Setting.ContainerNum. Index ContainerNum is the autosave, which is
        /// listed only when this screen loads.
        /// </summary>
        private MenuEntry[] entry = new MenuEntry[Setting.ContainerNum+1];

        private bool firstFlag = true;

        private int oldSelectedIndex = -1;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SaveLoadMenuScreen(string menuTitle) : base(menuTitle)
        {
            canSelect = false;
            firstFlag = true;
        }

        /// <summary>
        /// Builds one menu entry per save slot and selects the newest one.
        /// </summary>
        void MakeEntries()
        {

            MenuEntries.Clear();

            // If no slot has a date, newestSlot stays 0 and the first slot is preselected.
            int newestSlot = 0;
            DateTime newest = DateTime.MinValue;

            // 最新の日付を見つける
            for (int i = 0; i < Setting.ContainerNum + (MenuTitle == Language.Sel_load ? 1 : 0); i++)
            {
                entry[i] = new MenuEntry(string.Empty);
                // The autosave slot is never picked as the newest, even if its date is the latest.
                if (Maison.MyStorageControl.fileDate[i] > DateTime.MinValue
                    && Maison.MyStorageControl.fileDate[i] > newest
                    && i != Setting.ContainerNum)
                {
                    newest = Maison.MyStorageControl.fileDate[i];
                    newestSlot = i;
                }

                if (MenuTitle == Language.Sel_load)
                {
                    entry[i].Selected += LoadData;
                }
                else
                {
                    entry[i].Selected += SaveData;
                }

                MenuEntries.Add(entry[i]);
                
            }
            // The selection is set before the cancel entry is appended, so it always lands on a
            // slot entry.
            SelectedEntry = newestSlot;
            

            // SetEntryName indexes MenuEntries by slot number, so it must run after every slot
            // entry has been added.
            SetEntryName();

            MenuEntry cancelMenu = new MenuEntry(Language.Mes_controlInRoomBack);
            cancelMenu.Selected += OnCancel;
            MenuEntries.Add(cancelMenu);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            scrWakuTex = Content.Load<Texture2D>("title\\waku_somenail");
        }


        #region Update

        /// <summary>
        /// アップデート
        /// ユーザーごとにストレージ使用を許可、初回起動はストレージ使用許可保留
        /// </summary>
        /// <param name="gameTime"></param>
        /// <param name="otherScreenHasFocus"></param>
        /// <param name="coveredByOtherScreen"></param>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {
               
                // The first Update always asks for a storage device and returns with an empty
                // menu. Losing the device while entries are shown (or with no usable storage)
                // repeats this.
                if ((((Maison.MyStorageControl.storageDevice == null)
                    || !(Maison.MyStorageControl.storageDevice.IsConnected)) && (canSelect || !Maison.MyStorageControl.storageFlag)) || firstFlag)
                {
                    MenuEntries.Clear();
                    
                    canSelect = false;
                    firstFlag = false;
                    Maison.MyStorageControl.SelectStorage(ControllingPlayer.Value);
                    return;
                }
                else if (!canSelect && Maison.MyStorageControl.storageFlag && !firstFlag)
                {
                    // Entries are built once, when storage becomes usable. Later frames only
                    // refresh the screenshot.
                    canSelect = true;
                    MakeEntries();
                }
                else if (oldSelectedIndex != SelectedEntry 
                    && canSelect && Maison.MyStorageControl.storageFlag && !firstFlag)
                {
                    
                        // The screenshot is reloaded only when the selection changes, not every
                        // frame.
                        scrShotTex = Maison.MyStorageControl.GetScreenShot(SelectedEntry, ScreenManager.GraphicsDevice);
                        oldSelectedIndex = SelectedEntry;
                }

            }
        }

        /// <summary>
        /// セーブデータの名称読み込み・DateTime書き込み
        /// </summary>
        private void SetEntryName()
        {
            for (int i = 0; i < (Setting.ContainerNum) + (MenuTitle == Language.Sel_load ? 1 : 0); i++)
            {
                // DateTime.MinValue marks an empty slot.
                if (Maison.MyStorageControl.fileDate[i] > DateTime.MinValue)
                {
                    // The sortable "s" format gives date and time joined by 'T'. The date's dashes
                    // become slashes and the 'T' becomes a space.
                    MenuEntries[i].Text = Maison.MyStorageControl.fileDate[i].ToString("s").Replace("T", " ").Replace("-", "/");
                    if (i == Setting.ContainerNum)
                    {
                        // The autosave entry gets an extra label after its date.
                        MenuEntries[i].Text += Language.Sel_autosave;
                    }
                }
                else
                {
                    // The placeholder has the same layout as a real date, so empty and used rows
                    // line up.
                    MenuEntries[i].Text = "----/--/-- --:--:--";
                }

            }
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Event handler for when a save slot is selected for loading.
        /// </summary>
        void LoadData(object sender, PlayerIndexEventArgs e)
        {
            // Selecting an empty slot does nothing.
            if (Maison.MyStorageControl.fileDate[SelectedEntry] > DateTime.MinValue)
            {
                Maison.MyStorageControl.LoadGameData(SelectedEntry);

                // storageFlag is checked again after loading. The game starts only if storage is
                // still usable.
                if (Maison.MyStorageControl.storageFlag)
                {
                    Maison.Sound.StopBGM();
                    SetEntryName();
	                LoadingScreen.Load(ScreenManager, true, e.PlayerIndex,
						   new GameplayScreen());
                }
            }
        }

        /// <summary>
        /// Event handler for when a save slot is selected for saving.
        /// </summary>
        void SaveData(object sender, PlayerIndexEventArgs e)
        {
            // Only pauses the BGM here. It resumes when the save is over, as the saving box closes.
            Maison.Sound.PauseBGM();

            onSaveMessageBox = new MessageBoxScreen(Language.OnSaveDialogue);
            onSaveMessageBox.AcceptEnable = false;
            onSaveMessageBox.CancelEnable = false;
            // The save runs in the message box's Drawed handler, so the "saving" dialog is on
            // screen before the blocking write.
            onSaveMessageBox.Drawed += OnSaveMessageBoxDrawed;
            ScreenManager.AddScreen(onSaveMessageBox, ControllingPlayer);
            
        }

        void OnSaveMessageBoxDrawed(object sender, EventArgs e)
        {
            
            // ScreenManager.RenderTarget is handed over so the slot gets a screenshot along with
            // the data.
            Maison.MyStorageControl.SaveGameData(SelectedEntry, ScreenManager.RenderTarget);

            // The saving box has no accept or cancel, so it is closed here, whether the save
            // worked or not, before any confirmation box is pushed.
            onSaveMessageBox.ExitScreen(false);
            
            if (Maison.MyStorageControl.storageFlag)
            {
                Maison.Sound.PlaySE("Save");
                SetEntryName();
                MessageBoxScreen savedMessageBox = new MessageBoxScreen(Language.SavedDialogue);
                savedMessageBox.Accepted += SavedMessageBoxAccepted;
                savedMessageBox.CancelEnable = false;

                ScreenManager.AddScreen(savedMessageBox, ControllingPlayer);
            }
            // A failed save goes back to the slots; either way the music goes on.
            Maison.Sound.ResumeBGM();
        }

        void SavedMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // Accepting the confirmation also closes this slot screen.
            OnCancel(e.PlayerIndex);
        }

        #endregion

        #region Draw

        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // カーソル以外の描画
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);

            // BG の紙
            spriteBatch.Draw(ScreenManager.PaperTexture, new Vector2(142, 24), Color.White * (1f - TransitionPosition));

            // ScreenShot

            if (scrShotTex != null)
            {
                // The screenshot and frame are drawn only when the screen is fully on; during any
                // transition they are hidden.
                spriteBatch.Draw(scrShotTex, new Vector2(495, 123), Color.White * (TransitionPosition == 0 ? 1 : 0));
                spriteBatch.Draw(scrWakuTex, new Vector2(493, 121), Color.White * (TransitionPosition == 0 ? 1 : 0));
            }

            spriteBatch.End();

            base.Draw(gameTime);
        }

        #endregion
    }
}
