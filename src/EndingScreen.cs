/*
 * Runs the end-of-game credits roll, which scrolls each monster recorded in
 * MyGameData.InGameErasedMonster up the screen between an opening text and a closing text. The
 * constructor builds the vertical layout once, as offsets relative to a shared scroll value,
 * listPosition. Update lowers listPosition each frame until the closing entry reaches y = 350 and
 * then pins it there. HandleInput speeds the scroll up while a key or button is held, and once the
 * roll has stopped it leaves for the main menu, first showing a one-time unlock message if that
 * unlock is still missing. Draw adds listPosition to each offset and fades entries near the screen
 * edges.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

namespace Maison
{
    class EndingScreen : GameScreen
    {
        ContentManager content;
        /// <summary>
        /// The first index is the monster type and the second picks the plain texture (0) or the
        /// "_f" variant (1); Draw chooses the variant by casting the erased monster's sex.
        /// </summary>
        Texture2D[,] monsterTex = new Texture2D[AgentDatas.MonsterData.Length, 2];

        /// <summary>
        /// These Y values are offsets from listPosition, not screen positions. Index 0 is the
        /// opening text, the last index is the closing text, and index i in between is erased
        /// monster i - 1, so Count is always the monster count plus two.
        /// </summary>
        List<Vector2> chrPosition = new List<Vector2>();

        /// <summary>
        /// This is added to every offset in chrPosition. It starts 100 pixels below the bottom
        /// edge, so the whole list begins off-screen and scrolls upward.
        /// </summary>
        float listPosition = Setting.ScreenHeight + 100;
        float KoumokuX = 200f , koumokuHeight = 160f;
        /// <summary>
        /// Measured in pixels per millisecond, so 0.1 moves the list 100 pixels per second.
        /// HandleInput sets it back to 0.1 on every call.
        /// </summary>
        float scrollSpeed = 0.1f;

        public EndingScreen()
        {
            TransitionOnTime = System.TimeSpan.FromSeconds(5.0);
            TransitionOffTime = System.TimeSpan.FromSeconds(5.0);

            // Worked layout: with three ordinary monsters, the offsets come out as 0, 320 (the
            // first monster always gets a double gap), 480, 640 and then 1280 for the closing
            // text. Any monster whose reason is Language.Erase_Maou, other than the first, gets a
            // triple gap of 480 before it.
            chrPosition.Add(new Vector2(KoumokuX, 0));
            foreach (ErasedMonster erase in MyGameData.InGameErasedMonster)
            {
                if (chrPosition.Count == 1)
                    chrPosition.Add(new Vector2(KoumokuX + 200, chrPosition[chrPosition.Count - 1].Y + koumokuHeight *2));
                else if (erase.reason == Language.Erase_Maou)
                    chrPosition.Add(new Vector2(KoumokuX + 200, chrPosition[chrPosition.Count - 1].Y + koumokuHeight * 3));
                else
                    chrPosition.Add(new Vector2(KoumokuX + 200, chrPosition[chrPosition.Count - 1].Y + koumokuHeight));
            }
            // The closing text sits four rows (640 pixels) below the last monster. With no erased
            // monsters it sits 640 below the opening text.
            chrPosition.Add(new Vector2(KoumokuX, chrPosition[chrPosition.Count - 1].Y + koumokuHeight * 4));

        }


        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
            {
                monsterTex[i, 0] = content.Load<Texture2D>(AgentDatas.MonsterData[i].AgentTag);
                // The last MonsterData entry gets no "_f" texture, so its [i, 1] slot stays null.
                if (i < AgentDatas.MonsterData.Length - 1)
                    monsterTex[i, 1] = content.Load<Texture2D>(AgentDatas.MonsterData[i].AgentTag + "_f");
            }
            // Loading all the textures can take a while, so the elapsed time is reset here to keep
            // the first Update from seeing that delay as one large frame and jumping the scroll.
            ScreenManager.Game.ResetElapsedTime();
            Sound.PlayBGM(BGMType.Ending);
        }


        public override void UnloadContent()
        {
            content.Unload();
        }


        /// <summary>
        /// ゲームの更新。
        /// ゲームポーズ後の更新や、特別重い計算なんかがわからない場合、この処理はとりあえず使用しない
        /// </summary>
        /// <param name="gameTime">			ゲーム時刻  									</param>
        /// <param name="otherScreenHasFocus">		他の画面を表示中かどうか  						</param>
        /// <param name="coveredByOtherScreen">	この画面がアクティブになっているかどうか  	</param>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                   bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Scrolling only happens once the 5-second fade-in has finished and the screen is
            // active, so the list stays put during transitions.
            if (IsActive && TransitionPosition == 0f)
            {
                // When the next step would carry the closing entry to or above y = 350,
                // listPosition is set so that sum is exactly 350. HandleInput and Draw rely on
                // that exact equality to tell that the roll has finished.
                if (listPosition + chrPosition[chrPosition.Count - 1].Y > 350f)
                    listPosition -= (float)gameTime.ElapsedGameTime.TotalMilliseconds * scrollSpeed;
                else
                    // 全部スキップ
                    listPosition = 350f - chrPosition[chrPosition.Count - 1].Y;

            }
        }

        /// <summary>
        /// プレイヤーの入力を制御する
        /// このレベルの入力はマウスや決定キー、キャンセルキーの入力を制御する
        /// </summary>
        /// <param name="input"> 入力情報   </param>
        public override void HandleInput(InputState input)
        {
            // Resetting the speed here means the tenfold speed-up lasts only for frames in which a
            // key or button is held.
            scrollSpeed = 0.1f;
            if (input == null)
                throw new ArgumentNullException("input");

            int i = (int)ControllingPlayer.Value;
            KeyboardState curTrue = input.CurrentKeyboardStates[i];

            PlayerIndex playerIndex;
            if (input.IsKeyPress(Keys.Space, ControllingPlayer, out playerIndex)
             || input.IsKeyPress(Keys.Enter, ControllingPlayer, out playerIndex)
             || input.CurrentMouseState.LeftButton == ButtonState.Pressed)
            {
                // Speed-up works only while the closing entry is still below the bottom edge and
                // the list's origin has already risen above 55% of the screen height. Outside that
                // window, and before the stop, input does nothing.
                if (listPosition + chrPosition[chrPosition.Count - 1].Y > Setting.ScreenHeight && listPosition < Setting.ScreenHeight * 0.55f)
                    scrollSpeed *= 10f;
                else if (listPosition + chrPosition[chrPosition.Count - 1].Y == 350f)
                {
                    // From here the roll has stopped at 350, and confirming ends the credits.
                    Sound.StopBGM();
                    // The unlock message appears only the first time the credits finish, because
                    // the flag is set before the box is shown. Later runs go straight to the main
                    // menu.
                    if (!MyProperty.FreeWillCanSelect)
                    {
                        MyProperty.FreeWillCanSelect = true;
                        MessageBoxScreen enemyUnlocked = new MessageBoxScreen(Language.EnemyFreewillGet);
                        enemyUnlocked.Accepted += ConfirmMessageBoxAccepted;
                        // With cancel disabled, Accepted is the only way out of the message box,
                        // and that leads to the same main-menu load as the else branch.
                        enemyUnlocked.CancelEnable = false;
                        ScreenManager.AddScreen(enemyUnlocked, ControllingPlayer);
                        Sound.PlaySE("QuestSelect");
                    }
                    else
                    {
                        LoadingScreen.Load(ScreenManager, false, ControllingPlayer, new BackgroundScreen(), new MainMenuScreen(true));
                    }
                }
            }
        }

        void ConfirmMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            LoadingScreen.Load(ScreenManager, false, ControllingPlayer,
                       new BackgroundScreen(),
                       new MainMenuScreen(true));
        }

        /// <summary>
        /// ゲームの描写。
        /// </summary>
        /// <param name="gameTime"> Paint time </param>
        public override void Draw(GameTime gameTime)
        {
            // The back buffer is darkened by TransitionAlpha, so the 5-second transitions fade the
            // scene in and out.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha);

            SpriteBatch batch = this.ScreenManager.SpriteBatch;

            batch.Begin();

            if (IsActive && TransitionPosition == 0f)
            {
                // These conditions match HandleInput's, so the speed-up prompt and the quit prompt
                // appear only while those inputs have an effect.
                if (listPosition + chrPosition[chrPosition.Count - 1].Y > Setting.ScreenHeight && listPosition < Setting.ScreenHeight * 0.55f)
                {
                    batch.DrawString(this.ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomRtextPos, Color.White * (1f - TransitionPosition));
                    batch.DrawString(this.ScreenManager.Font, Language.Ending_Speedup, new Vector2(WindowDrawPos.controlInRoomRtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomRtextPos.Y + 3), Color.LightGray * (1f - TransitionPosition), 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                }
                else if (listPosition + chrPosition[chrPosition.Count - 1].Y == 350f)
                {
                    batch.DrawString(this.ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White * (1f - TransitionPosition));
                    batch.DrawString(this.ScreenManager.Font, Language.Sel_quit, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), Color.LightGray * (1f - TransitionPosition), 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                }
   
                for (int i = 0; i < chrPosition.Count; i++)
                {
                    // Entries are drawn only while their screen Y lies strictly between 0 and the
                    // screen height.
                    if (chrPosition[i].Y + listPosition > 0 && chrPosition[i].Y + listPosition < Setting.ScreenHeight)
                    {
                        float alpha = 1f;
                        // The alpha fades linearly across the top 100 and bottom 100 pixels. For
                        // example, a screen Y of 50 gives alpha 0.5, and a Y of 40 pixels above
                        // the bottom edge gives 0.4.
                        if (chrPosition[i].Y + listPosition < 100)
                            alpha = (chrPosition[i].Y + listPosition) / 100;
                        else if (chrPosition[i].Y + listPosition > Setting.ScreenHeight - 100)
                            alpha = -(chrPosition[i].Y + listPosition - Setting.ScreenHeight) / 100;

                        if (i == 0)
                            batch.DrawString(this.ScreenManager.Font, Language.Ending_Start, new Vector2(chrPosition[i].X, chrPosition[i].Y + listPosition), Color.White * alpha);
                        else if (i == chrPosition.Count - 1)
                            batch.DrawString(this.ScreenManager.Font, Language.Ending_Last, new Vector2(chrPosition[i].X, chrPosition[i].Y + listPosition), Color.White * alpha);
                        else
                        {
                            // Draws frame AnimationPlace[0] of the monster's texture around its
                            // Center at the type's FaceSize, halved for a child.
                            batch.Draw(monsterTex[(int)MyGameData.InGameErasedMonster[i - 1].id, (int)MyGameData.InGameErasedMonster[i - 1].sex], new Vector2(chrPosition[i].X, chrPosition[i].Y + listPosition), AgentDatas.MonsterData[(int)MyGameData.InGameErasedMonster[i - 1].id].AnimationPlace[0], Color.White * alpha, 0, AgentDatas.MonsterData[(int)MyGameData.InGameErasedMonster[i - 1].id].Center, (MyGameData.InGameErasedMonster[i - 1].isChild ? 0.5f : 1f) * AgentDatas.MonsterData[(int)MyGameData.InGameErasedMonster[i - 1].id].FaceSize, SpriteEffects.None, 0);

                            // The origin is half the text width, so the name is centered on the
                            // sprite's X, 5 pixels below the row position.
                            batch.DrawString(this.ScreenManager.Font, MyGameData.InGameErasedMonster[i - 1].personalName, new Vector2(chrPosition[i].X, chrPosition[i].Y + listPosition + 5), Color.White * alpha, 0, new Vector2(this.ScreenManager.Font.MeasureString(MyGameData.InGameErasedMonster[i - 1].personalName).X / 2, 0), 0.8f, SpriteEffects.None, 0);
                            // A monster removed with the Language.Erase_Maou reason, or one with a
                            // negative roomNum, shows only its reason. Otherwise its room name and
                            // vocation are shown above the reason, and roomNum indexes
                            // mansion.rooms.
                            if (MyGameData.InGameErasedMonster[i - 1].reason == Language.Erase_Maou || MyGameData.InGameErasedMonster[i - 1].roomNum < 0)
                            {
                                batch.DrawString(this.ScreenManager.Font, MyGameData.InGameErasedMonster[i - 1].reason, new Vector2(chrPosition[i].X + 100, chrPosition[i].Y + listPosition), Color.White * alpha, 0, new Vector2(0, 30), 0.8f, SpriteEffects.None, 0);
                            }
                            else
                            {
                                // The (0, 30) origin raises every text line by a further 30
                                // pixels, so the room and vocation row ends up 60 above the row
                                // position and the reason 15 above it.
                                batch.DrawString(this.ScreenManager.Font, MyGameData.mansion.rooms[MyGameData.InGameErasedMonster[i - 1].roomNum].roomName, new Vector2(chrPosition[i].X + 100, chrPosition[i].Y + listPosition - 30), Color.White * alpha, 0, new Vector2(0, 30), 0.8f, SpriteEffects.None, 0);
                                batch.DrawString(this.ScreenManager.Font, Language.MonsterVocation[MyGameData.InGameErasedMonster[i - 1].vocation].Name, new Vector2(chrPosition[i].X + 210, chrPosition[i].Y + listPosition - 30), Color.White * alpha, 0, new Vector2(0, 30), 0.8f, SpriteEffects.None, 0);
                                batch.DrawString(this.ScreenManager.Font, MyGameData.InGameErasedMonster[i - 1].reason, new Vector2(chrPosition[i].X + 100, chrPosition[i].Y + listPosition + 15), Color.White * alpha, 0, new Vector2(0, 30), 0.8f, SpriteEffects.None, 0);
                            }
                        }
                    }
                }

            }
            
            batch.End();
        }

    }
}
