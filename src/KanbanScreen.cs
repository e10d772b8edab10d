/*
 * Popup list of notice-board quests. The constructor builds the list once from every index whose
 * EventFlag is non-negative and starts the selection on the current target, or on quest 1 during
 * tutorial step 7. HandleInput moves select through moveSelect, which clamps it and scrolls top so
 * the selection stays on an eight-row page; confirming calls chooseQuest. chooseQuest either
 * refuses, sets the target through setTarget, or opens a confirmation box whose Accepted handler
 * calls setTarget later. The covered flag keeps Draw showing details, rows and control hints while
 * that box holds focus.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    /// <summary>
    /// 看板（街の依頼）の画面。張り出し中の依頼（EventFlag >= 0）から、次に受ける依頼を選ぶ
    /// </summary>
    class KanbanScreen : GameScreen
    {
        ContentManager content;

        Texture2D tempTex;
        Texture2D kanbanWindowTex;
        Texture2D kanbanStarTex;

        /// <summary>
        /// 張り出し中の依頼番号
        /// </summary>
        List<int> quests = new List<int>();
        /// <summary>
        /// questsの中で選んでいる位置
        /// </summary>
        int select;
        /// <summary>
        /// 一覧の一番上に出ている位置
        /// </summary>
        int top;
        /// <summary>
        /// 依頼変更の確認を出している間も描く
        /// </summary>
        bool covered;

        const int PageSize = 8;
        static Vector2 listPos = new Vector2(560, 80);
        const int listWidth = 600;
        const int listHeight = 56;

        public KanbanScreen()
        {
            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);

            // Indexes are added in ascending order, so quests is sorted and a row maps back to its
            // quest number through quests[i].
            for (int i = 0; i < Language.kanbanEvent.Length; i++)
            {
                if (MyGameData.maouData.EventFlag[i] >= 0)
                {
                    quests.Add(i);
                }
            }

            // チュートリアル中はチュートリアルの依頼、それ以外は今受けている依頼から
            if (MyGameData.maouData.StartTutorial == 7)
                select = quests.IndexOf(1);
            else
                select = quests.IndexOf(MyGameData.mansion.kanbanTarget);
            // IndexOf gives -1 when the wanted quest is not listed; falling back to 0 keeps select
            // a valid index whenever the list is non-empty.
            if (select < 0)
                select = 0;
            // Aligns top to the start of the page holding the selection; e.g. select 11 gives top
            // 8, showing rows 8 to 15.
            top = select - select % PageSize;

            MyGameData.maouData.AddTutorialScreen(3);
        }

        public override void LoadContent()
        {
            // The manager is created once and reused; UnloadContent releases what it loaded.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            kanbanWindowTex = content.Load<Texture2D>("window\\window_kanban");
            kanbanStarTex = content.Load<Texture2D>("window\\star");
            // A 1x1 white pixel that Draw stretches and tints to paint bars, row backgrounds and
            // borders.
            tempTex = new Texture2D(ScreenManager.GraphicsDevice, 1, 1);
            tempTex.SetData(new Color[] { Color.White });

            // Resets the game's elapsed time after loading, so the load time is not counted as one
            // long frame.
            ScreenManager.Game.ResetElapsedTime();
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        /// <summary>
        /// 一覧のi番目の行の枠
        /// </summary>
        Rectangle listRect(int i)
        {
            // Rows are placed relative to top, 56 pixels apart, and the 6-pixel cut leaves a gap
            // between them; e.g. i = top + 2 gives Y = 80 + 112 = 192.
            return new Rectangle((int)listPos.X, (int)listPos.Y + (i - top) * listHeight, listWidth, listHeight - 6);
        }

        /// <summary>
        /// 選択を動かして、見えるところまで一覧をずらす
        /// </summary>
        void moveSelect(int newSelect)
        {
            // Clamped to 0..Count-1, so page jumps past either end stop on the first or last
            // quest.
            if (newSelect < 0)
                newSelect = 0;
            if (newSelect > quests.Count - 1)
                newSelect = quests.Count - 1;
            // The cursor sound plays only on a real change, so pushing against an end or hovering
            // the same row stays silent.
            if (newSelect != select)
            {
                select = newSelect;
                Sound.PlaySE("CursorMagnet");
            }
            // Scrolls only as far as needed; e.g. with top 0 and select moving to 8, top becomes 1
            // and rows 1 to 8 are shown.
            if (select < top)
                top = select;
            if (select >= top + PageSize)
                top = select - PageSize + 1;
        }

        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            PlayerIndex player;

            if (input.IsMenuUp(ControllingPlayer))
                moveSelect(select - 1);
            if (input.IsMenuDown(ControllingPlayer))
                moveSelect(select + 1);

            // Q/Eでページ、ホイールで1行ずつ
            if (input.IsNewKeyPress(Keys.Q, ControllingPlayer, out player))
                moveSelect(select - PageSize);
            if (input.IsNewKeyPress(Keys.E, ControllingPlayer, out player))
                moveSelect(select + PageSize);
            if (input.CurrentMouseState.ScrollWheelValue != input.LastMouseState.ScrollWheelValue)
                moveSelect(select + (input.LastMouseState.ScrollWheelValue - input.CurrentMouseState.ScrollWheelValue) / 120);

            // マウスを使っているときは指している行を選ぶ
            int over = -1;
            // Hover selection applies only once TempData.mouseUse has reached
            // Setting.MouseUseDelay.
            if (TempData.mouseUse >= Setting.MouseUseDelay)
            {
                // Only visible rows are tested; over records the hovered row, which later decides
                // whether a click counts.
                for (int i = top; i < quests.Count && i < top + PageSize; i++)
                {
                    if (listRect(i).Contains(input.CurrentMouseState.X, input.CurrentMouseState.Y))
                    {
                        over = i;
                        moveSelect(i);
                    }
                }
            }

            if (input.IsMenuSelect(ControllingPlayer, out player))
            {
                // クリックは行の上だけ
                if (!input.IsNewLeftClick() || over >= 0)
                    chooseQuest();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out player))
            {
                Sound.PlaySE("Cancel");
                // A false argument fades out over TransitionOffTime before removal.
                ExitScreen(false);
            }
        }

        /// <summary>
        /// 選んでいる依頼を受ける
        /// </summary>
        void chooseQuest()
        {
            int quest = quests[select];
            int now = MyGameData.mansion.kanbanTarget;

            if (MyGameData.maouData.StartTutorial == 7)
            {
                // チュートリアルではチュートリアルの依頼しか受けられない
                if (quest != 1)
                {
                    Sound.PlaySE("SelectMiss");
                    return;
                }
                MyGameData.mansion.kanbanTarget = 1;
                // When CheckStartTutorial returns true, every screen is cleared and tutorial 13 is
                // queued before this screen exits.
                if (MyGameData.maouData.CheckStartTutorial())
                {
                    EventControl.RemoveAllScreen();
                    MyGameData.maouData.AddTutorial(new int[] { 13 });
                }
                Sound.PlaySE("Select");
                ExitScreen(false);
            }
            else if (quest != now && now != 0 && MyGameData.maouData.EventFlag[now] > 0)
            {
                // 途中まで進んだ依頼をやめるときは確認する
                MessageBoxScreen messagebox = new MessageBoxScreen(Language.ChangeEventDialogue);
                messagebox.Accepted += ChangeEventMessageBoxAccepted;
                messagebox.Cancelled += ChangeEventMessageBoxCanceled;
                ScreenManager.AddScreen(messagebox, ControllingPlayer);
                // While the box has focus IsActive is false, so this flag keeps Draw rendering the
                // screen; both handlers clear it.
                covered = true;
                Sound.PlaySE("Select");
            }
            else
            {
                setTarget(quest);
            }
        }

        /// <summary>
        /// 依頼を変える。やめた依頼は最初の部隊からやり直しになる
        /// </summary>
        void setTarget(int quest)
        {
            int now = MyGameData.mansion.kanbanTarget;
            if (quest != now && now != 0)
            {
                // Progress on the abandoned quest drops to 0, which is still non-negative, so it
                // stays on the list; quest 0 is never reset.
                MyGameData.maouData.EventFlag[now] = 0;
            }
            MyGameData.mansion.kanbanTarget = quest;
            Sound.PlaySE("Select");
            ExitScreen(false);
        }

        void ChangeEventMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            covered = false;
            // Reads quests[select] when the box is accepted instead of storing the quest, so
            // whatever row is selected at that moment is the one switched to.
            setTarget(quests[select]);
        }
        void ChangeEventMessageBoxCanceled(object sender, PlayerIndexEventArgs e)
        {
            Sound.PlaySE("Cancel");
            covered = false;
        }

        /// <summary>
        /// 難しさの星（window/starはDifficultyMax段の縦並び）
        /// </summary>
        void drawStar(SpriteBatch spriteBatch, Vector2 pos, int difficulty, float scale)
        {
            // Each star row of the strip is Height / DifficultyMax tall, and the row at index
            // difficulty is cut out; e.g. a 300-pixel strip with DifficultyMax 5 gives 60-pixel
            // rows, and difficulty 2 starts at y 120.
            int h = kanbanStarTex.Height / Setting.DifficultyMax;
            spriteBatch.Draw(kanbanStarTex, pos, new Rectangle(0, h * difficulty, kanbanStarTex.Width, h), Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
        }

        public override void Draw(GameTime gameTime)
        {
            // Darkens whatever is beneath by two-thirds of TransitionAlpha, up to 170 of 255 when
            // fully shown.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();

            // 依頼0（いつもの襲撃）はいつも張り出されているので一覧は空にならない
            if (IsActive || covered)
            {
                int quest = quests[select];
                KanbanEvent kanban = Language.kanbanEvent[quest];

                #region 選んでいる依頼
                spriteBatch.Draw(kanbanWindowTex, WindowDrawPos.windowPos, new Rectangle(0, 0, 371, 200), Color.White);
                spriteBatch.DrawString(ScreenManager.Font, kanban.Name, WindowDrawPos.KanbanMesQuestPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                // いつもの襲撃は館の大きさが難しさ
                drawStar(spriteBatch, WindowDrawPos.KanbanMesDiffPos, quest == 0 ? MyGameData.mansion.mansionType : kanban.Difficulty, 1);

                if (quest != 0)
                {
                    // 達成バー：倒した部隊の数 / 部隊の数
                    Rectangle bar = WindowDrawPos.KanbanTasseiBarRect;
                    string tassei;
                    // Quest 26 pairs its progress with Language.Mes_Hatena in place of a party
                    // count and draws no bar.
                    if (quest == 26)
                    {
                        tassei = MyGameData.maouData.EventFlag[quest] + "/" + Language.Mes_Hatena;
                    }
                    else
                    {
                        tassei = MyGameData.maouData.EventFlag[quest] + "/" + kanban.Partys.Count;
                        spriteBatch.Draw(tempTex, new Rectangle(bar.X - 2, bar.Y - 2, bar.Width + 4, bar.Height + 4), WindowDrawPos.fColor);
                        spriteBatch.Draw(tempTex, bar, Color.White);
                        // Fill width is proportional to progress; multiplying before dividing
                        // keeps integer precision, e.g. width 200 with 3 of 5 parties gives 120
                        // pixels.
                        spriteBatch.Draw(tempTex, new Rectangle(bar.X, bar.Y, bar.Width * MyGameData.maouData.EventFlag[quest] / kanban.Partys.Count, bar.Height), new Color(100, 192, 171));
                    }
                    spriteBatch.DrawString(ScreenManager.Font, tassei, new Vector2(bar.X + bar.Width + 6, bar.Y - 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

                    // 報酬
                    Vector2 pos = new Vector2(WindowDrawPos.windowPos.X + 20, WindowDrawPos.windowPos.Y + 220);
                    spriteBatch.DrawString(ScreenManager.Font, kanban.GetMoney + Language.Win_Gold, pos, Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                    // A negative GetKagu or GetMonster means that reward is absent; each reward
                    // shown moves the next line down 30 pixels.
                    if (kanban.GetKagu >= 0)
                    {
                        pos.Y += 30;
                        // furnitureDict turns the reward id into an index into Language.furniture.
                        spriteBatch.DrawString(ScreenManager.Font, Language.Mes_KanbanAddKagu.Replace("#", Language.furniture[TempData.furnitureDict[kanban.GetKagu]].Name), pos, Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                    }
                    if (kanban.GetMonster >= 0)
                    {
                        pos.Y += 30;
                        spriteBatch.DrawString(ScreenManager.Font, Language.Mes_KanbanAddMonster.Replace("#", Language.MonsterTypeName[kanban.GetMonster]), pos, Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                    }
                }
                #endregion

                #region 一覧
                for (int i = top; i < quests.Count && i < top + PageSize; i++)
                {
                    Rectangle rect = listRect(i);
                    Color back;
                    // The selection colour wins over the current-target colour when a row is both.
                    if (i == select)
                        back = new Color(255, 255, 180);
                    else if (quests[i] == MyGameData.mansion.kanbanTarget)
                        back = new Color(220, 240, 200);
                    else
                        back = new Color(250, 240, 220);
                    spriteBatch.Draw(tempTex, new Rectangle(rect.X - 2, rect.Y - 2, rect.Width + 4, rect.Height + 4), WindowDrawPos.fColor);
                    spriteBatch.Draw(tempTex, rect, back);

                    KanbanEvent item = Language.kanbanEvent[quests[i]];
                    spriteBatch.DrawString(ScreenManager.Font, item.Name, new Vector2(rect.X + 12, rect.Y + 10), WindowDrawPos.fColor, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                    drawStar(spriteBatch, new Vector2(rect.X + 330, rect.Y + 12), quests[i] == 0 ? MyGameData.mansion.mansionType : item.Difficulty, 0.6f);
                    if (quests[i] != 0)
                    {
                        string money = item.GetMoney + Language.Win_Gold;
                        // Setting the origin to the text width right-aligns the amount 12 pixels
                        // inside the row's right edge.
                        spriteBatch.DrawString(ScreenManager.Font, money, new Vector2(rect.X + rect.Width - 12, rect.Y + 10), WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(money).X, 0), 0.7f, SpriteEffects.None, 0);
                    }
                }

                // 説明
                spriteBatch.DrawString(ScreenManager.Font, kanban.Description, new Vector2(listPos.X, listPos.Y + PageSize * listHeight + 10), Color.White, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                #endregion

                #region ControlButton
                Vector2 cpos = new Vector2(600, 616);
                // The paging hint appears only when the list exceeds one page, and its text
                // follows whether the mouse is in use, matching wheel scrolling versus Q/E paging.
                if (quests.Count > PageSize)
                {
                    spriteBatch.DrawString(ScreenManager.ButtonFont, "E", cpos, Color.White);
                    spriteBatch.DrawString(ScreenManager.Font, TempData.mouseUse >= Setting.MouseUseDelay ? Language.Mes_controlScroll : Language.Mes_controlPageChange, new Vector2(cpos.X + ScreenManager.ButtonFont.MeasureString("E").X, cpos.Y + 3), Color.White, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                }
                cpos = new Vector2(788, 616);
                spriteBatch.DrawString(ScreenManager.ButtonFont, "A", cpos, Color.White);
                spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuySelect, new Vector2(cpos.X + ScreenManager.ButtonFont.MeasureString("A").X, cpos.Y + 3), Color.White, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                cpos = new Vector2(936, 616);
                spriteBatch.DrawString(ScreenManager.ButtonFont, "B", cpos, Color.White);
                spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlReject, new Vector2(cpos.X + ScreenManager.ButtonFont.MeasureString("B").X, cpos.Y + 3), Color.White, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                #endregion
            }

            spriteBatch.End();
        }
    }
}
