/*
 * Runs the mansion's time-driven state machine once per frame and performs every change between
 * its states. Update moves staged agents into the live list, adds the frame time to the tick and
 * longTick timers, then branches on mansionState: Opening brings in the first monsters, Normal
 * rolls monster spawns and decides when a hero raid starts, EnemySpawn releases the party one
 * member at a time, Fighting only flags combat, and Kouji animates a timed sequence. Afterwards it
 * removes agents marked Remove and settles the raid when the last enemy leaves during Fighting.
 * All changes between states in this class go through ChangeMansionState, which resets the timers,
 * runs setup for the target state and writes the new state only at the end. Everything is shared
 * through the static Maison.MyGameData and Maison.TempData, and the frame's spawn permission is
 * published as TempData.CanSpawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// One instance owns the three timers below; everything else it reads and writes lives in
    /// Maison.MyGameData and Maison.TempData.
    /// </summary>
    public class SpawnControl
    {
        /// <summary>
        /// Short step timer in milliseconds; it is zeroed on each 1.5 s step, on every state
        /// change, and at the start of each timed Kouji phase.
        /// </summary>
        private double tick = 0;
        /// <summary>
        /// Time since the last successful spawn roll or state change; monster rolls in Normal and
        /// enemy releases in EnemySpawn wait until it reaches defaultSpawnTime.
        /// </summary>
        private double longTick = 0;
        /// <summary>
        /// Time spent in the current EnemySpawn phase; zeroed when EnemySpawn is entered, and once
        /// it reaches 5000 ms combat is allowed for the rest of that phase.
        /// </summary>
        private float spawnTick = 0;
        /// <summary>
        /// 仮のspawnTime　チュートリアル中にモンスターが出ないようにラグを作る
        /// </summary>
        private double graceTick;

        /// <summary>
        /// Read-only view of spawnTick; the value is only changed inside this class.
        /// </summary>
        public float SpawnTick
        {
            get { return spawnTick; }
        }

        /// <summary>
        /// 9秒
        /// </summary>
        private double defaultSpawnTime = 9000f;
        /// <summary>
        /// 1.5秒
        /// </summary>
        private double defaultTickTime = 1500f;

        /// <summary>
        /// Outside Normal both timers start full; in Opening tick starts at 1500, so the first
        /// monster appears after 1000 more ms, when tick reaches 2500.
        /// </summary>
        public SpawnControl()
        {
            tick = defaultTickTime;
            longTick = defaultSpawnTime;

            // Starting directly in Normal gives empty timers, a 15000 ms grace period before any
            // raid can begin, and the gameplay music.
            if (Maison.MyGameData.mansion.mansionState == MansionState.Normal)
            {
                tick = 0;
                longTick = 0;
                graceTick = 15000;
                Maison.Sound.PlayBGM(BGMType.GamePlay);
            }
        }

        /// <summary>
        /// tGameTime is the elapsed time in milliseconds. Order per frame: merge staged agents,
        /// advance timers, run the state branch, process removals, publish CanSpawn. canFight is
        /// cleared first and only set again by the EnemySpawn and Fighting branches, so every other
        /// state reads false.
        /// </summary>
        public void Update(double tGameTime)
        {
            bool checkSpawn = false;
            Maison.TempData.canFight = false;

            #region 作ってるキャラクターを追加
            // Agents staged in addAgents join the live list here; type 0 child agents also have
            // their serial passed to their room's SetSerial twice, once per flag value, so roomNum
            // must be a valid room index for them.
            foreach (Agent agent in Maison.MyGameData.addAgents)
            {
                Maison.MyGameData.agents.Add(agent);
                if (agent.State.type == 0 && agent.State.isChild)
                {
                    Maison.MyGameData.mansion.rooms[agent.State.roomNum].SetSerial(agent.State.serial, true);
                    Maison.MyGameData.mansion.rooms[agent.State.roomNum].SetSerial(agent.State.serial, false);
                }
            }

            // Cleared only after the loop, since changing a List while a foreach walks it throws
            // an InvalidOperationException.
            Maison.MyGameData.addAgents.Clear();
            #endregion

            // Both timers grow every frame in every state; only the branches below and
            // ChangeMansionState reset them.
            tick += tGameTime;
            longTick += tGameTime;

            // graceTick only counts down while positive, so it can end slightly below zero and
            // stays there until the next entry into Normal sets it again.
            if (graceTick > 0)
            {
                graceTick -= tGameTime;
            }

            #region モンスターの出現

            // Opening: while the agent list is empty, once tick reaches 2500 the monster with the
            // last MonsterData index is added with the opening music and messages; from the next
            // frame the list is non-empty, so this happens once.
            if (Maison.MyGameData.mansion.mansionState == MansionState.Opening)
            {
                if (Maison.MyGameData.agents.Count == 0)
                {
                    if (tick >= 2500)
                    {
                        Maison.MyGameData.agents.Add(new MonsterAgent((byte)(AgentDatas.MonsterData.Length - 1), 0));
                        Maison.Sound.PlayBGM(BGMType.Opening);
                        for (int i = 0; i < Language.Mes_Opening.Length; i++)
                        {
                            EventControl.AddScreen(Language.Mes_Opening[i], 100);
                        }
                    }
                }
                else if (Maison.MyGameData.agents[0].State.move == AgentMove.InDoorWait)
                {
                    // When that first agent, at index 0, reaches InDoorWait the game moves to
                    // Normal; leaving Opening does not reset longTick inside ChangeMansionState,
                    // which is why it is zeroed a few lines below.
                    ChangeMansionState(MansionState.Normal);

                    if (Maison.MyGameData.maouData.StartTutorial != -1)
                    {
                        // With a tutorial in progress the first raid countdown is taken from
                        // Setting.spawnTime(6, 0).
                        Maison.MyGameData.mansion.enemyLast = Setting.spawnTime(6, 0);
                    }

                    // The newly added monster is the last element of agents, so its serial is read
                    // from that position and stored as tempSerial for the tutorial.
                    Maison.MyGameData.agents.Add(new MonsterAgent(0, 0));
                    Maison.MyGameData.maouData.tempSerial = Maison.MyGameData.agents[Maison.MyGameData.agents.Count-1].State.serial;
                    Maison.MyGameData.maouData.MonsterSpawn[0] = true;
                    longTick = 0;
                    Maison.MyGameData.maouData.AddTutorialScreen(1);
                }
            }
            else if (Maison.MyGameData.mansion.mansionState == MansionState.Normal)
            {
                // Normal: on each 1.5 s step the tutorial 0 prompt can fire once longTick is at
                // least 3000 ms (2 × 1500).
                if (tick >= defaultTickTime)
                {
                    tick = 0;

                    if (Maison.MyGameData.maouData.StartTutorial == 0 && longTick >= defaultTickTime * 2 && Maison.MyGameData.maouData.CheckStartTutorial())
                    {
                        Maison.MyGameData.maouData.AddTutorial(0);
                    }

                    // At 9000 ms a defeated boss 3 ends the game; otherwise raid checks run and
                    // then a spawn roll. longTick is not reset on a failed roll, so the next 1.5 s
                    // step rolls again.
                    if (longTick >= defaultSpawnTime)
                    {
                        if (Maison.MyGameData.maouData.BossKilled[3])
                        {
                            ChangeMansionState(MansionState.Ending);
                        }
                        else
                        {
                            // Hero raids wait until both the post-state grace timer (graceTick) and
                            // the mansion's enemyLast countdown have run out.
                            if (graceTick <= 0 && Maison.MyGameData.mansion.enemyLast <= 0)
                            {
                                // Tutorial stage 6 with no pending events: counts rooms 0 to
                                // MaxRoomPerFloor - 1 that have any family; three such rooms add
                                // tutorial 14.
                                if (Maison.MyGameData.maouData.StartTutorial == 6 && Maison.MyGameData.eventDatas.Count == 0)
                                {
                                    int roomFam = 0;
                                    for (int i = 0; i < Setting.MaxRoomPerFloor; i++)
                                    {
                                        if (Maison.MyGameData.mansion.rooms[i].families.Count > 0)
                                        {
                                            roomFam++;
                                        }
                                    }

                                    if (roomFam >= 3 && Maison.MyGameData.maouData.CheckStartTutorial())
                                    {
                                        Maison.MyGameData.maouData.AddTutorial(14);
                                    }
                                }
                                else if (Maison.MyGameData.maouData.StartTutorial == 8 && Maison.MyGameData.eventDatas.Count == 0)
                                {
                                    // Stage 8 counts rooms with members instead; two such rooms
                                    // start the first raid through EnemySpawn.
                                    int roomMem = 0;
                                    for (int i = 0; i < Setting.MaxRoomPerFloor; i++)
                                    {
                                        if (Maison.MyGameData.mansion.rooms[i].members.Count > 0)
                                        {
                                            roomMem++;
                                        }
                                    }
                                    if (roomMem >= 2 && Maison.MyGameData.maouData.CheckStartTutorial())
                                    {
                                        ChangeMansionState(MansionState.EnemySpawn);
                                    }
                                }
                                else if (Maison.MyGameData.maouData.StartTutorial > 8 || Maison.MyGameData.maouData.StartTutorial == -1)
                                {
                                    // Past stage 8, or with no tutorial (-1), the raid starts only
                                    // when the event for the current kanbanTarget reports
                                    // CanSpawn; other stages never raid from here.
                                    if (Language.kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].CanSpawn())
                                    {
                                        ChangeMansionState(MansionState.EnemySpawn);
                                    }
                                }
                            }

                            // The tutorial branches above may already have switched to EnemySpawn,
                            // so monsters only spawn if the state is still Normal.
                            if (Maison.MyGameData.mansion.mansionState == MansionState.Normal)
                            {
                                // Next(10000) yields 0 to 9999, so the chance is (mansionType ×
                                // 2000 + 4000) in 10000: type 0 gives 40%, type 1 gives 60%, type
                                // 2 gives 80%, and type 3 or higher always succeeds.
                                if (Setting.rand.Next(10000) < (Maison.MyGameData.mansion.mansionType * 2000) + 4000)
                                {
                                    // Only a successful roll restarts the 9000 ms wait; at
                                    // tutorial stage 4 the wait restarts even when
                                    // CheckStartTutorial fails and nothing spawns.
                                    longTick = 0;
                                    if (Maison.MyGameData.maouData.StartTutorial == 4)
                                    {
                                        if (Maison.MyGameData.maouData.CheckStartTutorial())
                                        {
                                            // The stage 4 tutorial spawns monster 8 specifically
                                            // and records its serial, read from the end of agents,
                                            // as tempSerial.
                                            Maison.MyGameData.agents.Add(new MonsterAgent(8, 0));
                                            Maison.MyGameData.maouData.tempSerial = Maison.MyGameData.agents[Maison.MyGameData.agents.Count - 1].State.serial;
                                            Maison.MyGameData.maouData.MonsterSpawn[8] = true;
                                        }
                                    }
                                    else
                                    {
                                        // Candidate list for a weighted pick: every MonsterData
                                        // index except the last one, kept only when Spawn() is
                                        // true and the index is not in CannotSpawn. Weight is the
                                        // Shuzoku's MonsterSpawnRate times its mood plus 0.05, so
                                        // a mood of 0 still leaves a weight of 0.05 × rate.
                                        List<KeyValuePair<int, float>> monsters = new List<KeyValuePair<int, float>>();
                                        float sum = 0;
                                        for (int i = 0; i < AgentDatas.MonsterData.Length - 1; i++)
                                        {
                                            if (AgentDatas.MonsterData[i].Spawn() && !Maison.MyGameData.maouData.CannotSpawn.Contains(i))
                                            {
                                                monsters.Add(new KeyValuePair<int, float>(i, Maison.TempData.MonsterSpawnRate[AgentDatas.MonsterData[i].Shuzoku] * (Maison.MyGameData.mansion.shuzokuMood[AgentDatas.MonsterData[i].Shuzoku] + 0.05f)));
                                                sum += Maison.TempData.MonsterSpawnRate[AgentDatas.MonsterData[i].Shuzoku] * (Maison.MyGameData.mansion.shuzokuMood[AgentDatas.MonsterData[i].Shuzoku] + 0.05f);
                                            }
                                        }

                                        // With no candidates nothing spawns, yet longTick has
                                        // already been reset, so the next roll waits another 9000
                                        // ms.
                                        if (monsters.Count > 0)
                                        {
                                            // Roulette selection: sum is scaled by a random value
                                            // in [0, 1) and weights are subtracted in order.
                                            // Weights 2, 1, 1 with a draw of 0.6 give 2.4; 2.4 >
                                            // 2, so 2 is subtracted, and 0.4 ≤ 1 picks the second
                                            // candidate.
                                            sum = (float)Setting.rand.NextDouble() * sum;
                                            for (int i = 0; i < monsters.Count; i++)
                                            {
                                                if (sum <= monsters[i].Value)
                                                {
                                                    // The second constructor argument is chosen at
                                                    // random as 0 or 1.
                                                    Maison.MyGameData.agents.Add(new MonsterAgent((byte)monsters[i].Key, (byte)Setting.rand.Next(2)));
                                                    // The new-monster message shows only the first time
                                                    // an index appears and never for indexes divisible
                                                    // by 4, such as 0, 4 and 8; MonsterSpawn is set
                                                    // after the check so the message cannot repeat.
                                                    if (monsters[i].Key % 4 != 0 && !Maison.MyGameData.maouData.MonsterSpawn[monsters[i].Key])
                                                    {
                                                        EventControl.AddScreen(Language.Mes_eventNewMonster.Replace("#", Language.MonsterTypeName[monsters[i].Key]), 1);
                                                    }
                                                    Maison.MyGameData.maouData.MonsterSpawn[monsters[i].Key] = true;
                                                    break;
                                                }
                                                sum -= monsters[i].Value;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A failed roll grants CanSpawn for this frame instead.
                                    checkSpawn = true;
                                }
                            }
                        }
                    }
                    else if (!Maison.MyGameData.maouData.BossKilled[3])
                    {
                        // Between rolls, while boss 3 is alive, every 1.5 s step also grants
                        // CanSpawn; frames that are not steps leave it false.
                        checkSpawn = true;
                    }
                }
            }
            else if (Maison.MyGameData.mansion.mansionState == MansionState.EnemySpawn)
            {
                // EnemySpawn: spawnTick keeps growing, and from 5000 ms on canFight is true each
                // frame.
                spawnTick += (float)tGameTime;
                if (spawnTick >= 5000f)
                {
                    Maison.TempData.canFight = true;
                }
                if (tick >= defaultTickTime)
                {
                    tick = 0;

                    if (longTick >= defaultSpawnTime)
                    {
                        // Party members leave enemys in index order, one per step, and enemycount
                        // counts those on the field. With three enemies after entering from
                        // Normal: releases at about 9, 10.5 and 12 s, then at about 13.5 s the
                        // empty check switches to Fighting.
                        if (Maison.TempData.enemySpawnCount < Maison.TempData.enemys.Count)
                        {
                            Maison.MyGameData.agents.Add(Maison.TempData.enemys[Maison.TempData.enemySpawnCount++]);
                            Maison.TempData.enemycount++;
                        }
                        else
                        {
                            ChangeMansionState(MansionState.Fighting);
                        }
                    }
                }
            }
            else if (Maison.MyGameData.mansion.mansionState == MansionState.Fighting)
            {
                // Fighting allows combat every frame; CanSpawn is granted on 1.5 s steps once
                // longTick, zeroed when Fighting began, reaches 9000.
                Maison.TempData.canFight = true;
                if (tick >= defaultTickTime && longTick >= defaultSpawnTime)
                {
                    tick = 0;
                    checkSpawn = true;
                }
            }
            else if (Maison.MyGameData.mansion.mansionState == MansionState.Kouji)
            {
                // Kouji branch. This method moves Down to Kouji to CraneDown to Wait to Finish,
                // and CraneUp to None; it has no branch for Finish. In Down, speed grows by 0.1
                // per elapsed millisecond and is added to koujiPosY once per frame.
                if (Maison.TempData.koujiState == KoujiState.Down)
                {
                    Maison.TempData.koujiVectorY += (float)tGameTime * 0.1f;
                    Maison.TempData.koujiPosY += Maison.TempData.koujiVectorY;
                    // On reaching the rest height while moving down, the position is snapped to
                    // KoujiPos.Y; below 5 the motion stops, otherwise speed flips to half upward,
                    // for example 12 becomes -6, until a landing is slow enough.
                    if (Maison.TempData.koujiPosY >= MansionDatas.Data[Maison.MyGameData.mansion.mansionType].KoujiPos.Y && Maison.TempData.koujiVectorY >= 0)
                    {
                        Maison.Sound.PlaySE("AttackHit2");

                        Maison.TempData.koujiPosY = MansionDatas.Data[Maison.MyGameData.mansion.mansionType].KoujiPos.Y;
                        if (Math.Abs(Maison.TempData.koujiVectorY) < 5f)
                        {
                            Maison.TempData.koujiVectorY = 0;
                            Maison.TempData.koujiState = KoujiState.Kouji;
                            tick = 0;
                            // On settling, sagyoin with id 0 switch to Attack_Right and the rest
                            // get State.tick set to 10000; tick restarts to time the Kouji phase.
                            foreach (Agent agent in Maison.TempData.sagyoin)
                            {
                                if (agent.State.id == 0)
                                {
                                    AnimationUpdate.ChangeState(ref agent.State.anim, AnimationState.Attack_Right);
                                }
                                else
                                {
                                    agent.State.tick = 10000;
                                }
                            }
                        }
                        else
                        {
                            Maison.TempData.koujiVectorY *= -0.5f;
                        }
                    }

                    foreach (Agent agent in Maison.TempData.sagyoin)
                    {
                        // Each sagyoin is placed by id: x is FloorPosX + 40 + 85 × id, so ids 0, 1
                        // and 2 sit at offsets 40, 125 and 210; y follows koujiPosY shifted up one
                        // FloorHeiY per level of targetMansionType + 1.
                        agent.State.position = new Vector2(Setting.FloorPosX + 40 + 85 * agent.State.id, Maison.TempData.koujiPosY + 68 - Setting.FloorHeiY * (Maison.TempData.targetMansionType + 1));
                    }
                }
                else if (Maison.TempData.koujiState == KoujiState.Kouji)
                {
                    // The Kouji phase lasts 5000 ms per targetMansionType, for example over 10000
                    // ms when it is 2; the crane then starts at -100, the loops stop, and the
                    // sagyoin are reset to their animations and positions.
                    if (tick > 5000 * Maison.TempData.targetMansionType)
                    {
                        tick = 0;
                        Maison.TempData.cranePosY = -100;
                        Maison.TempData.koujiState = KoujiState.CraneDown;
                        Maison.Sound.PlaySE("KoujiCraneDown");

                        Maison.Sound.StopSE("KoujiK0");
                        Maison.Sound.StopSE("KoujiK1");
                        Maison.Sound.StopSE("KoujiK2");
                        foreach (Agent agent in Maison.TempData.sagyoin)
                        {
                            if (agent.State.id == 0)
                            {
                                AnimationUpdate.ChangeState(ref agent.State.anim, AnimationState.Wait_Forward);
                            }
                            else
                            {
                                AnimationUpdate.ChangeState(ref agent.State.anim, AnimationState.None);
                            }
                            agent.State.position = new Vector2(Setting.FloorPosX + 40 + 85 * agent.State.id, Maison.TempData.koujiPosY + 68 - Setting.FloorHeiY * (Maison.TempData.targetMansionType + 1));
                        }
                    }
                }
                else if (Maison.TempData.koujiState == KoujiState.CraneDown)
                {
                    // The crane moves down at 0.2 units per ms and is clamped at CranePosY raised
                    // by targetMansionType + 1 floors, where tick restarts for the Wait phase.
                    Maison.TempData.cranePosY += (float)tGameTime * 0.2f;
                    if (Maison.TempData.cranePosY >= MansionDatas.Data[Maison.MyGameData.mansion.mansionType].CranePosY - (Maison.TempData.targetMansionType + 1) * Setting.FloorHeiY)
                    {
                        Maison.TempData.cranePosY = MansionDatas.Data[Maison.MyGameData.mansion.mansionType].CranePosY - (Maison.TempData.targetMansionType + 1) * Setting.FloorHeiY;
                        Maison.TempData.koujiState = KoujiState.Wait;
                        tick = 0;
                        Maison.Sound.StopSE("KoujiCraneDown");
                        Maison.Sound.PlaySE("KoujiSimaru");
                    }
                }
                else if (Maison.TempData.koujiState == KoujiState.Wait)
                {
                    // After 500 ms of Wait the sequence reaches Finish, which this method does not
                    // advance further.
                    if (tick > 500)
                    {
                        Maison.TempData.koujiState = KoujiState.Finish;
                        Maison.Sound.PlaySE("GrowChild");
                    }
                }
                else if (Maison.TempData.koujiState == KoujiState.CraneUp)
                {
                    // CraneUp raises the crane and koujiPosY together at 0.75 units per ms, with
                    // the sagyoin following; once koujiPosY passes -300 they are cleared and the
                    // sequence goes back to None.
                    Maison.TempData.cranePosY -= (float)tGameTime * 0.75f;
                    Maison.TempData.koujiPosY -= (float)tGameTime * 0.75f;
                    foreach (Agent agent in Maison.TempData.sagyoin)
                    {
                        agent.State.position = new Vector2(Setting.FloorPosX + 40 + 85 * agent.State.id, Maison.TempData.koujiPosY + 68 - Setting.FloorHeiY * (Maison.TempData.targetMansionType + 1));
                    }

                    if (Maison.TempData.koujiPosY < -300f)
                    {
                        Maison.TempData.sagyoin.Clear();
                        Maison.TempData.koujiState = KoujiState.None;
                        // For mansionType 1, EventFlag[0] becomes 1 and a raid starts at once;
                        // when kanbanTarget is 0 that flag makes EnemySpawn show the
                        // EnemyYushaSpawn screens. Other types recheck events and return to Normal
                        // with the 10000 ms grace period.
                        if (Maison.MyGameData.mansion.mansionType == 1)
                        {
                            Maison.MyGameData.maouData.EventFlag[0] = 1;
                            ChangeMansionState(MansionState.EnemySpawn);
                        }
                        else
                        {
                            Maison.MyGameData.maouData.CheckEventCanPlay(true);
                            ChangeMansionState(MansionState.Normal);
                        }
                    }
                }
            }
            #endregion

            #region 敵、下宿人死亡処理
            // Removal pass over agents flagged Remove. Type 1 agents leave their room and lower
            // enemycount; those with hitpoint at or below 0 also raise enemyDead and the
            // HeroKilled count for their id.
            for (int i = 0; i < Maison.MyGameData.agents.Count; i++)
            {
                if (Maison.MyGameData.agents[i].State.move == AgentMove.Remove)
                {
                    if (Maison.MyGameData.agents[i].State.type == 1)
                    {
                        AgentControl.DeleteRoomAgent(ref Maison.MyGameData.agents[i].State, false);
                        Maison.TempData.enemycount--;
                        if (Maison.MyGameData.agents[i].State.hitpoint <= 0)
                        {
                            Maison.TempData.enemyDead++;
                            Maison.MyGameData.maouData.HeroKilled[Maison.MyGameData.agents[i].State.id]++;
                        }
                        // Only in Fighting does the last departure end the raid;
                        // ChangeMansionState runs first, while the state still reads Fighting, so
                        // its cleanup for the return from Fighting applies.
                        if (Maison.TempData.enemycount == 0 && Maison.MyGameData.mansion.mansionState == MansionState.Fighting)
                        {
                            ChangeMansionState(MansionState.Normal);

                            // A full kill means a win: the party's enemyMoney goes to the mansion
                            // and the amount held when Fighting began is added to MoneyFromHero.
                            // Otherwise MoneyToHero grows by what the party gained during the
                            // fight, for example 450 - 300 = 150.
                            if (Maison.TempData.enemyDead == Maison.TempData.enemys.Count)
                            {
                                EventControl.AddScreen(Maison.TempData.enemyParty.Name + Language.EnemyKilled.Replace("#", Maison.TempData.enemyMoney.ToString()), 1);
                                Maison.TempData.enemyParty.AfterWin();
                                Maison.MyGameData.mansion.money += Maison.TempData.enemyMoney;
                                Maison.MyGameData.maouData.MoneyFromHero += Maison.TempData.enemyMoneyStart;
                                Maison.Sound.PlaySE("GetMoney");
                            }
                            else
                            {
                                Maison.MyGameData.maouData.MoneyToHero += Maison.TempData.enemyMoney - Maison.TempData.enemyMoneyStart;
                                EventControl.AddScreen(Maison.TempData.enemyParty.Name + Language.EnemyGone, 1);
                                Maison.TempData.enemyParty.AfterLose();
                            }

                            // The next raid countdown comes from the same party index that
                            // EnemySpawn used, Partys[EventFlag[kanbanTarget]].
                            Maison.MyGameData.mansion.enemyLast = Language.kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].Partys[Maison.MyGameData.maouData.EventFlag[Maison.MyGameData.mansion.kanbanTarget]].SpawnTime();

                            // Progress is saved after each raid when storageFlag is set.
                            if (Maison.MyStorageControl.storageFlag) Maison.MyStorageControl.SaveGameData(Setting.ContainerNum);
                            Maison.Sound.PlayBGM(BGMType.GamePlay);
                        }
                    }
                    else if (Maison.MyGameData.agents[i].State.type == 0)
                    {
                        // Type 0 agents at zero hitpoint announce their death when they belong to
                        // a room, and each parent of a dead child that can be found by serial has
                        // its vocation set to 108.
                        if (Maison.MyGameData.agents[i].State.hitpoint <= 0)
                        {
                            if (Maison.MyGameData.agents[i].State.roomNum >= 0)
                            {
                                EventControl.AddScreen(Maison.MyGameData.mansion.rooms[Maison.MyGameData.agents[i].State.roomNum].roomName + Language.Mes_eventDead.Replace("#", Maison.MyGameData.agents[i].State.personalName), 1);
                            }
                            if (Maison.MyGameData.agents[i].State.parent[0] >= 0 && Maison.MyGameData.agents[i].State.isChild)
                            {
                                foreach (int parentSerial in Maison.MyGameData.agents[i].State.parent)
                                {
                                    AgentState parent = AgentControl.getStateFromSerial(parentSerial);
                                    if (parent != null)
                                    {
                                        parent.vocation = 108;
                                    }
                                }
                            }
                        }
                        // Every removed type 0 agent, dead or not, is taken out of its room for
                        // both flag values and kept in deadMonsters, which is cleared when the
                        // next raid begins.
                        AgentControl.DeleteRoomAgent(ref Maison.MyGameData.agents[i].State, true);
                        AgentControl.DeleteRoomAgent(ref Maison.MyGameData.agents[i].State, false);
                        Maison.TempData.deadMonsters.Add(Maison.MyGameData.agents[i]);
                    }

                    Maison.MyGameData.agents.Remove(Maison.MyGameData.agents[i]);
                }
            }
            #endregion

            // CanSpawn is rewritten every frame, so it stays true only on the step frames that set
            // checkSpawn.
            Maison.TempData.CanSpawn = checkSpawn;
        }

        /// <summary>
        /// Always restarts tick, and restarts longTick unless the game is leaving Opening. Setup is
        /// chosen by newState, and mansionState is written last, so each branch can still compare
        /// against the old state.
        /// </summary>
        public void ChangeMansionState(MansionState newState)
        {
            tick = 0;
            if (Maison.MyGameData.mansion.mansionState != MansionState.Opening) longTick = 0;

            if (newState == MansionState.Fighting)
            {
                // The party's money at the start of Fighting is kept so the settlement in Update
                // can compute what was gained.
                Maison.TempData.enemyMoneyStart = Maison.TempData.enemyMoney;
                // Tutorial screens for a fight appear only in tutorial play; stages 9 and 12 get
                // their own tutorials, and otherwise, with no pending events, the next unseen
                // fight tutorial is chosen.
                if (Maison.MyProperty.TutorialPlay)
                {
                    Maison.MyGameData.maouData.AddTutorialScreen(2);
                    if (Maison.MyGameData.maouData.StartTutorial == 9)
                    {
                        if (Maison.MyGameData.maouData.CheckStartTutorial())
                        {
                            EventControl.RemoveAllScreen();
                            Maison.MyGameData.maouData.AddTutorial(10);
                        }
                    }
                    else if (Maison.MyGameData.maouData.StartTutorial == 12)
                    {
                        if (Maison.MyGameData.maouData.CheckStartTutorial())
                        {
                            Maison.MyGameData.maouData.AddTutorial(37);
                        }
                    }
                    else if (Maison.MyGameData.eventDatas.Count == 0)
                    {
                        // One fight tutorial a fight, in order: 32, then 18 and 19, 28 and 30.
                        if (!Maison.MyGameData.maouData.TutorialFlag[32])
                        {
                            Maison.MyGameData.maouData.AddTutorial(32);
                        }
                        else if (!Maison.MyGameData.maouData.TutorialFlag[18])
                        {
                            Maison.MyGameData.maouData.AddTutorial(18, 19);
                        }
                        else if (!Maison.MyGameData.maouData.TutorialFlag[28])
                        {
                            Maison.MyGameData.maouData.AddTutorial(28);
                        }
                        else if (!Maison.MyGameData.maouData.TutorialFlag[30])
                        {
                            Maison.MyGameData.maouData.AddTutorial(30);
                        }
                    }
                }
            }
            else if (newState == MansionState.EnemySpawn)
            {
                // A new raid resets every per-raid counter and list, clears the fight result and
                // restarts spawnTick.
                Maison.Sound.PlaySE("Warning");
                spawnTick = 0;
                Maison.TempData.deadMonsters.Clear();
                Maison.TempData.enemycount = 0;
                Maison.TempData.enemySpawnCount = 0;
                Maison.TempData.enemyMoney = 0;
                Maison.TempData.enemyDead = 0;
                Maison.TempData.enemys.Clear();
                Maison.TempData.fightResult = AfterFightState.None;

                // The party is chosen by the event of the current kanbanTarget and that target's
                // EventFlag value, then SelectMember runs on it.
                Maison.TempData.enemyParty = Language.kanbanEvent[Maison.MyGameData.mansion.kanbanTarget].Partys[Maison.MyGameData.maouData.EventFlag[Maison.MyGameData.mansion.kanbanTarget]];
                Maison.TempData.enemyParty.SelectMember();

                // kanbanTarget 0 with EventFlag[0] equal to 1 shows the two EnemyYushaSpawn
                // screens instead of the party's own announcement.
                if (Maison.MyGameData.mansion.kanbanTarget == 0 && Maison.MyGameData.maouData.EventFlag[0] == 1)
                {
                    EventControl.AddScreen(Language.EnemyYushaSpawn[0], 2);
                    EventControl.AddScreen(Language.EnemyYushaSpawn[1], 99);
                }
                else
                {
                    EventControl.AddScreen(Maison.TempData.enemyParty.Name + Language.EnemySpawn, 2);
                }
                // Tutorial 29 is requested on every raid, followed by the party's music and
                // PreFight.
                Maison.MyGameData.maouData.AddTutorial(29);
                Maison.Sound.PlayBGM(Maison.TempData.enemyParty.Bgm);
                Maison.TempData.enemyParty.PreFight();
                // Tutorial 34 fires only at stage 11 when the raid is the last party of
                // kanbanEvent[1] and that is the current target.
                if (Maison.MyGameData.maouData.StartTutorial == 11 && Maison.MyGameData.maouData.EventFlag[1] == Language.kanbanEvent[1].Partys.Count - 1 && Maison.MyGameData.mansion.kanbanTarget == 1 && Maison.MyGameData.maouData.CheckStartTutorial())
                {
                    Maison.MyGameData.maouData.AddTutorial(34);
                }
                // Field agents are sorted in order: looking agents, or idle ones with no target,
                // leave the mansion even if they have a room, because this case is checked first;
                // waiting agents with no target also leave; roomed agents on stairs or in DoWait
                // keep their movement but head home; idle roomed agents start moving home; other
                // roomed agents head home without a movement change; roomless agents with the last
                // MonsterData id only get the escape flag and Return.
                foreach (Agent agent in Maison.MyGameData.agents)
                {
                    if (agent.State.field == AgentField.Field)
                    {
                        if (agent.State.move == AgentMove.Look || (agent.State.move == AgentMove.None && agent.State.target == AgentTarget.None))
                        {
                            agent.State.finished = true;
                            agent.State.escape = true;
                            agent.State.targetNum = -1;
                            agent.State.target = AgentTarget.Out;
                            AgentControl.changeState(ref agent.State, AgentMove.Move);
                        }
                        else if (agent.State.move == AgentMove.Wait && agent.State.target == AgentTarget.None)
                        {
                            agent.State.finished = true;
                            agent.State.escape = true;
                            AgentControl.changeState(ref agent.State, AgentMove.Move);
                            agent.State.targetNum = -1;
                            agent.State.target = AgentTarget.Out;
                        }
                        else if ((agent.State.move == AgentMove.StairUp || agent.State.move == AgentMove.StairDown || agent.State.move == AgentMove.DoWait) && agent.State.roomNum >= 0)
                        {
                            agent.State.finished = true;
                            agent.State.escape = true;
                            agent.State.target = AgentTarget.Room;
                            agent.State.targetNum = agent.State.roomNum;
                            agent.State.doOut = AgentOutDoing.Return;
                            AnimationUpdate.ChangeState(ref agent.State.stateAnim, AnimationState.Escape);
                        }
                        else if (agent.State.move == AgentMove.None && agent.State.roomNum >= 0)
                        {
                            agent.State.finished = true;
                            agent.State.escape = true;
                            AgentControl.changeState(ref agent.State, AgentMove.Move);
                            agent.State.target = AgentTarget.Room;
                            agent.State.targetNum = agent.State.roomNum;
                            agent.State.doOut = AgentOutDoing.Return;
                            AnimationUpdate.ChangeState(ref agent.State.stateAnim, AnimationState.Escape);
                        }
                        else if (agent.State.roomNum >= 0)
                        {
                            agent.State.finished = true;
                            agent.State.escape = true;
                            agent.State.doOut = AgentOutDoing.Return;
                            AnimationUpdate.ChangeState(ref agent.State.stateAnim, AnimationState.Escape);
                        }
                        else if (agent.State.id == AgentDatas.MonsterData.Length - 1)
                        {
                            agent.State.escape = true;
                            agent.State.doOut = AgentOutDoing.Return;
                            AnimationUpdate.ChangeState(ref agent.State.stateAnim, AnimationState.Escape);
                        }
                    }
                }
            }
            else if (newState == MansionState.Ending)
            {
                foreach (Agent agent in Maison.MyGameData.agents)
                {
                    // Every agent, on the field or not, has its inRoomDoing id cleared to -1.
                    agent.State.inRoomDoing.id = -1;
                    if (agent.State.field == AgentField.Field)
                    {
                        // Roomed field agents on stairs, in DoWait or idle are sent Out with doOut
                        // Work and the Attack_Left animation.
                        if ((agent.State.move == AgentMove.StairUp || agent.State.move == AgentMove.StairDown || agent.State.move == AgentMove.DoWait) && agent.State.roomNum >= 0)
                        {
                            agent.State.target = AgentTarget.Out;
                            agent.State.targetNum = -1;
                            agent.State.escape = false;
                            agent.State.doOut = AgentOutDoing.Work;
                            AnimationUpdate.ChangeState(ref agent.State.stateAnim, AnimationState.Attack_Left);
                        }
                        else if (agent.State.move == AgentMove.None && agent.State.roomNum >= 0)
                        {
                            agent.State.finished = false;
                            AgentControl.changeState(ref agent.State, AgentMove.Move);
                            agent.State.target = AgentTarget.Out;
                            agent.State.targetNum = -1;
                            agent.State.doOut = AgentOutDoing.Work;
                            AnimationUpdate.ChangeState(ref agent.State.stateAnim, AnimationState.Attack_Left);
                        }
                        //ドア前で止まらないように
                        else if (agent.State.roomNum >= 0 && agent.State.move != AgentMove.DoorIn)
                        {
                            AgentControl.changeState(ref agent.State, AgentMove.Wait);
                            AnimationUpdate.ChangeState(ref agent.State.stateAnim, AnimationState.None);
                        }

                    }
                }
                // The ending silences the music; no other BGM is chosen here.
                Maison.Sound.StopBGM();
            }
            else if (newState == MansionState.Normal)
            {
                // The cleanup only applies when coming back from Fighting; other ways into Normal
                // skip it.
                if (Maison.MyGameData.mansion.mansionState == MansionState.Fighting)
                {
                    // Returning from Fighting: roomless type 0 agents other than vocation 109 are
                    // sent out; escaping agents lose the escape flag and the Escape animation;
                    // attacking agents finish and, if headed Out, go back to their own room.
                    foreach (Agent agent in Maison.MyGameData.agents)
                    {
                        if (agent.State.roomNum < 0 && agent.State.type == 0 && agent.State.vocation != 109)
                        {
                            agent.State.escape = false;
                            agent.State.finished = true;
                            agent.State.targetNum = -1;
                            agent.State.target = AgentTarget.Out;
                            AgentControl.changeState(ref agent.State, AgentMove.Move);
                        }
                        else if (agent.State.escape)
                        {
                            agent.State.escape = false;
                            if (agent.State.stateAnim.State == AnimationState.Escape)
                            {
                                AnimationUpdate.ChangeState(ref agent.State.stateAnim, AnimationState.None);
                            }
                        }
                        else if (agent.State.doOut == AgentOutDoing.Attack)
                        {
                            agent.State.finished = true;
                            if (agent.State.target == AgentTarget.Out)
                            {
                                agent.State.target = AgentTarget.Room;
                                agent.State.targetNum = agent.State.roomNum;
                            }
                        }
                    }
                }
                // Every entry to Normal, from any state, gives a 10000 ms grace period before a
                // raid can start.
                graceTick = 10000;
            }
            else if (newState == MansionState.Kouji)
            {
                // targetMansionType × 3 KoujiAgents are created with ids 0 upward, matching the 85
                // × id spacing used for their positions.
                for (int i = 0; i < Maison.TempData.targetMansionType * 3; i++)
                {
                    Maison.TempData.sagyoin.Add(new KoujiAgent((byte)i));
                }
            }
            // Written last so that all setup above saw the old state.
            Maison.MyGameData.mansion.mansionState = newState;
        }
    }
}
