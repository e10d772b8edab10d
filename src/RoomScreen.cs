/*
 * Shows one room of MyGameData.mansion as a popup. It displays the agents living there, the yatin
 * bar with its minus and plus buttons, a grid of furniture slots, and a list for buying, replacing
 * and selling furniture. LoadContent builds the agent and slot layouts for roomNum, and it runs
 * again whenever the player moves to another room. On each active frame, Update feeds the current
 * layout to cursorControl and hit-tests the mouse into selectMenu and cursorControl.Target.
 * HandleInput then turns keys, the wheel and the mouse into room changes, yatin changes, evictions
 * and purchases on the shared game data, and Draw with DrawInfo renders the result. selectState
 * switches the screen between the room view (0) and browsing one furniture type, while Target
 * encodes agents (0–9), room slots (10 and up) and furniture codes (type·100 + variant).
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
using Microsoft.Xna.Framework.Media;


namespace Maison
{
    /// <summary>
    /// Per-agent data lives in parallel collections that share one index: agentstates,
    /// agentPositions and agentManzoku. That index is also the cursor target 0–9, so every rebuild
    /// or removal must touch all three together. Furniture codes pack a type and a variant as
    /// type·100 + variant, and variant 0 means an empty slot of that type. For example, 300 is an
    /// empty type-3 slot and 302 is variant 2 of type 3.
    /// </summary>
    class RoomScreen : GameScreen
    {
        /// <summary>
        /// Created on the first LoadContent and kept across room changes. Unload releases every
        /// texture loaded through it.
        /// </summary>
        ContentManager content;

        /// <summary>
        /// Agents of the current room, in the order of the room's families list. LoadContent
        /// rebuilds it, and an accepted eviction shrinks it.
        /// </summary>
        List<AgentState> agentstates = new List<AgentState>();

        Texture2D tempTex;
        Texture2D fukidashiTex;
        Texture2D desTex;

        Texture2D monsterWindowTex;
        Texture2D mesWindowTex;

        Texture2D iconMaleTex;
        Texture2D iconFemaleTex;

        Texture2D iconMagicFTex;
        Texture2D iconButuriFTex;

        Texture2D iconMagicKTex;
        Texture2D iconButuriKTex;

        Texture2D iconDMagicTex;
        Texture2D iconDButuriTex;

        Texture2D roomBackTex;
        Texture2D roomContentTex;
        Texture2D roomStarTex;
        /// <summary>
        /// One point per agent at x = 300 + 70·index, y = 230, with serial equal to the index. The
        /// points serve both as draw anchors and as cursor snap points.
        /// </summary>
        List<PointList> agentPositions = new List<PointList>();
        /// <summary>
        /// Room furniture slots form a 4×4 grid whose serials 10–25 are the cursor targets. Target
        /// − 10 indexes the room's furnitures array.
        /// </summary>
        List<PointList> furnitureLPositions = new List<PointList>();

        Texture2D roomFurnitureTitleTex;
        Texture2D roomFurnitureWindowTex;
        Texture2D furnitureIconTex;
        /// <summary>
        /// One sprite sheet per furniture type, indexed type − 1. A variant's frame inside a sheet
        /// is iconDetailTexPosition[variant − 1].
        /// </summary>
        Texture2D[] furnitureDetailTex = new Texture2D[Setting.FurnitureShurui];
        /// <summary>
        /// Ten fixed points (two rows of five) for the furniture list. Only their serials change,
        /// rewritten by calcFurnitureDetailPos, and only the first furnitureRNum of them are used.
        /// </summary>
        List<PointList> furnitureRPositions = new List<PointList>();

        CursorControl cursorControl;

        /// <summary>
        /// Mouse hover result from Update: −1 for nothing, 0–9 for an agent, 10/11 for the
        /// previous/next room arrows, 20/21 for the minus/plus buttons and 22 for the yatin bar. It
        /// is only reassigned while the mouse is in use in the room view, and both HandleInput and
        /// Draw read it.
        /// </summary>
        int selectMenu = -1;
        /// <summary>
        /// calcMood result per agent, in the same order as agentstates. It is cleared and
        /// recomputed after every change that can affect it: yatin, furniture, or a reload.
        /// </summary>
        List<float> agentManzoku = new List<float>();
        /// <summary>
        /// 0 is the room view; any other value is the furniture type shown in the list. Type
        /// FurnitureShurui acts as a group whose entries open types FurnitureChoiceNum + 1 and up.
        /// </summary>
        int selectState;
        int roomNum;
        /// <summary>
        /// Room slot target (10 + slot) whose furniture is being browsed. The list view reads and
        /// writes furnitures[oldCursorSerial − 10], and leaving the list returns the cursor here.
        /// It is reset to −1 on every room change.
        /// </summary>
        int oldCursorSerial;
        /// <summary>
        /// Number of valid entries at the front of furnitureRPositions for the current list.
        /// </summary>
        int furnitureRNum;
        /// <summary>
        /// Last agent index the cursor was on. When the mouse hovers nothing, the cursor falls back
        /// to it, clamped to the last remaining agent.
        /// </summary>
        int oldSelectChara;
        /// <summary>
        /// Set while the eviction message box is open, so Draw keeps rendering this screen even
        /// though it is not active. Both message box handlers clear it.
        /// </summary>
        bool covered;

        Texture2D plusTex;
        Texture2D minusTex;
        Texture2D cursorCharaTex;
        Texture2D cursorFurnitureTex;
        Texture2D cursorFurnitureSelTex;
        Texture2D charaOutTex;

        /// <summary>
        /// Arrow buttons for the previous and next room. They are drawn only in the room view and
        /// hit-tested in Update with 50×50 boxes around their centers.
        /// </summary>
        Texture2D moveLeftTex;
        Texture2D moveRightTex;


        /// <summary>
        /// Starts in the room view on the given room, with no slot being edited and the tutorial
        /// call AddTutorialScreen(5) made on each construction.
        /// </summary>
        public RoomScreen(int roomnum)
        {
            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);

            roomNum = roomnum;
            selectState = 0;
            oldCursorSerial = -1;

            cursorControl = new CursorControl();

            MyGameData.maouData.AddTutorialScreen(5);
        }
        /// <summary>
        /// Runs once when the screen opens and again on every room change. It therefore clears and
        /// rebuilds all per-room lists from roomNum before loading textures. Repeated loads of the
        /// same asset name are served from the ContentManager's cache, so on a room change mainly
        /// the lists and the cursor start really change.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            agentstates.Clear();
            agentPositions.Clear();
            agentManzoku.Clear();
            // An empty room has no agent to point at, so the cursor starts on the first furniture
            // slot (target 10) instead of agent 0.
            if (MyGameData.mansion.rooms[roomNum].families.Count > 0)
            {
                for (int i = 0; i < MyGameData.mansion.rooms[roomNum].families.Count; i++)
                {
                    // Each families entry is an agent serial. The mood is computed against the
                    // agent's own roomNum.
                    AgentState agent = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[roomNum].families[i]);
                    agentstates.Add(agent);
                    agentPositions.Add(new PointList(new Vector2(300 + i * 70, 230), i));
                    agentManzoku.Add(AgentControl.calcMood(ref agent, agent.roomNum));
                }
                cursorControl.Target = 0;
            }
            else
            {
                cursorControl.Target = 10;
            }
            furnitureLPositions.Clear();
            // Serial = 10 + column + row·4. For example, row 1, column 2 sits at (398, 512) with
            // serial 16, which maps to furnitures[6].
            for (int row = 0; row < 4; row++)
                for (int column = 0; column < 4; column++)
                    furnitureLPositions.Add(new PointList(new Vector2(278 + column * 60, 452 + row * 60), 10 + (column + row * 4)));

            // The list grid uses x = 634 + 95·column and y = 269 + 90·row. Serials start at 0 and
            // are filled per type by calcFurnitureDetailPos before the list is shown.
            furnitureRPositions.Clear();
            for (int row = 0; row < 2; row++)
            {
                for (int column = 0; column < 5; column++)
                {
                    furnitureRPositions.Add(new PointList(new Vector2(634 + column * 95, 269 + row * 90), 0));
                }
            }

            monsterWindowTex = content.Load<Texture2D>("window\\window_monster");
            mesWindowTex = content.Load<Texture2D>("window\\window_mon_button");
            iconMaleTex = content.Load<Texture2D>("window\\male");
            iconFemaleTex = content.Load<Texture2D>("window\\female");
            iconMagicFTex = content.Load<Texture2D>("window\\attack_me");
            iconMagicKTex = content.Load<Texture2D>("window\\attack_mk");
            iconButuriFTex = content.Load<Texture2D>("window\\attack_be");
            iconButuriKTex = content.Load<Texture2D>("window\\attack_bk");
            iconDMagicTex = content.Load<Texture2D>("window\\defense_m");
            iconDButuriTex = content.Load<Texture2D>("window\\defense_b");
            roomBackTex = content.Load<Texture2D>("inroom\\room_window");
            roomContentTex = content.Load<Texture2D>("inroom\\room_contents");
            roomStarTex = content.Load<Texture2D>("inroom\\room_star");
            roomFurnitureTitleTex = content.Load<Texture2D>("inroom\\furniture_title");
            roomFurnitureWindowTex = content.Load<Texture2D>("inroom\\furniture_ex");
            furnitureIconTex = content.Load<Texture2D>("furniture\\furni_icon");
            // A sheet is loaded for every type, one per FurnitureData.furnitureTag entry, because
            // slots and lists can show items of any type.
            for (int i = 0; i < Setting.FurnitureShurui; i++)
            {
                furnitureDetailTex[i] = content.Load<Texture2D>(FurnitureData.furnitureTag[i]);
            }

            desTex = content.Load<Texture2D>("window\\sel_des");
            fukidashiTex = content.Load<Texture2D>("inroom\\room_fukidashi");
            // 1x1 white pixel, stretched and tinted to draw bars and frames; made once, as
            // LoadContent runs again for each room.
            if (tempTex == null)
                tempTex = new Texture2D(ScreenManager.GraphicsDevice, 1, 1);
            tempTex.SetData(new Color[] { Color.White });

            plusTex = content.Load<Texture2D>("winmenu\\plus");
            minusTex = content.Load<Texture2D>("winmenu\\minus");
            cursorCharaTex = content.Load<Texture2D>("winmenu\\cursor_inroom_monster");
            cursorFurnitureTex = content.Load<Texture2D>("winmenu\\cursor_furniture_orange");
            cursorFurnitureSelTex = content.Load<Texture2D>("winmenu\\cursor_furniture_green");
            charaOutTex = content.Load<Texture2D>("winmenu\\button_driveout");

            moveLeftTex = content.Load<Texture2D>("winmenu\\room_move_left");
            moveRightTex = content.Load<Texture2D>("winmenu\\room_move_right");

            // Loading can take a noticeable time, and ResetElapsedTime keeps that gap from
            // arriving as one large ElapsedGameTime. Update passes that value on to cursorControl
            // as deltaTime.
            ScreenManager.Game.ResetElapsedTime();
        }

        /// <summary>
        /// content.Unload frees everything loaded through the ContentManager. tempTex was created
        /// directly on the graphics device, so it is disposed separately.
        /// </summary>
        public override void UnloadContent()
        {
            content.Unload();
            tempTex.Dispose();
        }

        /// <summary>
        /// Does its work only while the screen is active. In the room view it offers agent and slot
        /// points to cursorControl; in the list view it offers only the first furnitureRNum item
        /// points. Mouse hit-testing runs only once TempData.mouseUse has reached MouseUseDelay;
        /// otherwise the target is left to cursorControl and the arrow keys.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive == true)
            {
                double deltaTime = gameTime.ElapsedGameTime.TotalMilliseconds;
                // Target before this frame's hover checks. It is used to play CursorMagnet only
                // when the hover moves to a different target.
                int oldTarget = cursorControl.Target;
                CMouseState mousestate = Setting.GetMouseState();
                bool overed = false;

                if (selectState == 0)
                {
                    // Candidate snap points are added every frame before cursorControl.Update
                    // runs, agents first and then slots.
                    foreach (var item in agentPositions)
                    {
                        cursorControl.pointList.Add(item);
                    }

                    foreach (var item in furnitureLPositions)
                    {
                        cursorControl.pointList.Add(item);
                    }

                    cursorControl.Update(deltaTime);

                    if (TempData.mouseUse >= Setting.MouseUseDelay)
                    {
                        // beforeMenu keeps last frame's hover, so each button sounds once when
                        // entered rather than on every frame it stays hovered.
                        int beforeMenu = selectMenu;

                        selectMenu = -1;

                        // The arrow boxes match their drawing. Centers (118, 94) and (335, 94)
                        // with a 25-pixel origin give 93–143 and 310–360 horizontally and 69–119
                        // vertically.
                        if (mousestate.X >= 93 && mousestate.X <= 143 && mousestate.Y >= 69 && mousestate.Y <= 119)
                        {
                            selectMenu = 10;
                            if (beforeMenu != selectMenu)
                                Sound.PlaySE("CursorMagnet");
                        }

                        else if (mousestate.X >= 310 && mousestate.X <= 360 && mousestate.Y >= 69 && mousestate.Y <= 119)
                        {
                            selectMenu = 11;
                            if (beforeMenu != selectMenu)
                                Sound.PlaySE("CursorMagnet");
                        }

                        else if ((mousestate.X >= WindowDrawPos.inRoomYatinBarRect.X - 30) && (mousestate.X <= WindowDrawPos.inRoomYatinBarRect.X - 30 + 24) && (mousestate.Y >= WindowDrawPos.inRoomYatinBarRect.Y - 6) && (mousestate.Y <= WindowDrawPos.inRoomYatinBarRect.Y - 6 + 28))
                        {
                            // Minus button: a 24×28 box from (bar.X − 30, bar.Y − 6). This is the
                            // spot where Draw centers minusTex with origin (12, 14).
                            selectMenu = 20;
                            if (beforeMenu != selectMenu)
                                Sound.PlaySE("CursorMagnet");
                        }
                        else if ((mousestate.X >= WindowDrawPos.inRoomYatinBarRect.X + WindowDrawPos.inRoomYatinBarRect.Width + 6) && (mousestate.X <= WindowDrawPos.inRoomYatinBarRect.X + WindowDrawPos.inRoomYatinBarRect.Width + 6 + 24) && (mousestate.Y >= WindowDrawPos.inRoomYatinBarRect.Y - 6) && (mousestate.Y <= WindowDrawPos.inRoomYatinBarRect.Y - 6 + 28))
                        {
                            // Plus button: the same 24×28 box, placed 6 pixels past the bar's
                            // right edge.
                            selectMenu = 21;
                            if (beforeMenu != selectMenu)
                                Sound.PlaySE("CursorMagnet");
                        }
                        else if ((mousestate.X >= WindowDrawPos.inRoomYatinBarRect.X - 2) && (mousestate.X <= WindowDrawPos.inRoomYatinBarRect.X + WindowDrawPos.inRoomYatinBarRect.Width  + 2) && (mousestate.Y >= WindowDrawPos.inRoomYatinBarRect.Y - 2) && (mousestate.Y <= WindowDrawPos.inRoomYatinBarRect.Y + WindowDrawPos.inRoomYatinBarRect.Height + 2))
                        {
                            // The bar itself, widened by 2 pixels on every side. No sound plays
                            // here because HandleInput turns a held left button on the bar into a
                            // direct yatin value.
                            selectMenu = 22;
                        }

                        // Distance to agents is measured with X stretched by 1.2 and the mouse
                        // shifted 35 down. The 40-unit radius therefore becomes an ellipse about
                        // 33 pixels to each side, centered 35 pixels above the agent's point. For
                        // example, an agent at (300, 230) is hit exactly by the mouse at (300,
                        // 195).
                        Vector2 mousePosition = new Vector2(mousestate.X * 1.2f, mousestate.Y + 35);

                        for (int i = 0; i < agentstates.Count; i++)
                        {
                            // Agents 70 pixels apart are 84 apart after the 1.2 scaling, which is
                            // more than twice the 40 radius. So at most one agent on the row
                            // matches a given mouse position.
                            float tempValue = 40;
                            float distance = Vector2.Distance(new Vector2(agentPositions[i].point.X * 1.2f, agentPositions[i].point.Y), mousePosition);
                            if (distance < tempValue)
                            {
                                // The target is set and the sound played when either the cursor or
                                // last frame's hover differed from this agent.
                                if (oldTarget != i || beforeMenu != i)
                                {
                                    cursorControl.Target = i;
                                    Sound.PlaySE("CursorMagnet");
                                }
                                tempValue = distance;
                                overed = true;
                                selectMenu = i;
                            }
                        }

                        // Slots are tested only if no agent matched, and only the first
                        // FurnitureCanBuy of them. The box is 60 wide and runs from 55 above the
                        // slot point to 5 below it; the first hit wins.
                        if (overed == false)
                        {
                            for (int i = 0; i < Setting.FurnitureCanBuy; i++)
                            {
                                if (mousestate.X >= furnitureLPositions[i].point.X - 30 && mousestate.X <= furnitureLPositions[i].point.X + 30 && mousestate.Y >= furnitureLPositions[i].point.Y - 55 && mousestate.Y <= furnitureLPositions[i].point.Y + 5)
                                {
                                    if (oldTarget != i + 10)
                                    {
                                        cursorControl.Target = i + 10;
                                        Sound.PlaySE("CursorMagnet");
                                    }
                                    overed = true;
                                    break;
                                }
                            }
                        }

                        // Remembers the agent the cursor is on, whether it got there by mouse or
                        // by keys.
                        if (cursorControl.Target >= 0 && cursorControl.Target < 10)
                            oldSelectChara = cursorControl.Target;

                        // With nothing under the mouse, the cursor does not stay on a slot. It
                        // returns to the remembered agent, clamped to the last one if agents were
                        // evicted, or goes to −1 when the room has no agents.
                        if (overed == false)
                        {
                            if (oldSelectChara >= 0 && agentstates.Count > 0)
                            {
                                if (oldSelectChara > agentstates.Count - 1)
                                    oldSelectChara = agentstates.Count - 1;
                                cursorControl.Target = oldSelectChara;
                            }
                            else
                                cursorControl.Target = -1;
                        }
                        
                    }
                }
                else
                {
                    // List view: only the first furnitureRNum points carry serials for the current
                    // type.
                    for (int i = 0; i < furnitureRNum; i++)
                    {
                        cursorControl.pointList.Add(furnitureRPositions[i]);
                    }

                    cursorControl.Update(deltaTime);

                    if (TempData.mouseUse >= Setting.MouseUseDelay)
                    {
                        for (int i = 0; i < furnitureRNum; i++)
                        {
                            // The item box is 80 wide and spans from 75 above the point to 5 below
                            // it. The target becomes the item's furniture code rather than an
                            // index.
                            if (mousestate.X >= furnitureRPositions[i].point.X - 40 && mousestate.X <= furnitureRPositions[i].point.X + 40 && mousestate.Y >= furnitureRPositions[i].point.Y - 75 && mousestate.Y <= furnitureRPositions[i].point.Y + 5)
                            {
                                if (oldTarget != furnitureRPositions[i].serial)
                                {
                                    cursorControl.Target = furnitureRPositions[i].serial;
                                    Sound.PlaySE("CursorMagnet");
                                }
                                overed = true;
                                break;
                            }
                        }
                        // When nothing is hovered in the list, Target is −1, and DrawInfo then
                        // describes the slot's current item.
                        if (overed == false)
                        {
                            cursorControl.Target = -1;
                        }
                    }
                }

                // Runs on every active frame in either view, with the mansion's money passed by
                // reference.
                TempData.Update(ref MyGameData.mansion.money);
            }
        }

        /// <summary>
        /// Evicts the agent at the current cursorControl.Target. The room's calkManzoku gets −0.05,
        /// the agent leaves through AgentControl.OutRoomAgent with the argument 2, and
        /// maouData.MonsterSentNum is raised.
        /// </summary>
        void ConfirmOutMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            MyGameData.mansion.rooms[roomNum].calkManzoku(-0.05f);
            AgentControl.OutRoomAgent(agentstates[cursorControl.Target].serial, 2);

            MyGameData.maouData.MonsterSentNum++;

            // agentstates and agentManzoku drop the evicted index, but agentPositions drops its
            // last point. Positions are laid out by index (x = 300 + 70·i, serial i), so removing
            // the tail keeps the remaining agents packed from the left with serials matching their
            // new indices.
            agentstates.RemoveAt(cursorControl.Target);
            agentManzoku.RemoveAt(cursorControl.Target);
            agentPositions.RemoveAt(agentPositions.Count - 1);

            // The cursor moves to the first remaining agent, or to the first slot (10) when the
            // room is now empty, so Target stays inside the shortened lists.
            if(agentstates.Count > 0)
                cursorControl.Target = 0;
            else
            {
                cursorControl.Target = 10;
            }

            Sound.PlaySE("Oidasu");

            covered = false;
        }
        /// <summary>
        /// Cancelling only plays the sound and ends the covered drawing; the agent stays.
        /// </summary>
        void ConfirmOutMessageBoxCanceled(object sender, PlayerIndexEventArgs e)
        {
            Sound.PlaySE("Cancel");
            covered = false;
        }


        /// <summary>
        /// Reads one frame of input and applies it directly to the shared game data. First, the
        /// arrow keys steer cursorControl, and Q/E or the wheel collect a yatin delta. Then select
        /// acts on selectMenu or the cursor target, cancel steps back one level and the number keys
        /// change rooms. Only after all that is the collected yatin delta (or a bar drag) applied.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            if (input == null)
                throw new ArgumentNullException("input");

            // Look up inputs for the active player profile.
            int playerIndex = (int)ControllingPlayer.Value;

            KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];
            PlayerIndex player;

            // Held arrow keys give a direction for cursorControl. A diagonal of length √2 is
            // normalized to length 1 so it moves no faster than a straight direction.
            Vector2 cursorPositionMove = Vector2.Zero;
            if (keyboardState.IsKeyDown(Keys.Left)) cursorPositionMove.X -= 1;
            if (keyboardState.IsKeyDown(Keys.Right)) cursorPositionMove.X += 1;
            if (keyboardState.IsKeyDown(Keys.Up)) cursorPositionMove.Y -= 1;
            if (keyboardState.IsKeyDown(Keys.Down)) cursorPositionMove.Y += 1;
            if (cursorPositionMove.Length() > 1)
                cursorPositionMove.Normalize();
            cursorControl.targetPosition = cursorPositionMove;
            Vector2 yatinMove = Vector2.Zero;

            // Q and E are per-press steps of one unit each; pressing both in the same frame
            // cancels to zero.
            if (input.IsKeyPress(Keys.Q, ControllingPlayer, out player)) yatinMove.X -= 1;
            if (input.IsKeyPress(Keys.E, ControllingPlayer, out player)) yatinMove.X += 1;
            if (yatinMove.Length() > 1)
                yatinMove.Normalize();

            if (yatinMove.Length() < 0.3)
                yatinMove = Vector2.Zero;

            // The wheel overrides Q/E: each 120-unit notch becomes 2 units, with the sign flipped
            // so scrolling up raises the value. For example, Current − Last = +120 gives value −1,
            // so yatinMove.X is 2, later applied as +0.02 yatin. Changes smaller than 120 divide
            // to 0 and are ignored.
            if (input.CurrentMouseState.ScrollWheelValue != input.LastMouseState.ScrollWheelValue)
            {
                int value = (input.LastMouseState.ScrollWheelValue - input.CurrentMouseState.ScrollWheelValue) / 120;
                if (value != 0)
                {
                    yatinMove.X = -2 * value;
                }
            }

            // Select acts on a hovered control first (room arrows, minus or plus). It falls back
            // to the cursor target only when no such control is hovered.
            if (input.IsMenuSelect(ControllingPlayer, out player))
            {
                if (selectMenu == 10)
                {
                    // Moves to the previous room, wrapping to the last. With Floor 3 and
                    // MaxRoomPerFloor 4 there are 12 rooms, so room 0 goes to 11. LoadContent then
                    // rebuilds every per-room list for the new roomNum.
                    roomNum--;
                    if (roomNum < 0)
                    {
                        roomNum = MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor - 1;
                    }
                    selectState = 0;
                    oldCursorSerial = -1;
                    Sound.PlaySE("ChangeGamen");
                    LoadContent();
                }
                else if (selectMenu == 11)
                {
                    // Moves to the next room, wrapping with modulo: with 12 rooms, room 11 goes to
                    // 0.
                    roomNum = (roomNum + 1) % (MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor);
                    selectState = 0;
                    oldCursorSerial = -1;
                    Sound.PlaySE("ChangeGamen");
                    LoadContent();
                }
                else if (selectMenu == 20)
                {
                    // A button press moves yatin five units at once: 5 × 0.01 = 0.05.
                    yatinMove.X -= 5;
                }
                else if (selectMenu == 21)
                {
                    yatinMove.X += 5;
                }
                else if (selectState == 0)
                {

                    // A room slot was chosen, so it is remembered and the list opens for its type
                    // (code / 100). An empty slot starts the cursor on the type's first variant,
                    // for example 300 → 301. A filled slot starts on its current item. An empty
                    // slot of type FurnitureShurui therefore lands on the first group entry.
                    if (cursorControl.Target >= 10 && cursorControl.Target < 100)
                    {
                        oldCursorSerial = cursorControl.Target;
                        selectState = MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] / 100;
                        if (MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] % 100 == 0)
                        {
                            cursorControl.Target = MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] + 1;
                        }
                        else
                        {
                            cursorControl.Target = MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10];
                        }
                        calcFurnitureDetailPos(selectState);
                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target >= 0 && cursorControl.Target < 10 && (TempData.mouseUse < Setting.MouseUseDelay || (selectMenu >= 0 && selectMenu < 10)))
                    {
                        MessageBoxScreen messagebox = new MessageBoxScreen(Language.Mes_controlOut.Replace("#", agentstates[cursorControl.Target].personalName));
                        messagebox.Accepted += ConfirmOutMessageBoxAccepted;
                        messagebox.Cancelled += ConfirmOutMessageBoxCanceled;
                        this.ScreenManager.AddScreen(messagebox, ControllingPlayer);

                        covered = true;
                        Sound.PlaySE("Select");
                    }
                }
                else
                {
                    // A group entry (FurnitureShurui·100 + n) opens sub-type FurnitureChoiceNum +
                    // n with its first item selected. For example, with FurnitureChoiceNum 8,
                    // entry n = 2 opens type 10 at code 1001. Cancel maps back the same way.
                    if (cursorControl.Target >= Setting.FurnitureShurui * 100 + 1 && cursorControl.Target < (Setting.FurnitureShurui + 1) * 100)
                    {
                        selectState = Setting.FurnitureChoiceNum + cursorControl.Target % 100;
                        cursorControl.Target = selectState * 100 + 1;
                        calcFurnitureDetailPos(selectState);
                        Sound.PlaySE("Select");
                    }
                    else if (cursorControl.Target >= 101)
                    {
                        if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] != cursorControl.Target)
                        {
                            // Any other item is bought when it differs from what the slot holds.
                            // The net price is its Nedan less half the Nedan of the item being
                            // replaced, using integer division. For example, a 300 item replacing
                            // a 150 item costs 300 − 75 = 225, while an empty slot costs the full
                            // 300.
                            int nowNedan = Language.furniture[TempData.furnitureDict[cursorControl.Target]].Nedan;
                            if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 != 0)
                            {
                                nowNedan -= Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]]].Nedan / 2;
                            }

                            if (MyGameData.mansion.money >= nowNedan)
                            {
                                // Agents currently using the old item (inRoomDoing.id equal to its
                                // furnitureDict index) are released to AgentRoomDoing.Other before
                                // the item is replaced.
                                if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 != 0)
                                {
                                    for (int i = 0; i < agentstates.Count; i++)
                                    {
                                        if (agentstates[i].field == AgentField.In && agentstates[i].inRoomDoing.id == TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]])
                                        {
                                            AgentControl.getStateFromSerial(agentstates[i].serial).inRoomDoing.id = -1;
                                            AgentControl.getStateFromSerial(agentstates[i].serial).doRoom = AgentRoomDoing.Other;
                                        }
                                    }
                                }

                                // Money is taken and the slot receives the new code before
                                // calkKati updates the room's value.
                                MyGameData.mansion.money -= nowNedan;
                                MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] = cursorControl.Target;
                                MyGameData.mansion.rooms[roomNum].calkKati();

                                // Moods are recomputed only after the slot holds the new item and
                                // the room value is recalculated, so calcMood sees both.
                                agentManzoku.Clear();
                                for (int i = 0; i < MyGameData.mansion.rooms[roomNum].families.Count; i++)
                                {
                                    AgentState agent = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[roomNum].families[i]);
                                    // An agent whose wantKagu is the bought item has it cleared,
                                    // and the room's calkManzoku gets 0.01 × family count for each
                                    // such agent. For example, with three residents, each one who
                                    // wanted the item adds 0.03.
                                    if (TempData.furnitureDict[cursorControl.Target] == agent.wantKagu)
                                    {
                                        agent.wantKagu = -1;
                                        MyGameData.mansion.rooms[roomNum].calkManzoku(0.01f * MyGameData.mansion.rooms[roomNum].families.Count);
                                    }
                                    agentManzoku.Add(AgentControl.calcMood(ref agent, agent.roomNum));
                                }
                                // A purchase returns to the room view with the cursor back on the
                                // edited slot. TempData.CalkMonsterSpawn is rerun because the room
                                // changed.
                                selectState = 0;
                                cursorControl.Target = oldCursorSerial;

                                TempData.CalkMonsterSpawn();

                                MyGameData.maouData.KaguBuyNum++;

                                Sound.PlaySE("Buy");
                            }
                            else
                            {
                                Sound.PlaySE("SelectMiss");
                            }
                        }
                        else
                        {
                            // Choosing the item the slot already holds sells it. Users of the item
                            // are released, half its Nedan is refunded (150 returns 75),
                            // FurnitureData.deleteRoomFurniture empties the slot and moods are
                            // recomputed. selectState is left as it is, so the list stays open.
                            for (int i = 0; i < agentstates.Count; i++)
                            {
                                if (agentstates[i].field == AgentField.In && agentstates[i].inRoomDoing.id == TempData.furnitureDict[cursorControl.Target])
                                {
                                    AgentControl.getStateFromSerial(agentstates[i].serial).inRoomDoing.id = -1;
                                    AgentControl.getStateFromSerial(agentstates[i].serial).doRoom = AgentRoomDoing.Other;
                                }
                            }

                            MyGameData.mansion.money += Language.furniture[TempData.furnitureDict[cursorControl.Target]].Nedan / 2;

                            FurnitureData.deleteRoomFurniture(roomNum, oldCursorSerial - 10);
                            agentManzoku.Clear();
                            for (int i = 0; i < MyGameData.mansion.rooms[roomNum].families.Count; i++)
                            {
                                AgentState agent = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[roomNum].families[i]);
                                agentManzoku.Add(AgentControl.calcMood(ref agent, agent.roomNum));
                            }

                            TempData.CalkMonsterSpawn();

                            Sound.PlaySE("Sell");
                        }
                    }
                }
            }
            // Cancel steps back one level. From a plain type or the group list, it returns to the
            // room view on the edited slot. From a sub-type, it returns to the group list with the
            // cursor on that sub-type's entry; type 10 with FurnitureChoiceNum 8 gives code
            // FurnitureShurui·100 + 2. From the room view, it closes the screen.
            if (input.IsMenuCancel(ControllingPlayer, out player))
            {
                if ((selectState > 0 && selectState <= Setting.FurnitureChoiceNum) || selectState == Setting.FurnitureShurui)
                {
                    selectState = 0;
                    cursorControl.Target = oldCursorSerial;
                }
                else if (selectState > Setting.FurnitureChoiceNum)
                {
                    cursorControl.Target = selectState - Setting.FurnitureChoiceNum + Setting.FurnitureShurui * 100;
                    selectState = Setting.FurnitureShurui;
                    calcFurnitureDetailPos(selectState);
                }
                else
                {
                    ExitScreen(false);
                }
                Sound.PlaySE("Cancel");
            }

            // Keys 1 and 3 do the same as the previous and next room arrows, but only in the room
            // view.
            if (input.IsNewKeyPress(Keys.D1, ControllingPlayer, out player))
            {
                if (selectState == 0)
                {
                    roomNum--;
                    if (roomNum < 0)
                    {
                        roomNum = MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor - 1;
                    }
                    selectState = 0;
                    oldCursorSerial = -1;
                    Sound.PlaySE("ChangeGamen");
                    LoadContent();
                }
            }
            if (input.IsNewKeyPress(Keys.D3, ControllingPlayer, out player))
            {
                if (selectState == 0)
                {
                    roomNum = (roomNum + 1) % (MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor);
                    selectState = 0;
                    oldCursorSerial = -1;
                    Sound.PlaySE("ChangeGamen");
                    LoadContent();
                }
            }

            // A collected yatin delta is applied only in the room view, at 0.01 per unit, and the
            // result is clamped to 0..1, so 0.99 + 0.05 becomes 1. Every mood is recomputed
            // afterwards because calcMood is rerun for all residents.
            if (yatinMove.X != 0 && selectState == 0)
            {
                MyGameData.mansion.rooms[roomNum].yatin += yatinMove.X * 0.01f;

                if (MyGameData.mansion.rooms[roomNum].yatin < 0)
                {
                    MyGameData.mansion.rooms[roomNum].yatin = 0;
                }
                else if (MyGameData.mansion.rooms[roomNum].yatin > 1)
                {
                    MyGameData.mansion.rooms[roomNum].yatin = 1;
                }

                agentManzoku.Clear();
                for (int i = 0; i < MyGameData.mansion.rooms[roomNum].families.Count; i++)
                {
                    AgentState agent = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[roomNum].families[i]);
                    agentManzoku.Add(AgentControl.calcMood(ref agent, agent.roomNum));
                }

                Sound.PlaySE("BarChange");
            }
            else
            {
                // Without a delta, a held left button over the bar sets yatin straight from the
                // mouse X. Since the held state is checked every frame, this follows a drag. For
                // example, a bar at X 400 with width 200 and the mouse at 499 gives (499 + 2 −
                // 400) / 200 = 0.505.
                if (input.CurrentMouseState.LeftButton == ButtonState.Pressed && selectMenu == 22)
                {
                    float getValue = (float)(input.CurrentMouseState.X + 2 - WindowDrawPos.inRoomYatinBarRect.X) / WindowDrawPos.inRoomYatinBarRect.Width;

                    if (getValue < 0)
                        getValue = 0;
                    else if (getValue > 1)
                        getValue = 1;

                    // Moods and the sound are refreshed only when the value really changes, so
                    // holding still on the bar does nothing further.
                    if (MyGameData.mansion.rooms[roomNum].yatin != getValue)
                    {
                        MyGameData.mansion.rooms[roomNum].yatin = getValue;
                        agentManzoku.Clear();
                        for (int i = 0; i < MyGameData.mansion.rooms[roomNum].families.Count; i++)
                        {
                            AgentState agent = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[roomNum].families[i]);
                            agentManzoku.Add(AgentControl.calcMood(ref agent, agent.roomNum));
                        }

                        Sound.PlaySE("BarChange");
                    }
                }
            }
        }

        /// <summary>
        /// Dims whatever lies beneath by TransitionAlpha·2/3, then draws the room only while the
        /// screen is active or covered by the eviction box. In the list view the room's contents,
        /// bars and agents use 0.6 opacity, while the slot being edited stays at full strength.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            this.ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            float opacity;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            spriteBatch.Begin();

            if (IsActive || covered)
            {
                if (selectState > 0)
                    opacity = 0.6f;
                else
                    opacity = 1;

                
                spriteBatch.Draw(roomBackTex, new Vector2(116, 0), Color.White);
                spriteBatch.Draw(roomContentTex, new Vector2(190, 149), Color.White * opacity);

                if (selectState == 0)
                {
                    // Arrow buttons are drawn around their centers (origin 25, 25) and grow to
                    // 1.2× while hovered. They are hidden in the list view, where Update does not
                    // hit-test them.
                    spriteBatch.Draw(moveLeftTex, new Vector2(118, 94), null, Color.White, 0, new Vector2(25, 25), selectMenu == 10 ? 1.2f : 1, SpriteEffects.None, 0);
                    spriteBatch.Draw(moveRightTex, new Vector2(335, 94), null, Color.White, 0, new Vector2(25, 25), selectMenu == 11 ? 1.2f : 1, SpriteEffects.None, 0);
                }

                // The room name is centered on inRoomNumPos by using half its measured width as
                // the origin.
                spriteBatch.DrawString(ScreenManager.Font, MyGameData.mansion.rooms[roomNum].roomName, WindowDrawPos.inRoomNumPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(MyGameData.mansion.rooms[roomNum].roomName).X / 2, 0), 1, SpriteEffects.None, 0);
                float size;
                for (int i = 0; i < agentstates.Count; i++)
                {
                    // Children are drawn at FaceSize × Setting.ChildSize and adults at FaceSize,
                    // using frame 2 of the monster's AnimationPlace.
                    size = agentstates[i].isChild ? AgentDatas.getData(agentstates[i].id, agentstates[i].type).FaceSize * Setting.ChildSize : AgentDatas.getData(agentstates[i].id, agentstates[i].type).FaceSize;
                    spriteBatch.Draw(ScreenManager.monsterTex[(int)agentstates[i].id, (int)agentstates[i].sex], agentPositions[i].point, new Rectangle?(AgentDatas.MonsterData[(int)agentstates[i].id].AnimationPlace[2]), Color.White * opacity, 0, AgentDatas.MonsterData[(int)agentstates[i].id].Center, 1.0f * size, SpriteEffects.None, 0);
                }

                // The amount shown is kati × yatin, truncated to an int; for example, kati 1000 at
                // yatin 0.5 shows 500.
                string word = ((int)(MyGameData.mansion.rooms[roomNum].kati * MyGameData.mansion.rooms[roomNum].yatin)).ToString() + Language.Win_Gold;
                spriteBatch.DrawString(ScreenManager.Font, word, WindowDrawPos.inRoomYatinNumPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(word).X / 2, 0), 0.65f, SpriteEffects.None, 0);
                // The bar is three tinted stretches of the white pixel: a 2-pixel border in
                // fColor, a white track, and a fill Width × yatin wide. For example, width 200 at
                // yatin 0.25 fills 50 pixels.
                spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.inRoomYatinBarRect.X - 2, WindowDrawPos.inRoomYatinBarRect.Y - 2, WindowDrawPos.inRoomYatinBarRect.Width + 4, WindowDrawPos.inRoomYatinBarRect.Height + 4), WindowDrawPos.fColor * opacity);
                spriteBatch.Draw(tempTex, WindowDrawPos.inRoomYatinBarRect, Color.White * opacity);
                spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.inRoomYatinBarRect.X, WindowDrawPos.inRoomYatinBarRect.Y, (int)(WindowDrawPos.inRoomYatinBarRect.Width * MyGameData.mansion.rooms[roomNum].yatin), WindowDrawPos.inRoomYatinBarRect.Height), new Color(100, 192, 171) * opacity);
                // Minus and plus are centered in the same 24×28 boxes that Update hit-tests, and
                // they are enlarged while hovered.
                spriteBatch.Draw(minusTex, new Vector2(WindowDrawPos.inRoomYatinBarRect.X - 30 + 12, WindowDrawPos.inRoomYatinBarRect.Y - 6 + 14), null, Color.White * opacity, 0, new Vector2(12, 14), selectMenu == 20 ? 1.2f : 1, SpriteEffects.None, 0);
                spriteBatch.Draw(plusTex, new Vector2(WindowDrawPos.inRoomYatinBarRect.X + WindowDrawPos.inRoomYatinBarRect.Width + 6 + 12, WindowDrawPos.inRoomYatinBarRect.Y - 6 + 14), null, Color.White * opacity, 0, new Vector2(12, 14), selectMenu == 21 ? 1.2f : 1, SpriteEffects.None, 0);

                // The room message turns orange while money_tainou is positive.
                if (MyGameData.mansion.rooms[roomNum].money_tainou > 0)
                {
                    spriteBatch.DrawString(ScreenManager.Font, Language.getRoomMes(ref MyGameData.mansion.rooms[roomNum]), WindowDrawPos.inRoomMesPos, new Color(217, 83, 10), 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                }
                else
                {
                    spriteBatch.DrawString(ScreenManager.Font, Language.getRoomMes(ref MyGameData.mansion.rooms[roomNum]), WindowDrawPos.inRoomMesPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                }

                // The mood text is picked in steps of 0.2, so mood 0.5 gives index 2. The bar
                // below fills Width × mood, like the yatin bar.
                spriteBatch.DrawString(ScreenManager.Font, Language.MoodLevelMes[(int)(MyGameData.mansion.rooms[roomNum].mood / 0.2)], WindowDrawPos.inRoomMoodMesPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(Language.MoodLevelMes[(int)(MyGameData.mansion.rooms[roomNum].mood / 0.2)]).X / 2, 0), 0.65f, SpriteEffects.None, 0);
                spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.inRoomMoodBarRect.X - 2, WindowDrawPos.inRoomMoodBarRect.Y - 2, WindowDrawPos.inRoomMoodBarRect.Width + 4, WindowDrawPos.inRoomMoodBarRect.Height + 4), WindowDrawPos.fColor * opacity);              
                spriteBatch.Draw(tempTex, WindowDrawPos.inRoomMoodBarRect, Color.White * opacity);
                spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.inRoomMoodBarRect.X, WindowDrawPos.inRoomMoodBarRect.Y, (int)(WindowDrawPos.inRoomMoodBarRect.Width * MyGameData.mansion.rooms[roomNum].mood), WindowDrawPos.inRoomMoodBarRect.Height), new Color(100, 192, 171) * opacity);

                // An empty slot (variant 0) shows its type's icon from furnitureIconTex. A filled
                // slot shows the variant's frame from its type sheet at 0.71428571, which is 5/7
                // and scales the origin (35, 70) to (25, 50), the icon's own origin.
                for (int i = 0; i < Setting.FurnitureCanBuy; i++)
                {
                    if (MyGameData.mansion.rooms[roomNum].furnitures[i] % 100 == 0)
                    {
                        spriteBatch.Draw(furnitureIconTex, furnitureLPositions[i].point, new Rectangle?(FurnitureData.iconTexPosition[(MyGameData.mansion.rooms[roomNum].furnitures[i] / 100) - 1]), selectState == 0 || oldCursorSerial - 10 == i ? Color.White : Color.White * opacity, 0, new Vector2(25, 50), 1.0f, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(furnitureDetailTex[MyGameData.mansion.rooms[roomNum].furnitures[i] / 100 - 1], furnitureLPositions[i].point, new Rectangle?(FurnitureData.iconDetailTexPosition[MyGameData.mansion.rooms[roomNum].furnitures[i] % 100 - 1]), selectState == 0 || oldCursorSerial - 10 == i ? Color.White : Color.White * opacity, 0, new Vector2(35, 70), 0.71428571f, SpriteEffects.None, 0);
                    }
                }

                // List view: a header icon and the type name come first, then each listed item. A
                // sub-type's header is taken from its frame in the group's sheet
                // (furnitureDetailTex[FurnitureShurui − 1]); other types use their plain icon.
                if (selectState > 0)
                {
                    spriteBatch.Draw(roomFurnitureTitleTex, new Vector2(538, 63), Color.White);
                    if (selectState > Setting.FurnitureChoiceNum && selectState < Setting.FurnitureShurui)
                    {
                        spriteBatch.Draw(furnitureDetailTex[Setting.FurnitureShurui - 1], new Rectangle(560, 130, 50, 50), new Rectangle?(FurnitureData.iconDetailTexPosition[selectState - Setting.FurnitureChoiceNum - 1]), Color.White, 0, Vector2.Zero, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(furnitureIconTex, new Vector2(560, 130), new Rectangle?(FurnitureData.iconTexPosition[selectState - 1]), Color.White, 0, Vector2.Zero, 1.0f, SpriteEffects.None, 0);
                    }
                    spriteBatch.DrawString(ScreenManager.Font, Language.FurnitureTypeName[selectState - 1], new Vector2(626, 142), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                    for (int i = 0; i < furnitureRNum; i++)
                    {
                        spriteBatch.Draw(furnitureDetailTex[selectState - 1], furnitureRPositions[i].point, new Rectangle?(FurnitureData.iconDetailTexPosition[furnitureRPositions[i].serial % 100 - 1]), Color.White, 0, new Vector2(35, 70), 1.0f, SpriteEffects.None, 0);
                        // The item the edited slot already holds is marked with the green cursor
                        // at 75% alpha.
                        if (furnitureRPositions[i].serial == MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10])
                        {
                            spriteBatch.Draw(cursorFurnitureSelTex, furnitureRPositions[i].point - new Vector2(cursorFurnitureSelTex.Width / 2, cursorFurnitureSelTex.Height), Color.White * 0.75f);
                        }

                    }
                }

                // The letters are drawn with ButtonFont as button glyphs. Each caption starts
                // after the glyph's measured width.
                spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlInRoomRtextPos, Color.White);
                spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBack, new Vector2(WindowDrawPos.controlInRoomRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlInRoomRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

                // The A prompt depends on the target. It covers an agent (evict, with the same
                // condition HandleInput uses), a room slot (buy or replace), a group entry (open
                // it), or an item (sell if the slot holds it, otherwise buy or replace when money
                // covers the price).
                if (cursorControl.Target >= 0)
                {
                    if (cursorControl.Target < 10)
                    {
                        if (TempData.mouseUse < Setting.MouseUseDelay || (selectMenu >= 0 && selectMenu < 10))
                        {
                            spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomGoOut, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("C").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                            // The eviction button is drawn 10 pixels right of and 75 pixels above
                            // the agent's point.
                            spriteBatch.Draw(charaOutTex, agentPositions[cursorControl.Target].point - new Vector2(-10, 75), Color.White);
                        }
                    }
                    else if (cursorControl.Target < 100)
                    {
                        // LineSpacing belongs to the shared ScreenManager.Font, so it is changed
                        // only around this DrawString and restored right after.
                        spriteBatch.Draw(desTex, WindowDrawPos.inRoomDesPos, Color.White);
                        int spacing = ScreenManager.Font.LineSpacing;
                        ScreenManager.Font.LineSpacing = 50;
                        spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomKaguHelp, WindowDrawPos.inRoomHelpPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        ScreenManager.Font.LineSpacing = spacing;
                        if (MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] % 100 == 0)
                        {
                            spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuy, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        }
                        else
                        {
                            spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuyOther, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        }
                    }
                    else if (cursorControl.Target >= Setting.FurnitureShurui * 100 && cursorControl.Target < (Setting.FurnitureShurui + 1) * 100)
                    {
                        spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                        spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuySelect, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                    }
                    else if (cursorControl.Target >= 101 && cursorControl.Target < Setting.FurnitureShurui * 100 )
                    {
                        if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] == cursorControl.Target)
                        {
                            spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomSell, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("C").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        }
                        else if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 > 0)
                        {
                            int nowNedan = Language.furniture[TempData.furnitureDict[cursorControl.Target]].Nedan;
                            if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 != 0)
                            {
                                nowNedan -= Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]]].Nedan / 2;
                            }

                            if (MyGameData.mansion.money >= nowNedan)
                            {
                                spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                                spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuyOther, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                            }
                        }
                        else if (MyGameData.mansion.money >= Language.furniture[TempData.furnitureDict[cursorControl.Target]].Nedan)
                        {
                            spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlInRoomCtextPos, Color.White);
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBuy, new Vector2(WindowDrawPos.controlInRoomCtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlInRoomCtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        }
                    }
                }


                // The yatin key hint is shown only in the room view, where the yatin keys take
                // effect.
                if (selectState == 0)
                {
                    spriteBatch.DrawString(ScreenManager.ButtonFont, "E", WindowDrawPos.controlInRoomLtextPos, Color.White);
                    spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlYatin, new Vector2(WindowDrawPos.controlInRoomLtextPos.X + ScreenManager.ButtonFont.MeasureString("E").X, WindowDrawPos.controlInRoomLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                }

                // The agent cursor hangs from cursorControl.position, centered horizontally. Slot
                // cursors are drawn bottom-anchored at 25/30 size in the room view and at full
                // size in the list.
                if (cursorControl.Target >= 0 && cursorControl.Target < 10 && agentstates.Count > cursorControl.Target)
                {
                    spriteBatch.Draw(cursorCharaTex, cursorControl.position - new Vector2(cursorCharaTex.Width / 2, 2), Color.White);
                }
                else if (cursorControl.Target >= 10)
                {
                    if (selectState == 0)
                    {
                        spriteBatch.Draw(cursorFurnitureTex, cursorControl.position, null, Color.White, 0, new Vector2(cursorFurnitureTex.Width / 2, cursorFurnitureTex.Height - 5), 25.0f / 30, SpriteEffects.None, 0);
                    }
                    else
                    {
                        spriteBatch.Draw(cursorFurnitureTex, cursorControl.position - new Vector2(cursorFurnitureTex.Width / 2, cursorFurnitureTex.Height), Color.White);
                    }
                }
                // DrawInfo draws within the same Begin/End pair.
                DrawInfo(ref spriteBatch);
            }

            spriteBatch.End();
        }

        /// <summary>
        /// Draws the side panel for the current target: an agent's status window and speech bubble,
        /// or a furniture description with buy and sell prices. It ends with the player's money
        /// line. It reads agentManzoku, oldCursorSerial and selectState as Update and HandleInput
        /// left them.
        /// </summary>
        void DrawInfo(ref SpriteBatch spriteBatch)
        {
            StringBuilder builder;
            if (cursorControl.Target >= 0 && cursorControl.Target < 10 && agentstates.Count > cursorControl.Target)
            {
                AgentState agent = agentstates[cursorControl.Target];
                bool valueExist = false;
                spriteBatch.Draw(monsterWindowTex, WindowDrawPos.windowPos + WindowDrawPos.inRoomWindowPos, Color.White);
                AgentData data = AgentDatas.getData(agent.id, agent.type);
                // The four attack textures cover the combinations of AttackMagic and AttackFar.
                if (data.AttackMagic)
                {
                    if (data.AttackFar)
                        spriteBatch.Draw(iconMagicFTex, WindowDrawPos.attackIconPos + WindowDrawPos.inRoomWindowPos, Color.White);
                    else
                        spriteBatch.Draw(iconMagicKTex, WindowDrawPos.attackIconPos + WindowDrawPos.inRoomWindowPos, Color.White);
                }
                else
                {
                    if (data.AttackFar)
                        spriteBatch.Draw(iconButuriFTex, WindowDrawPos.attackIconPos + WindowDrawPos.inRoomWindowPos, Color.White);
                    else
                        spriteBatch.Draw(iconButuriKTex, WindowDrawPos.attackIconPos + WindowDrawPos.inRoomWindowPos, Color.White);
                }

                spriteBatch.Draw(iconDButuriTex, WindowDrawPos.defenceIconPos + WindowDrawPos.inRoomWindowPos, Color.White);
                spriteBatch.Draw(iconDMagicTex, WindowDrawPos.defenceMagicIconPos + WindowDrawPos.inRoomWindowPos, Color.White);

                Color tempColor;

                // Deltas below are drawn blue when AttackPower is not below attackpower, and
                // orange otherwise.
                if (agent.AttackPower >= agent.attackpower)
                {
                    tempColor = new Color(0, 137, 190);
                }
                else
                {
                    tempColor = new Color(217, 83, 10);
                }

                spriteBatch.DrawString(ScreenManager.Font, Language.Win_Hp, WindowDrawPos.HPPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                // HP is rounded up on both sides, so 12.3 of 40 reads "13/40", centered by its
                // measured size.
                builder = new StringBuilder(Math.Ceiling(agent.hitpoint) + "/" + Math.Ceiling(agent.hitpoint_max));
                spriteBatch.DrawString(ScreenManager.Font, builder, WindowDrawPos.HPSuchiPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(builder) / 2, 0.65f, SpriteEffects.None, 0);

                // The base attackpower is shown truncated. A signed difference appears 30 pixels
                // to the right only when the truncated values differ: a base of 20.7 and a current
                // value of 25.2 show "20" and "+5". A negative difference already carries its
                // minus sign, so only "+" is added.
                int attack = (int)agent.attackpower;
                builder = new StringBuilder(attack.ToString());
                spriteBatch.DrawString(ScreenManager.Font, builder, WindowDrawPos.attackSuchiPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(builder) / 2, 0.7f, SpriteEffects.None, 0);

                if ((int)agent.attackpower != (int)agent.AttackPower)
                {
                    builder = new StringBuilder((agent.AttackPower > agent.attackpower ? "+" : "") + (((int)agent.AttackPower) - ((int)agent.attackpower)).ToString());
                    spriteBatch.DrawString(ScreenManager.Font, builder, new Vector2(WindowDrawPos.attackSuchiPos.X + 30, WindowDrawPos.attackSuchiPos.Y) + WindowDrawPos.inRoomWindowPos, tempColor, 0, ScreenManager.Font.MeasureString(builder) / 2, 0.7f, SpriteEffects.None, 0);
                    valueExist = true;
                }

                {
                    // Defences are scaled by 100 and truncated, so 0.35 reads 35. Their
                    // differences are shown the same way as the attack difference.
                    int def = (int)(agent.defence * 100);
                    builder = new StringBuilder(def.ToString());
                    spriteBatch.DrawString(ScreenManager.Font, builder, WindowDrawPos.defenceSuchiPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(builder) / 2, 0.7f, SpriteEffects.None, 0);

                    if ((int)(agent.defence * 100) != (int)(agent.Defence * 100))
                    {
                        builder = new StringBuilder((agent.Defence > agent.defence ? "+" : "") + (((int)(agent.Defence * 100)) - ((int)(agent.defence * 100))).ToString());
                        spriteBatch.DrawString(ScreenManager.Font, builder, new Vector2(WindowDrawPos.defenceSuchiPos.X + 30, WindowDrawPos.defenceSuchiPos.Y) + WindowDrawPos.inRoomWindowPos, tempColor, 0, ScreenManager.Font.MeasureString(builder) / 2, 0.7f, SpriteEffects.None, 0);
                        valueExist = true;
                    }

                    int defm = (int)(agent.defenceFar * 100);
                    builder = new StringBuilder(defm.ToString());
                    spriteBatch.DrawString(ScreenManager.Font, builder, WindowDrawPos.defenceMagicSuchiPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(builder) / 2, 0.7f, SpriteEffects.None, 0);

                    if ((int)(agent.defenceFar * 100) != (int)(agent.DefenceFar * 100))
                    {
                        builder = new StringBuilder((agent.DefenceFar > agent.defenceFar ? "+" : "") + (((int)(agent.DefenceFar * 100)) - ((int)(agent.defenceFar * 100))).ToString());
                        spriteBatch.DrawString(ScreenManager.Font, builder, new Vector2(WindowDrawPos.defenceMagicSuchiPos.X + 30, WindowDrawPos.defenceMagicSuchiPos.Y) + WindowDrawPos.inRoomWindowPos, tempColor, 0, ScreenManager.Font.MeasureString(builder) / 2, 0.7f, SpriteEffects.None, 0);
                        valueExist = true;

                    }
                }
                // HP bar: a 2-pixel fColor border, an orange track, and a green fill of Width ×
                // hitpoint / hitpoint_max. The window offset is cast to int for the rectangles.
                spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.HPBarRect.X - 2 + (int)WindowDrawPos.inRoomWindowPos.X, WindowDrawPos.HPBarRect.Y - 2 + (int)WindowDrawPos.inRoomWindowPos.Y, WindowDrawPos.HPBarRect.Width + 4, WindowDrawPos.HPBarRect.Height + 4), WindowDrawPos.fColor);
                spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.HPBarRect.X + (int)WindowDrawPos.inRoomWindowPos.X, WindowDrawPos.HPBarRect.Y + (int)WindowDrawPos.inRoomWindowPos.Y, WindowDrawPos.HPBarRect.Width, WindowDrawPos.HPBarRect.Height), new Color(234, 85, 4));
                spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.HPBarRect.X + (int)WindowDrawPos.inRoomWindowPos.X, WindowDrawPos.HPBarRect.Y + (int)WindowDrawPos.inRoomWindowPos.Y, (int)(WindowDrawPos.HPBarRect.Width * (agent.hitpoint / agent.hitpoint_max)), WindowDrawPos.HPBarRect.Height), new Color(111, 186, 44));

                spriteBatch.DrawString(ScreenManager.Font, Language.getDoingMes(ref agent), WindowDrawPos.mesPos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

                // sex 0 uses the male icon, drawn 4 pixels lower than the female icon.
                if (agent.sex == 0)
                {
                    spriteBatch.Draw(iconMaleTex, new Vector2(0, 4) + WindowDrawPos.sexPos + WindowDrawPos.inRoomWindowPos, Color.White);
                }
                else
                {
                    spriteBatch.Draw(iconFemaleTex, WindowDrawPos.sexPos + WindowDrawPos.inRoomWindowPos, Color.White);
                }

                spriteBatch.DrawString(ScreenManager.Font, agent.personalName, WindowDrawPos.namePos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);

                // The race line is ShuzokuName followed directly by MonsterTypeName.
                builder = new StringBuilder(Language.ShuzokuName[data.Shuzoku]);
                builder.Append(Language.MonsterTypeName[(int)agent.id]);
                spriteBatch.DrawString(ScreenManager.Font, builder, WindowDrawPos.raceNamePos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.6f, SpriteEffects.None, 0);

                spriteBatch.DrawString(ScreenManager.Font, Language.MonsterVocation[(int)agent.vocation].Name, WindowDrawPos.vocNamePos + WindowDrawPos.inRoomWindowPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                
                float size = agent.isChild ? AgentDatas.getData(agent.id, agent.type).FaceSize * Setting.ChildSize : AgentDatas.getData(agent.id, agent.type).FaceSize;
                // The face uses frame 0, centered by half of data.Size, at 1.2× the body scale;
                // vocation 108 is tinted gray.
                spriteBatch.Draw(ScreenManager.monsterTex[(int)agent.id, (int)agent.sex], WindowDrawPos.facePos + WindowDrawPos.inRoomWindowPos, new Rectangle?(data.AnimationPlace[0]), agent.vocation == 108 ? Color.Gray : Color.White, 0, data.Size / 2, 1.2f * size, SpriteEffects.None, 0);

                
                // In the speech bubble, the first matching cause in the chain below supplies the
                // text. In each message, '#' becomes the agent's MonsterGobi entry for its id and
                // sex.
                spriteBatch.Draw(fukidashiTex, WindowDrawPos.inRoomFukidashiPos, Color.White);
                builder = new StringBuilder();
                // Both checks use the furniture at furnitureDict[3001]. If the agent is using it
                // with useType 5, the bubble shows Mes_InRoomIll. Otherwise, a SelectUse[5] rating
                // above zero gives a temperature message: hot when checkTemperature exceeds the
                // monster's Atr_Hot, cold otherwise.
                if (agent.inRoomDoing.id == TempData.furnitureDict[3001] && agent.inRoomDoing.useType == 5)
                {
                    builder.Append(Language.Mes_InRoomIll.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                }
                else if (Language.furniture[TempData.furnitureDict[3001]].SelectUse[5].Invoke(agent) > 0f)
                {
                    if (FurnitureData.checkTemperature(ref agent) > AgentDatas.MonsterData[(int)agent.id].Atr_Hot)
                    {
                        builder.Append(Language.Mes_InRoomTempHot.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    }
                    else
                    {
                        builder.Append(Language.Mes_InRoomTempCold.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    }
                }
                else if (agent.vocation == 108)
                {
                    builder.Append(Language.Mes_InRoomNoWord.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                }
                else if (Language.MonsterVersus[data.Shuzoku] != -1 && MyGameData.mansion.ShuzokuSearch(Language.MonsterVersus[data.Shuzoku]) > 0)
                {
                    builder.Append(Language.ShuzokuName[Language.MonsterVersus[data.Shuzoku]] + Language.Mes_InRoomShuzokuBad.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                }
                else
                {
                    // Missing needs are listed, at most two. The check after each need stops the
                    // loop once two are appended, so with three missing needs only the first two
                    // show. Codes above 100 name a specific item through furnitureDict, and
                    // smaller values name a type via FurnitureTypeName[need − 1].
                    int listed = 0;
                    foreach (int need in AgentDatas.MonsterData[(int)agent.id].Needs)
                    {
                        if(AgentControl.checkFurnitureExist(agent.roomNum, need) == false)
                        {
                            if (need > 100)
                                builder.Append(Language.furniture[TempData.furnitureDict[need]].Name);
                            else
                                builder.Append(Language.FurnitureTypeName[need - 1]);
                            builder.Append(Language.Mes_InRoomNoFurniture.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                            listed++;
                        }
                        if (listed >= 2)
                            break;
                    }
                    // The vocation's NeedObject, when nonzero and missing, is added after the
                    // needs with its own message, following the same code rule.
                    if (Language.MonsterVocation[(int)agent.vocation].NeedObject != 0 && AgentControl.checkFurnitureExist(agent.roomNum, Language.MonsterVocation[(int)agent.vocation].NeedObject) == false)
                    {
                        if (Language.MonsterVocation[(int)agent.vocation].NeedObject > 100)
                            builder.Append(Language.furniture[TempData.furnitureDict[Language.MonsterVocation[(int)agent.vocation].NeedObject]].Name);
                        else
                            builder.Append(Language.FurnitureTypeName[Language.MonsterVocation[(int)agent.vocation].NeedObject - 1]);
                        builder.Append(Language.Mes_InRoomNoFurnitureVoc.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    }
                }
               
                // This runs only when no cause above produced text. The checks go in order:
                // tainouTime at or past TainouEscapeDay, then a positive money_tainou, then kati
                // below the monster's minKati, and otherwise a mood message.
                if (builder.Length == 0)
                {
                    // The mood message reads agentManzoku at cursorControl.targetSerial. Below
                    // −0.03 it picks MoodRateMes[0], below −0.01 [1], below 0.01 [2], below 0.02
                    // [3], and otherwise [4]; for example, 0.015 picks [3].
                    if(MyGameData.mansion.rooms[roomNum].tainouTime >= Setting.TainouEscapeDay)
                        builder.Append(Language.Mes_InRoomTainouYaba.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    else if(MyGameData.mansion.rooms[roomNum].money_tainou > 0)
                        builder.Append(Language.Mes_InRoomTainou.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    else if (MyGameData.mansion.rooms[roomNum].kati < AgentDatas.MonsterData[(int)agent.id].minKati)
                        builder.Append(Language.Mes_InRoomLowKati.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    else if (agentManzoku[cursorControl.targetSerial] < -0.03f)
                        builder.Append(Language.MoodRateMes[0].Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    else if (agentManzoku[cursorControl.targetSerial] < -0.01f)
                        builder.Append(Language.MoodRateMes[1].Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    else if (agentManzoku[cursorControl.targetSerial] < 0.01f)
                        builder.Append(Language.MoodRateMes[2].Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    else if (agentManzoku[cursorControl.targetSerial] < 0.02f)
                        builder.Append(Language.MoodRateMes[3].Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    else
                        builder.Append(Language.MoodRateMes[4].Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));

                    // A wanted item (wantKagu ≥ 0) is named after the mood line. wantKagu indexes
                    // Language.furniture directly, the same index space that HandleInput compares
                    // against furnitureDict results.
                    if (agent.wantKagu >= 0 )
                    {
                        builder.Append(Language.furniture[agent.wantKagu].Name + Language.Mes_InRoomWantFurniture.Replace("#", Language.MonsterGobi[(int)agent.id][(int)agent.sex]));
                    }
                }

                // The bubble text uses line spacing 40, restored afterwards because the font is
                // shared.
                int spacing = ScreenManager.Font.LineSpacing;
                ScreenManager.Font.LineSpacing = 40;
                spriteBatch.DrawString(ScreenManager.Font, builder, WindowDrawPos.inRoomFukidashiMesPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                ScreenManager.Font.LineSpacing = spacing;

                // When any stat difference was shown, its causes are listed in rows 24 pixels
                // apart starting at (634, 540). Room mood is listed when calcMoodStatus is nonzero
                // (plus above mood 0.5). Weather is listed when calcWeatherStatus is not 1 (plus
                // above 1). Vocation 108 is always listed as a plus.
                if (valueExist)
                {
                    builder = new StringBuilder();
                    int line = 0;
                    if (AgentControl.calcMoodStatus(agent.roomNum) != 0)
                    {
                        builder = new StringBuilder(Language.Mes_InRoomManzoku + (MyGameData.mansion.rooms[agent.roomNum].mood > 0.5f ? Language.Mes_InRoomStplus : Language.Mes_InRoomStminus));
                        spriteBatch.DrawString(ScreenManager.Font, builder, new Vector2(634, 540 + line * 24), MyGameData.mansion.rooms[agent.roomNum].mood > 0.5f ? new Color(0, 137, 190) : new Color(217, 83, 10), 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        line++;
                    }
                    if (AgentControl.calcWeatherStatus(agent.id) != 1)
                    {
                        builder = new StringBuilder(Language.Mes_InRoomWeather + (AgentControl.calcWeatherStatus(agent.id) > 1f ? Language.Mes_InRoomStplus : Language.Mes_InRoomStminus));
                        spriteBatch.DrawString(ScreenManager.Font, builder, new Vector2(634, 540 + line * 24), AgentControl.calcWeatherStatus(agent.id) > 1f ? new Color(0, 137, 190) : new Color(217, 83, 10), 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        line++;
                    }
                    if (agent.vocation == 108)
                    {
                        builder = new StringBuilder(Language.Mes_InRoomNoroi + Language.Mes_InRoomStplus);
                        spriteBatch.DrawString(ScreenManager.Font, builder, new Vector2(634, 540 + line * 24), new Color(0, 137, 190), 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                    }
                }
            }
            else if (cursorControl.Target >= 10)
            {
                // furnitureNum becomes the furnitureDict index of a filled slot's item or of a
                // list item. An empty slot instead describes its type and shows Mes_InRoomNedanVal
                // in place of a price.
                int furnitureNum = -1;

                if (cursorControl.Target < 100)
                {
                    if (MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] % 100 > 0)
                    {
                        furnitureNum = TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10]];
                    }
                    else
                    {
                        spriteBatch.Draw(roomFurnitureWindowTex, WindowDrawPos.inRoomFurnitureMesPos, Color.White);
                        spriteBatch.DrawString(ScreenManager.Font, Language.FurnitureTypeName[(MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] / 100) - 1], WindowDrawPos.inRoomFurnitureMesNamePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        int spacing = ScreenManager.Font.LineSpacing;
                        ScreenManager.Font.LineSpacing = 50;   
                        spriteBatch.DrawString(ScreenManager.Font, Language.FurnitureTypeDescription[(MyGameData.mansion.rooms[roomNum].furnitures[cursorControl.Target - 10] / 100) - 1], WindowDrawPos.inRoomFurnitureMesDescPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                        ScreenManager.Font.LineSpacing = spacing;
                        // The price text is right-aligned at inRoomFurnitureMesNedanPos by using
                        // its full measured width as the origin.
                        spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomNedanVal, WindowDrawPos.inRoomFurnitureMesNedanPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(Language.Mes_InRoomNedanVal).X, 0), 0.65f, SpriteEffects.None, 0);
                    }
                }
                else if (cursorControl.Target >= 100)
                {
                    furnitureNum = TempData.furnitureDict[cursorControl.Target];
                }

                if(furnitureNum >= 0)
                {
                    spriteBatch.Draw(roomFurnitureWindowTex, WindowDrawPos.inRoomFurnitureMesPos, Color.White);
                    spriteBatch.DrawString(ScreenManager.Font, Language.furniture[furnitureNum].Name, WindowDrawPos.inRoomFurnitureMesNamePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                    int spacing = ScreenManager.Font.LineSpacing;
                    ScreenManager.Font.LineSpacing = 50;
                    spriteBatch.DrawString(ScreenManager.Font, Language.furniture[furnitureNum].Description, WindowDrawPos.inRoomFurnitureMesDescPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                    ScreenManager.Font.LineSpacing = spacing;
                    // Targets above 2000 show Mes_InRoomNedanVal instead of a number.
                    StringBuilder message = new StringBuilder(cursorControl.Target > 2000 ? Language.Mes_InRoomNedanVal : Language.furniture[furnitureNum].Nedan + Language.Win_Gold);
                    spriteBatch.DrawString(ScreenManager.Font, message, WindowDrawPos.inRoomFurnitureMesNedanPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(message).X, 0), 0.65f, SpriteEffects.None, 0);
                    
                    // For a listed item, when the slot already holds something, the panel shows
                    // its sell value (half its Nedan). For a different item it adds the net cost:
                    // orange when above the money, blue when negative. For example, a 100 item
                    // replacing a 300 item costs 100 − 150 = −50.
                    if(cursorControl.Target >= 101 && cursorControl.Target < Setting.FurnitureShurui * 100)
                    {
                        if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 > 0)
                        {
                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomSell, new Vector2(840, 110), new Color(0, 137, 190), 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
                            spriteBatch.DrawString(ScreenManager.Font, Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]]].Nedan / 2 + Language.Win_Gold, new Vector2(1040, 110), new Color(0, 137, 190), 0, new Vector2(ScreenManager.Font.MeasureString(Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]]].Nedan/2 + Language.Win_Gold).X, 0), 0.8f, SpriteEffects.None, 0);
                            if (MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] != cursorControl.Target)
                            {
                                int nowNedan = Language.furniture[furnitureNum].Nedan - Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]]].Nedan / 2;
                                Color tempColor;
                                if (nowNedan > MyGameData.mansion.money)
                                    tempColor = new Color(217, 83, 10);
                                else if(nowNedan < 0)
                                    tempColor = new Color(0, 137, 190);
                                else
                                    tempColor = WindowDrawPos.fColor;

                                spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomBuy, new Vector2(840, 140), tempColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
                                spriteBatch.DrawString(ScreenManager.Font, nowNedan + Language.Win_Gold, new Vector2(1040, 140), tempColor, 0, new Vector2(ScreenManager.Font.MeasureString(nowNedan + Language.Win_Gold).X, 0), 0.8f, SpriteEffects.None, 0);
                            }
                        }
                        else
                        {
                            // For an empty slot, the full Nedan is shown, in orange when the money
                            // does not cover it.
                            Color tempColor;
                            if (Language.furniture[furnitureNum].Nedan > MyGameData.mansion.money)
                                tempColor = new Color(217, 83, 10);
                            else
                                tempColor = WindowDrawPos.fColor;

                            spriteBatch.DrawString(ScreenManager.Font, Language.Mes_InRoomBuy, new Vector2(840, 110), tempColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
                            spriteBatch.DrawString(ScreenManager.Font, Language.furniture[furnitureNum].Nedan + Language.Win_Gold, new Vector2(1040, 110), tempColor, 0, new Vector2(ScreenManager.Font.MeasureString(Language.furniture[furnitureNum].Nedan + Language.Win_Gold).X, 0), 0.8f, SpriteEffects.None, 0);
                        }
                    }
                }


            }
            else if (selectState > 0 && MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10] % 100 > 0)
            {
                // When the target is negative, as when nothing is hovered in the list, the slot's
                // current item is described if it has one.
                int furnitureNum = TempData.furnitureDict[MyGameData.mansion.rooms[roomNum].furnitures[oldCursorSerial - 10]];

                spriteBatch.Draw(roomFurnitureWindowTex, WindowDrawPos.inRoomFurnitureMesPos, Color.White);
                spriteBatch.DrawString(ScreenManager.Font, Language.furniture[furnitureNum].Name, WindowDrawPos.inRoomFurnitureMesNamePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                int spacing = ScreenManager.Font.LineSpacing;
                ScreenManager.Font.LineSpacing = 50;
                spriteBatch.DrawString(ScreenManager.Font, Language.furniture[furnitureNum].Description, WindowDrawPos.inRoomFurnitureMesDescPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
                ScreenManager.Font.LineSpacing = spacing;
                StringBuilder message = new StringBuilder(cursorControl.Target > 2000 ? Language.Mes_InRoomNedanVal : Language.furniture[furnitureNum].Nedan + Language.Win_Gold);
                spriteBatch.DrawString(ScreenManager.Font, message, WindowDrawPos.inRoomFurnitureMesNedanPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(message).X, 0), 0.65f, SpriteEffects.None, 0);
            }
            // The money line shows viewMoney and compares it with the real money: blue while
            // below, orange while above, plain when equal.
            spriteBatch.DrawString(ScreenManager.Font, Language.Win_MyGold, new Vector2(840, 80), WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
            {
                Color tempColor;

                if (TempData.viewMoney < MyGameData.mansion.money)
                {
                    tempColor = new Color(0, 137, 190);
                }
                else if(TempData.viewMoney > MyGameData.mansion.money)
                {
                    tempColor = new Color(217, 83, 10);
                }
                else
                {
                    tempColor = WindowDrawPos.fColor;
                }

                spriteBatch.DrawString(ScreenManager.Font, TempData.viewMoney + Language.Win_Gold, new Vector2(1040, 80), tempColor, 0, new Vector2(ScreenManager.Font.MeasureString(TempData.viewMoney + Language.Win_Gold).X, 0), 0.8f, SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// Fills the list for one type. It walks codes type·100 + 1 up to the type's count in
        /// TempData.furnitureTypeNum and keeps codes whose CanSelect is true and that are not in
        /// maouData.CannotBuyFurniture. The kept codes go into consecutive furnitureRPositions
        /// serials. For example, type 3 with four variants and 302 blocked yields 301, 303, 304 and
        /// furnitureRNum 3. It is called each time selectState moves to a new type.
        /// </summary>
        private void calcFurnitureDetailPos(int type)
        {
            int cnt = 0;
            for (int i = 0; i < TempData.furnitureTypeNum[type - 1]; i++)
            {
                if (Language.furniture[TempData.furnitureDict[type * 100 + i + 1]].CanSelect() && MyGameData.maouData.CannotBuyFurniture.Contains(type * 100 + i + 1) == false)
                    furnitureRPositions[cnt++].serial = type * 100 + i + 1;
            }
            furnitureRNum = cnt;
        }
    }
}
