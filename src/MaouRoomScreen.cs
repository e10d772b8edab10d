/*
 * Runs the pop-up room screen, which has a seven-entry menu and three sub-pages: building an
 * expansion, browsing the monster and hero encyclopedia, and reading play records. The field
 * selectState picks the active page. Update moves the cursor by mouse hit-testing over the
 * position lists built in setinit, and HandleInput changes selectState, oldCursorSerial and
 * cursorControl.Target on confirm and cancel. Draw renders whatever those three values describe.
 * The page changes are spread over both methods, so each one depends on the other setting them
 * consistently. Serials keep entry kinds apart: 0–6 are menu entries, 200+ are races, 250+ are
 * hero groups and 2000+ are single monsters or heroes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Maison;

namespace Maison
{
    /// <summary>
    /// 魔物部屋画面
    /// </summary>
    class MaouRoomScreen : GameScreen
    {
        /// <summary>
        /// Seven menu entries with serials 0–6. Update hit-tests them against the mouse in state 0,
        /// and Draw uses them to index Language.Mes_InRoomMaouSel and Mes_InRoomMaouDesc.
        /// </summary>
        List<PointList> selPosition = new List<PointList>();
        /// <summary>
        /// Ten roster slots for the encyclopedia's first page, indexed y*2+x over a 2-by-5 grid.
        /// Slots 0–6 carry race serials 200–206. Slots 7–9 carry hero-group serials from 250
        /// upward.
        /// </summary>
        List<PointList> chrPosition = new List<PointList>();
        /// <summary>
        /// Slots of the detail page for the race or hero group that is open. Each serial is 2000
        /// plus a monster or hero id, and the list is rebuilt every time a group is opened.
        /// </summary>
        List<PointList> chdPosition = new List<PointList>();
        /// <summary>
        /// Eight fixed grid coordinates for the detail page. Its Count (8) is also passed to
        /// getHeroList and used as the serial step between hero-group slots.
        /// </summary>
        List<Vector2> chdVector = new List<Vector2>();
        ContentManager content;
        Texture2D tempTex;
        Texture2D fukidashiTex;
        Texture2D desTex;
        Texture2D stateAnimTex;
        Texture2D roomBackTex;
        Texture2D piyoTex;
        Texture2D monsterWindowTex, heroWindowTex;
        Texture2D iconMagicFTex, iconButuriFTex, iconMagicKTex, iconButuriKTex;
        /// <summary>
        /// Holds the highlighted serial in Target, with -1 meaning nothing is selected. pointList
        /// is refilled from Update each frame with the entries the cursor can move between.
        /// </summary>
        CursorControl cursorControl;
        /// <summary>
        /// 0 is the top menu, 1 the expansion page, 2 the encyclopedia and 3 the records.
        /// HandleInput sets it to the confirmed menu index plus one.
        /// </summary>
        int selectState;
        /// <summary>
        /// In states 1–3 this holds the menu index that was confirmed (below 100). In state 2 it
        /// holds 1 while the roster is shown, and the race or hero-group serial (200 and up) while
        /// a detail page is open. The cancel handling tells the two apart with the test against
        /// 100.
        /// </summary>
        int oldCursorSerial;
        /// <summary>
        /// Mood stage of the selected race. HandleInput and the constructor fill it on a 0–4 scale,
        /// and Draw overwrites it on a 0–19 scale before using it as an index.
        /// </summary>
        int tLove;
        /// <summary>
        /// One mood animation for each of the seven races, indexed the same way as the roster slots
        /// 0–6 and shuzokuMood.
        /// </summary>
        Animation[] stateAnim = new Animation[7];

        /// <summary>
        /// True when the screen was opened straight onto a monster's detail page. In that case
        /// cancelling from the roster closes the screen instead of returning to the menu.
        /// </summary>
        bool startZukan;
        /// <summary>
        /// Goes from 0 up to 1 in Update and scales only the pulse of the highlighted menu entry.
        /// At 0 the highlighted entry sits still at scale 0.8.
        /// </summary>
        float selectionFade;

        /// <summary>
        /// Opens on the top menu. startZukan must be set before setinit, because setinit reads it
        /// to decide whether to queue a tutorial.
        /// </summary>
        public MaouRoomScreen()
        {
            startZukan = false;
            setinit();
        }

        /// <summary>
        /// Opens directly on the detail page of checkMonster's race, with that monster highlighted
        /// and the mouse moved onto it. selectionFade starts at 1 so there is no fade-in.
        /// </summary>
        public MaouRoomScreen(int checkMonster)
        {
            startZukan = true;
            selectionFade = 1;
            // setinit resets selectState and oldCursorSerial and builds chdVector, so the
            // assignments below must come after this call.
            setinit();
            selectState = 2;
            // Same encoding as choosing a race on the roster, for example race 3 gives serial 203.
            // A later cancel sees a value of 100 or more and goes back to the roster, not to the
            // menu.
            oldCursorSerial = 200 + AgentDatas.MonsterData[checkMonster].Shuzoku;
            List<int> ids = new List<int>();
            // Serials from 250 up belong to hero groups, so only race serials take the monster
            // branch.
            if (oldCursorSerial < 250)
            {
                ids = AgentDatas.getMonsterList(oldCursorSerial % 200);
                //仲間にした数で好感度段階をセット
                tLove = 4;
                // Puts mood into stages of 0.2: the first i where mood is below (i+1)*0.2 becomes
                // tLove, and 4 is kept if none matches. For example, a mood of 0.33 fails the 0.2
                // test and passes the 0.4 test, so tLove becomes 1.
                for (int i = 0; i < 4; i++)
                {
                    if (MyGameData.mansion.shuzokuMood[oldCursorSerial % 200] < ((float)i + 1) * 0.2f)
                    {
                        tLove = i;
                        break;
                    }
                }
            }
            else
            {
                // The third argument is true only for the boss group's serial.
                ids = AgentDatas.getHeroList(oldCursorSerial % 250, chdVector.Count, (oldCursorSerial % 250 == AgentDatas.getBossNumber()));
            }
            // Highlights the requested monster directly, without going through the roster.
            cursorControl.Target = 2000 + checkMonster;
            chdPosition.Clear();
            for (int i = 0; i < ids.Count; i++)
            {
                // Only as many ids as there are chdVector slots (8) can be placed. ids[i] beyond
                // that index would be out of range.
                chdPosition.Add(new PointList(chdVector[i], 2000 + ids[i]));
                if (ids[i] == checkMonster)
                {
                    // Moves the pointer onto the requested monster's slot, so the mouse hit-test
                    // in Update keeps it highlighted instead of clearing Target.
                    Setting.SetMousePosition((int)chdVector[i].X, (int)chdVector[i].Y);
                }
            }

            // Picks a mood animation per race: below 0.2 Attack_Left, below 0.4 Sad, from 0.8
            // Burn, from 0.6 BigBurn, and None for 0.4 up to 0.6. The 0.8 test has to come before
            // the 0.6 test, or Burn would never be chosen. HandleInput repeats the same ladder.
            for (int i = 0; i < 7; i++)
            {
                if (MyGameData.mansion.shuzokuMood[i] < (0.2f))
                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Attack_Left);
                else if (MyGameData.mansion.shuzokuMood[i] < (0.4f))
                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Sad);
                else if (MyGameData.mansion.shuzokuMood[i] >= (0.8f))
                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Burn);
                else if (MyGameData.mansion.shuzokuMood[i] >= (0.6f))
                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.BigBurn);
                else AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.None);
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        void setinit()
        {
            // Shared set-up for both constructors. It resets the page state and builds every
            // position list.
            this.IsPopup = true;
            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);

            // Both values are overwritten by the encyclopedia constructor after this method
            // returns.
            selectState = 0;
            oldCursorSerial = -1;

            cursorControl = new CursorControl();
            // Target 0 highlights the first menu entry before any input arrives.
            cursorControl.Target = 0;

            selPosition.Clear();
            // Entries are spaced one maouRoomSelHeight apart, and from index 3 on an extra height
            // is added. For example, entry 3 sits at base + 4h, not 3h, which leaves a gap between
            // the three page entries and the four screen-opening ones.
            for (int i = 0; i < 7; i++)
            {
                selPosition.Add(new PointList(new Vector2(WindowDrawPos.maouRoomSelPos.X, WindowDrawPos.maouRoomSelPos.Y + WindowDrawPos.maouRoomSelHeight * i + (i >= 3 ? WindowDrawPos.maouRoomSelHeight : 0)), i));
            }


            //開放可能な魔物、魔物名、座標、拡大率
            //選択座標
            //開放可能な配下
            for (int y = 0; y < 2; y++)
                for (int x = 0; x < 4; x++)
                    chdVector.Add(new Vector2(640 + 110 * x, 140 + 80 * y));

            //魔物リスト
            for (int y = 0; y < 5; y++)
                for (int x = 0; x < 2; x++)
                {
                    // Grid cells 0–6 become races. Cell 9 becomes the boss group with serial 250 +
                    // boss number. Cells 7 and 8 become hero groups 250 + 8*0 and 250 + 8*1, which
                    // are 250 and 258.
                    if (y * 2 + x < 7)
                        chrPosition.Add(new PointList(new Vector2(620 + 250 * x, 180 + 100 * y), 200 + y * 2 + x));//200を足すのは、数字と界隈を区別するため。マジック。大丈夫ｗ
                    else if (y * 2 + x == 9)
                    {
                        //最後、ボス
                        chrPosition.Add(new PointList(new Vector2(620 + 250 * x, 180 + 100 * y), 250 + AgentDatas.getBossNumber()));
                    }
                    else
                        chrPosition.Add(new PointList(new Vector2(620 + 250 * x, 180 + 100 * y), 250 + chdVector.Count * (y * 2 + x - 7)));
                }

            // Each animation must exist before either constructor calls ChangeState on it through
            // ref.
            for (int i = 0; i < 7; i++)
                stateAnim[i] = new Animation();

            // A tutorial is queued only when the screen is opened as the normal menu.
            if (!startZukan)
                MyGameData.maouData.AddTutorialScreen(4);
        }

        /// <summary>
        /// Load graphics content for the game.
        /// </summary>
        public override void LoadContent()
        {
            // Keeps an existing ContentManager if LoadContent runs again on the same screen.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            //仮テクスチャ
            tempTex = new Texture2D(ScreenManager.GraphicsDevice, 1, 1);
            // A 1x1 white texture made in code. ContentManager does not own it, so UnloadContent
            // disposes it separately.
            tempTex.SetData(new Color[] { Color.White });

            desTex = content.Load<Texture2D>("window\\sel_des");
            fukidashiTex = content.Load<Texture2D>("inroom\\room_fukidashi");
            piyoTex = content.Load<Texture2D>("const\\const_piyomaster");//このピヨはコンストフォルダから読むように！
            roomBackTex = content.Load<Texture2D>("inroom\\room_window");
            monsterWindowTex = content.Load<Texture2D>("window\\window_zukan_mon");
            heroWindowTex = content.Load<Texture2D>("window\\window_zukan_bra");
            iconButuriFTex = content.Load<Texture2D>("window\\attack_be");
            iconButuriKTex = content.Load<Texture2D>("window\\attack_bk");
            iconMagicFTex = content.Load<Texture2D>("window\\attack_me");
            iconMagicKTex = content.Load<Texture2D>("window\\attack_mk");
            stateAnimTex = content.Load<Texture2D>(StateAnimData.AnimTag);

            // once the load has finished, we use ResetElapsedTime to tell the game's
            // timing mechanism that we have just finished a very long frame, and that
            // it should not try to catch up.
            ScreenManager.Game.ResetElapsedTime();
        }


        /// <summary>
        /// Unload graphics content used by the game.
        /// </summary>
        public override void UnloadContent()
        {
            // Releases every asset loaded through content. tempTex was created directly and needs
            // its own Dispose.
            content.Unload();
            tempTex.Dispose();
        }

        /// <summary>
        /// Updates the state of the game.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first so that IsActive reflects this frame's transition state.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {
                double totalms = gameTime.ElapsedGameTime.TotalMilliseconds;
                // Multiplying by 4 makes selectionFade go from 0 to 1 in 0.25 s. For example,
                // after 0.1 s it is 0.4.
                float delta = (float)gameTime.ElapsedGameTime.TotalSeconds * 4;
                selectionFade = Math.Min(selectionFade + delta, 1);

                // Remembers the highlight from before this frame, so the cursor sound plays only
                // when the mouse moves to a different entry.
                int oldTarget = cursorControl.Target;
                CMouseState mouse = Setting.GetMouseState();
                bool wasUsed = false;

                // All seven mood animations advance every frame, even when the roster is not
                // shown.
                for (int i = 0; i < 7; i++)
                    AnimationUpdate.StateAnimUpdate(totalms, ref stateAnim[i]);

                //カーソル処理
                if (selectState == 0)
                {
                    //ポジションのリスト登録
                    foreach (PointList point in selPosition)
                        cursorControl.pointList.Add(point);

                    // In the menu the cursor update runs before the mouse test, so a mouse hit
                    // decides Target for this frame.
                    cursorControl.Update(totalms);

                    // The mouse is hit-tested only once TempData.mouseUse reaches
                    // Setting.MouseUseDelay. Before that, keyboard movement through cursorControl
                    // keeps the selection.
                    if (TempData.mouseUse >= Setting.MouseUseDelay)
                    {
                        for (int item = 0; item < selPosition.Count; item++)
                        {
                            // The hit box covers the entry's text measured at the 0.8 draw scale
                            // and 15 px above and below its anchor. This matches the vertical
                            // origin of 15 that Draw uses.
                            if (mouse.X >= selPosition[item].point.X && mouse.X <= selPosition[item].point.X + ScreenManager.Font.MeasureString(Language.Mes_InRoomMaouSel[item]).X * 0.8f && mouse.Y >= selPosition[item].point.Y - 15 && mouse.Y <= selPosition[item].point.Y + 15)
                            {
                                if (oldTarget != item)
                                {
                                    cursorControl.Target = item;
                                    Sound.PlaySE("CursorMagnet");
                                }
                                wasUsed = true;
                                break;
                            }
                        }
                        // When the mouse is active but over no entry, the highlight is cleared,
                        // which also hides the description box in Draw.
                        if (!wasUsed)
                            cursorControl.Target = -1;
                    }
                }
                else if (selectState == 2)//説明見るとき
                {
                    //ポジションのリスト登録
                    if (oldCursorSerial == 1)
                        foreach (PointList point in chrPosition)
                            cursorControl.pointList.Add(point);
                    else
                        foreach (PointList point in chdPosition)
                            cursorControl.pointList.Add(point);

                    // On the roster (oldCursorSerial 1) the candidates are chrPosition. On a
                    // detail page they are chdPosition.
                    if (TempData.mouseUse >= Setting.MouseUseDelay)
                    {
                        // The nearest slot within 40 units wins. far shrinks to each closer hit,
                        // so a later slot replaces an earlier one only if it is nearer.
                        float far = 40;
                        bool found = false;
                        // X is stretched by 1.2 on both sides and the mouse is moved down by 35,
                        // so hits favour slots the pointer is just above. For example, mouse
                        // (700,150) against slot (720,180) gives m=(840,185) and p=(864,180), so
                        // d≈24.5, which is a hit.
                        Vector2 m = new Vector2(mouse.X * 1.2f, mouse.Y + 35);
                        foreach (PointList p in cursorControl.pointList)
                        {
                            float d = Vector2.Distance(new Vector2(p.point.X * 1.2f, p.point.Y), m);
                            if (d < far)
                            {
                                far = d;
                                found = true;
                                if (cursorControl.Target != p.serial)
                                {
                                    cursorControl.Target = p.serial;
                                    Sound.PlaySE("CursorMagnet");
                                }
                            }
                        }
                        // Missing every slot clears the highlight, and Draw then hides the cursor
                        // and the description.
                        if (!found)
                            cursorControl.Target = -1;
                    }
                    // On the encyclopedia page the cursor update runs after the mouse test, so it
                    // starts from the Target just chosen.
                    cursorControl.Update(totalms);
                }
                else
                    cursorControl.Update(totalms);

                // Runs on every active frame. Draw's money colours compare TempData.viewMoney with
                // the real money value.
                TempData.Update(ref MyGameData.mansion.money);
            }
        }

        /// <summary>
        /// Lets the game respond to player input. Unlike the Update method,
        /// this will only be called when the gameplay screen is active.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // ControllingPlayer.Value below throws if the screen was added without a controlling
            // player.
            if (input == null)
                throw new ArgumentNullException("input");

            // Look up inputs for the active player profile.
            int playerIndex = (int)ControllingPlayer.Value;

            // The arrow keys build a direction vector that the cursor reads as targetPosition.
            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];
            Vector2 rs = Vector2.Zero;
            
            if (keyboardState.IsKeyDown(Keys.Left))
                rs.X--;
            if (keyboardState.IsKeyDown(Keys.Right))
                rs.X++;
            if (keyboardState.IsKeyDown(Keys.Up))
                rs.Y--;
            if (keyboardState.IsKeyDown(Keys.Down))
                rs.Y++;

            // A diagonal has length √2, and normalizing it keeps diagonal movement as fast as
            // straight movement.
            if (rs.Length() > 1)
                rs.Normalize();
            cursorControl.targetPosition = rs;

            PlayerIndex pi;
            // Menu entries 3–6 open another screen on top of this one and leave selectState
            // unchanged. Entries 0–2 switch this screen's page.
            if (input.IsMenuSelect(ControllingPlayer, out pi))
            {
                if (selectState == 0)
                {
                    if (cursorControl.Target == 3)
                    {
                        // Only the save entry changes the capture flags before opening its menu.
                        ScreenManager.IsCapture = false;
                        ScreenManager.ShouldCapture = true;
                        ScreenManager.AddScreen(new BackgroundScreen(), ControllingPlayer);
                        ScreenManager.AddScreen(new SaveLoadMenuScreen(Language.Sel_save), ControllingPlayer);
                        // TransitionOnTime is set to zero so that this screen returns without a
                        // transition once the opened screen closes.
                        TransitionOnTime = TimeSpan.Zero;
                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target == 4)
                    {
                        ScreenManager.AddScreen(new BackgroundScreen(), ControllingPlayer);
                        ScreenManager.AddScreen(new SaveLoadMenuScreen(Language.Sel_load), ControllingPlayer);
                        TransitionOnTime = TimeSpan.Zero;
                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target == 5)
                    {
                        ScreenManager.AddScreen(new BackgroundScreen(), ControllingPlayer);
                        ScreenManager.AddScreen(new OptionsMenuScreen(), ControllingPlayer);
                        TransitionOnTime = TimeSpan.Zero;
                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target == 6)
                    {
                        ScreenManager.AddScreen(new BackgroundScreen(), ControllingPlayer);
                        ScreenManager.AddScreen(new TutorialScreen(), ControllingPlayer);
                        TransitionOnTime = TimeSpan.Zero;
                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target >= 0)
                    {
                        // Stores the menu index that was confirmed. The cancel branch reads it
                        // back to restore the highlight.
                        oldCursorSerial = cursorControl.Target;
                        // 0→1 is the expansion page, 1→2 the encyclopedia and 2→3 the records.
                        selectState = cursorControl.Target + 1;
                        Sound.PlaySE("Select");

                        if (cursorControl.Target == 1)
                        {
                            // A keyboard or pad confirm puts the cursor on the first race (serial
                            // 200). A mouse click leaves Target at -1, and the next mouse test
                            // picks the slot.
                            if (!input.IsNewLeftClick())
                                cursorControl.Target = 200;
                            else
                                cursorControl.Target = -1;

                            //周囲する配下のモードで既にカーソルがずれているので
                            for (int i = 0; i < 7; i++)
                            {
                                // Refreshes every race's mood animation each time the encyclopedia
                                // is entered, using the same thresholds as the constructor.
                                if (MyGameData.mansion.shuzokuMood[i] < (0.2f))
                                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Attack_Left);
                                else if (MyGameData.mansion.shuzokuMood[i] < (0.4f))
                                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Sad);
                                else if (MyGameData.mansion.shuzokuMood[i] >= (0.8f))
                                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.Burn);
                                else if (MyGameData.mansion.shuzokuMood[i] >= (0.6f))
                                    AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.BigBurn);
                                else AnimationUpdate.ChangeState(ref stateAnim[i], AnimationState.None);
                            }
                        }
                    }
                }
                else if (selectState == 1 && CheckBuild() == 4)
                {
                    //１つ目は増築にのみ適応
                    TempData.targetMansionType = MyGameData.mansion.mansionType + 1;
                    TempData.koujiState = KoujiState.Init;
                    // The cost is read with the current mansionType as index and is subtracted
                    // only after CheckBuild has confirmed there is enough money.
                    MyGameData.mansion.money -= Setting.ZoutikuMoney[MyGameData.mansion.mansionType];
                    MyGameData.mansion.kanbanTarget = 0;
                    MyGameData.mansion.weatherLock = false;

                    // After the expansion is queued the screen closes at once, with no return to
                    // the menu.
                    ExitScreen(false);
                }
                else if (selectState == 2 && oldCursorSerial == 1 && cursorControl.Target >= 200)
                {//配下図鑑
                    // Remembers the opened group's serial, which switches Draw from the roster to
                    // the detail page and lets cancel go back to it.
                    oldCursorSerial = cursorControl.Target;
                    Sound.PlaySE("Select");

                    List<int> ids = new List<int>();
                    // This repeats the constructor's logic: race serials list monsters and set
                    // tLove in 0.2 steps, and hero serials ask getHeroList for the group at serial
                    // % 250.
                    if (oldCursorSerial < 250)//配下1-7
                    {
                        ids = AgentDatas.getMonsterList(oldCursorSerial % 200);
                        //仲間にした数で好感度段階をセット
                        tLove = 4;
                        for (int i = 0; i < 4; i++)
                        {
                            if (MyGameData.mansion.shuzokuMood[oldCursorSerial % 200] < ((float)i + 1) * 0.2f)
                            {
                                tLove = i;
                                break;
                            }
                        }
                    }
                    else//勇者较
                        ids = AgentDatas.getHeroList(oldCursorSerial % 250, chdVector.Count, (oldCursorSerial % 250 == AgentDatas.getBossNumber()));
                    // The old detail slots are discarded, so a group with fewer ids leaves no
                    // stale entries.
                    chdPosition.Clear();
                    for (int i = 0; i < ids.Count; i++)
                        chdPosition.Add(new PointList(chdVector[i], 2000 + ids[i]));

                    // ids[0] throws ArgumentOutOfRangeException when the returned list is empty.
                    // The rebuild above needs at most chdVector.Count (8) entries.
                    if (!input.IsNewLeftClick())
                        cursorControl.Target = 2000 + ids[0];
                    else
                        cursorControl.Target = -1;
                }
            }

            // Back has three levels: from a detail page to the roster, from any page to the menu,
            // and from the menu out of the screen.
            if (input.IsMenuCancel(ControllingPlayer, out pi))
            {
                // Below 100 means a page reached straight from the menu, so this covers the
                // roster, the expansion page and the records but not a detail page.
                if (selectState > 0 && oldCursorSerial < 100)
                {
                    // When the screen was opened on a monster, going back past the roster closes
                    // it instead of showing the menu.
                    if (startZukan)
                        ExitScreen(false);
                    else
                    {
                        // Returning to the menu highlights the entry that was left, unless the
                        // cancel was a right click.
                        selectState = 0;
                        if (!input.IsNewRightClick())
                            cursorControl.Target = oldCursorSerial;
                        else
                            cursorControl.Target = -1;
                    }
                }
                else if (selectState == 2)
                {
                    // From a detail page the cursor goes back onto the group's roster slot, and
                    // oldCursorSerial returns to the roster marker 1.
                    if (!input.IsNewRightClick())
                        cursorControl.Target = oldCursorSerial;
                    else
                        cursorControl.Target = -1;
                    oldCursorSerial = 1;
                }
                else
                    ExitScreen(false);

                // The cancel sound plays for every cancel, including the ones that close the
                // screen.
                Sound.PlaySE("Cancel");
            }
        }

        /// <summary>
        /// Draws the gameplay screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Darkens the screens underneath to two thirds of the transition alpha, because the
            // screen is a pop-up.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();

            if (IsActive)
            {
                double seconds = gameTime.TotalGameTime.TotalSeconds;
                // pulsate runs from 0 to 2, so the selected item pulses
                // between scale 0.8 and 0.9 about once per 1.05 s.
                float pulsate = (float)Math.Sin((seconds) * 6) + 1;
                // selectionFade scales the pulse amplitude, so the highlighted entry starts steady
                // and eases into the full pulse.
                float changeScaleBig = 0.8f + pulsate * 0.05f * selectionFade;

                //ベース
                spriteBatch.Draw(roomBackTex, new Vector2(116, 0), Color.White);
                // The origin at half the text width centres the room title on inRoomNumPos.
                spriteBatch.DrawString(ScreenManager.Font, Language.MaouBeya, WindowDrawPos.inRoomNumPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(Language.MaouBeya).X / 2, 0), 1, SpriteEffects.None, 0);

                for (int i = 0; i < selPosition.Count; i++)
                {
                    // In the menu the highlighted entry is yellow and pulsing. On a sub-page every
                    // entry stays white, and all but the open one (selectState-1) are drawn at
                    // half alpha.
                    if (selectState == 0 && cursorControl.Target == i)
                        spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomMaouSel[i], selPosition[i].point, new Color(255, 255, 100), 0, new Vector2(0, 15), changeScaleBig, SpriteEffects.None, 0);
                    else
                        spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomMaouSel[i], selPosition[i].point, Color.White * (selectState - 1 == i || selectState == 0 ? 1 : 0.5f), 0, new Vector2(0, 15), 0.8f, SpriteEffects.None, 0);
                }

                spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlInRoomRtextPos, Color.White);
                spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBack, new Vector2(WindowDrawPos.controlInRoomRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlInRoomRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

                // The help box only appears in the menu with a valid highlight, because Target
                // indexes Mes_InRoomMaouDesc.
                if (selectState == 0 && cursorControl.Target >= 0)
                {//各項目の説明
                    spriteBatch.Draw(desTex, WindowDrawPos.inRoomDesPos, Color.White);

                    // The font is shared through ScreenManager, so its LineSpacing is saved and
                    // restored around each multi-line draw. Other screens would otherwise inherit
                    // the changed spacing.
                    int old = ScreenManager.Font.LineSpacing;
                    ScreenManager.Font.LineSpacing = 50;
                    spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomMaouDesc[cursorControl.Target], WindowDrawPos.inRoomHelpPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                    ScreenManager.Font.LineSpacing = old;

                    spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                    spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuySelect, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                }
                else if (selectState > 0)
                {
                    if (selectState == 1)//増大
                    {
                        spriteBatch.Draw(piyoTex, new Vector2(698, 313), Color.White);
                        // The CheckBuild result, from 0 to 4, chooses both the speech-bubble text
                        // and whether the confirm prompt appears.
                        int buildState = CheckBuild();
                        if (buildState == 4)
                        {
                            spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlMaouRoomZoutiku, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        }

                        spriteBatch.Draw(fukidashiTex, WindowDrawPos.inRoomFukidashiPos, Color.White);
                        // Mes_ZouchikuMes is indexed directly by the CheckBuild code.
                        StringBuilder sb = new StringBuilder(Language.Mes_ZouchikuMes[buildState]);

                        //増築には追加メッセージ
                        if (buildState == 4)
                        {
                            // The extra line when building is possible depends on whether the
                            // mansion is still at type 0.
                            if (MyGameData.mansion.mansionType == 0)
                                sb.Append(Language.Mes_ZouchikuMesAdd[1]);
                            else sb.Append(Language.Mes_ZouchikuMesAdd[0]);
                        }

                        //置き換え処理...
                        sb.Replace("#", Setting.ZoutikuMoney[MyGameData.mansion.mansionType].ToString());
                        // First throws InvalidOperationException if no kanbanEvent has a BossType
                        // equal to the current mansionType.
                        KanbanEvent p = Language.kanbanEvent.First(e => e.BossType == MyGameData.mansion.mansionType);
                        // '#' in the text becomes the expansion cost and '%' becomes the name of
                        // the last party in that event.
                        sb.Replace("%", p.Partys[p.Partys.Count - 1].Name);

                        int old = ScreenManager.Font.LineSpacing;
                        ScreenManager.Font.LineSpacing = 40;//行の高さ
                        spriteBatch.DrawString(ScreenManager.Font, sb, WindowDrawPos.inRoomFukidashiMesPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        ScreenManager.Font.LineSpacing = old;

                        spriteBatch.DrawString(ScreenManager.Font, Language.Win_MyGold, new Vector2(840, 80), WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);

                        Color moneyColor;
                        // Blue while the displayed money is below the real amount, orange while it
                        // is above, and the normal colour once the two match.
                        if (TempData.viewMoney < MyGameData.mansion.money)
                            moneyColor = new Color(0, 137, 190);
                        else if (TempData.viewMoney > MyGameData.mansion.money)
                            moneyColor = new Color(217, 83, 10);
                        else
                            moneyColor = WindowDrawPos.fColor;
                        spriteBatch.DrawString(ScreenManager.Font, TempData.viewMoney + Language.Win_Gold, new Vector2(1040, 80), moneyColor, 0, new Vector2(ScreenManager.Font.MeasureString(TempData.viewMoney + Language.Win_Gold).X, 0), 0.8f, SpriteEffects.None, 0);

                        // The cost line is shown only for codes 3 and 4, the cases where money
                        // decides, and it is orange when the player cannot afford it.
                        if (buildState >= 3)
                        {
                            int cost = Setting.ZoutikuMoney[MyGameData.mansion.mansionType];
                            Color costColor = buildState == 3 ? new Color(217, 83, 10) : WindowDrawPos.fColor;
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomBuy, new Vector2(840, 110), costColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
                            spriteBatch.DrawString(ScreenManager.Font, cost + Language.Win_Gold, new Vector2(1040, 110), costColor, 0, new Vector2(ScreenManager.Font.MeasureString(cost + Language.Win_Gold).X, 0), 0.8f, SpriteEffects.None, 0);
                        }
                    }
                    else if (selectState == 2)//配下・魔物図鑑
                    {
                        // oldCursorSerial 1 means the roster. Otherwise it holds the serial of the
                        // group whose detail page is open.
                        if (oldCursorSerial == 1)
                        {
                            for (int i = 0; i < chrPosition.Count; i++)
                            {
                                if (i < 7)
                                {
                                    // A race slot shows the monster that getNumber returns for
                                    // that race, with its mood animation drawn from the same slot
                                    // index.
                                    int monster = AgentDatas.getNumber(chrPosition[i].serial % 200);
                                    spriteBatch.Draw(ScreenManager.monsterTex[monster, 0], chrPosition[i].point, AgentDatas.MonsterData[monster].AnimationPlace[0], Color.White, 0, AgentDatas.MonsterData[monster].Center, 1 * AgentDatas.MonsterData[monster].FaceSize, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(ScreenManager.Font, Language.ShuzokuName[chrPosition[i].serial % 200], new Vector2(chrPosition[i].point.X + 40, chrPosition[i].point.Y - 40), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                                    // The animation's origin is the bottom centre of its source
                                    // rectangle, placed at the race's StateAnimCenter.Y below the
                                    // portrait.
                                    spriteBatch.Draw(stateAnimTex, new Vector2(chrPosition[i].point.X, chrPosition[i].point.Y + AgentDatas.MonsterData[monster].StateAnimCenter.Y), StateAnimData.AnimPlace[(int)stateAnim[i].AnimationId], Color.White * stateAnim[i].Alpha, stateAnim[i].Rotation, new Vector2(StateAnimData.AnimPlace[(int)stateAnim[i].AnimationId].Width / 2, StateAnimData.AnimPlace[(int)stateAnim[i].AnimationId].Height), 0.8f * stateAnim[i].Size, SpriteEffects.None, 0);
                                }
                                else
                                {
                                    // For the hero slots serial % 250 gives 0, 8 or the boss
                                    // number, and these are used directly as the hero index.
                                    int hero = chrPosition[i].serial % 250;
                                    spriteBatch.Draw(ScreenManager.heroTex[hero], chrPosition[i].point, AgentDatas.HeroData[hero].AnimationPlace[0], Color.White, 0, AgentDatas.HeroData[hero].Center, 1 * AgentDatas.HeroData[hero].FaceSize, SpriteEffects.None, 0);
                                    spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomMaouEnemy[i - 7], new Vector2(chrPosition[i].point.X + 40, chrPosition[i].point.Y - 40), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                                }
                            }

                            // The race description only appears for race serials, not for hero
                            // groups or -1.
                            if (cursorControl.Target < 250 && cursorControl.Target >= 200)
                            {
                                StringBuilder sb = new StringBuilder();
                                int race = cursorControl.Target % 200;
                                tLove = 19;
                                // A finer scale than the 0.2 stages: the first i where mood is
                                // below (i+1)*0.05, and 19 if none matches. For example, a mood of
                                // 0.33 fails the 0.30 test and passes the 0.35 test, so tLove
                                // becomes 6.
                                for (int i = 0; i < 19; i++)
                                {
                                    if (MyGameData.mansion.shuzokuMood[race] < ((float)i + 1) * 0.05f)
                                    {
                                        tLove = i;
                                        break;
                                    }
                                }
                                sb.AppendLine(Language.ShuzokuName[race] + Language.Mes_MaouLove + Language.Mes_MaouLoveRank[tLove] + "\n");
                                sb.AppendLine(Language.ShuzokuDescription[race]);

                                // Races 0–3 are in the top two roster rows, so their box is moved
                                // down 250. The rest are moved up 70 so the box does not cover the
                                // highlighted slot.
                                Vector2 offset = new Vector2(0, race < 4 ? 250 : -70);

                                spriteBatch.Draw(desTex, WindowDrawPos.inRoomDesPos + offset, Color.White);

                                int old = ScreenManager.Font.LineSpacing;
                                ScreenManager.Font.LineSpacing = 42;
                                spriteBatch.DrawString(ScreenManager.Font, sb, WindowDrawPos.inRoomHelpPos + offset, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                                ScreenManager.Font.LineSpacing = old;
                            }
                            if (cursorControl.Target >= 0)
                            {
                                spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                                spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuySelect, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                            }
                        }
                        else if (oldCursorSerial < 250)//配下1-7
                        {
                            // Draws every member of the open race, then the info panel for the
                            // highlighted one.
                            for (int i = 0; i < chdPosition.Count; i++)
                            {
                                int target = chdPosition[i].serial % 2000;//下4つからDataみたく番号を突っ込めばいい。
                                // A monster that has not spawned yet is drawn black as a
                                // silhouette.
                                Color col = MyGameData.maouData.MonsterSpawn[target] ? Color.White : Color.Black;
                                spriteBatch.Draw(ScreenManager.monsterTex[target, 0], chdPosition[i].point, AgentDatas.MonsterData[target].AnimationPlace[0], col, 0, AgentDatas.MonsterData[target].Center, 1 * AgentDatas.MonsterData[target].FaceSize, SpriteEffects.None, 0);

                                // Panel level 0 is unseen, 1 is spawned and 2 is spawned with
                                // MonsterJoin above 0. Level 2 adds the second description text.
                                if (chdPosition[i].serial == cursorControl.Target)
                                    DrawMonsterInfo(ref spriteBatch, target, MyGameData.maouData.MonsterSpawn[target] ? MyGameData.maouData.MonsterJoin[target] > 0 ? 2 : 1 : 0);
                            }
                        }
                        else//勇者如何・・
                        {
                            for (int i = 0; i < chdPosition.Count; i++)
                            {
                                int target = chdPosition[i].serial % 2000;//下4つからDataみたく番号を突っ込めばいい。
                                Color col = MyGameData.maouData.HeroSpawn[target] ? Color.White : Color.Black;
                                spriteBatch.Draw(ScreenManager.heroTex[target], chdPosition[i].point, AgentDatas.HeroData[target].AnimationPlace[0], col, 0, AgentDatas.HeroData[target].Center, 1, SpriteEffects.None, 0);

                                // Heroes use the same three levels, with HeroKilled above 0 giving
                                // level 2.
                                if (chdPosition[i].serial == cursorControl.Target)
                                    DrawHeroInfo(ref spriteBatch, target, MyGameData.maouData.HeroSpawn[target] ? MyGameData.maouData.HeroKilled[target] > 0 ? 2 : 1 : 0);
                            }
                        }
                    }
                    else if (selectState == 3)
                    {
                        // Fifteen record rows, each with a label and a value.
                        for (int i = 0; i < 15; i++)
                        {
                            // The origin at the full text width right-aligns each label against
                            // maouRoomTxtPos. The value is then drawn 26 px to the right.
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_MaouRecord[i], WindowDrawPos.maouRoomTxtPos + WindowDrawPos.maouRoomTxtHeight * i, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(Language.Mes_MaouRecord[i]).X, 0), 0.65f, SpriteEffects.None, 0);

                            StringBuilder sb = new StringBuilder();
                            switch (i)
                            {
                                case 0:
                                    // PlayTime is in milliseconds. Hours come from TotalHours, and
                                    // minutes and seconds fill the '#' and '%' in Win_Time. For
                                    // example, 3,725,000 ms gives 1 hour, with # = 2 and % = 5.
                                    TimeSpan ts = TimeSpan.FromMilliseconds(MyGameData.maouData.PlayTime);
                                    sb.Append((int)ts.TotalHours);
                                    sb.Append(Language.Win_Time);
                                    sb.Replace("#", ts.Minutes.ToString());
                                    sb.Replace("%", ts.Seconds.ToString());
                                    break;
                                case 1:
                                    sb.Append(MyGameData.maouData.MonsterJoinNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 2:
                                    sb.Append(MyGameData.maouData.MonsterKilledNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 3:
                                    sb.Append(MyGameData.maouData.MonsterBornNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 4:
                                    sb.Append(MyGameData.maouData.MonsterSentNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 5:
                                    sb.Append(MyGameData.maouData.MonsterGoneNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 6:
                                    sb.Append(MyGameData.maouData.MonsterEscapeNum);
                                    sb.Append(Language.Win_Nin);
                                    break;
                                case 7:
                                    sb.Append(MyGameData.maouData.HeroKilledNum);
                                    sb.Append(Language.Win_Hiki);
                                    break;
                                case 8:
                                    sb.Append(MyGameData.maouData.HeroEscapeNum);
                                    sb.Append(Language.Win_Hiki);
                                    break;
                                case 9:
                                    sb.Append(MyGameData.maouData.MoneyMax);
                                    sb.Append(Language.Win_Gold);
                                    break;
                                case 10:
                                    sb.Append(MyGameData.maouData.MoneyYatin);
                                    sb.Append(Language.Win_Gold);
                                    break;
                                case 11:
                                    sb.Append(MyGameData.maouData.MoneyFromHero);
                                    sb.Append(Language.Win_Gold);
                                    break;
                                case 12:
                                    sb.Append(MyGameData.maouData.MoneyToHero);
                                    sb.Append(Language.Win_Gold);
                                    break;
                                case 13:
                                    sb.Append(MyGameData.maouData.MoneyTaino);
                                    sb.Append(Language.Win_Gold);
                                    break;
                                case 14:
                                    sb.Append(MyGameData.maouData.KaguBuyNum);
                                    sb.Append(Language.Win_Ko);
                                    break;
                            }
                            // Values are left-aligned starting 26 px to the right of their label's
                            // right edge.
                            spriteBatch.DrawString(ScreenManager.Font, sb, WindowDrawPos.maouRoomTxtPos + WindowDrawPos.maouRoomTxtHeight * i + new Vector2(26, 0), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

                        }
                    }
                }

                // The cursor sprite is drawn only on encyclopedia pages, and only while something
                // is highlighted.
                if (selectState == 2 && cursorControl.Target >= 0)
                    spriteBatch.Draw(ScreenManager.cursorTex, cursorControl.position - Setting.CursorCenter, Color.White);
            }

            spriteBatch.End();
        }

        /// <summary>
        /// 魔物の表示
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="num"></param>
        private void DrawMonsterInfo(ref SpriteBatch spriteBatch, int num, int spawn)
        {
            // Draws the monster panel: two portrait frames, the name, the attack kind, six stat
            // ranks and a description. At spawn level 0 everything readable is replaced by
            // Mes_Hatena.
            spriteBatch.Draw(monsterWindowTex, WindowDrawPos.maouRoomWindowPos, Color.White);

            // Frames 0 and 1 of the monster texture are drawn 107 px apart, both at 1.2 times the
            // monster's FaceSize.
            spriteBatch.Draw(ScreenManager.monsterTex[num, 0], WindowDrawPos.zkn_monsPos + WindowDrawPos.maouRoomWindowPos, AgentDatas.MonsterData[num].AnimationPlace[0], spawn == 0 ? Color.Black : Color.White, 0, AgentDatas.MonsterData[num].Center, 1.2f * AgentDatas.MonsterData[num].FaceSize, SpriteEffects.None, 0);
            spriteBatch.Draw(ScreenManager.monsterTex[num, 1], WindowDrawPos.zkn_monsPos + WindowDrawPos.maouRoomWindowPos + new Vector2(107, 0), AgentDatas.MonsterData[num].AnimationPlace[0], spawn == 0 ? Color.Black : Color.White, 0, AgentDatas.MonsterData[num].Center, 1.2f * AgentDatas.MonsterData[num].FaceSize, SpriteEffects.None, 0);
            spriteBatch.DrawString(ScreenManager.Font, spawn == 0 ? Language.Mes_Hatena + Language.Mes_Hatena + Language.Mes_Hatena : Language.MonsterTypeName[num], WindowDrawPos.maouRoomWindowPos + WindowDrawPos.zkn_namePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);

            // Range text index: 0 for melee. For ranged attacks it is 3 from range 300, 2 from 200
            // and 1 below that. For example, a ranged attack with range 250 gives 2.
            StringBuilder sb = new StringBuilder(Language.Mes_AttackKyori[AgentDatas.MonsterData[num].AttackFar ? AgentDatas.MonsterData[num].AttackRange >= 300 ? 3 : AgentDatas.MonsterData[num].AttackRange >= 200 ? 2 : 1 : 0]);

            // The icon is chosen from two choices, magic or physical and ranged or melee, giving
            // four textures.
            if (AgentDatas.MonsterData[num].AttackMagic)
            {
                sb.Append(Language.Mes_AttackType[1]);
                spriteBatch.Draw(AgentDatas.MonsterData[num].AttackFar ? iconMagicFTex : iconMagicKTex, WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos, Color.White);
            }
            else
            {
                sb.Append(Language.Mes_AttackType[0]);
                spriteBatch.Draw(AgentDatas.MonsterData[num].AttackFar ? iconButuriFTex : iconButuriKTex, WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos, Color.White);
            }
            spriteBatch.DrawString(ScreenManager.Font, sb, WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos + new Vector2(38, 6), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);


            // Six stats in a 2-by-3 grid, where y*3+x is FightPower's sel code. Type 0 asks for
            // monster data.
            for (int y = 0; y < 2; y++)
                for (int x = 0; x < 3; x++)
                    spriteBatch.DrawString(ScreenManager.Font, spawn == 0 ? Language.Mes_Hatena : FightPower(num, y * 3 + x, 0), WindowDrawPos.zkn_rankPos + WindowDrawPos.maouRoomWindowPos + new Vector2(WindowDrawPos.zkn_rankXY.X * x, WindowDrawPos.zkn_rankXY.Y * y), WindowDrawPos.fColor, 0, Vector2.Zero, 1f, SpriteEffects.None, 0);

            int old = ScreenManager.Font.LineSpacing;
            ScreenManager.Font.LineSpacing = 36;
            // Description at level 1. At level 2 it is followed by Language.MonsterDesc2.
            spriteBatch.DrawString(ScreenManager.Font, spawn == 0 ? Language.Mes_Hatena + Language.Mes_Hatena + Language.Mes_Hatena : Language.MonsterDescription[num] + (spawn == 2 ? Language.MonsterDesc2[num] : ""), WindowDrawPos.zkn_bikoPos + WindowDrawPos.maouRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
            ScreenManager.Font.LineSpacing = old;
        }

        /// <summary>
        /// 勇者の表示
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="num"></param>
        private void DrawHeroInfo(ref SpriteBatch spriteBatch, int num, int spawn)
        {
            // Same layout as DrawMonsterInfo, but with a single portrait frame, hero texts and
            // type 1 data for the ranks. The description does not change between spawn levels 1
            // and 2.
            spriteBatch.Draw(heroWindowTex, WindowDrawPos.maouRoomWindowPos, Color.White);

            spriteBatch.Draw(ScreenManager.heroTex[num], WindowDrawPos.zkn_heroPos + WindowDrawPos.maouRoomWindowPos, AgentDatas.HeroData[num].AnimationPlace[0], spawn == 0 ? Color.Black : Color.White, 0, AgentDatas.HeroData[num].Center, 1.2f * AgentDatas.HeroData[num].FaceSize, SpriteEffects.None, 0);
            spriteBatch.DrawString(ScreenManager.Font, spawn == 0 ? Language.Mes_Hatena + Language.Mes_Hatena + Language.Mes_Hatena : Language.HeroTypeName[num], WindowDrawPos.maouRoomWindowPos + WindowDrawPos.zkn_namePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);

            StringBuilder sb = new StringBuilder(Language.Mes_AttackKyori[AgentDatas.HeroData[num].AttackFar ? AgentDatas.HeroData[num].AttackRange >= 300 ? 3 : AgentDatas.HeroData[num].AttackRange >= 200 ? 2 : 1 : 0]);

            if (AgentDatas.HeroData[num].AttackMagic)
            {
                sb.Append(Language.Mes_AttackType[1]);
                spriteBatch.Draw(AgentDatas.HeroData[num].AttackFar ? iconMagicFTex : iconMagicKTex, WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos, Color.White);
            }
            else
            {
                sb.Append(Language.Mes_AttackType[0]);
                spriteBatch.Draw(AgentDatas.HeroData[num].AttackFar ? iconButuriFTex : iconButuriKTex, WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos, Color.White);
            }
            spriteBatch.DrawString(ScreenManager.Font, sb, WindowDrawPos.zkn_attackIconPos + WindowDrawPos.maouRoomWindowPos + new Vector2(38, 6), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

            // The hero stat grid uses the same sel codes as the monster panel, with type 1 for
            // hero data.
            for (int y = 0; y < 2; y++)
                for (int x = 0; x < 3; x++)
                    spriteBatch.DrawString(ScreenManager.Font, spawn == 0 ? Language.Mes_Hatena : FightPower(num, y * 3 + x, 1), WindowDrawPos.zkn_rankPos + WindowDrawPos.maouRoomWindowPos + new Vector2(WindowDrawPos.zkn_rankXY.X * x, WindowDrawPos.zkn_rankXY.Y * y), WindowDrawPos.fColor, 0, Vector2.Zero, 1f, SpriteEffects.None, 0);

            int old = ScreenManager.Font.LineSpacing;
            ScreenManager.Font.LineSpacing = 36;
            spriteBatch.DrawString(ScreenManager.Font, spawn == 0 ? Language.Mes_Hatena + Language.Mes_Hatena + Language.Mes_Hatena : Language.HeroDescription[num], WindowDrawPos.zkn_bikoPos + WindowDrawPos.maouRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
            ScreenManager.Font.LineSpacing = old;
        }

        /// <summary>
        /// 魔物の戦闘力をランク付けして返す
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        private string FightPower(int num, int sel, byte type)
        {
            // type selects monster data (0) or hero data (1) for the same id number.
            AgentData a = AgentDatas.getData(num, type);
            float target = 0;
            switch (sel)
            {
                case 0:
                    target = a.HitPoint;
                    break;
                case 1:
                    target = a.Speed;
                    break;
                case 2:
                    // AttackTick is negated so that it compares against its thresholds in the
                    // reverse order to the other five stats.
                    target = (float)a.AttackTick * -1;
                    break;
                case 3:
                    target = a.AttackPower;
                    break;
                case 4:
                    target = a.Defence;
                    break;
                case 5:
                    target = a.DefenceFar;
                    break;
            }
            // rank is 5 - i for the first threshold i that the value is below, and 0 if it is not
            // below any of the five. For example, a value below threshold 0 gives 5, and one that
            // is at least threshold 1 but below threshold 2 gives 3.
            int rank = 0;
            for (int i = 0; i < 5; i++)
            {
                if (target < Setting.MonsterRank[sel, i])
                {
                    rank = 5 - i;
                    break;
                }
                else if (i == 4)
                    rank = 0;
            }

            // The rank from 0 to 5 indexes Mes_Rank.
            return Language.Mes_Rank[rank].ToString();
        }

        /// <summary>
        /// 増築できるか。Mes_ZouchikuMesの番号：0完成済み、1工事中、2親玉を倒していない、3お金が足りない、4増築できる
        /// </summary>
        private int CheckBuild()
        {
            // The checks run in a fixed order, so the first one that fails decides the message.
            // The top floor comes first: at Setting.MaxFloor - 1 nothing more can be built.
            if (MyGameData.mansion.mansionType >= Setting.MaxFloor - 1)
                return 0;
            // Any construction state other than None blocks a new expansion.
            if (TempData.koujiState != KoujiState.None)
                return 1;
            // The boss for the current mansionType must have been killed.
            if (!MyGameData.maouData.BossKilled[MyGameData.mansion.mansionType])
                return 2;
            // If all earlier checks pass, money is compared with the cost for the current type.
            // Code 3 turns the cost orange in Draw.
            if (MyGameData.mansion.money < Setting.ZoutikuMoney[MyGameData.mansion.mansionType])
                return 3;
            return 4;
        }
    }
}
