/*
 * Runs the main play screen of the mansion game. Each frame Update scales the elapsed time by the
 * chosen speed, or freezes it, and then advances time, spawning, events, agents and the mansion.
 * It also runs the kouji sequence that switches mansionType, and it hit-tests the mouse against
 * agents, room doors, the maou door, the kanban and the bottom menu bar. HandleInput turns keys
 * and clicks into room swaps, speed and selection changes, recruiting, escaping or attacking,
 * sub-screens and a cursor trace. Draw renders the scene and the info windows. The three share
 * selectMenu, traced and traceTarget, and they read and write the global MyGameData and TempData
 * state.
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

namespace Maison {
	/// <summary>
	/// This screen implements the actual game logic.
	/// </summary>
	class GameplayScreen : GameScreen{
		/// <summary>
		/// Created on first LoadContent and emptied by UnloadContent; every texture and effect
		/// below except tempTex is loaded through it.
		/// </summary>
		ContentManager content;
		/// <summary>
		/// The mansion, door and open-door textures depend on the current mansionType, so
		/// LoadMansion reloads them whenever that type changes.
		/// </summary>
		Texture2D mansionTex;
		Texture2D doorTex;
		Texture2D doorOpenTex;
		//仕切り
		Texture2D roukaTex;
		//魔王ドア
		Texture2D maouDoorTex;
		/// <summary>
		/// Set to null together with maouDoorTex when the mansion data has no MaouDoorTag, and Draw
		/// skips the maou door in that case.
		/// </summary>
		Texture2D maouDoorOpenTex;
		Texture2D kanbanTex;
		Texture2D skyTex;
		Texture2D fieldTex;
		Texture2D moonTex;
		Texture2D sunTex;
		/// <summary>
		/// Sprite sheet that the rectangles in StateAnimData.AnimPlace cut from; it is used for
		/// agent state bubbles and room animations.
		/// </summary>
		Texture2D stateAnimTex;
		/// <summary>
		/// Sheet for agents whose State.type is 2 or more; Draw takes each frame from
		/// AgentDatas.EffectData.
		/// </summary>
		Texture2D effectAnimTex;
		/// <summary>
		/// A 1x1 white pixel built in LoadContent and stretched and tinted for HP bars, mood and
		/// rent bars, rain streaks and the lightning flash.
		/// </summary>
		Texture2D tempTex;
		Texture2D kumoTex;
		Texture2D monsterWindowTex;
		Texture2D mesWindowTex;
		Texture2D iconMaleTex;
		Texture2D iconFemaleTex;
		Texture2D iconMagicFTex;
		Texture2D iconMagicKTex;
		Texture2D iconButuriFTex;
		Texture2D iconButuriKTex;
		Texture2D iconDMagicTex;
		Texture2D iconDButuriTex;
		Texture2D heroWindowTex;
		Texture2D mesHeroWindowTex;
		Texture2D roomWindowTex;
		Texture2D mesRoomWindowTex;
		Texture2D maouWindowTex;
		Texture2D kanbanWindowTex;
		Texture2D kanbanStarTex;

		

		Texture2D mesMoneyTex;
		Texture2D mesEventTex;

		/// <summary>
		/// Slides across the screen while the mansion is in the EnemySpawn state; its x position is
		/// driven by spawnControl.SpawnTick.
		/// </summary>
		Texture2D warningTex;

		Texture2D koujiTex;
		Texture2D craneTex;
		Texture2D sagyoinTex;
		
		/// <summary>
		/// Drawn as full-screen overlays through the wineffect and loseeffect shaders after a
		/// fight, as selected by TempData.fightResult.
		/// </summary>
		Texture2D winTex;
		Texture2D loseTex;

		/// <summary>
		/// Applied inside immediate-mode sprite batches so that it affects the sky, clouds, field,
		/// mansion, walls and kouji sprites drawn in those batches.
		/// </summary>
		Effect backTime;
		Effect wineffect;
		Effect loseeffect;

		/// <summary>
		/// Its SpawnTick reaching 5000 during EnemySpawn is the point from which the player may
		/// send out, recall or evacuate monsters.
		/// </summary>
		SpawnControl spawnControl;

		/// <summary>
		/// The main cursor. Update sets its Target from the mouse, and HandleInput reads
		/// targetSerial to decide what a confirm press acts on.
		/// </summary>
		CursorControl cursorControl;
		/// <summary>
		/// During a room swap it holds the first room picked (targetSerial) and its screen
		/// position; its targetSerial is -1 when no room is held.
		/// </summary>
		CursorControl changeCursor;

		EventControl eventControl;

		/// <summary>
		/// Only its serial is used. Update resets it to -1 each frame and then stores the best
		/// mouse pick found.
		/// </summary>
		PointList mouseTarget;

		
		//メニューバー
		Texture2D menuBar;
		/// <summary>
		/// The full images drawn for the current selection mode and speed. Indices 0 to 2 follow
		/// TempData.selType 0, 1 and 2 or more, and gameSpeed 0 to 2.
		/// </summary>
		Texture2D[] menuSelect=new Texture2D[3];
		Texture2D[] menuSpeed=new Texture2D[3];
		Texture2D menuHikkoshi;
		//tempだけ黒い
		Texture2D menuS;
		/// <summary>
		/// The small button images for choices that are not current. They are drawn centred with a
		/// 27,27 origin so they can be scaled up on hover.
		/// </summary>
		Texture2D[] menuSelectS=new Texture2D[3];
		Texture2D[] menuSpeedS = new Texture2D[3];
		Texture2D menuHikkoshiS;

		/// <summary>
		/// True while right-click tracking is on; Update and HandleInput clear it when the target
		/// leaves the point list or the mode changes.
		/// </summary>
		bool traced;
		/// <summary>
		/// Serial of the tracked target, -1 until the first trace. Draw treats values above 100 as
		/// agents and values from 0 to 99 as rooms.
		/// </summary>
		int traceTarget;

		/// <summary>
		/// The menu-bar button under the mouse, set by Update each frame: 0 means none, 1 the menu
		/// button, 2 the move button, 3 to 5 the selection modes and 6 to 8 the speeds. HandleInput
		/// reads it to turn a click into a button press.
		/// </summary>
		int selectMenu;

		/// <summary>
		/// Constructor.
		/// </summary>
		public GameplayScreen() {
			// The screen fades in over 1.5 seconds; Draw darkens the back buffer from
			// TransitionAlpha while TransitionPosition is above zero.
			TransitionOnTime = TimeSpan.FromSeconds(1.5);

			// The controllers are built here, not in LoadContent, so their state lasts across a
			// reload of content.
			spawnControl=new SpawnControl();
			cursorControl = new CursorControl();
			changeCursor = new CursorControl();
			eventControl = new EventControl();

			// Starts with no pick (-1), and Update resets it to -1 every frame before hit-testing.
			mouseTarget = new PointList(Vector2.Zero, -1);

			selectMenu = 0;

			// -1 matches neither the room range nor the agent range that Draw checks, so no trace
			// marker is drawn before the first right click.
			traceTarget = -1;
		}

		/// <summary>
		/// Load graphics content for the game.
		/// </summary>
		public override void LoadContent() {
			// The manager is created only once, so a later LoadContent after UnloadContent reuses
			// it and reloads the assets through it.
			if (content == null) content = new ContentManager(ScreenManager.Game.Services, "Content");
			ScreenManager.LoadGameContent();

			fieldTex = content.Load<Texture2D>("mansion/field");
			skyTex = content.Load<Texture2D>("mansion/sky");
			kanbanTex = content.Load<Texture2D>("mansion/kanban");
			moonTex = content.Load<Texture2D>(TimeData.MoonTag);
			sunTex = content.Load<Texture2D>(TimeData.SunTag);
			stateAnimTex = content.Load<Texture2D>(StateAnimData.AnimTag);
			effectAnimTex = content.Load<Texture2D>("effect");
			backTime = content.Load<Effect>("back_time");
			kumoTex = content.Load<Texture2D>("mansion/cloud");
			monsterWindowTex = content.Load<Texture2D>("window/window_monster");
			mesWindowTex = content.Load<Texture2D>("window/window_mon_button");
			iconMaleTex = content.Load<Texture2D>("window/male");
			iconFemaleTex = content.Load<Texture2D>("window/female");
			iconMagicFTex = content.Load<Texture2D>("window/attack_me");
			iconMagicKTex = content.Load<Texture2D>("window/attack_mk");
			iconButuriFTex = content.Load<Texture2D>("window/attack_be");
			iconButuriKTex = content.Load<Texture2D>("window/attack_bk");
			iconDMagicTex = content.Load<Texture2D>("window/defense_m");
			iconDButuriTex = content.Load<Texture2D>("window/defense_b");
			heroWindowTex = content.Load<Texture2D>("window/window_brave");
			mesHeroWindowTex = content.Load<Texture2D>("window/window_bra_button");
			maouWindowTex = content.Load<Texture2D>("window/window_maou");
			kanbanWindowTex = content.Load<Texture2D>("window/window_kanban");
			roomWindowTex = content.Load<Texture2D>("window/window_room");
			mesRoomWindowTex = content.Load<Texture2D>("window/window_room_button");
			kanbanStarTex = content.Load<Texture2D>("window/star");
			mesMoneyTex = content.Load<Texture2D>("window/money_window");
			mesEventTex = content.Load<Texture2D>("window/message_window");
			warningTex=content.Load<Texture2D>("warning");

			// Made directly on the graphics device instead of through content, so it is not one of
			// the assets that content.Unload releases.
			tempTex = new Texture2D(ScreenManager.GraphicsDevice, 1, 1);
			tempTex.SetData(new Color[] { Color.White });

			koujiTex = content.Load<Texture2D>("const/constraction");
			craneTex = content.Load<Texture2D>("const/const_crane");
			sagyoinTex = content.Load<Texture2D>("monster/piyo_kouji");

			winTex = content.Load<Texture2D>("quest_win");
			wineffect = content.Load<Effect>("kagayaki");
			loseTex = content.Load<Texture2D>("quest_lose");
			loseeffect = content.Load<Effect>("kuzure");

			//メニューバー
			menuBar = content.Load<Texture2D>("winmenu/menu_bar");
			menuS = content.Load<Texture2D>("winmenu/menu_bar_menu");
			menuHikkoshi = content.Load<Texture2D>("winmenu/menu_bar_move_waku");
			menuHikkoshiS = content.Load<Texture2D>("winmenu/menu_bar_move");

			// The array slots must line up with selType and gameSpeed, because Draw indexes these
			// arrays with those values.
			menuSelect[0] = content.Load<Texture2D>("winmenu/menu_bar_all");
			menuSelect[1] = content.Load<Texture2D>("winmenu/menu_bar_chara");
			menuSelect[2] = content.Load<Texture2D>("winmenu/menu_bar_door");
			menuSpeed[0] = content.Load<Texture2D>("winmenu/menu_bar_speed1");
			menuSpeed[1] = content.Load<Texture2D>("winmenu/menu_bar_speed2");
			menuSpeed[2] = content.Load<Texture2D>("winmenu/menu_bar_speed3");
			menuSelectS[0] = content.Load<Texture2D>("winmenu/menu_bar_all_off");
			menuSelectS[1] = content.Load<Texture2D>("winmenu/menu_bar_chara_off");
			menuSelectS[2] = content.Load<Texture2D>("winmenu/menu_bar_door_off");
			menuSpeedS[0] = content.Load<Texture2D>("winmenu/menu_bar_speed1_off");
			menuSpeedS[1] = content.Load<Texture2D>("winmenu/menu_bar_speed2_off");
			menuSpeedS[2] = content.Load<Texture2D>("winmenu/menu_bar_speed3_off");

			// Runs after the shared textures because it reads the saved mansionType to choose the
			// mansion-specific textures.
			LoadMansion();



			// once the load has finished, we use ResetElapsedTime to tell the game's
			// timing mechanism that we have just finished a very long frame, and that
			// it should not try to catch up.
			ScreenManager.Game.ResetElapsedTime();
		}

		/// <summary>
		/// Loads the textures that change with MyGameData.mansion.mansionType, using the tags in
		/// MansionDatas.Data for that type. It runs from LoadContent and again in Update once the
		/// kouji finishes and mansionType has taken its new value. Textures of the previous type
		/// stay loaded in content until UnloadContent.
		/// </summary>
		void LoadMansion(){
			mansionTex = content.Load<Texture2D>(MansionDatas.Data[MyGameData.mansion.mansionType].MansionTag);

			
			doorTex= content.Load<Texture2D>(MansionDatas.Data[MyGameData.mansion.mansionType].DoorTag);

			
			doorOpenTex = content.Load<Texture2D>(MansionDatas.Data[MyGameData.mansion.mansionType].DoorOpenTag);

			roukaTex = content.Load<Texture2D>(MansionDatas.Data[MyGameData.mansion.mansionType].RoukaTag);

			// Some mansion types have no maou door. Both fields are cleared together, and Draw
			// tests them for null before drawing.
			if(MansionDatas.Data[MyGameData.mansion.mansionType].MaouDoorTag!=null){
				
				maouDoorTex = content.Load<Texture2D>(MansionDatas.Data[MyGameData.mansion.mansionType].MaouDoorTag);
				
				maouDoorOpenTex = content.Load<Texture2D>(MansionDatas.Data[MyGameData.mansion.mansionType].MaouDoorOpenTag);
			}else{
				maouDoorTex = null;
				maouDoorOpenTex = null;
			}
		}

		/// <summary>
		/// Unload graphics content used by the game.
		/// </summary>
		public override void UnloadContent() {
			// Releases every asset loaded through content. tempTex is not one of them.
			content.Unload();
		}

		// This method checks the GameScreen.IsActive property, so the game will
		// stop updating when the pause menu is active, or if you tab away to a different application.
		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen) {
			// The base call runs the screen transition; game logic below runs only while the
			// screen is active.
			base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

			// When another screen such as a pause or room screen has focus, nothing here runs: no
			// simulation, no hit-testing and no ending check.
			if (IsActive) {
				// Milliseconds for this frame times the speed multiplier for TempData.gameSpeed,
				// or 0 while a room swap is being chosen (changeRoom above 0) so the world stands
				// still. If Setting.Speed[gameSpeed] were 2, a 16 ms frame would advance 32 ms.
				double deltaTime = (TempData.changeRoom>0 ? 0 : gameTime.ElapsedGameTime.TotalMilliseconds) * Setting.Speed[TempData.gameSpeed];

				// Tutorial steps can freeze time. In step 1 time runs only while the cursor rests
				// on maouData.tempSerial, and reaching it moves the tutorial on once
				// CheckStartTutorial agrees. Steps 3, 7 and 10 freeze time until player actions
				// elsewhere move the tutorial on.
				if (MyProperty.TutorialPlay)
				{
					// In step 1 time is zeroed unless the cursor target equals
					// maouData.tempSerial; on that serial the frame runs at normal speed.
					if (MyGameData.maouData.StartTutorial == 1)
					{
						if (cursorControl.Target == MyGameData.maouData.tempSerial)
						{
							if (MyGameData.maouData.CheckStartTutorial())
							{
								EventControl.RemoveAllScreen();
								MyGameData.maouData.AddTutorial(new int[] { 1 });
							}
						}
						else
						{
							deltaTime = 0.0;
						}
					}
					else if (MyGameData.maouData.StartTutorial == 3|| MyGameData.maouData.StartTutorial == 7 || MyGameData.maouData.StartTutorial == 10)
					{
						deltaTime = 0.0;
					}
				}
				else
				{
					// Outside tutorial play, any leftover tutorial step is cleared once to -1,
					// events are re-checked, and a kanbanTarget of 1 is reset to 0.
					if (MyGameData.maouData.StartTutorial != -1)
					{
						MyGameData.maouData.StartTutorial = -1;
						MyGameData.maouData.CheckEventCanPlay(false);
						if (MyGameData.mansion.kanbanTarget == 1)
						{
							MyGameData.mansion.kanbanTarget = 0;
						}
					}
				}

				// TimeData.Update takes deltaTime by reference, so every later update in this
				// frame sees whatever value it leaves there.
				TimeData.Update(ref deltaTime);

				// A kouji request (koujiState not None) while the mansion is Normal starts
				// construction. The fence begins at y -100 moving down, and the next frames take
				// the Kouji branch below.
				if (MyGameData.mansion.mansionState == MansionState.Normal && TempData.koujiState != KoujiState.None)
				{
					spawnControl.ChangeMansionState(MansionState.Kouji);
					TempData.koujiState = KoujiState.Down;
					TempData.koujiPosY = -100;
					TempData.koujiVectorY = 1;
				}
				else if (MyGameData.mansion.mansionState == MansionState.Kouji)
				{
					// The sagyoin agents exist only for the kouji sequence and are updated here
					// instead of with MyGameData.agents.
					foreach (Agent agent in TempData.sagyoin)
					{
						agent.Update(deltaTime, ref cursorControl);
					}

					// When construction reports Finish, furniture is remapped, the mansion type is
					// switched, new rooms are furnished, the maou agent is moved and the textures
					// are reloaded. koujiState becomes CraneUp first, so this block runs only
					// once.
					if (TempData.koujiState == KoujiState.Finish)
					{
						//アイテム変更処理
						for (int i = 0; i < Setting.MaxRoomPerFloor * (MyGameData.mansion.mansionType + 1); i++)
						{
							// Covers every room up to the old type's last floor. Going from type
							// 0, item 1702 becomes 1705; going from type 1, item 1705 becomes
							// 1707.
							for (int j = 0; j < Setting.FurnitureCanBuy; j++)
							{
								if (MyGameData.mansion.mansionType == 0 && MyGameData.mansion.rooms[i].furnitures[j] == 1702)
								{
									MyGameData.mansion.rooms[i].furnitures[j] = 1705;
								}
								else if (MyGameData.mansion.mansionType == 1 && MyGameData.mansion.rooms[i].furnitures[j] == 1705)
								{
									MyGameData.mansion.rooms[i].furnitures[j] = 1707 ;
								}
							}
						}

						// The state moves straight on to CraneUp, so the next frame does not
						// repeat the remapping.
						TempData.koujiState = KoujiState.CraneUp;

						// From here on, every MansionDatas lookup, including the room range below,
						// uses the new type.
						MyGameData.mansion.mansionType = TempData.targetMansionType;

						// Recalculated after the type change so that spawning uses the new
						// mansion.
						TempData.CalkEnemySpawn();

						// Only the floor added by the new type is furnished: rooms
						// MaxRoomPerFloor*type up to MaxRoomPerFloor*(type+1)-1. If
						// MaxRoomPerFloor were 4, moving to type 1 would fill rooms 4 to 7.
						for (int room = Setting.MaxRoomPerFloor * MyGameData.mansion.mansionType; room < Setting.MaxRoomPerFloor * (MyGameData.mansion.mansionType + 1); room++)
						{
							for (int j = 0; j < Setting.FurnitureCanBuy; j++)
							{
								// Type 1 gets four default furniture slots and any other type gets
								// five; the inner loop writes the same slots on every pass.
								if (MyGameData.mansion.mansionType == 1)
								{
									MyGameData.mansion.rooms[room].furnitures[0] = 102;
									MyGameData.mansion.rooms[room].furnitures[1] = 202;
									MyGameData.mansion.rooms[room].furnitures[2] = 301;
									MyGameData.mansion.rooms[room].furnitures[3] = 401;
								}
								else
								{
									MyGameData.mansion.rooms[room].furnitures[0] = 102;
									MyGameData.mansion.rooms[room].furnitures[1] = 202;
									MyGameData.mansion.rooms[room].furnitures[2] = 302;
									MyGameData.mansion.rooms[room].furnitures[3] = 402;
									MyGameData.mansion.rooms[room].furnitures[4] = 502;
								}
							}
							// The room value is recomputed from the new furniture; the rent
							// display and recruiting read kati.
							MyGameData.mansion.rooms[room].calkKati();
						}

						// Agent 0 is placed at the maou door of the new layout, on the floor whose
						// index equals the data's Floor count (the floor above the room floors).
						MyGameData.agents[0].State.position = new Vector2(MansionDatas.Data[MyGameData.mansion.mansionType].MaouRoomX, MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[MansionDatas.Data[MyGameData.mansion.mansionType].Floor].Y);
						MyGameData.agents[0].State.floor = MansionDatas.Data[MyGameData.mansion.mansionType].Floor;

						// Must follow the mansionType assignment, or the old type's textures would
						// stay in use.
						LoadMansion();
					}
				}

				// Update order: spawning, events, all agents, then the mansion, which takes
				// deltaTime by reference and may change it.
				spawnControl.Update(deltaTime);

				eventControl.Update(deltaTime);

				// Each agent gets cursorControl by reference, so agent updates can add or change
				// points in its pointList before the mouse is hit-tested below.
				for (int i = 0; i < MyGameData.agents.Count; i++)
				{
					MyGameData.agents[i].Update(deltaTime, ref cursorControl);
				}

				// The mansion update also receives the cursor by reference before the pick below
				// runs.
				MyGameData.mansion.Update(ref cursorControl, ref deltaTime);

				//マウスの当たり判定
				mouseTarget.serial = -1;
				// oldMenu remembers last frame's hovered button so the hover sound plays only when
				// the hovered button changes.
				CMouseState mState = Setting.GetMouseState();
				int oldMenu = selectMenu;
				selectMenu = 0;

				// Mouse picking runs only once TempData.mouseUse reaches Setting.MouseUseDelay;
				// before that the keyboard cursor is in use and Draw shows it instead.
				if (TempData.mouseUse >= Setting.MouseUseDelay)
				{
					// Below y 630 the mouse is over the menu bar, where each button is a circle.
					// The move button (centre 222,700, radius 32) answers only in the Normal
					// state; the others answer only while no room swap is in progress.
					if (mState.Y >= 630)
					{
						// Distance test against a circle: a mouse at (230,705) is about 9.4 px
						// from (222,700), under 32, so it is on the move button.
						if (Vector2.Distance(new Vector2(222, 700), new Vector2(mState.X, mState.Y)) < 32 )
						{
							if (MyGameData.mansion.mansionState == MansionState.Normal)
							{
								selectMenu = 2;
							}
						}
						else
						{
							// During a room swap only the move button can be hovered; the menu,
							// selection and speed buttons are inactive.
							if (TempData.changeRoom == 0)
							{
								// The menu button has a larger radius (48) around (42,686). Each
								// other button is hoverable only when it is not already the
								// current choice; selType 2 and 3 both count as the third mode.
								if (Vector2.Distance(new Vector2(42, 686), new Vector2(mState.X, mState.Y)) < 48 )
								{
									selectMenu = 1;
								}
								else if (Vector2.Distance(new Vector2(532, 700), new Vector2(mState.X, mState.Y)) < 32 && TempData.selType != 0)
								{
									selectMenu = 3;
								}
								else if (Vector2.Distance(new Vector2(658, 700), new Vector2(mState.X, mState.Y)) < 32 && TempData.selType != 1)
								{
									selectMenu = 4;
								}
								else if (Vector2.Distance(new Vector2(783, 700), new Vector2(mState.X, mState.Y)) < 32 && TempData.selType < 2)
								{
									selectMenu = 5;
								}
								else if (Vector2.Distance(new Vector2(1064, 700), new Vector2(mState.X, mState.Y)) < 32 && TempData.gameSpeed != 0)
								{
									selectMenu = 6;
								}
								else if (Vector2.Distance(new Vector2(1151, 700), new Vector2(mState.X, mState.Y)) < 32 && TempData.gameSpeed != 1)
								{
									selectMenu = 7;
								}
								else if (Vector2.Distance(new Vector2(1236, 700), new Vector2(mState.X, mState.Y)) < 32 && TempData.gameSpeed != 2)
								{
									selectMenu = 8;
								}
							}
						}
					}

					// The sound plays once on entering a button, not on every frame the mouse
					// stays on it.
					if (selectMenu>0 && oldMenu!=selectMenu)
					{
						Sound.PlaySE("CursorMagnet");
					}

					// Picking in the mansion happens only right of ScreenLeftSpace; when the mouse
					// is further left, the previous Target is left as it is.
					if (mState.X > Setting.ScreenLeftSpace)
					{
						// Agents are matched by distance within 40 px. X is scaled by 1.2 on both
						// sides, so horizontal offsets count more, and the mouse is shifted 35 px
						// down. A mouse at (500,400) becomes (600,435); an agent point at
						// (505,430) becomes (606,430), about 7.8 away, and is picked.
						float dist = 40;
						Vector2 targetPos = new Vector2(mState.X * 1.2f, mState.Y + 35);
						int i = 0;
						bool traceNow = false;

						// One pass over the cursor's point list does several things: it picks the
						// nearest agent, tests doors and the kanban, and notes whether the traced
						// target is still listed.
						for (i = 0; i < cursorControl.pointList.Count; i++)
						{
							// Serials at or above AgentSerialStart are agents. Each nearer agent
							// replaces the pick, and an agent point left of ScreenLeftSpace is
							// never picked.
							if (cursorControl.pointList[i].serial >= Setting.AgentSerialStart)
							{
								float tempDist = Vector2.Distance(new Vector2(cursorControl.pointList[i].point.X * 1.2f, cursorControl.pointList[i].point.Y), targetPos);
								if (tempDist < dist && cursorControl.pointList[i].point.X > Setting.ScreenLeftSpace)
								{
									dist = tempDist;
									mouseTarget.serial = cursorControl.pointList[i].serial;
								}
							}
							// Serials below 99 are rooms, split as floor = serial /
							// MaxRoomPerFloor and room = serial % MaxRoomPerFloor.
							if (cursorControl.pointList[i].serial < 99)
							{
								// The door rectangle is centred on RoomX and reaches from the
								// floor line up by DoorSize.Y. With RoomX 300 and a door width of
								// 60, x must be between 270 and 330. A door wins only while the
								// current pick is below 100, so a kanban or any other pick of 100
								// or more found earlier is kept.
								if (mState.X > MansionDatas.Data[MyGameData.mansion.mansionType].RoomX[cursorControl.pointList[i].serial / Setting.MaxRoomPerFloor][cursorControl.pointList[i].serial % Setting.MaxRoomPerFloor] - MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.X / 2
									&& mState.X < MansionDatas.Data[MyGameData.mansion.mansionType].RoomX[cursorControl.pointList[i].serial / Setting.MaxRoomPerFloor][cursorControl.pointList[i].serial % Setting.MaxRoomPerFloor] + MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.X / 2
									&& mState.Y < MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[cursorControl.pointList[i].serial / Setting.MaxRoomPerFloor].Y
									&& mState.Y > MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[cursorControl.pointList[i].serial / Setting.MaxRoomPerFloor].Y - MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.Y
									&& mouseTarget.serial < 100
									)
								{
									mouseTarget.serial = cursorControl.pointList[i].serial;
								}
							}
							else if (cursorControl.pointList[i].serial == 99)
							{
								// Serial 99 is tested against the door rectangle at MaouRoomX on
								// floor index Floor, using the same size rules as room doors.
								if (mState.X > MansionDatas.Data[MyGameData.mansion.mansionType].MaouRoomX - MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.X / 2
									&& mState.X < MansionDatas.Data[MyGameData.mansion.mansionType].MaouRoomX + MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.X / 2
									&& mState.Y < MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[MansionDatas.Data[MyGameData.mansion.mansionType].Floor].Y
									&& mState.Y > MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[MansionDatas.Data[MyGameData.mansion.mansionType].Floor].Y - MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.Y
									&& mouseTarget.serial < 100
									)
								{
									mouseTarget.serial = cursorControl.pointList[i].serial;
								}
							}
							else if (cursorControl.pointList[i].serial == 100)
							{
								// Serial 100 is tested against the rectangle of the kanban texture
								// at KanbanDrawPos.
								if (mState.X > Setting.KanbanDrawPos.X
									&& mState.X < Setting.KanbanDrawPos.X + kanbanTex.Width
									&& mState.Y < Setting.KanbanDrawPos.Y + kanbanTex.Height
									&& mState.Y > Setting.KanbanDrawPos.Y
									&& mouseTarget.serial < 100
									)
								{
									mouseTarget.serial = cursorControl.pointList[i].serial;
								}
							}

							// traceNow is true only if the traced serial is still in this frame's
							// point list.
							if (cursorControl.pointList[i].serial == traceTarget)
							{
								traceNow = true;
							}

						}



						// A new pick moves Target and plays the magnet sound. A running trace
						// survives only if its target is still listed.
						if (mouseTarget.serial >= 0)
						{
							if (cursorControl.Target != mouseTarget.serial)
							{
								cursorControl.Target = mouseTarget.serial;
								Sound.PlaySE("CursorMagnet");
							}
							// A trace stops once its target is no longer in the point list, even
							// while the mouse is picking something else.
							if (traced && !traceNow)
							{
								traced = false;
							}
						}
						else
						{
							// With no pick, a live trace holds the cursor on its target. Otherwise
							// the cursor is released (-1) and a trace whose target is gone ends.
							if (traced)
							{
								if (traceNow)
								{
									cursorControl.Target = traceTarget;
								}
								else
								{
									traced = false;
									cursorControl.Target = -1;
								}
							}
							else
							{
								cursorControl.Target = -1;
							}
						}
					}
					else if (traced && traceTarget > 100 && AgentControl.getStateFromSerial(traceTarget) == null)
					{
						// Left of the mansion nothing is picked, but a trace on an agent that is gone still
						// ends, as Draw looks the target up.
						traced = false;
					}
				}

				// Runs after Target has been settled for this frame so the cursor moves toward the
				// new target.
				cursorControl.Update(deltaTime);

				// Money is passed by reference, so TempData.Update works on the mansion's money
				// field itself.
				TempData.Update(ref MyGameData.mansion.money);

				// The game ends when the mansion is in the Ending state and agent 0 has left the
				// field. The IsExiting check keeps the records and the EndingScreen from being
				// added again while this screen fades out.
				if (MyGameData.mansion.mansionState == MansionState.Ending && MyGameData.agents[0].State.field == AgentField.Out)
				{
					if (!IsExiting)
					{
						// Agent 0 is always recorded with the Erase_Maou text. Other agents are
						// recorded only if their type is 0, each with a random Erase_Seizon text.
						for (int i = 0; i < MyGameData.agents.Count; i++)
						{
							if (i == 0)
							{
								MyGameData.InGameErasedMonster.Add(new ErasedMonster(ref MyGameData.agents[i].State, Language.Erase_Maou));
							}
							else
							{
								if (MyGameData.agents[i].State.type == 0)
								{
									MyGameData.InGameErasedMonster.Add(new ErasedMonster(ref MyGameData.agents[i].State, Language.Erase_Seizon[Setting.rand.Next(Language.Erase_Seizon.Length)]));
								}
							}
						}

						// A long 5-second fade-out is set before the exit starts.
						TransitionOffTime = TimeSpan.FromSeconds(5);

						ScreenManager.AddScreen(new EndingScreen(), ControllingPlayer);
						ExitScreen(false);
					}
				}
			}
		}

		/// <summary>
		/// Maps input to actions in priority order: pause, cursor movement, the move toggle,
		/// selection and speed keys, then one confirm action, the S or middle-click shortcut,
		/// right-click tracing and cancel. menuPressed makes sure one press triggers at most one
		/// menu action.
		/// </summary>
		public override void HandleInput(InputState input) {
			// A null input is rejected before any state is read.
			if (input == null) throw new ArgumentNullException("input");

			// ControllingPlayer must have a value; reading Value on an empty nullable throws.
			int playerIndex = (int)ControllingPlayer.Value;

			PlayerIndex p;

			// Look up inputs for the active player profile.
			KeyboardState keyboardState = input.CurrentKeyboardStates[playerIndex];

			// The game pauses either if the user presses the pause button, or if
			// they unplug the active gamepad. This requires us to keep track of
			// whether a gamepad was ever plugged in, because we don't want to pause
			// on PC if they are playing with a keyboard and have no gamepad at all!
			if (input.IsPauseGame(ControllingPlayer)) {
				// Pausing adds the pause screen and skips all other input for this frame.
				ScreenManager.AddScreen(new PauseMenuScreen(), ControllingPlayer);
			} else {
				//カーソルの移動
				Vector2 movement = Vector2.Zero;

				//テンプレ
				if (keyboardState.IsKeyDown(Keys.Left)) {
					// Each arrow key adds -1 or +1 on one axis. A diagonal (1,1) has length about
					// 1.41 and is normalised to about (0.707,0.707), so diagonal movement is not
					// faster.
					movement.X--;
				}
				if (keyboardState.IsKeyDown(Keys.Right)) {
					movement.X++;
				}
				if (keyboardState.IsKeyDown(Keys.Up)) {
					movement.Y--;
				}
				if (keyboardState.IsKeyDown(Keys.Down)) {
					movement.Y++;
				}

				if (movement.Length() > 1) {
					movement.Normalize();
				}

				// targetPosition here holds a direction, not a screen position; cursorControl
				// moves itself from it.
				cursorControl.targetPosition = movement;

				// The checks below run in fixed order, and the first one that fires blocks the
				// rest, so only one of them acts per frame.
				bool menuPressed = false;

				// The move toggle (D key or the move button) works only in the Normal state. It
				// flips changeRoom between 0 and 1, so pressing it while the second step is active
				// (2) also cancels the swap.
				if (MyGameData.mansion.mansionState == MansionState.Normal)
				{
					if (input.IsNewKeyPress(Keys.D, ControllingPlayer, out p) ||
						(input.IsMenuSelect(ControllingPlayer, out p) && selectMenu==2)) 
					{
						// Leaving swap mode restores selection mode 0.
						if (TempData.changeRoom > 0)
						{
							TempData.changeRoom = 0;
							Sound.PlaySE("Cancel");

							TempData.selType = 0;
						}
						else
						{
							// Entering swap mode forces selection mode 2, clears any held first
							// room and ends a trace so the cursor is free.
							TempData.changeRoom = 1;
							Sound.PlaySE("Select");

							TempData.selType = 2;

							changeCursor.targetSerial = -1;
							traced = false;
						}
						menuPressed = true;
					}
				}
				// During a room swap the Q, W, E and number keys and their buttons are ignored.
				if (!menuPressed && TempData.changeRoom == 0)
				{
					if (input.IsNewKeyPress(Keys.Q, ControllingPlayer, out p) ||
						(input.IsMenuSelect(ControllingPlayer, out p) && selectMenu==3))
					{
						// The sound plays only when the mode actually changes; the mode is set
						// either way.
						if (TempData.selType != 0)
						{
							Sound.PlaySE("Select");
						}

						TempData.selType = 0;
						menuPressed = true;
					}
				}
				if (!menuPressed && TempData.changeRoom == 0)
				{
					if (input.IsNewKeyPress(Keys.W, ControllingPlayer, out p) ||
						(input.IsMenuSelect(ControllingPlayer, out p) && selectMenu==4))
					{
						// Switching to mode 1 ends a trace on a room (serial below 100); agent
						// traces are kept.
						if (TempData.selType != 1)
						{
							if (traced)
							{
								if (traceTarget < 100)
								{
									traced = false;
								}
							}

							Sound.PlaySE("Select");
						}

						TempData.selType = 1;
						menuPressed = true;
					}
				}
				if (!menuPressed && TempData.changeRoom == 0)
				{
					if (input.IsNewKeyPress(Keys.E, ControllingPlayer, out p) ||
						(input.IsMenuSelect(ControllingPlayer, out p) && selectMenu==5))
					{
						// The E key or button sets mode 3, which Draw shows the same way as 2, and
						// it ends a trace on an agent (serial above 100).
						if (TempData.selType != 3)
						{
							if (traced)
							{
								if (traceTarget > 100)
								{
									traced = false;
								}
							}

							Sound.PlaySE("Select");
						}

						TempData.selType = 3;
						menuPressed = true;
					}
				}
				if (!menuPressed && TempData.changeRoom == 0)
				{
					if (input.IsNewKeyPress(Keys.D1, ControllingPlayer, out p) ||
						(input.IsMenuSelect(ControllingPlayer, out p) && selectMenu==6))
					{
						// The sounds follow the direction of the change: choosing speed 0 from 1
						// or 2 plays SpeedDown, and re-choosing the current speed plays nothing.
						if (TempData.gameSpeed > 0)
						{
							Sound.PlaySE("SpeedDown");
						}

						TempData.gameSpeed = 0;
						menuPressed = true;
					}
				}
				if (!menuPressed && TempData.changeRoom == 0)
				{
					if (input.IsNewKeyPress(Keys.D2, ControllingPlayer, out p) ||
						(input.IsMenuSelect(ControllingPlayer, out p) && selectMenu==7))
					{
						// Speed 1 can be reached from either side, so the sound depends on whether
						// the old speed was above or below it.
						if (TempData.gameSpeed > 1)
						{
							Sound.PlaySE("SpeedDown");
						}
						else if (TempData.gameSpeed < 1)
						{
							Sound.PlaySE("SpeedUp");
						}

						TempData.gameSpeed = 1;
						menuPressed = true;
					}
				}
				if (!menuPressed && TempData.changeRoom == 0)
				{
					if (input.IsNewKeyPress(Keys.D3, ControllingPlayer, out p) ||
						(input.IsMenuSelect(ControllingPlayer, out p) && selectMenu==8))
					{
						if (TempData.gameSpeed < 2)
						{
							Sound.PlaySE("SpeedUp");
						}

						TempData.gameSpeed = 2;
						menuPressed = true;
					}
				}

				// A confirm press that no menu button used. The first matching case acts: the swap
				// steps, the menu button, the kanban, an agent, the maou door, then a room.
				if (!menuPressed && input.IsMenuSelect(ControllingPlayer, out p))
				{
					//移動指示
					if (TempData.changeRoom == 1 && cursorControl.targetSerial < 99 && cursorControl.targetSerial>=0)
					{
						// Only a room with at least one family member can be the source; choosing
						// an empty room first does nothing.
						if (MyGameData.mansion.rooms[cursorControl.targetSerial].families.Count > 0)
						{
							// The source room and the cursor position are stored in changeCursor,
							// so Draw can keep a second cursor on it while the target is chosen.
							TempData.changeRoom = 2;
							changeCursor.targetSerial = cursorControl.targetSerial;
							changeCursor.position = cursorControl.position;

							Sound.PlaySE("Select");
						}
					}
					else if (TempData.changeRoom == 2 && changeCursor.targetSerial != cursorControl.targetSerial && cursorControl.targetSerial < 99 && cursorControl.targetSerial >= 0)
					{
						// The source room's families are moved to the target room number. Those
						// inside a room lose their current action, and their furniture wish is
						// cleared.
						foreach(int serial in MyGameData.mansion.rooms[changeCursor.targetSerial].families)
						{
							AgentState tempAgent = AgentControl.getStateFromSerial(serial);
							
							if (tempAgent.field == AgentField.In)
							{
								tempAgent.inRoomDoing.id = -1;
								tempAgent.doOut = AgentOutDoing.None;
							}

							tempAgent.roomNum = cursorControl.targetSerial;

							tempAgent.wantKagu = -1;
							tempAgent.wantKaguLine = 0;
						}
						// The target room's families (possibly none) are moved to the source room
						// number the same way.
						foreach (int serial in MyGameData.mansion.rooms[cursorControl.targetSerial].families)
						{
							AgentState tempAgent = AgentControl.getStateFromSerial(serial);
					
							if (tempAgent.field == AgentField.In)
							{
								tempAgent.inRoomDoing.id = -1;
								tempAgent.doOut = AgentOutDoing.None;
							}

							tempAgent.roomNum = changeCursor.targetSerial;

							tempAgent.wantKagu = -1;
						}

						// tempRoom holds the source room's families (a new list copy), mood,
						// money, money_tainou and tainouTime so the two rooms can swap them.
						Room tempRoom = new Room();
						tempRoom.families = new List<int>(MyGameData.mansion.rooms[changeCursor.targetSerial].families);
						tempRoom.mood = MyGameData.mansion.rooms[changeCursor.targetSerial].mood;
						tempRoom.money = MyGameData.mansion.rooms[changeCursor.targetSerial].money;
						tempRoom.money_tainou = MyGameData.mansion.rooms[changeCursor.targetSerial].money_tainou;
						tempRoom.tainouTime = MyGameData.mansion.rooms[changeCursor.targetSerial].tainouTime;

						// After these swaps each room keeps its own furniture and value, while its
						// residents, mood and money come from the other room.
						MyGameData.mansion.rooms[changeCursor.targetSerial].families = MyGameData.mansion.rooms[cursorControl.targetSerial].families;
						MyGameData.mansion.rooms[cursorControl.targetSerial].families = tempRoom.families;
						MyGameData.mansion.rooms[changeCursor.targetSerial].mood = MyGameData.mansion.rooms[cursorControl.targetSerial].mood;
						MyGameData.mansion.rooms[cursorControl.targetSerial].mood = tempRoom.mood;
						MyGameData.mansion.rooms[changeCursor.targetSerial].money = MyGameData.mansion.rooms[cursorControl.targetSerial].money;
						MyGameData.mansion.rooms[cursorControl.targetSerial].money = tempRoom.money;
						MyGameData.mansion.rooms[changeCursor.targetSerial].money_tainou = MyGameData.mansion.rooms[cursorControl.targetSerial].money_tainou;
						MyGameData.mansion.rooms[cursorControl.targetSerial].money_tainou = tempRoom.money_tainou;
						MyGameData.mansion.rooms[changeCursor.targetSerial].tainouTime = MyGameData.mansion.rooms[cursorControl.targetSerial].tainouTime;
						MyGameData.mansion.rooms[cursorControl.targetSerial].tainouTime = tempRoom.tainouTime;

						// A finished swap returns to normal play in selection mode 0.
						TempData.changeRoom = 0;
						TempData.selType = 0;
					}
					else if (selectMenu == 1)
					{
						// selectMenu 1 is the menu button; it opens the same pause menu as the
						// pause key.
						ScreenManager.AddScreen(new PauseMenuScreen(), ControllingPlayer);
						Sound.PlaySE("ChangeGamen");
					}
					else if (cursorControl.targetSerial == 100 && MyGameData.mansion.mansionState == MansionState.Normal)
					{
						// The kanban screen opens only in the Normal state and when the tutorial
						// is off (-1) or at step 7.
						if (MyGameData.maouData.StartTutorial == 7 || MyGameData.maouData.StartTutorial == -1)
						{
							ScreenManager.AddScreen(new KanbanScreen(), ControllingPlayer);
							Sound.PlaySE("ChangeGamen");
						}
					}
					else if (cursorControl.targetSerial >= Setting.AgentSerialStart)
					{
						//魔王軍捕獲
						AgentState tempAgent = AgentControl.getStateFromSerial(cursorControl.targetSerial);

						// Agent actions need canHit to allow the agent; otherwise the confirm
						// press does nothing.
						if (tempAgent != null && AgentControl.canHit(ref tempAgent))
						{
							// An agent in the Look move with a room picked (targetNum 0 or more)
							// is recruited into that room. The room is reset for it: money becomes
							// kati*3 (kati 120 gives 360), unpaid rent and its timer go to 0, and
							// mood goes to 0.5.
							if (tempAgent.move == AgentMove.Look && tempAgent.targetNum >= 0)
							{
								MyGameData.mansion.rooms[tempAgent.targetNum].SetSerial(tempAgent.serial, true);
								MyGameData.mansion.rooms[tempAgent.targetNum].money = (int)MyGameData.mansion.rooms[tempAgent.targetNum].kati * 3;
								MyGameData.mansion.rooms[tempAgent.targetNum].money_tainou = 0;
								MyGameData.mansion.rooms[tempAgent.targetNum].tainouTime = 0;
								MyGameData.mansion.rooms[tempAgent.targetNum].mood = 0.5f;

								tempAgent.target = AgentTarget.Room;
								tempAgent.roomNum = tempAgent.targetNum;
								AgentControl.changeState(ref tempAgent, AgentMove.Move);

								AnimationUpdate.ChangeState(ref tempAgent.stateAnim, AnimationState.Good);

								tempAgent.finished = true;

								// The join counters are kept per monster id and in total.
								MyGameData.maouData.MonsterJoin[(int)tempAgent.id]++;
								MyGameData.maouData.MonsterJoinNum++;

								Sound.PlaySE("Nyukyo");

								// Recruiting during tutorial step 3 moves the tutorial on when
								// CheckStartTutorial agrees.
								if (MyGameData.maouData.StartTutorial == 3)
								{
									if (MyGameData.maouData.CheckStartTutorial())
									{
										EventControl.RemoveAllScreen();
										MyGameData.maouData.AddTutorial(new int[] { 3 });
									}
								}
							}
							else
							{
								// The actions below are allowed during Fighting, or during
								// EnemySpawn once SpawnTick reaches 5000, the same point where the
								// warning banner leaves the screen.
								if ((MyGameData.mansion.mansionState == MansionState.EnemySpawn && spawnControl.SpawnTick >= 5000) || MyGameData.mansion.mansionState == MansionState.Fighting)
								{
									// An agent that has a room, is not escaping already and whose
									// vocation is not 108 is offered escape. If canEscape then
									// returns 0, nothing happens and the recall branch below is
									// not tried.
									if (tempAgent.roomNum >= 0 && !tempAgent.escape && tempAgent.vocation != 108)
									{
										// The result picks the destination: 3 sends the agent to
										// the maou room (99), 2 sends it out (-1), and any other
										// positive value sends it back to its own room.
										int limit = AgentControl.canEscape(ref tempAgent);
										if (limit > 0)
										{
											tempAgent.escape = true;
											tempAgent.finished = true;
											AgentControl.changeState(ref tempAgent, AgentMove.Move);

											if (limit == 3)
											{
												tempAgent.target = AgentTarget.MaouRoom;
												tempAgent.targetNum = 99;
											}
											else if (limit == 2)
											{
												tempAgent.target = AgentTarget.Out;
												tempAgent.targetNum = -1;
											}
											else
											{
												tempAgent.target = AgentTarget.Room;
												tempAgent.targetNum = tempAgent.roomNum;
											}

											Sound.PlaySE("Escape");
										}
									}
									else if (tempAgent.roomNum >= 0 && !tempAgent.isChild && tempAgent.finished)
									{
										// Otherwise an adult with a room whose task is finished is
										// sent back into the fight: it waits in Attack mode with
										// no target.
										tempAgent.finished = false;
										tempAgent.escape = false;
										tempAgent.doOut = AgentOutDoing.Attack;
										tempAgent.target = AgentTarget.None;
										tempAgent.targetNum = -1;

										AnimationUpdate.ChangeState(ref tempAgent.stateAnim, AnimationState.Attack_Right);
										AgentControl.changeState(ref tempAgent, AgentMove.Wait);
										Sound.PlaySE("SearchAttack");
									}
									else
									{
										// Any other agent cannot be ordered now, and the miss
										// sound tells the player so.
										Sound.PlaySE("SelectMiss");
									}
								}
							}
						}
					}
					else if (cursorControl.targetSerial == 99  && MyGameData.mansion.mansionState == MansionState.Normal && MyGameData.maouData.StartTutorial!=1 && MyGameData.maouData.StartTutorial != 3)
					{
						// The maou room screen opens only in the Normal state and outside tutorial
						// steps 1 and 3.
						ScreenManager.AddScreen(new MaouRoomScreen(), ControllingPlayer);
						Sound.PlaySE("ChangeGamen");
					}
					else if (cursorControl.targetSerial >= 0 && cursorControl.targetSerial < MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor)
					{
						// A room click has two parts: in a fight it knocks (sends residents out),
						// and in the Normal state it opens the room screen. Only rooms on built
						// floors count (serial below Floor*MaxRoomPerFloor).
						if (MyGameData.maouData.StartTutorial != 9)
						{
							// Knocking is off during tutorial step 9 and, as with agents, allowed
							// only in Fighting or late EnemySpawn.
							if (MyGameData.mansion.mansionState == MansionState.Fighting || (MyGameData.mansion.mansionState == MansionState.EnemySpawn && spawnControl.SpawnTick >= 5000))
							{
								bool sent = false;

								// Members, not families, are checked. Adults of type 0 that are
								// not escaping, sick or out (Goout) are set to attack.
								foreach (int serial in MyGameData.mansion.rooms[cursorControl.targetSerial].members)
								{
									AgentState tempAgent = AgentControl.getStateFromSerial(serial);

									// Agents whose state lookup returns null are skipped.
									if (tempAgent != null && tempAgent.type == 0 && !tempAgent.isChild && !tempAgent.escape && tempAgent.doRoom != AgentRoomDoing.Sick && tempAgent.doRoom != AgentRoomDoing.Goout)
									{
										tempAgent.finished = false;
										tempAgent.doOut = AgentOutDoing.Attack;

										sent = true;
									}
								}

								if (sent)
								{
									if (MyGameData.maouData.StartTutorial == 10)
									{
										if (MyGameData.maouData.CheckStartTutorial())
										{
											EventControl.RemoveAllScreen();
											MyGameData.maouData.AddTutorial(new int[] { 11, 12 });
										}
									}

									Sound.PlaySE("Knock");
								}
							}
						}

						// Tutorial steps 1 and 3 block the room screen, matching the missing
						// prompt in DrawInfo.
						if (MyGameData.mansion.mansionState == MansionState.Normal && MyGameData.maouData.StartTutorial != 1 && MyGameData.maouData.StartTutorial != 3)
						{
							ScreenManager.AddScreen(new RoomScreen(cursorControl.targetSerial), ControllingPlayer);
							Sound.PlaySE("ChangeGamen");
						}
					}
				}
				else if (!menuPressed && (input.IsNewKeyPress(Keys.S, ControllingPlayer, out p) || input.IsNewMiddleClick()))
				{
					// The shortcut opens the maou room screen on the hovered monster's id. It
					// works only in Normal play with no swap, and never for the last MonsterData
					// entry.
					if (TempData.changeRoom == 0 && MyGameData.mansion.mansionState == MansionState.Normal)
					{
						AgentState tempAgent = AgentControl.getStateFromSerial(cursorControl.targetSerial);

						if (tempAgent != null && tempAgent.id < AgentDatas.MonsterData.Length - 1)
						{
							ScreenManager.AddScreen(new MaouRoomScreen((int)tempAgent.id), ControllingPlayer);
							Sound.PlaySE("ChangeGamen");
						}
					}
				}

				//追跡
				bool rightClickUsed = false;
				// Right click starts a trace or switches it to another target; a second right
				// click on the same target, or a click on nothing, cancels it. rightClickUsed keeps the
				// same press from also acting as a cancel.
				if (input.IsNewRightClick())
				{
					// Only rooms and agents can be traced: 99 and 100 are excluded, and no trace
					// starts during a room swap.
					if (cursorControl.targetSerial >= 0 && cursorControl.targetSerial != 99 && cursorControl.targetSerial != 100 && TempData.changeRoom == 0)
					{
						// A right click starts a trace, or moves it to a new target; the same
						// target while already traced falls through to the cancel below.
						if ((traceTarget != cursorControl.targetSerial || !traced))
						{
							traceTarget = cursorControl.targetSerial;
							Sound.PlaySE("Select");
							rightClickUsed = true;
							traced = true;
						}
					}
					// A right click that started nothing ends a running trace.
					if (!rightClickUsed && traced)
					{
						traced = false;
						Sound.PlaySE("Cancel");
						rightClickUsed = true;
					}
				}

				// Cancel steps back one level: 2 goes back to 1 and drops the held room, 1 goes
				// back to 0 and restores selection mode 0. With no swap running it drops the speed
				// to 0.
				if (input.IsMenuCancel(ControllingPlayer, out p) && !rightClickUsed)
				{
					if (TempData.changeRoom > 0)
					{
						TempData.changeRoom--;
						changeCursor.targetSerial = -1;
						Sound.PlaySE("Cancel");
						if (TempData.changeRoom == 0)
						{
							TempData.selType = 0;
						}
					}
					else if (TempData.gameSpeed > 0)
					{
						// Cancel does nothing else once the speed is already 0.
						TempData.gameSpeed = 0;
						Sound.PlaySE("SpeedDown");
					}
				}
			}
		}

		/// <summary>
		/// Draws the sky, mansion and world sprites in layered batches, then the cursor and
		/// interface, then fight-result overlays, optionally into a capture target.
		/// </summary>
		public override void Draw(GameTime gameTime) {
			// Play time grows by whole real milliseconds per drawn frame: a 16.7 ms frame adds 16.
			// Game speed does not change it.
			MyGameData.maouData.PlayTime += (int)gameTime.ElapsedGameTime.TotalMilliseconds;

			// A requested capture renders this frame into ScreenManager.RenderTarget, unless a
			// capture is already held. The flags are reset at the end of Draw, so only one frame
			// is captured.
			if (ScreenManager.ShouldCapture)
			{
				if (!ScreenManager.IsCapture)
				{
					ScreenManager.GraphicsDevice.SetRenderTarget(ScreenManager.RenderTarget);
				}
			}

			// This game has a blue background.
			//変更
			ScreenManager.GraphicsDevice.Clear(ClearOptions.Target, Color.CornflowerBlue, 0, 0);

			// The screen manager's shared batch is used for all passes below, and each pass ends
			// before the next Begin.
			SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

			//空
			Color viewColor=TimeData.SkyColor;
			// The moon is shown before TimeMorning and from TimeMorning+12 on. If TimeMorning were
			// 6, the sun would show from hour 6 up to hour 17.
			Texture2D skyBodyTex;
			if(TimeData.Hour<Setting.TimeMorning||TimeData.Hour>=Setting.TimeMorning+12){
				skyBodyTex=moonTex;
			}else{
				skyBodyTex=sunTex;
			}

			// Immediate mode is needed so that the backTime shader pass applied after Begin stays
			// active for these draws.
			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
			backTime.CurrentTechnique.Passes[0].Apply();
			spriteBatch.Draw(skyTex,Vector2.Zero,viewColor);
			// The sky body frame is 2 during spawn or fight, 1 in any weather other than Hare, and
			// 0 otherwise.
			if (MyGameData.mansion.mansionState == MansionState.EnemySpawn || MyGameData.mansion.mansionState == MansionState.Fighting)
			{
				spriteBatch.Draw(skyBodyTex, TimeData.Position, TimeData.AnimationPlace[2], Color.White);
			}
			else if (MyGameData.mansion.weather != Weather.Hare)
			{
				spriteBatch.Draw(skyBodyTex,TimeData.Position,TimeData.AnimationPlace[1],Color.White);
			}
			else
			{
				spriteBatch.Draw(skyBodyTex,TimeData.Position,TimeData.AnimationPlace[0],Color.White);
			}

			//雲
			if (MyGameData.mansion.kumori > 0)
			{
				// Cloudiness is scaled by 1.67 and capped at 1, so kumori of about 0.6 or more
				// gives full cover.
				float kumoriPower = MyGameData.mansion.kumori * 1.67f;
				if (kumoriPower > 1)
				{
					kumoriPower = 1;
				}

				for (int j = 0; j < TempData.KumoFrom.Length; j++)
				{
					// Ease-out interpolation 1-(1-p)^2: p 0.5 moves clouds 75% of the way from
					// KumoFrom to KumoTo. Subtracting half the texture size centres each cloud on
					// that point.
					spriteBatch.Draw(kumoTex, Vector2.Lerp(TempData.KumoFrom[j], TempData.KumoTo[j], 1-(1-kumoriPower)*(1-kumoriPower)) - new Vector2(kumoTex.Width / 2, kumoTex.Height / 2), viewColor);
				}
			}

			//雷
			if (TempData.Kaminari > 0)
			{
				// The lightning flash tints the whole screen through the white pixel while
				// Kaminari is above 0.
				spriteBatch.Draw(tempTex, new Rectangle(0, 0, Setting.ScreenWidth, Setting.ScreenHeight), new Color(1, 1, TempData.Kaminari));
			}

			//野原
			spriteBatch.Draw(fieldTex, new Vector2(0, 316), viewColor);
			
			//屋敷
			spriteBatch.Draw(mansionTex, MansionDatas.Data[MyGameData.mansion.mansionType].MansionPlace, viewColor);
			
			// Doors, agents and bars below use a plain batch without the time-of-day shader.
			spriteBatch.End();

			spriteBatch.Begin();

			// Rooms are indexed floor*MaxRoomPerFloor+room, the same numbering as room serials in
			// Update.
			for (int floor = 0; floor < MansionDatas.Data[MyGameData.mansion.mansionType].Floor; floor++)
			{
				for (int room = 0; room < Setting.MaxRoomPerFloor; room++)
				{
					// A closed door is centred on RoomX and sits on the floor line. An open door
					// is placed at RoomX plus OpenDoorPos instead.
					if (MyGameData.mansion.rooms[floor * Setting.MaxRoomPerFloor + room].doorState == DoorState.Close)
					{
						//扉
						spriteBatch.Draw(doorTex, new Vector2(MansionDatas.Data[MyGameData.mansion.mansionType].RoomX[floor][room] - MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.X / 2, MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[floor].Y - MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.Y), Color.White);

						// A closed, occupied door shows the first family member's face at 30x30,
						// offset 15 and 12 px into the door and 70% opaque.
						if (MyGameData.mansion.rooms[floor * Setting.MaxRoomPerFloor + room].families.Count > 0)
						{
							AgentState tempAgent = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[floor * Setting.MaxRoomPerFloor + room].families[0]);
							if (tempAgent != null)
							{
								spriteBatch.Draw(ScreenManager.monsterTex[tempAgent.id, tempAgent.sex], new Rectangle((int)(MansionDatas.Data[MyGameData.mansion.mansionType].RoomX[floor][room] - MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.X / 2 + 15), (int)(MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[floor].Y - MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.Y + 12), 30, 30), AgentDatas.getData(tempAgent.id, 0).FacePlace, Color.White * 0.7f);
							}
						}
					}
					else
					{
						//開いた扉
						spriteBatch.Draw(doorOpenTex, new Vector2(MansionDatas.Data[MyGameData.mansion.mansionType].RoomX[floor][room] + MansionDatas.Data[MyGameData.mansion.mansionType].OpenDoorPos.X, MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[floor].Y + MansionDatas.Data[MyGameData.mansion.mansionType].OpenDoorPos.Y), Color.White);
					}
				}
			}

			//魔王扉
			if (MyGameData.mansion.maouRoom.doorState == DoorState.Close && maouDoorTex!=null)
			{
				// When the door is closed but has no texture, the else branch tests
				// maouDoorOpenTex, which LoadMansion set to null at the same time, so nothing is
				// drawn.
				spriteBatch.Draw(maouDoorTex, new Vector2(MansionDatas.Data[MyGameData.mansion.mansionType].MaouRoomX - MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.X / 2, MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[MansionDatas.Data[MyGameData.mansion.mansionType].Floor].Y - MansionDatas.Data[MyGameData.mansion.mansionType].DoorSize.Y), Color.White);
			}
			else if (maouDoorOpenTex != null)
			{
				spriteBatch.Draw(maouDoorOpenTex, new Vector2(MansionDatas.Data[MyGameData.mansion.mansionType].MaouRoomX + MansionDatas.Data[MyGameData.mansion.mansionType].OpenDoorPos.X, MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[MansionDatas.Data[MyGameData.mansion.mansionType].Floor].Y + MansionDatas.Data[MyGameData.mansion.mansionType].OpenDoorPos.Y), Color.White);
			}

			//市松
			spriteBatch.Draw(kanbanTex,Setting.KanbanDrawPos,Color.White);
			
			//仲間
			foreach(Agent agent in MyGameData.agents){
				// House monsters are drawn when in the mansion (Field), or when dead inside a room;
				// heroes only in the mansion; types 2 and above are effects drawn from the effect sheet.
				if (agent.State.type == 0 && (agent.State.field==AgentField.Field || (agent.State.field == AgentField.In && agent.State.move==AgentMove.Dead)))
				{
					//魔王
					float sizeNow = agent.State.isChild ? Setting.ChildSize : 1;

					// The frame is picked by anim.AnimationId and drawn around the monster data's
					// Center. Children are scaled by Setting.ChildSize, and vocation 108 is drawn
					// in black.
					spriteBatch.Draw(ScreenManager.monsterTex[agent.State.id, agent.State.sex], agent.State.position, AgentDatas.MonsterData[agent.State.id].AnimationPlace[(int)agent.State.anim.AnimationId], (agent.State.vocation == 108 ? Color.Black : Color.White) * agent.State.anim.Alpha, agent.State.anim.Rotation, AgentDatas.MonsterData[agent.State.id].Center, sizeNow, agent.State.anim.Effect,0);
				}
				else if (agent.State.type ==1 && agent.State.field == AgentField.Field)
				{
					// Heroes are stretched into a rectangle of their data Size, placed so that
					// position minus Center is the top-left corner.
					spriteBatch.Draw(ScreenManager.heroTex[agent.State.id], new Rectangle((int)(agent.State.position.X - AgentDatas.HeroData[agent.State.id].Center.X), (int)(agent.State.position.Y - AgentDatas.HeroData[agent.State.id].Center.Y), (int)AgentDatas.HeroData[agent.State.id].Size.X, (int)AgentDatas.HeroData[agent.State.id].Size.Y), AgentDatas.HeroData[agent.State.id].AnimationPlace[(int)agent.State.anim.AnimationId], Color.White * agent.State.anim.Alpha, agent.State.anim.Rotation, Vector2.Zero, agent.State.anim.Effect,0);
				}
				else if (agent.State.type >= 2)
				{
					// The effect's Center X is multiplied by dir, so the offset flips with facing.
					// The origin is the frame centre, and anim.Size scales it.
					spriteBatch.Draw(effectAnimTex, new Vector2(agent.State.position.X + AgentDatas.EffectData[agent.State.id].Center.X*agent.State.dir, agent.State.position.Y + AgentDatas.EffectData[agent.State.id].Center.Y), AgentDatas.EffectData[agent.State.id].AnimationPlace[0], Color.White * agent.State.anim.Alpha, agent.State.anim.Rotation, new Vector2(AgentDatas.EffectData[agent.State.id].AnimationPlace[0].Width / 2, AgentDatas.EffectData[agent.State.id].AnimationPlace[0].Height / 2), agent.State.anim.Size, agent.State.anim.Effect, 0);
				}

				// Living monsters and heroes on the field show an HP bar during spawn or fight
				// while attacking or while bartick is above 0.
				if (agent.State.type <= 1 && agent.State.field == AgentField.Field && agent.State.move != AgentMove.Dead)
				{
					if (agent.State.move == AgentMove.Attack || agent.State.bartick>0)
					{
						if (MyGameData.mansion.mansionState == MansionState.Fighting || MyGameData.mansion.mansionState == MansionState.EnemySpawn)
						{
							AgentData tempData=AgentDatas.getData(agent.State.id, agent.State.type);
							// A dark frame 2 px larger on each side, then a full orange bar, then
							// a green part for the HP share. With DefaultAwaySize 40 and 30 of 60
							// HP, the green part is 20 px.
							spriteBatch.Draw(tempTex, new Rectangle((int)(agent.State.position.X - Setting.DefaultAwaySize / 2) - 2, (int)(agent.State.position.Y + tempData.StateAnimCenter.Y - 6) - 2, (int)Setting.DefaultAwaySize + 4, 8), WindowDrawPos.fColor);

							spriteBatch.Draw(tempTex, new Rectangle((int)(agent.State.position.X - Setting.DefaultAwaySize / 2), (int)(agent.State.position.Y + tempData.StateAnimCenter.Y - 6), (int)Setting.DefaultAwaySize, 4), new Color(234, 85, 4));
							spriteBatch.Draw(tempTex, new Rectangle((int)(agent.State.position.X - Setting.DefaultAwaySize / 2), (int)(agent.State.position.Y + tempData.StateAnimCenter.Y - 6), (int)(Setting.DefaultAwaySize * (agent.State.hitpoint / agent.State.hitpoint_max)), 4), new Color(111, 186, 44));
						}
					}
				}
			}
			//マスク
			spriteBatch.End();
			// The walls are drawn after the agents with the shader active again, so agents passing
			// behind them are covered.
			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend);
			backTime.CurrentTechnique.Passes[0].Apply();

			//仕切壁
			for (int floor = 0; floor <= MansionDatas.Data[MyGameData.mansion.mansionType].Floor; floor++)
			{
				// The loop runs to Floor inclusive, so the maou floor also gets its wall.
				spriteBatch.Draw(roukaTex, MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[floor] + MansionDatas.Data[MyGameData.mansion.mansionType].RoukaPlace, viewColor);
			}

			// The kouji scene is layered on top of the mansion: fence pieces, the sagyoin agents,
			// then cranes while they are in use.
			if (MyGameData.mansion.mansionState == MansionState.Kouji)
			{
				//仮設塀
				for (int i = 0; i < TempData.targetMansionType + 2; i++)
				{
					// targetMansionType+2 fence pieces are stacked upward FloorHeiY apart from
					// koujiPosY, which starts at -100 and moves during the sequence.
					spriteBatch.Draw(koujiTex, new Vector2(MansionDatas.Data[MyGameData.mansion.mansionType].KoujiPos.X, TempData.koujiPosY - Setting.FloorHeiY * i), viewColor);
				}

				//仲間
				foreach (Agent agent in TempData.sagyoin)
				{
					// The sagyoin use the sagyoin texture but take frames and centre from
					// MonsterData[0].
					spriteBatch.Draw(sagyoinTex, agent.State.position, AgentDatas.MonsterData[0].AnimationPlace[(int)agent.State.anim.AnimationId], Color.White * agent.State.anim.Alpha, agent.State.anim.Rotation, AgentDatas.MonsterData[0].Center, 1, agent.State.anim.Effect, 0);
				}

				if (TempData.koujiState == KoujiState.CraneDown || TempData.koujiState == KoujiState.Wait || TempData.koujiState == KoujiState.Finish || TempData.koujiState == KoujiState.CraneUp)
				{
					//仮設クレーン
					for (int i = 0; i < 3; i++)
					{
						// Three cranes, each showing one half of the sheet: the right half during
						// CraneDown, the left half otherwise. The origin (Width/4, Height) is the
						// bottom centre of that half.
						spriteBatch.Draw(craneTex, new Vector2(MansionDatas.Data[MyGameData.mansion.mansionType].CranePosX[i], TempData.cranePosY), new Rectangle(TempData.koujiState == KoujiState.CraneDown ? craneTex.Width / 2 : 0, 0, craneTex.Width / 2, craneTex.Height), viewColor, 0, new Vector2(craneTex.Width / 4, craneTex.Height), 1, SpriteEffects.None, 0);
					}
				}
			}

			spriteBatch.End();
			// The rain, state effects, cursor and interface below need no shader.
			spriteBatch.Begin();

			//雨
			foreach(Vector2 vect in TempData.rains)
			{
				// Each raindrop is a 1x20 px white streak at 90% opacity.
				spriteBatch.Draw(tempTex, new Rectangle((int)vect.X, (int)vect.Y, 1, 20), Color.White * 0.9f);
			}

			//状態変化演出
			foreach (Agent agent in MyGameData.agents)
			{
				// State bubbles sit at the agent position plus the data's StateAnimCenter. Their
				// origin is the bottom centre of the frame, so they grow upward.
				if (agent.State.type == 0 && (agent.State.field == AgentField.Field))
				{
					//魔王
					spriteBatch.Draw(stateAnimTex, new Vector2(agent.State.position.X + AgentDatas.MonsterData[agent.State.id].StateAnimCenter.X,
						agent.State.position.Y + AgentDatas.MonsterData[agent.State.id].StateAnimCenter.Y),
						StateAnimData.AnimPlace[(int)agent.State.stateAnim.AnimationId],
						Color.White * agent.State.stateAnim.Alpha,
						agent.State.stateAnim.Rotation,
						new Vector2(StateAnimData.AnimPlace[(int)agent.State.stateAnim.AnimationId].Width / 2, StateAnimData.AnimPlace[(int)agent.State.stateAnim.AnimationId].Height), agent.State.stateAnim.Size, SpriteEffects.None, 0);
				}
				else if (agent.State.type == 1 && agent.State.field == AgentField.Field)
				{
					//今のところないかも
					spriteBatch.Draw(stateAnimTex, new Vector2(agent.State.position.X + AgentDatas.HeroData[agent.State.id].StateAnimCenter.X,
						agent.State.position.Y + AgentDatas.HeroData[agent.State.id].StateAnimCenter.Y),
						StateAnimData.AnimPlace[(int)agent.State.stateAnim.AnimationId],
						Color.White * agent.State.stateAnim.Alpha,
						agent.State.stateAnim.Rotation,
						new Vector2(StateAnimData.AnimPlace[(int)agent.State.stateAnim.AnimationId].Width / 2, StateAnimData.AnimPlace[(int)agent.State.stateAnim.AnimationId].Height), agent.State.stateAnim.Size, SpriteEffects.None, 0);
				}
			}

			for (int floor = 0; floor < MansionDatas.Data[MyGameData.mansion.mansionType].Floor; floor++)
			{
				for (int room = 0; room < Setting.MaxRoomPerFloor; room++)
				{
					// Room animations are drawn 80 px above the floor line at the room's x, and
					// only while their state is not None.
					if (MyGameData.mansion.rooms[floor * Setting.MaxRoomPerFloor + room].roomAnim.State != AnimationState.None)
					{
						//部屋の状態演出
						spriteBatch.Draw(stateAnimTex, new Vector2(MansionDatas.Data[MyGameData.mansion.mansionType].RoomX[floor][room], MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[floor].Y - 80f),
							StateAnimData.AnimPlace[(int)MyGameData.mansion.rooms[floor * Setting.MaxRoomPerFloor + room].roomAnim.AnimationId],
							Color.White * MyGameData.mansion.rooms[floor * Setting.MaxRoomPerFloor + room].roomAnim.Alpha,
							MyGameData.mansion.rooms[floor * Setting.MaxRoomPerFloor + room].roomAnim.Rotation,
							new Vector2(StateAnimData.AnimPlace[(int)MyGameData.mansion.rooms[floor * Setting.MaxRoomPerFloor + room].roomAnim.AnimationId].Width / 2, StateAnimData.AnimPlace[(int)MyGameData.mansion.rooms[floor * Setting.MaxRoomPerFloor + room].roomAnim.AnimationId].Height), MyGameData.mansion.rooms[floor * Setting.MaxRoomPerFloor + room].roomAnim.Size, SpriteEffects.None, 0);
					}
				}
			}

			//カーソル
			if (!ScreenManager.ShouldCapture)
			{
				// The cursor is not drawn into a capture. In keyboard mode the real cursor is
				// shown; in mouse mode only a trace marker appears.
				if (TempData.mouseUse < Setting.MouseUseDelay)
				{
					// Setting.CursorCenter is subtracted so the cursor image is centred on the
					// cursor position.
					spriteBatch.Draw(ScreenManager.cursorTex, cursorControl.position - Setting.CursorCenter, Color.White);
				}
				else if (traced)
				{
					// The trace marker follows an agent's position, or for a room the door's base
					// point.
					if (traceTarget > 100)
					{
						// getStateFromSerial is expected to return a state for as long as the
						// trace is active, because Update clears traced once the target leaves the
						// point list, or once it is gone while the mouse is left of the mansion.
						spriteBatch.Draw(ScreenManager.cursorTex, AgentControl.getStateFromSerial(traceTarget).position - Setting.CursorCenter, Color.White);
					}
					else if (traceTarget >= 0 && traceTarget < 100)
					{
						// A room serial is split into floor and room exactly as in the Update hit
						// test.
						spriteBatch.Draw(ScreenManager.cursorTex, new Vector2(MansionDatas.Data[MyGameData.mansion.mansionType].RoomX[traceTarget / Setting.MaxRoomPerFloor][traceTarget % Setting.MaxRoomPerFloor], MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[traceTarget / Setting.MaxRoomPerFloor].Y) - Setting.CursorCenter, Color.White);
					}
				}

				// In the second swap step a second cursor stays on the first room picked.
				if (TempData.changeRoom == 2)
				{
					spriteBatch.Draw(ScreenManager.cursorTex, changeCursor.position - Setting.CursorCenter, Color.White);
				}
			}

			// The info window, event bar, money and menu bar are drawn only while this screen is
			// active.
			if (IsActive)
			{
				// DrawInfo and DrawEvent take the batch by reference and draw inside the batch
				// that is already open.
				DrawInfo(ref spriteBatch);

				// The event bar also appears while a swap is being chosen, to show the swap
				// instructions.
				if (TempData.nowEvent != "" || TempData.changeRoom>0)
				{
					DrawEvent(ref spriteBatch);
				}

				spriteBatch.Draw(mesMoneyTex, new Vector2(0, 613), Color.White);

				Color diffColor;
				// Money that is rising is shown blue and money that is falling orange; viewMoney
				// differs from the real money until TempData.Update brings it level.
				if (TempData.viewMoney < MyGameData.mansion.money)
				{
					diffColor = new Color(0, 137, 190);
				}
				else if (TempData.viewMoney > MyGameData.mansion.money)
				{
					diffColor = new Color(217, 83, 10);
				}
				else
				{
					diffColor = WindowDrawPos.fColor;
				}
				// The origin is the full text width, so the string is right-aligned at x 320 after
				// the 0.8 scale.
				spriteBatch.DrawString(ScreenManager.Font, TempData.viewMoney + Language.Win_Gold, new Vector2(320, 628), diffColor, 0, new Vector2(ScreenManager.Font.MeasureString(TempData.viewMoney + Language.Win_Gold).X, 0), 0.8f, SpriteEffects.None, 0);

				// The menu button grows to 1.1 on hover and the small buttons grow to 1.15.
				spriteBatch.Draw(menuBar, new Vector2(0, 639), Color.White);
				spriteBatch.Draw(menuS, new Vector2(41, 686), null, Color.White, 0, new Vector2(41, 41), selectMenu == 1 ? 1.1f : 1, SpriteEffects.None, 0);
				
				// The current selection mode shows its full image at its top-left position, and
				// the other modes show small centred buttons. Modes 2 and 3 both light the third
				// button.
				if (TempData.selType == 1)
				{
					spriteBatch.Draw(menuSelectS[0], new Vector2(533, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 3 ? 1.15f : 1, SpriteEffects.None, 0);
					spriteBatch.Draw(menuSelect[1], new Vector2(630, 675), Color.White);
					spriteBatch.Draw(menuSelectS[2], new Vector2(782, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 5 ? 1.15f : 1, SpriteEffects.None, 0);
				}
				else if (TempData.selType >= 2)
				{
					spriteBatch.Draw(menuSelectS[0], new Vector2(533, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 3 ? 1.15f : 1, SpriteEffects.None, 0);
					spriteBatch.Draw(menuSelectS[1], new Vector2(657, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 4 ? 1.15f : 1, SpriteEffects.None, 0);
					spriteBatch.Draw(menuSelect[2], new Vector2(755, 675), Color.White);
				}
				else
				{
					spriteBatch.Draw(menuSelect[0],new Vector2(506,675),Color.White);
					spriteBatch.Draw(menuSelectS[1], new Vector2(657, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 4 ? 1.15f : 1, SpriteEffects.None, 0);
					spriteBatch.Draw(menuSelectS[2], new Vector2(782, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 5 ? 1.15f : 1, SpriteEffects.None, 0);
				}

				// During a swap the speed buttons are drawn unselected and never scale, matching
				// Update, which does not hover them then.
				if (TempData.changeRoom == 0)
				{
					if (TempData.gameSpeed == 0)
					{
						spriteBatch.Draw(menuSpeed[0], new Vector2(1036, 675), Color.White);
						spriteBatch.Draw(menuSpeedS[1], new Vector2(1150, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 7 ? 1.15f : 1, SpriteEffects.None, 0);
						spriteBatch.Draw(menuSpeedS[2], new Vector2(1237, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 8 ? 1.15f : 1, SpriteEffects.None, 0);
					}
					else if (TempData.gameSpeed == 1)
					{
						spriteBatch.Draw(menuSpeedS[0], new Vector2(1063, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 6 ? 1.15f : 1, SpriteEffects.None, 0);
						spriteBatch.Draw(menuSpeed[1], new Vector2(1123, 675), Color.White);
						spriteBatch.Draw(menuSpeedS[2], new Vector2(1237, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 8 ? 1.15f : 1, SpriteEffects.None, 0);
					}
					else if (TempData.gameSpeed == 2)
					{
						spriteBatch.Draw(menuSpeedS[0], new Vector2(1063, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 6 ? 1.15f : 1, SpriteEffects.None, 0);
						spriteBatch.Draw(menuSpeedS[1], new Vector2(1150, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 7 ? 1.15f : 1, SpriteEffects.None, 0);
						spriteBatch.Draw(menuSpeed[2], new Vector2(1210, 675), Color.White);
					}
				}
				else
				{
					spriteBatch.Draw(menuSpeedS[0], new Vector2(1063, 702), null, Color.White, 0, new Vector2(27, 27), 1, SpriteEffects.None, 0);
					spriteBatch.Draw(menuSpeedS[1], new Vector2(1150, 702), null, Color.White, 0, new Vector2(27, 27), 1, SpriteEffects.None, 0);
					spriteBatch.Draw(menuSpeedS[2], new Vector2(1237, 702), null, Color.White, 0, new Vector2(27, 27), 1, SpriteEffects.None, 0);
				}

				// The move button appears only in the Normal state, the same state in which Update
				// and HandleInput accept it.
				if (MyGameData.mansion.mansionState == MansionState.Normal)
				{
					spriteBatch.Draw(menuHikkoshi, new Vector2(187, 669), Color.White);
					spriteBatch.Draw(menuHikkoshiS, new Vector2(222, 702), null, Color.White, 0, new Vector2(27, 27), selectMenu == 2 ? 1.15f : 1, SpriteEffects.None, 0);
				}
			}

			if (MyGameData.mansion.mansionState == MansionState.EnemySpawn)
			{
				// At SpawnTick 0 the banner starts at x 1280 (the right edge). At 5000 it reaches
				// minus its own width, fully off the left side, as the manual actions open up.
				spriteBatch.Draw(warningTex, new Vector2(1280 - spawnControl.SpawnTick / 5000 * (1280 + warningTex.Width), 150), Color.White);
			}
			spriteBatch.End();

			// The result overlays use their own batches with the effect. The colour channels carry
			// the timing values that the effect receives.
			if (TempData.fightResult == AfterFightState.Win)
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, wineffect);
				// Red repeats from 0 to 1 every tick unit (afterFightTick % 1). Green stays 1
				// until tick 4 and then falls to 0 at tick 5; at 4.5 it is 0.5.
				spriteBatch.Draw(winTex, Vector2.Zero, new Color(TempData.afterFightTick % 1f, TempData.afterFightTick >= 4 ? 5 - TempData.afterFightTick : 1, 0));
				spriteBatch.End();
			}
			else if (TempData.fightResult == AfterFightState.Lose)
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, loseeffect);
				// Red falls from 1 at tick 0 to 0 at tick 5. Green swings around 0.5 with a sine
				// whose size grows with the tick (0.02 per tick).
				spriteBatch.Draw(loseTex, Vector2.Zero, new Color((5 - TempData.afterFightTick) / 5, (float)Math.Sin(MathHelper.ToRadians(TempData.afterFightTick * 5000)) * TempData.afterFightTick * 0.02f + 0.5f, 0));
				spriteBatch.End();
			}

			// Ends the capture started at the top: drawing goes back to the back buffer, and
			// IsCapture marks that a captured frame is now held.
			if (ScreenManager.ShouldCapture)
			{
				ScreenManager.GraphicsDevice.SetRenderTarget(null);

				ScreenManager.ShouldCapture = false;
				ScreenManager.IsCapture = true;
			}

			// Darkens the back buffer while the screen fades in or out.
			if (TransitionPosition > 0 && IsActive)
			{
				ScreenManager.FadeBackBufferToBlack(255 - TransitionAlpha);
			}
		}

		/// <summary>
		/// Draws the info window for cursorControl.targetSerial. Agents (AgentSerialStart and
		/// above) are tested first, then 99, then 100, then rooms 0 to 99. Each window also shows
		/// the button prompts that HandleInput will honour in the same state, so a change to one
		/// side has to be matched on the other.
		/// </summary>
		private void DrawInfo(ref SpriteBatch spriteBatch)
		{
			if (cursorControl.targetSerial >= Setting.AgentSerialStart)
			{
				// The agent is found by a linear search on serial, and no window is drawn if no
				// agent has it.
				foreach (Agent agent in MyGameData.agents)
				{
					if (agent.State.serial == cursorControl.targetSerial)
					{
						//魔王軍のウィンドウ
						if (agent.State.type == 0)
						{
							spriteBatch.Draw(monsterWindowTex, WindowDrawPos.windowPos, Color.White);
						}
						else
						{
							spriteBatch.Draw(heroWindowTex, WindowDrawPos.windowPos, Color.White);
						}

						// getData picks the monster or hero record from the type and supplies
						// icons, face frame and sizes.
						AgentData tempData = AgentDatas.getData(agent.State.id, agent.State.type);

						if (tempData.AttackMagic)
						{
							spriteBatch.Draw(tempData.AttackFar ? iconMagicFTex : iconMagicKTex, WindowDrawPos.attackIconPos, Color.White);
						}
						else
						{
							spriteBatch.Draw(tempData.AttackFar ? iconButuriFTex : iconButuriKTex, WindowDrawPos.attackIconPos, Color.White);
						}

						spriteBatch.Draw(iconDButuriTex, WindowDrawPos.defenceIconPos, Color.White);
						spriteBatch.Draw(iconDMagicTex, WindowDrawPos.defenceMagicIconPos, Color.White);

						Color diffColor;
						// Blue means the current AttackPower is at least the base attackpower,
						// orange means below. The same colour is used for all three stat
						// differences.
						if (agent.State.AttackPower >= agent.State.attackpower)
						{
							diffColor = new Color(0, 137, 190);
						}
						else
						{
							diffColor = new Color(217, 83, 10);
						}

						spriteBatch.DrawString(ScreenManager.Font, Language.Win_Hp, WindowDrawPos.HPPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
						// HP is shown rounded up, so 12.2 of 40 reads "13/40".
						StringBuilder viewText = new StringBuilder(Math.Ceiling(agent.State.hitpoint) + "/" + Math.Ceiling(agent.State.hitpoint_max));
						spriteBatch.DrawString(ScreenManager.Font, viewText, WindowDrawPos.HPSuchiPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(viewText) / 2, 0.65f, SpriteEffects.None, 0);

						// The base stat is shown, plus the signed difference to the current value
						// when their integer parts differ: base 50 and current 62 show "50" and
						// "+12".
						viewText = new StringBuilder(((int)agent.State.attackpower).ToString());
						spriteBatch.DrawString(ScreenManager.Font, viewText, WindowDrawPos.attackSuchiPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(viewText) / 2, 0.7f, SpriteEffects.None, 0);
						if (((int)agent.State.attackpower) != ((int)agent.State.AttackPower))
						{
							viewText = new StringBuilder((agent.State.AttackPower > agent.State.attackpower ? "+" : "") + ((int)agent.State.AttackPower - (int)agent.State.attackpower).ToString());
							spriteBatch.DrawString(ScreenManager.Font, viewText, WindowDrawPos.attackSuchiPos + new Vector2(30, 0), diffColor, 0, ScreenManager.Font.MeasureString(viewText) / 2, 0.7f, SpriteEffects.None, 0);
						}

						// Defence values are fractions shown as whole percents: 0.25 is shown as
						// 25.
						int value = (int)(agent.State.defence * 100);
						viewText = new StringBuilder(value.ToString());
						spriteBatch.DrawString(ScreenManager.Font, viewText, WindowDrawPos.defenceSuchiPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(viewText) / 2, 0.7f, SpriteEffects.None, 0);
						if (((int)(agent.State.defence * 100)) != ((int)(agent.State.Defence * 100)))
						{
							viewText = new StringBuilder((agent.State.Defence > agent.State.defence ? "+" : "") + (((int)(agent.State.Defence * 100)) - ((int)(agent.State.defence * 100))).ToString());
							spriteBatch.DrawString(ScreenManager.Font, viewText, WindowDrawPos.defenceSuchiPos + new Vector2(30, 0), diffColor, 0, ScreenManager.Font.MeasureString(viewText) / 2, 0.7f, SpriteEffects.None, 0);
						}

						value = (int)(agent.State.defenceFar * 100);
						viewText = new StringBuilder(value.ToString());
						spriteBatch.DrawString(ScreenManager.Font, viewText, WindowDrawPos.defenceMagicSuchiPos, WindowDrawPos.fColor, 0, ScreenManager.Font.MeasureString(viewText) / 2, 0.7f, SpriteEffects.None, 0);
						if (((int)(agent.State.defenceFar * 100)) != ((int)(agent.State.DefenceFar * 100)))
						{
							viewText = new StringBuilder((agent.State.DefenceFar > agent.State.defenceFar ? "+" : "") + (((int)(agent.State.DefenceFar * 100)) - ((int)(agent.State.defenceFar * 100))).ToString());
							spriteBatch.DrawString(ScreenManager.Font, viewText, WindowDrawPos.defenceMagicSuchiPos + new Vector2(30, 0), diffColor, 0, ScreenManager.Font.MeasureString(viewText) / 2, 0.7f, SpriteEffects.None, 0);
						}

						spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.HPBarRect.X - 2, WindowDrawPos.HPBarRect.Y - 2, WindowDrawPos.HPBarRect.Width + 4, WindowDrawPos.HPBarRect.Height + 4), WindowDrawPos.fColor);
						spriteBatch.Draw(tempTex, WindowDrawPos.HPBarRect, new Color(234, 85, 4));
						// The green width is the HP share of the bar width, drawn over the full
						// orange bar.
						spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.HPBarRect.X, WindowDrawPos.HPBarRect.Y, (int)(WindowDrawPos.HPBarRect.Width * (agent.State.hitpoint / agent.State.hitpoint_max)), WindowDrawPos.HPBarRect.Height), new Color(111, 186, 44));
						
						// The status line is built by Language.getDoingMes from the agent's state.
						spriteBatch.DrawString(ScreenManager.Font, Language.getDoingMes(ref agent.State), WindowDrawPos.mesPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

						if (agent.State.type == 0)
						{
							// The male icon is drawn 4 px lower than the female icon at the same
							// base position.
							if (agent.State.sex == 0)
							{
								spriteBatch.Draw(iconMaleTex, new Vector2(0, 4) + WindowDrawPos.sexPos, Color.White);
							}
							else
							{
								spriteBatch.Draw(iconFemaleTex, WindowDrawPos.sexPos, Color.White);
							}

							spriteBatch.DrawString(ScreenManager.Font, agent.State.personalName, WindowDrawPos.namePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
							// The race line joins the race name from tempData.Shuzoku with the
							// name for the monster id.
							viewText = new StringBuilder(Language.ShuzokuName[tempData.Shuzoku]);
							viewText.Append(Language.MonsterTypeName[agent.State.id]);
							spriteBatch.DrawString(ScreenManager.Font, viewText, WindowDrawPos.raceNamePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.6f, SpriteEffects.None, 0);
							spriteBatch.DrawString(ScreenManager.Font, Language.MonsterVocation[agent.State.vocation].Name, WindowDrawPos.vocNamePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

							// The face size is the data FaceSize, multiplied by ChildSize for
							// children, then by 1.2 when drawn.
							float size = agent.State.isChild ? tempData.FaceSize * Setting.ChildSize : tempData.FaceSize;

							// The face uses frame 0 of the animation, centred on half the data
							// Size; vocation 108 is drawn grey.
							spriteBatch.Draw(ScreenManager.monsterTex[agent.State.id, agent.State.sex], WindowDrawPos.facePos, tempData.AnimationPlace[0], agent.State.vocation == 108 ? Color.Gray : Color.White, 0, tempData.Size / 2, 1.2f * size, SpriteEffects.None, 0);

							//操作
							if (AgentControl.canHit(ref agent.State))
							{
								// The prompts follow HandleInput: A for join on a looking agent,
								// with D (check) for every id but the last MonsterData entry,
								// which shows B (lock) instead.
								if (agent.State.move == AgentMove.Look && agent.State.targetNum >= 0)
								{
									spriteBatch.Draw(mesWindowTex, WindowDrawPos.controlMesPos, Color.White);
									spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlLtextPos, Color.White);
									spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlJoin, new Vector2(WindowDrawPos.controlLtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
									//見合い所の悪魔は何かトラップがある
									if (agent.State.id < AgentDatas.MonsterData.Length - 1)
									{
										spriteBatch.DrawString(ScreenManager.ButtonFont, "D", WindowDrawPos.controlRtextPos, Color.White);
										spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlCheck, new Vector2(WindowDrawPos.controlRtextPos.X + ScreenManager.ButtonFont.MeasureString("D").X, WindowDrawPos.controlRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
									}
									else
									{
										// The lock text switches to the unlock message when this
										// exact target is being traced.
										spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlRtextPos, Color.White);
										spriteBatch.DrawString(ScreenManager.Font, (traced && traceTarget == cursorControl.Target ? Language.Mes_controlLockOff : Language.Mes_controlLockOn), new Vector2(WindowDrawPos.controlRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
									}
								}
								else
								{
									// In the Normal state only the D check and B lock prompts
									// apply, and none for the last MonsterData entry.
									if (MyGameData.mansion.mansionState == MansionState.Normal)
									{
										if (agent.State.id < AgentDatas.MonsterData.Length - 1)
										{
											spriteBatch.Draw(mesWindowTex, WindowDrawPos.controlMesPos, Color.White);
											spriteBatch.DrawString(ScreenManager.ButtonFont, "D", WindowDrawPos.controlLtextPos, Color.White);
											spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlCheck, new Vector2(WindowDrawPos.controlLtextPos.X + ScreenManager.ButtonFont.MeasureString("D").X, WindowDrawPos.controlLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

											spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlRtextPos, Color.White);
											spriteBatch.DrawString(ScreenManager.Font, (traced && traceTarget == cursorControl.Target ? Language.Mes_controlLockOff : Language.Mes_controlLockOn), new Vector2(WindowDrawPos.controlRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
										}
									}
									else if ((MyGameData.mansion.mansionState == MansionState.EnemySpawn && spawnControl.SpawnTick >= 5000) || MyGameData.mansion.mansionState == MansionState.Fighting)
									{
										// This tests the same conditions as the escape branch in
										// HandleInput, including canEscape above 0.
										if (agent.State.roomNum >= 0 && !agent.State.escape && agent.State.vocation != 108 && AgentControl.canEscape(ref agent.State) > 0)
										{
											spriteBatch.Draw(mesWindowTex, WindowDrawPos.controlMesPos, Color.White);
											spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlLtextPos, Color.White);
											spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlEscape, new Vector2(WindowDrawPos.controlLtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
											spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlRtextPos, Color.White);
											spriteBatch.DrawString(ScreenManager.Font, (traced && traceTarget == cursorControl.Target ? Language.Mes_controlLockOff : Language.Mes_controlLockOn), new Vector2(WindowDrawPos.controlRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
										}
										else if (agent.State.roomNum >= 0 && !agent.State.isChild && agent.State.finished)
										{
											// This tests the same conditions as the recall branch
											// in HandleInput: an adult with a room whose task is
											// finished.
											spriteBatch.Draw(mesWindowTex, WindowDrawPos.controlMesPos, Color.White);
											spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlLtextPos, Color.White);
											spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlFight, new Vector2(WindowDrawPos.controlLtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
											spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlRtextPos, Color.White);
											spriteBatch.DrawString(ScreenManager.Font, (traced && traceTarget == cursorControl.Target ? Language.Mes_controlLockOff : Language.Mes_controlLockOn), new Vector2(WindowDrawPos.controlRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
										}
										else if (agent.State.roomNum >= 0 && !agent.State.escape)
										{
											spriteBatch.Draw(mesWindowTex, WindowDrawPos.controlMesPos, Color.White);
											// A room member not escaping who cannot escape or be
											// recalled gets only the "cannot escape" text, with no
											// button.
											spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlCannotEscape, new Vector2(WindowDrawPos.controlLtextPos.X, WindowDrawPos.controlLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
										}
									}
								}
							}
						}
						else
						{
							spriteBatch.DrawString(ScreenManager.Font, agent.State.personalName, WindowDrawPos.heroNamePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
							// The level band is level / 20: level 45 gives HeroLevelName[2].
							viewText = new StringBuilder(Language.HeroLevelName[agent.State.level / 20] + Language.HeroTypeName[agent.State.id]); //職業名
							spriteBatch.DrawString(ScreenManager.Font, viewText, WindowDrawPos.vocNamePos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

							spriteBatch.Draw(ScreenManager.heroTex[agent.State.id], WindowDrawPos.facePos, tempData.AnimationPlace[0], Color.White, 0, tempData.Size / 2, 1.2f * tempData.FaceSize, SpriteEffects.None, 0);
						}
					}
				}
			}
			else if (cursorControl.targetSerial == 99)
			{
				// The maou and kanban windows are hidden during a room swap.
				if (TempData.changeRoom == 0)
				{
					// The A prompt appears only when HandleInput would open the maou room (Normal
					// state, tutorial not at 1 or 3).
					if (MyGameData.mansion.mansionState == MansionState.Normal && MyGameData.maouData.StartTutorial != 1 && MyGameData.maouData.StartTutorial != 3)
					{
						spriteBatch.Draw(maouWindowTex, WindowDrawPos.windowPos, Color.White);
						spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlLtextPos + WindowDrawPos.controlMaouMesAddPos, Color.White);
						spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlMaouRoomIn, new Vector2(WindowDrawPos.controlLtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlLtextPos.Y + WindowDrawPos.controlMaouMesAddPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
					}
					else
					{
						// Without the prompt only the top 184 rows of the window texture are
						// drawn.
						spriteBatch.Draw(maouWindowTex, WindowDrawPos.windowPos, new Rectangle(0, 0, 371, 184), Color.White);
					}

					//魔王のドアについての説明
					//一つ行を空けて
					//Fontをいじる
					int spacing = ScreenManager.Font.LineSpacing;
					// The font's line spacing is shared, so it is widened for this one string and
					// restored right after, leaving other text unchanged.
					ScreenManager.Font.LineSpacing += 6; 
					spriteBatch.DrawString(ScreenManager.Font, Language.Mes_MaouRoomDesc, WindowDrawPos.MaouMesPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
					ScreenManager.Font.LineSpacing = spacing;
				}
			}
			else if (cursorControl.targetSerial == 100)
			{
				if (TempData.changeRoom == 0)
				{
					if (MyGameData.mansion.mansionState == MansionState.Normal)
					{
						// The A prompt is shown under the same tutorial rule as in HandleInput;
						// otherwise the top 200 rows are drawn without a prompt.
						if (MyGameData.maouData.StartTutorial == 7 || MyGameData.maouData.StartTutorial == -1)
						{
							spriteBatch.Draw(kanbanWindowTex, WindowDrawPos.windowPos, Color.White);
							spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlLtextPos + WindowDrawPos.controlKanbanMesAddPos, Color.White);
							spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlKanban, new Vector2(WindowDrawPos.controlLtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlLtextPos.Y + WindowDrawPos.controlKanbanMesAddPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
						}
						else
						{
							spriteBatch.Draw(kanbanWindowTex, WindowDrawPos.windowPos, new Rectangle(0, 0, 371, 200), Color.White);
						}
					}
					else
					{
						spriteBatch.Draw(kanbanWindowTex, WindowDrawPos.windowPos, new Rectangle(0, 0, 371, 200), Color.White);
					}
					
					// The name of the selected kanban event is shown.
					spriteBatch.DrawString(ScreenManager.Font, Language.kanbanEvent[MyGameData.mansion.kanbanTarget].Name, WindowDrawPos.KanbanMesQuestPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
					// The star strip holds DifficultyMax rows of equal height. With a 300 px
					// texture and DifficultyMax 5 each row is 60 px, so difficulty 2 starts at y
					// 120.
					if (MyGameData.mansion.kanbanTarget == 0)
					{
						// Target 0 takes its row from mansionType instead of an event difficulty.
						spriteBatch.Draw(kanbanStarTex, WindowDrawPos.KanbanMesDiffPos, new Rectangle(0, kanbanStarTex.Height / Setting.DifficultyMax * MyGameData.mansion.mansionType, kanbanStarTex.Width, kanbanStarTex.Height / Setting.DifficultyMax), Color.White);
					}
					else
					{
						spriteBatch.Draw(kanbanStarTex,WindowDrawPos.KanbanMesDiffPos,new Rectangle(0,kanbanStarTex.Height/Setting.DifficultyMax*Language.kanbanEvent[MyGameData.mansion.kanbanTarget].Difficulty,kanbanStarTex.Width,kanbanStarTex.Height/Setting.DifficultyMax),Color.White);

						// The message template depends on whether a fight is running.
						StringBuilder partyNum = new StringBuilder((MyGameData.mansion.mansionState == MansionState.EnemySpawn || MyGameData.mansion.mansionState==MansionState.Fighting) ? Language.Mes_KanbanTasseiInFight : Language.Mes_KanbanTassei);
						// "#" becomes EventFlag+1 for this target, and "%" becomes the number of
						// parties, except for target 26, which shows Mes_Hatena.
						partyNum.Replace("#", (MyGameData.maouData.EventFlag[MyGameData.mansion.kanbanTarget] + 1).ToString());
						partyNum.Replace("%", MyGameData.mansion.kanbanTarget == 26 ? Language.Mes_Hatena : Language.kanbanEvent[MyGameData.mansion.kanbanTarget].Partys.Count.ToString());
						spriteBatch.DrawString(ScreenManager.Font, partyNum, WindowDrawPos.KanbanMesTasseiPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
					}
				}
			}
			else if (cursorControl.targetSerial < 100 && cursorControl.targetSerial >= 0)
			{
				//部屋のウィンドウ
				spriteBatch.Draw(roomWindowTex, WindowDrawPos.windowPos, Color.White);
				//部屋名
				spriteBatch.DrawString(ScreenManager.Font, MyGameData.mansion.rooms[cursorControl.targetSerial].roomName, WindowDrawPos.roomNumPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);

				// Occupied rooms list each family member by row. Members currently in the room are
				// drawn solid; the others are drawn at half opacity.
				if (MyGameData.mansion.rooms[cursorControl.targetSerial].families.Count > 0)
				{
					//部屋の個別
					for (int member = 0; member < MyGameData.mansion.rooms[cursorControl.targetSerial].families.Count; member++)
					{
						// Each family serial is looked up and used without a null check, so every
						// family serial must have an agent.
						AgentState tempAgent = AgentControl.getStateFromSerial(MyGameData.mansion.rooms[cursorControl.targetSerial].families[member]);
						float size = tempAgent.isChild ? AgentDatas.getData(tempAgent.id, tempAgent.type).FaceSize * Setting.ChildSize : AgentDatas.getData(tempAgent.id, tempAgent.type).FaceSize;

						// trans is 1 for family members listed in members and 0.5 for the others.
						float trans = MyGameData.mansion.rooms[cursorControl.targetSerial].members.Contains(tempAgent.serial) ? 1 : 0.5f;

						spriteBatch.DrawString(ScreenManager.Font, tempAgent.personalName, WindowDrawPos.roomNamePos[member], WindowDrawPos.fColor * trans, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
						// An agent with a lover (0 or more) gets an "F" button glyph after its
						// name, placed using the name width at 0.65 scale plus 3 px.
						if (tempAgent.lover >= 0)
						{
							spriteBatch.DrawString(ScreenManager.ButtonFont, "F", WindowDrawPos.roomNamePos[member] + new Vector2(ScreenManager.Font.MeasureString(tempAgent.personalName).X * 0.65f + 3, -5), Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);
						}
						// The face scale is 0.7 times FaceSize, multiplied by ChildSize for
						// children.
						spriteBatch.Draw(ScreenManager.monsterTex[tempAgent.id, tempAgent.sex], WindowDrawPos.roomFacePos[member], AgentDatas.getData(tempAgent.id, tempAgent.type).AnimationPlace[0], (tempAgent.vocation == 108 ? Color.Gray : Color.White) * trans, 0, AgentDatas.getData(tempAgent.id, tempAgent.type).Center, 0.7f * size, SpriteEffects.None, 0);
						spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.roomHpBarRect[member].X - 1, WindowDrawPos.roomHpBarRect[member].Y - 1, WindowDrawPos.roomHpBarRect[member].Width + 2, WindowDrawPos.roomHpBarRect[member].Height + 2), WindowDrawPos.fColor);
						spriteBatch.Draw(tempTex, WindowDrawPos.roomHpBarRect[member], new Color(234, 85, 4));
						spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.roomHpBarRect[member].X, WindowDrawPos.roomHpBarRect[member].Y, (int)(WindowDrawPos.roomHpBarRect[member].Width * (tempAgent.hitpoint / tempAgent.hitpoint_max)), WindowDrawPos.roomHpBarRect[member].Height), new Color(111, 186, 44));
						spriteBatch.DrawString(ScreenManager.Font, Language.getDoingMes(ref tempAgent), WindowDrawPos.roomActMesPos[member], WindowDrawPos.fColor * trans, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
					}

					//部屋のムード
					spriteBatch.DrawString(ScreenManager.Font, Language.Win_Mood, WindowDrawPos.roomMoodPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
					// Mood is split into bands of 0.2: mood 0.5 gives band 2, and 1.0 gives band
					// 5.
					spriteBatch.DrawString(ScreenManager.Font, Language.MoodLevelMes[(int)(MyGameData.mansion.rooms[cursorControl.targetSerial].mood / 0.2)], WindowDrawPos.roomMoodMesPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(Language.MoodLevelMes[(int)(MyGameData.mansion.rooms[cursorControl.targetSerial].mood / 0.2)]).X / 2, 0), 0.65f, SpriteEffects.None, 0);
					spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.MoodBarRect.X - 2, WindowDrawPos.MoodBarRect.Y - 2, WindowDrawPos.MoodBarRect.Width + 4, WindowDrawPos.MoodBarRect.Height + 4), WindowDrawPos.fColor);
					spriteBatch.Draw(tempTex, WindowDrawPos.MoodBarRect, Color.White);
					// Mood is drawn as a fraction of the bar width, so it is expected to lie
					// between 0 and 1.
					spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.MoodBarRect.X, WindowDrawPos.MoodBarRect.Y, (int)(WindowDrawPos.MoodBarRect.Width * MyGameData.mansion.rooms[cursorControl.targetSerial].mood), WindowDrawPos.MoodBarRect.Height), new Color(100, 192, 171));
					spriteBatch.DrawString(ScreenManager.Font, Language.getRoomMes(ref MyGameData.mansion.rooms[cursorControl.targetSerial]), WindowDrawPos.roomMesPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

					//操作部
					if (TempData.changeRoom > 0)
					{
						spriteBatch.Draw(mesRoomWindowTex, WindowDrawPos.controlRoomMesPos, Color.White);

						// Pointing at the room already held offers only the B (back) prompt. Any
						// other room also offers A to confirm the swap.
						if (changeCursor.targetSerial == cursorControl.targetSerial)
						{
							spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlRoomLtextPos, Color.White);
							spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBack, new Vector2(WindowDrawPos.controlRoomLtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlRoomLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
						}
						else
						{
							spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlRoomLtextPos, Color.White);
							spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlChangeOk, new Vector2(WindowDrawPos.controlRoomLtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlRoomLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

							spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlRoomRtextPos, Color.White);
							spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBack, new Vector2(WindowDrawPos.controlRoomRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlRoomRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
						}
					}
					else
					{
						if ((MyGameData.mansion.mansionState == MansionState.Fighting) || (MyGameData.mansion.mansionState == MansionState.EnemySpawn && spawnControl.SpawnTick >= 5000))
						{
							// Unlike the knock in HandleInput, this prompt also requires finished,
							// so it only shows when a member is free to be sent.
							bool canKnock = false;

							foreach (int serial in MyGameData.mansion.rooms[cursorControl.targetSerial].members)
							{
								AgentState tempAgent = AgentControl.getStateFromSerial(serial);
								if (tempAgent != null && tempAgent.type == 0 && !tempAgent.isChild && !tempAgent.escape && tempAgent.finished && tempAgent.doRoom!= AgentRoomDoing.Sick && tempAgent.doRoom != AgentRoomDoing.Goout)
								{
									canKnock = true;
								}
							}

							if (canKnock)
							{
								spriteBatch.Draw(mesRoomWindowTex, WindowDrawPos.controlRoomMesPos, Color.White);
								spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlRoomLtextPos, Color.White);
								spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlKnock, new Vector2(WindowDrawPos.controlRoomLtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlRoomLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

								spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlRoomRtextPos, Color.White);
								spriteBatch.DrawString(ScreenManager.Font, (traced && traceTarget == cursorControl.Target ? Language.Mes_controlLockOff : Language.Mes_controlLockOn), new Vector2(WindowDrawPos.controlRoomRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlRoomRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
							}
						}
						else if (MyGameData.mansion.mansionState == MansionState.Normal)
						{
							spriteBatch.Draw(mesRoomWindowTex, WindowDrawPos.controlRoomMesPos, Color.White);
							spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlRoomLtextPos, Color.White);
							spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlMod, new Vector2(WindowDrawPos.controlRoomLtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlRoomLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

							spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlRoomRtextPos, Color.White);
							spriteBatch.DrawString(ScreenManager.Font, (traced && traceTarget == cursorControl.Target ? Language.Mes_controlLockOff : Language.Mes_controlLockOn), new Vector2(WindowDrawPos.controlRoomRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlRoomRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
						}
					}
				}
				else
				{
					// An empty room shows only its room message and prompts, with no members and
					// no mood bar.
					spriteBatch.DrawString(ScreenManager.Font, Language.getRoomMes(ref MyGameData.mansion.rooms[cursorControl.targetSerial]), WindowDrawPos.roomMesPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

					//操作部
					if (TempData.changeRoom > 0)
					{
						// An empty room can still be the target of a swap, so the confirm and back
						// prompts are offered.
						spriteBatch.Draw(mesRoomWindowTex, WindowDrawPos.controlRoomMesPos, Color.White);
						spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlRoomLtextPos, Color.White);
						spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlChangeOk, new Vector2(WindowDrawPos.controlRoomLtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlRoomLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);

						spriteBatch.DrawString(ScreenManager.ButtonFont, "B", WindowDrawPos.controlRoomRtextPos, Color.White);
						spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlInRoomBack, new Vector2(WindowDrawPos.controlRoomRtextPos.X + ScreenManager.ButtonFont.MeasureString("B").X, WindowDrawPos.controlRoomRtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
					}
					else if (MyGameData.mansion.mansionState == MansionState.Normal && MyGameData.maouData.StartTutorial != 1 && MyGameData.maouData.StartTutorial != 3)
					{
						// In the Normal state the room screen prompt appears, except during
						// tutorial steps 1 and 3.
						spriteBatch.Draw(mesRoomWindowTex, WindowDrawPos.controlRoomMesPos, Color.White);
						spriteBatch.DrawString(ScreenManager.ButtonFont, "A", WindowDrawPos.controlRoomLtextPos, Color.White);
						spriteBatch.DrawString(ScreenManager.Font, Language.Mes_controlMod, new Vector2(WindowDrawPos.controlRoomLtextPos.X + ScreenManager.ButtonFont.MeasureString("A").X, WindowDrawPos.controlRoomLtextPos.Y + 3), WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
					}
				}

				//家賃
				spriteBatch.DrawString(ScreenManager.Font, Language.Win_Yatin, WindowDrawPos.roomYatinPos, WindowDrawPos.fColor, 0, Vector2.Zero, 0.65f, SpriteEffects.None, 0);
				// Rent is kati times yatin, cut to an integer: kati 200 and yatin 0.75 give 150.
				StringBuilder yatinMes = new StringBuilder(((int)(MyGameData.mansion.rooms[cursorControl.targetSerial].kati * MyGameData.mansion.rooms[cursorControl.targetSerial].yatin)) + Language.Win_Gold);
				spriteBatch.DrawString(ScreenManager.Font, yatinMes, WindowDrawPos.roomYatinNumPos, WindowDrawPos.fColor, 0, new Vector2(ScreenManager.Font.MeasureString(yatinMes).X / 2, 0), 0.65f, SpriteEffects.None, 0);
				spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.YatinBarRect.X - 2, WindowDrawPos.YatinBarRect.Y - 2, WindowDrawPos.YatinBarRect.Width + 4, WindowDrawPos.YatinBarRect.Height + 4), WindowDrawPos.fColor);
				spriteBatch.Draw(tempTex, WindowDrawPos.YatinBarRect, Color.White);
				// yatin is drawn as the filled fraction of the bar.
				spriteBatch.Draw(tempTex, new Rectangle(WindowDrawPos.YatinBarRect.X, WindowDrawPos.YatinBarRect.Y, (int)(WindowDrawPos.YatinBarRect.Width * MyGameData.mansion.rooms[cursorControl.targetSerial].yatin), WindowDrawPos.YatinBarRect.Height), new Color(100, 192, 171));
			}
		}

		/// <summary>
		/// Draws the message bar. During a swap it shows the text for the current step. Otherwise
		/// it shows TempData.nowEvent, where each "#" is followed by one character drawn with the
		/// button font in line with the text.
		/// </summary>
		private void DrawEvent(ref SpriteBatch spriteBatch)
		{
			// The message window is drawn at (339,612), and all text starts at x 370.
			spriteBatch.Draw(mesEventTex, new Vector2(339, 612), Color.White);

			if (TempData.changeRoom > 0)
			{
				// Mes_ChangePlace is indexed by changeRoom, so it needs entries for steps 1 and 2.
				spriteBatch.DrawString(ScreenManager.Font, Language.Mes_ChangePlace[TempData.changeRoom], new Vector2(370, 628), WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
			}
			else
			{
				// adder is the x offset where the next segment starts.
				float adder = 0;
				string eventMes = TempData.nowEvent;


				// Each pass draws the text before the first "#", then the one character after it
				// as a button glyph 2 px higher. "Press #A now" draws "Press ", then an A glyph,
				// then " now".
				while (eventMes.Contains("#"))
				{
					spriteBatch.DrawString(ScreenManager.Font, eventMes.Substring(0, eventMes.IndexOf("#")), new Vector2(370+adder, 628), WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
					// The glyph is placed after the preceding text, whose width is measured at the
					// same 0.8 scale it is drawn with.
					spriteBatch.DrawString(ScreenManager.ButtonFont, eventMes.Substring(eventMes.IndexOf("#") + 1,1), new Vector2(370 + adder +ScreenManager.Font.MeasureString(eventMes.Substring(0, eventMes.IndexOf("#"))).X*0.8f, 626), Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 0);

					// The offset grows by the scaled text width plus the glyph's full width, since
					// the glyph is drawn at scale 1.
					adder += ScreenManager.Font.MeasureString(eventMes.Substring(0, eventMes.IndexOf("#"))).X*0.8f + ScreenManager.ButtonFont.MeasureString(eventMes.Substring(eventMes.IndexOf("#") + 1, 1)).X;

					// Two characters, "#" and the glyph letter, are dropped before the next pass.
					eventMes = eventMes.Substring(eventMes.IndexOf("#") + 2);
				}

				// Whatever text follows the last glyph is drawn at the accumulated offset.
				spriteBatch.DrawString(ScreenManager.Font, eventMes, new Vector2(370 + adder, 628), WindowDrawPos.fColor, 0, Vector2.Zero, 0.8f, SpriteEffects.None, 0);
			}
		}
	}
}
