/*
 * Runs the per-update behaviour of the mansion's agents: residents (type 0), their opponents (type
 * 1), and attack effects (type 2 and up) that Update also steps, all looked up by serial in the
 * shared MyGameData.agents list. Update advances an agent's tick counters, scans every other agent
 * for hits, blocking and push-apart, runs the branch for the current move, then handles death,
 * daily upkeep and growing up. Every change of move goes through changeState, which undoes the old
 * move's side effects (doors, kanban counters, room membership, floor) before applying the new
 * one. So target fields must be set after the call when the old move clears them, and before it
 * when the new move reads them. The other helpers score rooms and furniture, pick in-room
 * activities, find enemies, measure signed distance along the zigzag stair route and choose escape
 * routes. Effects created during a scan go into MyGameData.addAgents, not into the list being
 * iterated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Maison
{
    /// <summary>
    /// エージェントの制御に関するクラス
    /// </summary>
    public static class AgentControl
    {
        /// <summary>
        /// シリアル番号から状態を取得する
        /// </summary>
        /// <param name="tSerial">相手のシリアル</param>
        public static AgentState getStateFromSerial(int tSerial)
        {
            // Linear scan of the shared agent list. It returns the live state object of the first
            // agent whose serial matches, so callers can change that agent directly through the
            // result. It returns null when no agent carries the serial, for example after the
            // agent has been removed. Callers in Update check for null before use.
            foreach (Agent tAgent in MyGameData.agents)
            {
                if (tAgent.State.serial == tSerial)
                {
                    return tAgent.State;
                }
            }
            return null;
        }
        /// <summary>
        /// 働く時間か判断する
        /// </summary>
        public static bool shouldWork(int vocationNum)
        {
            // Work window is [StartTime, EndTime) in whole hours. && binds tighter than ||, so a
            // shift with EndTime of 24 or more wraps past midnight. Example: StartTime 20, EndTime
            // 28. At hour 22 the first clause holds. At hour 2 the second holds, because 2 < 28 %
            // 24 = 4. At hour 5 neither holds, so the method returns false.
            if (TimeData.Hour >= Language.MonsterVocation[vocationNum].StartTime && TimeData.Hour < Language.MonsterVocation[vocationNum].EndTime ||
                Language.MonsterVocation[vocationNum].EndTime >= 24 && (TimeData.Hour >= Language.MonsterVocation[vocationNum].StartTime ||
                TimeData.Hour < Language.MonsterVocation[vocationNum].EndTime % 24))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 職業変更
        /// </summary>
        public static void vocChange(ref AgentState state)
        {
            // Promotion roll on each call: chance is 1% plus up to another 1% for low playfulness.
            // Playful 0 gives 2%, playful 0.5 gives 1.5%, playful 1 gives 1%.
            if (Setting.rand.NextDouble() < 0.01 + (1f - state.atr_playful) * 0.01)
            {
                // Candidates are every vocation of the same Type and the same IsOut flag whose
                // Rank is exactly one above the current one. When none exists, as at the top rank,
                // the vocation stays as it is.
                List<int> tVocList = new List<int>();
                for (int i = 0; i < Language.MonsterVocation.Length; i++)
                {
                    if (Language.MonsterVocation[i].Type == Language.MonsterVocation[state.vocation].Type &&
                        Language.MonsterVocation[i].Rank == Language.MonsterVocation[state.vocation].Rank + 1 &&
                        Language.MonsterVocation[i].IsOut == Language.MonsterVocation[state.vocation].IsOut)
                    {
                        tVocList.Add(i);
                    }
                }
                if (tVocList.Count > 0)
                {
                    // The message is built before the vocation is reassigned, so "#" is replaced
                    // with the name of the vocation being left and "%" with the agent's name,
                    // prefixed by its room name.
                    EventControl.AddScreen(MyGameData.mansion.rooms[state.roomNum].roomName + Language.Mes_vocChanged.Replace("#", Language.MonsterVocation[state.vocation].Name).Replace("%", state.personalName), 1);
                    // Uniform pick among the candidate indices collected above.
                    state.vocation = tVocList[Setting.rand.Next(tVocList.Count)];
                }
            }
        }
        /// <summary>
        /// 近くの敵の番号を取得する
        /// </summary>
        /// <param name="tState">自分の状態</param>
        /// <returns>シリアル番号　居なければ－1</returns>
        public static int findEnemy(ref AgentState tState)
        {
            // Nearest opponent on the same floor only, measured as a plain X gap. The target must
            // pass canHit, and both agents must be at or right of ScreenLeftSpace. Gaps of 10000
            // or more are ignored. On a tie the first agent found is kept because the comparison
            // is strict. Returns the serial, or -1 when none qualifies.
            float dist = 10000f;
            int nearest = -1;
            foreach (Agent e in MyGameData.agents)
            {
                // Types 0 and 1 are each other's enemies, and no other type pairs up, so effects
                // are never returned.
                if (e.State.serial != tState.serial && (((tState.type == 0) && (e.State.type == 1)) || ((tState.type == 1) && (e.State.type == 0))))
                {
                    if (tState.floor == e.State.floor && canHit(ref e.State) && tState.position.X >= Setting.ScreenLeftSpace && e.State.position.X >= Setting.ScreenLeftSpace && Math.Abs(tState.position.X - e.State.position.X) < dist)
                    {
                        dist = Math.Abs(tState.position.X - e.State.position.X);
                        nearest = e.State.serial;
                    }
                }
            }
            return nearest;
        }
        /// <summary>
        /// 近くの敵の番号を取得する
        /// </summary>
        /// <param name="tState">自分の状態</param>
        /// <returns>シリアル番号　居なければ－1</returns>
        public static int findEnemyAll(ref AgentState tState)
        {
            // Wider search than findEnemy: any floor, any agent that canLook accepts (including
            // ones on stairs or passing a door), and no screen-edge filter. The distance is the
            // absolute route length from checkDist, so a target one floor up right by the stairs
            // can beat one far away on the same floor.
            float dist = 100000f;
            int nearest = -1;
            foreach (Agent e in MyGameData.agents)
            {
                if (e.State.serial != tState.serial && (((tState.type == 0) && (e.State.type == 1)) || ((tState.type == 1) && (e.State.type == 0))))
                {
                    if (canLook(ref e.State))
                    {
                        float tdist = Math.Abs(checkDist(tState.position.X, tState.floor, e.State.position.X, e.State.floor));
                        if (tdist < dist)
                        {
                            dist = tdist;
                            nearest = e.State.serial;
                        }
                    }
                }
            }
            return nearest;
        }
        /// <summary>
        /// 現在地からの距離を計算（動かすひつようがあるときは+)
        /// </summary>
        /// <param name="x">現在地</param>
        /// <param name="floor">現在の階</param>
        /// <param name="tx">目標地</param>
        /// <param name="tfloor">目標の階</param>
        public static float checkDist(float x, int floor, float tx, int tfloor)
        {
            // Signed distance along the single walking route through the building, which zigzags
            // between floors. On even floors the route runs toward larger X, and on odd floors
            // toward smaller X. StairX[0] joins an even floor to the one above, and StairX[1]
            // joins an odd floor to the one above. A positive result means the target lies further
            // up the route, a negative one means it lies back toward the ground-floor entrance.
            // All three branches assign dist, so the starting value is never returned.
            float dist = 100000f;
            if (floor == tfloor)
            {
                if (floor % 2 == 0)
                {
                    dist = tx - x;
                }
                else
                {
                    dist = x - tx;
                }
            }
            else if (floor > tfloor)
            {
                if (floor % 2 == 0)
                {
                    // Going down starts with the leg to the stair below. On an even floor that is
                    // StairX[1], so the value is negative when x lies right of it.
                    dist = MansionDatas.Data[0].StairX[1] - x;
                }
                else
                {
                    dist = x - MansionDatas.Data[0].StairX[0];
                }
                if (floor - tfloor > 1)
                {
                    // Each whole floor crossed in between adds one full width, StairX[0] -
                    // StairX[1], with the sign of the direction of travel.
                    dist -= (MansionDatas.Data[0].StairX[0] - MansionDatas.Data[0].StairX[1]) * (floor - tfloor - 1);
                }
                if (tfloor % 2 == 0)
                {
                    dist -= MansionDatas.Data[0].StairX[0] - tx;
                }
                else
                {
                    dist -= tx - MansionDatas.Data[0].StairX[1];
                }
            }
            else if (floor < tfloor)
            {
                if (floor % 2 == 0)
                {
                    // Worked example, taking StairX[0] = 1000 and StairX[1] = 200, from x 600 on
                    // floor 0 to tx 700 on floor 2. The leg to the up-stair is 400, floor 1 adds
                    // 800, and floor 2 from 200 to 700 adds 500, giving 1700. The reverse trip
                    // gives -1700 through the floor > tfloor branch.
                    dist = MansionDatas.Data[0].StairX[0] - x;
                }
                else
                {
                    dist = x - MansionDatas.Data[0].StairX[1];
                }
                if (tfloor - floor > 1)
                {
                    dist += (MansionDatas.Data[0].StairX[0] - MansionDatas.Data[0].StairX[1]) * (tfloor - floor - 1);
                }
                if (tfloor % 2 == 0)
                {
                    dist += tx - MansionDatas.Data[0].StairX[1];
                }
                else
                {
                    dist += MansionDatas.Data[0].StairX[0] - tx;
                }
            }
            return dist;
        }
        /// <summary>
        /// 逃げれるかどうか（1:自分の部屋 2:屋敷の外 3:魔王の間 0:だめ）
        /// </summary>
        public static int canEscape(ref AgentState tState)
        {
            // Three routes start open: own room (roomOpen), maou room (maouOpen) and back out of
            // the building (outflag, the negative direction of the route). Each visible enemy can
            // close any of them.
            Boolean outflag = true;
            Boolean roomOpen = true;
            Boolean maouOpen = true;
            
            float roomdist = 0f;
            float maoudist = 0f;
            // An agent with no room has neither its own room nor the maou room to flee to, so only
            // the way out can remain.
            if (tState.roomNum < 0)
            {
                roomOpen = false;
                maouOpen = false;
            }
            else
            {
                // Room index layout used throughout: the floor is roomNum / MaxRoomPerFloor and
                // the slot on that floor is roomNum % MaxRoomPerFloor. Both distances are signed
                // route distances from checkDist.
                roomdist = checkDist(tState.position.X, tState.floor, MansionDatas.Data[MyGameData.mansion.mansionType].RoomX[tState.roomNum / Setting.MaxRoomPerFloor][tState.roomNum % Setting.MaxRoomPerFloor], tState.roomNum / Setting.MaxRoomPerFloor);
                maoudist = checkDist(tState.position.X, tState.floor, MansionDatas.Data[MyGameData.mansion.mansionType].MaouRoomX, MansionDatas.Data[MyGameData.mansion.mansionType].Floor);
            }
            float tdist;
            foreach (Agent e in MyGameData.agents)
            {
                if (e.State.serial != tState.serial && (((tState.type == 0) && (e.State.type == 1)) || ((tState.type == 1) && (e.State.type == 0))))
                {
                    if (canLook(ref e.State))
                    {
                        // A visible enemy behind on the route (negative distance) cuts off the way
                        // out, because the exit is at the start of the route.
                        tdist = checkDist(tState.position.X, tState.floor, e.State.position.X, e.State.floor);
                        if (tdist < 0f)
                        {
                            outflag = false;
                        }
                        if (maouOpen)
                        {
                            // A route is closed by an enemy on the same side that stands before
                            // the destination, with the enemy's position widened by the larger hit
                            // size of the pair. Example: maoudist 500, tdist 400, larger HitSize
                            // 60 gives 500 - 340 = 160 > 0, so the route is closed. With tdist 600
                            // the test gives -40, so the enemy is past the door and the route
                            // stays open. The negative branch mirrors this for destinations
                            // behind.
                            if ((maoudist > 0 && tdist > 0 && (maoudist - (tdist - Math.Max(AgentDatas.getData(e.State.id, e.State.type).HitSize, AgentDatas.getData(tState.id, tState.type).HitSize))) > 0) ||
                            (maoudist < 0 && tdist < 0 && (maoudist - (tdist + Math.Max(AgentDatas.getData(e.State.id, e.State.type).HitSize, AgentDatas.getData(tState.id, tState.type).HitSize))) < 0))
                            {
                                maouOpen = false;
                            }
                        }
                        if (roomOpen)
                        {
                            if ((roomdist > 0 && tdist > 0 && (roomdist - (tdist - Math.Max(AgentDatas.getData(e.State.id, e.State.type).HitSize, AgentDatas.getData(tState.id, tState.type).HitSize))) > 0) ||
                            (roomdist < 0 && tdist < 0 && (roomdist - (tdist + Math.Max(AgentDatas.getData(e.State.id, e.State.type).HitSize, AgentDatas.getData(tState.id, tState.type).HitSize))) < 0))
                            {
                                roomOpen = false;
                            }
                        }
                    }
                }
            }
            // roomOpen is cleared by the roomdist test and maouOpen by the maoudist test. The
            // return values follow the flags exactly as written.
            if (roomOpen)
            {
                // Results in priority order: 1 own room, 3 maou room, 2 outside, 0 nowhere. Update
                // maps 3 to the MaouRoom target with targetNum 99, 2 to Out, and 1 to Room.
                return 1;
            }
            else if (maouOpen)
            {
                return 3;
            }
            else if (outflag)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Hittable means on the field and in one of six moves. Agents on stairs, passing in
        /// through a door, spawning, waiting inside, dead or removed take no hits, do not block and
        /// are skipped by findEnemy.
        /// </summary>
        public static bool canHit(ref AgentState state)
        {
            if (state.field == AgentField.Field)
            {
                if (state.move == AgentMove.DoorOut || state.move == AgentMove.Look || state.move == AgentMove.Wait ||
                    state.move == AgentMove.Attack || state.move == AgentMove.Move || state.move == AgentMove.DoWait)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Looser than canHit: any agent on the field that is not Dead or Remove counts, including
        /// one on the stairs or passing a door. It is used to decide whether a target or threat
        /// still exists.
        /// </summary>
        public static bool canLook(ref AgentState state)
        {
            if (state.field == AgentField.Field && state.move != AgentMove.Dead && state.move != AgentMove.Remove)
            {
                return true;
            }
            return false;
        }
        public static void changeState(ref AgentState tState, AgentMove agentMove)
        {
            // Every move times itself from zero. A caller that wants a head start sets tick after
            // the call, as the DoorOut-to-Wait step does with 500.
            tState.tick = 0;
            // First switch: leave-work for the move being ended. state.move still holds it,
            // because the new move is stored only at the end.
            switch (tState.move)
            {
                case AgentMove.StairUp:
                    // The floor change is committed only when the stair move ends. Until then
                    // Update interpolates Y from the old floor, and here Y snaps to the new
                    // floor's stored height.
                    tState.floor++;
                    tState.position.Y = MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[tState.floor].Y;
                    break;
                case AgentMove.StairDown:
                    tState.floor--;
                    tState.position.Y = MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[tState.floor].Y;
                    break;
                case AgentMove.Look:
                    // Look and Wait at the kanban are counted in kanbanNum, with kanbanState
                    // marking someone reading it. Each exit here undoes the matching entry below,
                    // which keeps the counter balanced as long as every move change goes through
                    // this method.
                    MyGameData.mansion.kanbanState = false;
                    MyGameData.mansion.kanbanNum--;
                    AnimationUpdate.ChangeState(ref tState.stateAnim, AnimationState.None);
                    break;
                case AgentMove.Wait:
                    if (tState.target == AgentTarget.Kanban)
                    {
                        MyGameData.mansion.kanbanNum--;
                    }
                    break;
                case AgentMove.DoorOut:
                    // Leaving a door closes it again, so others queued on that door may pass. Any
                    // new target must be assigned after this call, because target is reset to None
                    // here and roomTNum to -1. The maou room door makes its sound only when
                    // mansionType is not 0.
                    if (tState.target == AgentTarget.MaouRoom)
                    {
                        MyGameData.mansion.maouRoom.doorState = DoorState.Close;
                        if (MyGameData.mansion.mansionType != 0)
                        {
                            Sound.PlaySE("DoorClose");
                        }
                    }
                    else
                    {
                        MyGameData.mansion.rooms[tState.roomTNum].doorState = DoorState.Close;
                        Sound.PlaySE("DoorClose");
                    }
                    tState.target = AgentTarget.None;
                    tState.roomTNum = -1;
                    break;
                case AgentMove.DoorIn:
                    if (tState.target == AgentTarget.MaouRoom)
                    {
                        // Finishing the walk in registers the agent with the room as a non-family
                        // occupant and moves it to the In field. The room is taken from roomTNum,
                        // which the DoorIn entry copied from targetNum.
                        MyGameData.mansion.maouRoom.SetSerial(tState.serial, false);
                        MyGameData.mansion.maouRoom.doorState = DoorState.Close;
                        if (MyGameData.mansion.mansionType != 0)
                        {
                            Sound.PlaySE("DoorClose");
                        }
                    }
                    else
                    {
                        MyGameData.mansion.rooms[tState.roomTNum].SetSerial(tState.serial, false);
                        MyGameData.mansion.rooms[tState.roomTNum].doorState = DoorState.Close;
                        Sound.PlaySE("DoorClose");
                    }
                    tState.field = AgentField.In;
                    tState.target = AgentTarget.None;
                    if (tState.type == 0)
                    {
                        // A resident entering any room counts as done with its outing, loses its
                        // current furniture use and returns to the generic in-room activity.
                        // Escape is cleared unless it entered with targetNum 99, so a resident
                        // that fled to the maou room stays in escape mode.
                        tState.finished = true;
                        AnimationUpdate.ChangeState(ref tState.stateAnim, AnimationState.None);
                        if (tState.escape)
                        {
                            if (tState.targetNum != 99)
                            {
                                tState.escape = false;
                            }
                        }
                        tState.inRoomDoing.id = -1;
                        tState.doRoom = AgentRoomDoing.Other;
                    }
                    break;
                case AgentMove.Attack:
                    AnimationUpdate.ChangeState(ref tState.stateAnim, AnimationState.None);
                    break;
                case AgentMove.InDoorWait:

                    break;
                case AgentMove.Spawn:

                    break;
                case AgentMove.DoWait:

                    break;
            }
            // Second switch: entry work for the new move.
            switch (agentMove)
            {
                case AgentMove.Move:
                    if (tState.escape)
                    {
                        // Switching to the escape status animation only when it isn't already
                        // showing avoids restarting it on each new Move; doOut Escape is set at
                        // the same moment.
                        if (tState.stateAnim.State != AnimationState.Escape)
                        {
                            AnimationUpdate.ChangeState(ref tState.stateAnim, AnimationState.Escape);
                            tState.doOut = AgentOutDoing.Escape;
                        }
                    }
                    break;
                case AgentMove.Look:
                    // dir 0 marks an agent that is not walking. The collision code in Update skips
                    // blocking tests for such agents.
                    tState.dir = 0;
                    MyGameData.mansion.kanbanState = true;
                    MyGameData.mansion.kanbanNum++;
                    AnimationUpdate.ChangeState(ref tState.anim, AnimationState.Wait_Back);
                    AnimationUpdate.ChangeState(ref tState.stateAnim, AnimationState.SearchRoom);
                    break;
                case AgentMove.Wait:
                    tState.dir = 0;
                    if (tState.target == AgentTarget.Kanban)
                    {
                        MyGameData.mansion.kanbanNum++;
                    }
                    AnimationUpdate.ChangeState(ref tState.anim, AnimationState.Wait_Forward);
                    break;
                case AgentMove.StairUp:
                    tState.dir = 0;
                    AnimationUpdate.ChangeState(ref tState.anim, AnimationState.Move_StairUp);
                    Sound.PlaySE("Kaidan");
                    break;
                case AgentMove.StairDown:
                    tState.dir = 0;
                    AnimationUpdate.ChangeState(ref tState.anim, AnimationState.Move_StairDown);
                    Sound.PlaySE("Kaidan");
                    break;
                case AgentMove.DoorIn:
                    tState.dir = 0;
                    // roomTNum remembers which door this agent is using. The DoorIn exit and
                    // InDoorWait go by it even after targetNum changes.
                    tState.roomTNum = tState.targetNum;
                    AnimationUpdate.ChangeState(ref tState.anim, AnimationState.DoorIn);
                    if (tState.target == AgentTarget.MaouRoom)
                    {
                        // A door stays Open for the whole passage. Agents that reach it meanwhile
                        // wait until it is no longer Open, so only one agent passes a door at a
                        // time.
                        MyGameData.mansion.maouRoom.doorState = DoorState.Open;
                        if (MyGameData.mansion.mansionType > 0)
                        {
                            Sound.PlaySE("DoorOpen");
                        }
                    }
                    else
                    {
                        MyGameData.mansion.rooms[tState.targetNum].doorState = DoorState.Open;
                        Sound.PlaySE("DoorOpen");
                    }
                    break;
                case AgentMove.DoorOut:
                    tState.dir = 0;
                    AnimationUpdate.ChangeState(ref tState.anim, AnimationState.DoorOut);
                    if (tState.target == AgentTarget.MaouRoom)
                    {
                        MyGameData.mansion.maouRoom.doorState = DoorState.Open;
                        // Walking out drops the agent from the room's occupant list and back onto
                        // the field. This step uses targetNum, while the matching close on exit
                        // uses roomTNum.
                        MyGameData.mansion.maouRoom.RemoveSerial(tState.serial, false);
                    }
                    else
                    {
                        MyGameData.mansion.rooms[tState.targetNum].doorState = DoorState.Open;
                        MyGameData.mansion.rooms[tState.targetNum].RemoveSerial(tState.serial, false);
                    }
                    tState.field = AgentField.Field;
                    Sound.PlaySE("DoorOpen");
                    break;
                case AgentMove.DoWait:
                    // DoWait is a pause that Update ends with changeState(oldmove). An interrupted
                    // Attack resumes as Move, so the agent re-approaches instead of resuming a
                    // swing.
                    tState.oldmove = tState.move;
                    if (tState.oldmove == AgentMove.Attack)
                    {
                        tState.oldmove = AgentMove.Move;
                    }
                    break;
                case AgentMove.Attack:
                    // Only the status animation is set here. The attacker's body animation
                    // direction is chosen by the caller after this call.
                    AnimationUpdate.ChangeState(ref tState.stateAnim, AnimationState.Attack_Left);
                    break;
                case AgentMove.Dead:
                    tState.dir = 0;
                    AnimationUpdate.ChangeState(ref tState.anim, AnimationState.Dead);
                    AnimationUpdate.ChangeState(ref tState.stateAnim, AnimationState.Dead);
                    break;
                case AgentMove.Remove:
                    tState.dir = 0;
                    break;
            }
            // Storing the move last guarantees that the leave switch above always saw the old
            // move.
            tState.move = agentMove;
        }
        /// <summary>
        /// 部屋で家具を使用する番号を獲得する
        /// </summary>
        public static void selectRoomDoing(ref AgentState state)
        {
            // Builds a weighted pool of every furniture use available in the agent's room. An
            // occupied slot has a code whose last two digits are non-zero, and furnitureDict maps
            // the code to an index into Language.furniture.
            List<FurnitureUse> tList = new List<FurnitureUse>();
            float tdoingRandMax = 0f;
            for (int i = 0; i < MyGameData.mansion.rooms[state.roomNum].furnitures.Length; i++)
            {
                if (MyGameData.mansion.rooms[state.roomNum].furnitures[i] % 100 > 0)
                {
                    int furnitureNum = TempData.furnitureDict[MyGameData.mansion.rooms[state.roomNum].furnitures[i]];
                    // In the Normal state only non-fight furniture is offered, and in Fighting
                    // only inFight furniture. In any other mansion state the pool stays empty and
                    // the go-out-to-fight branch below is tried instead.
                    if (MyGameData.mansion.mansionState == MansionState.Normal && !Language.furniture[furnitureNum].inFight)
                    {
                        for (int j = 0; j < Language.furniture[furnitureNum].SelectUse.Count; j++)
                        {
                            // 自分側
                            float pow = Language.furniture[furnitureNum].SelectUse[j](state);
                            if (pow > 0f)
                            {
                                tList.Add(new FurnitureUse(furnitureNum, j, pow));
                                tdoingRandMax += pow;
                            }
                        }
                    }
                    else if (MyGameData.mansion.mansionState == MansionState.Fighting && Language.furniture[furnitureNum].inFight)
                    {
                        for (int j = 0; j < Language.furniture[furnitureNum].SelectUse.Count; j++)
                        {
                            float pow = Language.furniture[furnitureNum].SelectUse[j](state);
                            if (pow > 0f)
                            {
                                tList.Add(new FurnitureUse(furnitureNum, j, pow));
                                tdoingRandMax += pow;
                            }
                        }
                    }
                }
            }
            if (tdoingRandMax > 0)
            {
                // Integer draw in [0, truncated total), then a walk that subtracts each weight
                // until the draw falls inside one. Example: weights 3 and 2 give a total of 5.
                // Draws 0 to 2 pick the first use, and draws 3 and 4 become 0 and 1 after
                // subtracting 3, which picks the second.
                float draw = Setting.rand.Next((int)tdoingRandMax);
                foreach (FurnitureUse use in tList)
                {
                    if (draw < use.power)
                    {
                        // Once chosen, the power field no longer holds the weight. It is
                        // overwritten with a fresh random value in [0, 1) before the use is stored
                        // on the agent and its start callback runs.
                        use.power = (float)Setting.rand.NextDouble();
                        state.inRoomDoing = use;
                        Language.furniture[use.id].UseStart[use.useType](state);
                        // Single-use furniture is consumed: the first slot whose code maps to the
                        // same furniture index is deleted, and only that one.
                        if (Language.furniture[use.id].oneTime)
                        {
                            for (int i = 0; i < MyGameData.mansion.rooms[state.roomNum].furnitures.Length; i++)
                            {
                                if (MyGameData.mansion.rooms[state.roomNum].furnitures[i] % 100 > 0)
                                {
                                    if (TempData.furnitureDict[MyGameData.mansion.rooms[state.roomNum].furnitures[i]] ==  use.id)
                                    {
                                        FurnitureData.deleteRoomFurniture(state.roomNum, i);
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    }
                    draw -= use.power;
                }
            }
            else if (MyProperty.FreeWill && MyGameData.maouData.StartTutorial != 9 && TempData.canFight && state != null && state.type == 0 && !state.isChild && !state.escape && state.doRoom != AgentRoomDoing.Sick && state.doRoom != AgentRoomDoing.Goout)
            {
                // With nothing to do in the room, a healthy brave resident may go out to fight.
                // rate is 1 with a hittable enemy on its floor, 0.1 with one visible anywhere
                // else, and 0 with none.
                float rate = 1;
                if (findEnemy(ref state) < 0)
                {
                    if (findEnemyAll(ref state) < 0)
                    {
                        rate = 0f;
                    }
                    else
                    {
                        rate = 0.1f;
                    }
                }
                // Example: full HP, brave 0.8, active 0.4, desire 0.5 gives 0.8 + 0.1 + 0.05 =
                // 0.95, and the roll below succeeds with chance 0.95 × 0.5 = 0.475. Half HP halves
                // that.
                rate *= ((state.hitpoint / state.hitpoint_max) * (state.atr_brave + state.atr_active * 0.25f + (1f - state.atr_desire) * 0.1f));
                if (Setting.rand.NextDouble() < rate * 0.5f)
                {
                    // Clearing finished makes the InDoorWait branch of Update walk the agent out
                    // of its room. doOut Attack then sends it toward enemies.
                    state.finished = false;
                    state.doOut = AgentOutDoing.Attack;
                    AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Attack_Right);
                }
            }
        }
        /// <summary>
        /// エージェントを部屋から抹消する
        /// </summary>
        /// <param name="state"></param>
        /// <param name="isFamily"></param>
        public static void DeleteRoomAgent(ref AgentState state, bool isFamily)
        {
            int roomnum;
            if (isFamily)
            {
                // The room search returns 99 for the maou room and a negative value when the
                // serial is in no room. Family and non-family occupants are looked up and removed
                // separately.
                roomnum = MyGameData.mansion.FamilyRoomSearch(state.serial);
            }
            else
            {
                roomnum = MyGameData.mansion.MemberRoomSearch(state.serial);
            }
            if (roomnum == 99)
            {
                MyGameData.mansion.maouRoom.RemoveSerial(state.serial, isFamily);
            }
            else if (roomnum >= 0)
            {
                MyGameData.mansion.rooms[roomnum].RemoveSerial(state.serial, isFamily);
                // The serial is already removed above, so this loop only sees the remaining
                // family. Any of them whose lover link pointed at the removed agent is made single
                // again.
                if (isFamily)
                {
                    for (int i = 0; i < MyGameData.mansion.rooms[roomnum].families.Count; ++i)
                    {
                        AgentState tstate = getStateFromSerial(MyGameData.mansion.rooms[roomnum].families[i]);
                        if (tstate.lover == state.serial)
                        {
                            tstate.lover = -1;

                        }
                    }
                }
            }
        }
        public static bool finishInRoom(ref AgentState state, double finishTime)
        {
            // finishTime is in the same units as tick, the accumulated gameTime. Once it is
            // passed, the furniture use and the activity are cleared and tick restarts, so the
            // next choice in Update waits its own interval.
            if (state.tick > finishTime)
            {
                state.inRoomDoing.id = -1;
                state.tick = 0;
                state.doRoom = AgentRoomDoing.Other;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 家から抹消する
        /// </summary>
        /// <param name="serial"></param>
        public static void OutRoomAgent(int serial, int type)
        {
            for (int i = 0; i < MyGameData.agents.Count; i++)
            {
                if (MyGameData.agents[i].State.serial == serial)
                {
                    // The erased record is made first, while the state still has its room. Its
                    // reason text follows type: 1 selects Erase_Yonige, 0 Erase_Taikyo, and any
                    // other value Erase_Kyosei.
                    MyGameData.InGameErasedMonster.Add(new ErasedMonster(ref MyGameData.agents[i].State, type == 1 ? Language.Erase_Yonige : type == 0 ? Language.Erase_Taikyo : Language.Erase_Kyosei));
                    DeleteRoomAgent(ref MyGameData.agents[i].State, true);
                    // Without a room, later logic treats the agent as homeless: walking to Out
                    // then removes it.
                    MyGameData.agents[i].State.roomNum = -1;
                    if (MyGameData.agents[i].State.field == AgentField.In)
                    {
                        // An agent inside a room gets finished cleared, which makes the in-room
                        // branch of Update send it out through the door. doOut and the status
                        // animation depend on type 1 versus the other types.
                        MyGameData.agents[i].State.finished = false;
                        if (type == 1)
                        {
                            MyGameData.agents[i].State.doOut = AgentOutDoing.Yonige;
                            AnimationUpdate.ChangeState(ref MyGameData.agents[i].State.stateAnim, AnimationState.Taino);
                        }
                        else
                        {
                            MyGameData.agents[i].State.doOut = AgentOutDoing.GoAway;
                            AnimationUpdate.ChangeState(ref MyGameData.agents[i].State.stateAnim, AnimationState.Sad);
                        }
                    }
                    else if (MyGameData.agents[i].State.field == AgentField.Field)
                    {
                        if (canLook(ref MyGameData.agents[i].State))
                        {
                            // An agent visible on the field heads straight for the exit. Field
                            // agents that canLook rejects, such as dead ones, are left unchanged.
                            MyGameData.agents[i].State.finished = true;
                            if (type == 1)
                            {
                                MyGameData.agents[i].State.doOut = AgentOutDoing.Yonige;
                                AnimationUpdate.ChangeState(ref MyGameData.agents[i].State.stateAnim, AnimationState.Taino);
                            }
                            else
                            {
                                MyGameData.agents[i].State.doOut = AgentOutDoing.GoAway;
                                AnimationUpdate.ChangeState(ref MyGameData.agents[i].State.stateAnim, AnimationState.Sad);
                            }
                            MyGameData.agents[i].State.target = AgentTarget.Out;
                            MyGameData.agents[i].State.targetNum = -1;
                        }
                    }
                    else
                    {
                        // Agents neither inside nor on the field, for example off-screen on an
                        // errand, are dropped from the list at once. The break right after keeps
                        // the loop index from being used on the shortened list.
                        MyGameData.agents.Remove(MyGameData.agents[i]);
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// 好きな家具を選択する
        /// </summary>
        public static void selectNeeds(ref AgentState state)
        {
            // Picks the furniture this resident most wants next. A candidate must score above 0.55
            // and beat the best so far. The loop stops one short of the end of Language.furniture,
            // so the last entry is never considered.
            float ret = 0.55f;
            int retnum = -1;
            
            for (int j = 0; j < Language.furniture.Length - 1; j++)
            {
                // まだ所有していないか
                if (!MyGameData.mansion.rooms[state.roomNum].furnitures.Contains(Language.furniture[j].id) && Language.furniture[j].CanSelect() && !MyGameData.maouData.CannotBuyFurniture.Contains(Language.furniture[j].id))
                {
                    bool canBuy = true;
                    // 取り替えする場合はより高いものを持ってないか
                    if (Language.furniture[j].id / 100 <= Setting.FurnitureChoiceNum)
                    {
                        if (MyGameData.mansion.rooms[state.roomNum].furnitures[Language.furniture[j].id / 100 - 1] >= Language.furniture[j].id)
                        {
                            canBuy = false;
                        }
                    }
                    else
                    {
                        for (int k = Setting.FurnitureChoiceNum; k < Setting.FurnitureCanBuy; k++)
                        {
                            if (MyGameData.mansion.rooms[state.roomNum].furnitures[k] / 100 == Language.furniture[j].id / 100 && MyGameData.mansion.rooms[state.roomNum].furnitures[k] >= Language.furniture[j].id)
                            {
                                canBuy = false;
                            }
                        }
                    }
                    if (canBuy)
                    {

                        // Score = the furniture's mood value × getSigned of its price against the
                        // agent's price centre and spread, both widened by wantKaguLine, plus
                        // noise in [-0.125, 0.125). An id or category listed in Wants doubles the
                        // score.
                        float tret = Language.furniture[j].CalkMood(state) * Setting.getSigned(Language.furniture[j].Nedan, AgentDatas.MonsterData[(int)state.id].kaguCenter + state.wantKaguLine, AgentDatas.MonsterData[(int)state.id].kaguLength + state.wantKaguLine) + 0.25f * (float)Setting.rand.NextDouble() - 0.125f;
                        if (AgentDatas.MonsterData[(int)state.id].Wants.Contains(Language.furniture[j].id) || AgentDatas.MonsterData[(int)state.id].Wants.Contains(Language.furniture[j].id / 100))
                        {
                            tret *= 2f;
                        }
                        if (tret > ret)
                        {
                            // 家に入る(10以下ならおいていいか確認する)

                            if (Language.furniture[j].id / 100 <= Setting.FurnitureChoiceNum && MyGameData.mansion.rooms[state.roomNum].furnitures[Language.furniture[j].id / 100 - 1] % 100 > 0)
                            {
                                // 考えている家具のほうが気に入っているかで判断

                                int tFurnitureNum = TempData.furnitureDict[MyGameData.mansion.rooms[state.roomNum].furnitures[Language.furniture[j].id / 100 - 1]];
                                float tSubRate = Language.furniture[tFurnitureNum].CalkMood(state) * Setting.getSigned(Language.furniture[tFurnitureNum].Nedan, AgentDatas.MonsterData[(int)state.id].kaguCenter + state.wantKaguLine, AgentDatas.MonsterData[(int)state.id].kaguLength + state.wantKaguLine);
                                if (AgentDatas.MonsterData[(int)state.id].Wants.Contains(Language.furniture[tFurnitureNum].id) || AgentDatas.MonsterData[(int)state.id].Wants.Contains(Language.furniture[tFurnitureNum].id / 100))
                                {
                                    tSubRate *= 2f;
                                }
                                if (tret > tSubRate)
                                {
                                    retnum = j;
                                    ret = tret;
                                }
                            }
                            else
                            {
                                retnum = j;
                                ret = tret;
                            }
                        }
                    }
                }
            }
            if (retnum == -1)
            {
                if (state.wantKaguLine > 10000)
                {
                    state.wantKaguLine = 10000;
                }
                else if (AgentDatas.MonsterData[(int)state.id].kaguCenter + state.wantKaguLine >= 2000)
                {
                    state.wantKaguLine += 300;
                }
                else if (AgentDatas.MonsterData[(int)state.id].kaguCenter + state.wantKaguLine >= 1000)
                {
                    state.wantKaguLine += 200;
                }
                else if (AgentDatas.MonsterData[(int)state.id].kaguCenter + state.wantKaguLine >= 500)
                {
                    state.wantKaguLine += 100;
                }
                else
                {
                    state.wantKaguLine += 50;
                }
            }
            // -1 when nothing was chosen, otherwise the index into Language.furniture.
            state.wantKagu = retnum;
        }
        /// <summary>
        /// 部屋かどうかで満足度を獲得する
        /// </summary>
        /// <param name="tRoomNum"></param>
        public static float calcMood(ref AgentState state, int tRoomNum)
        {
            // Room value for this agent: start from moneyLine, then add each furniture's worth.
            // Pieces priced at or above kaguCenter give their full mood value, cheaper ones are
            // scaled by getSigned, and wanted ones are doubled. Each is weighted by price ×
            // FurnitureNedantoKati × payLine.
            float ret = AgentDatas.MonsterData[(int)state.id].moneyLine;
            for (int i = 0; i < Setting.FurnitureCanBuy; i++)
            {
                if (MyGameData.mansion.rooms[tRoomNum].furnitures[i] % 100 > 0)
                {
                    int furnitureNum = TempData.furnitureDict[MyGameData.mansion.rooms[tRoomNum].furnitures[i]];
                    float tret = Language.furniture[furnitureNum].Nedan >= AgentDatas.MonsterData[(int)state.id].kaguCenter ?
                        Language.furniture[furnitureNum].CalkMood(state) :
                        Language.furniture[furnitureNum].CalkMood(state) * Setting.getSigned(Language.furniture[furnitureNum].Nedan, AgentDatas.MonsterData[(int)state.id].kaguCenter, AgentDatas.MonsterData[(int)state.id].kaguLength);
                    if (AgentDatas.MonsterData[(int)state.id].Wants.Contains(MyGameData.mansion.rooms[tRoomNum].furnitures[i]) || AgentDatas.MonsterData[(int)state.id].Wants.Contains(MyGameData.mansion.rooms[tRoomNum].furnitures[i] / 100))
                    {
                        tret *= 2f;
                    }
                    ret += tret * Language.furniture[furnitureNum].Nedan * Setting.FurnitureNedantoKati * AgentDatas.MonsterData[(int)state.id].payLine;
                }
            }
            foreach (int Need in AgentDatas.MonsterData[(int)state.id].Needs)
            {
                // Every missing required item (see checkFurnitureExist) subtracts 10000, which in
                // practice drives the result to the lower clamp.
                if (!checkFurnitureExist(tRoomNum, Need))
                {
                    ret -= 10000;
                }
            }
            // Normalised against the room's rent. Example: a sum of 1500 with kati 100 and yatin
            // 10 gives (1500 - 1000) / 500 = 1.0, which the clamp below cuts to 0.021.
            ret = (ret - MyGameData.mansion.rooms[tRoomNum].kati * MyGameData.mansion.rooms[tRoomNum].yatin) / (MyGameData.mansion.rooms[tRoomNum].kati * 5);
            if (Language.MonsterVersus[AgentDatas.MonsterData[(int)state.id].Shuzoku] != -1)
            {
                // A rival species present in the mansion costs 0.08 for an agent that already has
                // a room and 0.02 for one still looking.
                if (MyGameData.mansion.ShuzokuSearch(Language.MonsterVersus[AgentDatas.MonsterData[(int)state.id].Shuzoku]) > 0)
                {
                    if (state.roomNum >= 0)
                    {
                        ret -= 0.08f;
                    }
                    else
                    {
                        ret -= 0.02f;
                    }
                }
            }
            if (MyGameData.mansion.rooms[tRoomNum].kati < AgentDatas.MonsterData[(int)state.id].minKati)
            {
                ret -= 0.03f;
            }
            // The result is clamped to [-0.05, 0.021]. It feeds both the daily room satisfaction
            // in Update and the room choice at the kanban, where only values above MinRoomAdd
            // count.
            if (ret > 0.021f)
            {
                ret = 0.021f;
            }
            else if (ret < -0.05f)
            {
                ret = -0.05f;
            }
            return ret;
        }
        /// <summary>
        /// 種族満足度を計算する
        /// </summary>
        /// <param name="shuzoku">種族</param>
        /// <param name="addMood">増減値</param>
        public static void calcShuzokuManzoku(int shuzoku, float addMood)
        {
            // Species mood is kept in [0, 1] after each change.
            MyGameData.mansion.shuzokuMood[shuzoku] += addMood;
            if (MyGameData.mansion.shuzokuMood[shuzoku] < 0)
            {
                MyGameData.mansion.shuzokuMood[shuzoku] = 0;
            }
            else if (MyGameData.mansion.shuzokuMood[shuzoku] > 1)
            {
                MyGameData.mansion.shuzokuMood[shuzoku] = 1;
            }
            // Only gains spill over: the rival species of shuzoku loses 30% of the gain. For a +0.05
            // gain, the rival loses 0.015.
            if (addMood > 0)
            {
                if (Language.MonsterVersus[shuzoku] != -1)
                {
                    MyGameData.mansion.shuzokuMood[Language.MonsterVersus[shuzoku]] -= addMood * 0.3f;
                    if (MyGameData.mansion.shuzokuMood[Language.MonsterVersus[shuzoku]] < 0)
                    {
                        MyGameData.mansion.shuzokuMood[Language.MonsterVersus[shuzoku]] = 0;
                    }
                    else if (MyGameData.mansion.shuzokuMood[Language.MonsterVersus[shuzoku]] > 1)
                    {
                        MyGameData.mansion.shuzokuMood[Language.MonsterVersus[shuzoku]] = 1;
                    }
                }
            }
        }
        public static bool checkFurnitureExist(int roomNum, int needFurniture)
        {
            // Occupied slots only. A need above 100 must match an exact furniture id, and a
            // smaller need matches any grade of that category. Example: need 3 matches 301 or 305,
            // while need 302 matches only 302.
            for (int j = 0; j < Setting.FurnitureCanBuy; j++)
            {
                if (MyGameData.mansion.rooms[roomNum].furnitures[j] % 100 > 0)
                {
                    if (needFurniture > 100)
                    {
                        if (MyGameData.mansion.rooms[roomNum].furnitures[j] == needFurniture)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (MyGameData.mansion.rooms[roomNum].furnitures[j] / 100 == needFurniture)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 対象のステータスを増加させる
        /// </summary>
        /// <param name="state">対象</param>
        /// <param name="addType">0物理1魔法2物理防御力3魔法防御力4体力5全部</param>
        public static void addStatus(ref AgentState state, int addType, float addNum, bool rand = false)
        {
            // Children gain double. Example: addNum 2 becomes 4, which raises defence by 0.04 in
            // the fixed mode.
            if (state.isChild)
            {
                addNum *= 2f;
            }
            // Attack power grows only through the kind the monster uses: type 0 for physical and 1
            // for magic, with 5 reaching whichever matches. It is capped by the agent's own
            // ceiling and then by AttackPowerMax.
            if ((addType == 0 || addType == 5) && !AgentDatas.MonsterData[(int)state.id].AttackMagic)
            {
                if (rand)
                {
                    state.attackpower += addNum * (float)Setting.rand.NextDouble() * 2f;
                }
                else
                {
                    state.attackpower += addNum;
                }
                if (state.attackpower > state.attackpower_smax)
                {
                    state.attackpower = state.attackpower_smax;
                }
                if (state.attackpower > Setting.AttackPowerMax)
                {
                    state.attackpower = Setting.AttackPowerMax;
                }
            }
            if ((addType == 1 || addType == 5) && AgentDatas.MonsterData[(int)state.id].AttackMagic)
            {
                if (rand)
                {
                    state.attackpower += addNum * (float)Setting.rand.NextDouble() * 2f;
                }
                else
                {
                    state.attackpower += addNum;
                }
                if (state.attackpower > state.attackpower_smax)
                {
                    state.attackpower = state.attackpower_smax;
                }
                if (state.attackpower > Setting.AttackPowerMax)
                {
                    state.attackpower = Setting.AttackPowerMax;
                }
            }
            if (addType == 2 || addType == 5)
            {
                // The random mode draws up to twice the fixed gain, so the average matches the
                // fixed mode: 0 to 0.02 × addNum against 0.01 × addNum. Defence is capped by its
                // ceiling and at 0.99.
                if (rand)
                {
                    state.defence += addNum * 0.02f * (float)Setting.rand.NextDouble();
                }
                else
                {
                    state.defence += addNum * 0.01f;
                }
                if (state.defence > state.defence_smax)
                {
                    state.defence = state.defence_smax;
                }
                if (state.defence > 0.99f)
                {
                    state.defence = 0.99f;
                }
            }
            if (addType == 3 || addType == 5)
            {
                if (rand)
                {
                    state.defenceFar += addNum * 0.02f * (float)Setting.rand.NextDouble();
                }
                else
                {
                    state.defenceFar += addNum * 0.01f;
                }
                if (state.defenceFar > state.defenceFar_smax)
                {
                    state.defenceFar = state.defenceFar_smax;
                }
                if (state.defenceFar > 0.99f)
                {
                    state.defenceFar = 0.99f;
                }
            }
            if (addType == 4 || addType == 5)
            {
                if (rand)
                {
                    // Only the maximum HP grows, by 2.5 × addNum or a random 0 to 5 × addNum.
                    // Current HP is not raised, and the maximum is capped by its ceiling and at
                    // 999.
                    state.hitpoint_max += addNum * 5f * (float)Setting.rand.NextDouble();
                }
                else
                {
                    state.hitpoint_max += addNum * 2.5f;
                }
                if (state.hitpoint_max > state.hitpoint_smax)
                {
                    state.hitpoint_max = state.hitpoint_smax;
                }
                if (state.hitpoint_max > 999)
                {
                    state.hitpoint_max = 999;
                }
            }
        }
        /// <summary>
        /// 魅力値を増減する
        /// </summary>
        public static void addCharm(ref AgentState state, float addNum)
        {
            // Charm is kept in [0, 1].
            state.atr_charm += addNum;
            if (state.atr_charm > 1f)
            {
                state.atr_charm = 1f;
            }
            else if (state.atr_charm < 0f)
            {
                state.atr_charm = 0f;
            }
        }
        /// <summary>
        /// 遊びの時のお小遣いを計算する
        /// </summary>
        public static int calcPlayMoney(ref AgentState state)
        {
            // moneyLine × (1 + 2 × playful), with the playful part truncated. Example: moneyLine
            // 100 and playful 0.35 give 100 + 70 = 170.
            return AgentDatas.MonsterData[(int)state.id].moneyLine + (int)(AgentDatas.MonsterData[(int)state.id].moneyLine * 2 * state.atr_playful);
        }
        /// <summary>
        /// お買い物の時のお小遣いを計算する
        /// </summary>
        public static int calcShoppingMoney(ref AgentState state)
        {
            // Scales with the number of family members in the agent's own room, so the agent must
            // have a room (roomNum >= 0).
            return AgentDatas.MonsterData[(int)state.id].moneyLine * MyGameData.mansion.rooms[state.roomNum].families.Count;
        }
        /// <summary>
        /// 天気による補正計算
        /// </summary>
        public static float calcWeatherStatus(int id)
        {
            // Product of the applicable weather factors. A factor of exactly 1 is skipped.
            // Daylight means hours 6 to 17 and night means the rest. Example: Wea_Rain 0.8 and
            // Wea_Yoru 1.2 during rain at hour 20 give 0.96.
            float ret = 1f;
            if (AgentDatas.MonsterData[id].Wea_Rain != 1)
            {
                if (MyGameData.mansion.weather == Weather.Ame || MyGameData.mansion.weather == Weather.Kaminari)
                {
                    ret *= AgentDatas.MonsterData[id].Wea_Rain;
                }
            }
            if (AgentDatas.MonsterData[id].Wea_Taiyo != 1)
            {
                if (MyGameData.mansion.weather == Weather.Hare && TimeData.Hour >= 6 && TimeData.Hour < 18)
                {
                    ret *= AgentDatas.MonsterData[id].Wea_Taiyo;
                }
            }
            if (AgentDatas.MonsterData[id].Wea_Yoru != 1)
            {
                if (TimeData.Hour < 6 || TimeData.Hour >= 18)
                {
                    ret *= AgentDatas.MonsterData[id].Wea_Yoru;
                }
            }
            return ret;
        } 
        /// <summary>
        /// 部屋の気分を計算する
        /// </summary>
        /// <param name="roomNum"></param>
        public static int calcMoodStatus(int roomNum)
        {
            // Maps mood 0..1 to -10..10 with 0.5 as zero. Truncation goes toward zero, so mood
            // 0.73 gives 4.6, which becomes 4.
            return (int)((MyGameData.mansion.rooms[roomNum].mood - 0.5f) * 20);
        }

        
        /// <summary>
        /// （開発中）
        /// </summary>
        public static void Update(ref AgentState state, ref double gameTime)
        {
            // Per-update flags. leftFlag and rightFlag mean that side is blocked, so walking that
            // way pauses. rreverseFlag marks a clamp at the left end and lreverseFlag a clamp at
            // the right end StairX[0]. The Away flags request a 5-unit push apart. attackNum,
            // attackDirect and dist track the nearest enemy within attack reach.
            Boolean leftFlag = false;
            Boolean rightFlag = false;
            Boolean tFlagLeftAway = false;
            Boolean tFlagRightAway = false;
            Boolean moveFlag = false;
            Boolean rreverseFlag = false;
            Boolean lreverseFlag = false;
            Boolean faceRightFlag = false;
            Boolean faceLeftFlag = false;
            int attackNum = -1;
            int attackDirect = 0;
            float dist = 10000f;
            
            // tick times the current move and is reset by changeState. longtick drives the daily
            // cycle at the end. bartick counts down from the value set when the agent is hit.
            state.tick += gameTime;
            state.longtick += gameTime;
            if (state.bartick >= 0)
            {
                state.bartick -= gameTime;
            }
            
            AgentData tMonData = AgentDatas.getData(state.id, state.type);
            if (canHit(ref state))
            {
                // Walls for the two sides: X is clamped to StairX[0] on the right, and to
                // StairX[1] on the left from floor 1 up. The ground floor has no left clamp. Near
                // the screen edge it marks the left as blocked, except for agents heading Out, so
                // they can leave.
                if (state.type <= 1)
                {
                    if (state.position.X > MansionDatas.Data[MyGameData.mansion.mansionType].StairX[0])
                    {
                        state.position.X = MansionDatas.Data[MyGameData.mansion.mansionType].StairX[0];
                        rightFlag = true;
                        lreverseFlag = true;
                    }
                    else if (state.floor >= 1 && state.position.X < MansionDatas.Data[MyGameData.mansion.mansionType].StairX[1])
                    {
                        state.position.X = MansionDatas.Data[MyGameData.mansion.mansionType].StairX[1];
                        leftFlag = true;
                        rreverseFlag = true;
                    }
                    else if (state.floor == 0 && state.position.X < Setting.ScreenLeftSpace + Setting.DefaultSize && state.target != AgentTarget.Out)
                    {
                        leftFlag = true;
                        if (state.position.X < Setting.ScreenLeftSpace)
                        {
                            rreverseFlag = true;
                        }
                    }
                }
                foreach (Agent tAgentData in MyGameData.agents)
                {
                    if (tAgentData.State.serial != state.serial && canHit(ref tAgentData.State))
                    {
                        if (state.floor == tAgentData.State.floor)
                        {
                            // Reach is AttackRange extended by how much the other agent's HitSize
                            // exceeds DefaultSize. Example: AttackRange 100, HitSize 80,
                            // DefaultSize 60 gives a reach of 120.
                            if (tMonData.AttackRange > 0 && Math.Abs(state.position.X - tAgentData.State.position.X) < tMonData.AttackRange + AgentDatas.getData(tAgentData.State.id, tAgentData.State.type).HitSize - Setting.DefaultSize)
                            {

                                // Effects of type 2 hit type 1 and effects of type 3 hit type 0.
                                if (state.type == 2 && tAgentData.State.type == 1 || state.type == 3 && tAgentData.State.type == 0)
                                {
                                    // effected lists the serials this effect has already hit, so
                                    // an effect that lives on hits each agent once. A finished
                                    // effect hits nothing more.
                                    if (!state.effected.Contains(tAgentData.State.serial) && !state.finished)
                                    {

                                        if (tMonData.AttackMagic)
                                        {
                                            // Magic damage is (power - far defence ×
                                            // DefenceFarMaxRate) × AttackFarPersentage, scaled for
                                            // area attacks, with a floor of 3. Agents still left
                                            // of ScreenLeftSpace take no damage.
                                            float tdamage = (state.attackpower - tAgentData.State.DefenceFar * Setting.DefenceFarMaxRate) * Setting.AttackFarPersentage;
                                            if (tMonData.AttackRound)
                                            {
                                                tdamage *= Setting.AttackRoundPersentage;
                                            }
                                            if (tdamage < 3)
                                            {
                                                tdamage = 3;
                                            }
                                            if (tAgentData.State.position.X > Setting.ScreenLeftSpace)
                                            {
                                                tAgentData.State.hitpoint -= tdamage;
                                            }
                                            // AttackId 11 heals the agent the effect was aimed at
                                            // by half the damage, but only while that agent is
                                            // still in the list with HP, and never above its max.
                                            if (tMonData.AttackId == 11)
                                            {
                                                AgentState tatkstate = getStateFromSerial(state.targetNum);
                                                if (tatkstate != null && tatkstate.hitpoint > 0)
                                                {
                                                    tatkstate.hitpoint += tdamage * 0.5f;
                                                    if (tatkstate.hitpoint > tatkstate.hitpoint_max)
                                                    {
                                                        tatkstate.hitpoint = tatkstate.hitpoint_max;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Physical damage has the same shape with near defence
                                            // and a floor of 1.
                                            float tdamage = (state.attackpower - tAgentData.State.Defence * Setting.DefenceMaxRate) * Setting.AttackPersentage;
                                            if (tMonData.AttackRound)
                                            {
                                                tdamage *= Setting.AttackRoundPersentage;
                                            }
                                            if (tdamage < 1)
                                            {
                                                tdamage = 1;
                                            }
                                            if (tAgentData.State.position.X > Setting.ScreenLeftSpace)
                                            {
                                                tAgentData.State.hitpoint -= tdamage;
                                            }
                                        }
                                        if (tAgentData.State.hitpoint <= 0)
                                        {
                                            tAgentData.State.hitpoint = 0;

                                            // On a kill, the agent whose serial the effect holds
                                            // in targetNum gets the credit. Vocation 108 is reset
                                            // to 0, and a resident receives a random all-stat
                                            // growth.
                                            AgentState tatkstate = getStateFromSerial(state.targetNum);
                                            if (tatkstate != null)
                                            {
                                                if (tatkstate.vocation == 108)
                                                {
                                                    tatkstate.vocation = 0;
                                                }
                                                if (tatkstate.type == 0)
                                                {
                                                    addStatus(ref tatkstate, 5, Setting.FightUpRate, true);
                                                }
                                            }
                                        }
                                        // Restarts the victim's bartick countdown.
                                        tAgentData.State.bartick = Setting.DefaultTick * 4;

                                        // AttackId doubles as the id of a follow-up effect when it
                                        // indexes EffectData. An area follow-up copies the attack
                                        // power and pre-lists the struck agent so it is not hit
                                        // twice. A plain one carries no power. Both go to
                                        // addAgents because a foreach over MyGameData.agents
                                        // throws if the list changes during iteration.
                                        if (tMonData.AttackId < AgentDatas.EffectData.Length)
                                        {
                                            // 範囲魔法（複製）
                                            if (AgentDatas.getData(tMonData.AttackId, 2).AttackRound)
                                            {
                                                EffectAgent tagent = new EffectAgent(tMonData.AttackId, tAgentData.State.position, tAgentData.State.floor, 0, state.attackpower, tAgentData.State.serial, (byte)(state.type - 2));
                                                tagent.State.effected.Add(tAgentData.State.serial);
                                                MyGameData.addAgents.Add(tagent);
                                            } // 通常
                                            else
                                            {
                                                MyGameData.addAgents.Add(new EffectAgent(tMonData.AttackId, tAgentData.State.position, tAgentData.State.floor, 0, 0, tAgentData.State.serial, (byte)(state.type - 2)));
                                            }
                                        }
                                        // Contact effects vanish on their first hit.
                                        // Far-travelling ones continue and only remember the
                                        // victim.
                                        if (!tMonData.AttackFar)
                                        {
                                            changeState(ref state, AgentMove.Remove);
                                        }
                                        else
                                        {
                                            state.effected.Add(tAgentData.State.serial);
                                        }
                                        Sound.PlaySE(tMonData.AttackSound);
                                        // 逃げる
                                        if (tAgentData.State.isChild || tAgentData.State.escape)
                                        {
                                            // A child or an agent already escaping flees when
                                            // canEscape finds a route. If no route exists, a
                                            // non-child turns on the nearest enemy on its floor; a
                                            // child just takes the hit.
                                            int tcanEsc = canEscape(ref tAgentData.State);
                                            if (tcanEsc > 0)
                                            {
                                                if (!tAgentData.State.escape)
                                                {
                                                    tAgentData.State.escape = true;
                                                    changeState(ref tAgentData.State, AgentMove.Move);
                                                }
                                                if (tcanEsc == 3)
                                                {
                                                    tAgentData.State.target = AgentTarget.MaouRoom;
                                                    tAgentData.State.targetNum = 99;
                                                }
                                                else if (tcanEsc == 2)
                                                {
                                                    tAgentData.State.target = AgentTarget.Out;
                                                    tAgentData.State.targetNum = -1;
                                                }
                                                else
                                                {
                                                    tAgentData.State.target = AgentTarget.Room;
                                                    tAgentData.State.targetNum = tAgentData.State.roomNum;
                                                }
                                            }
                                            else if (!tAgentData.State.isChild)
                                            {
                                                // 攻撃
                                                int tatknum = findEnemy(ref tAgentData.State);
                                                if (tatknum >= 0)
                                                {
                                                    tAgentData.State.escape = false;
                                                    tAgentData.State.doOut = AgentOutDoing.Attack;
                                                    changeState(ref tAgentData.State, AgentMove.Move);
                                                    tAgentData.State.target = AgentTarget.Agent;
                                                    tAgentData.State.targetNum = tatknum;
                                                    AnimationUpdate.ChangeState(ref tAgentData.State.stateAnim, AnimationState.None);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Otherwise a resident may panic, but only under
                                            // FreeWill, with a room, vocation not 108, an open
                                            // route and HP below 60%. Chance = 1.5 × (0.6 - HP
                                            // ratio) × (1.2 - brave + 0.3 playful + 0.15 desire +
                                            // 0.15 active). Example: HP ratio 0.2 and brave 0.5,
                                            // other traits 0, gives 1.5 × 0.4 × 0.7 = 0.42.
                                            float tEscDo = 0;
                                            int tcan = 0;
                                            if (tAgentData.State.type == 0 && MyProperty.FreeWill)
                                            {
                                                tcan = canEscape(ref tAgentData.State);
                                                if (tAgentData.State.roomNum >= 0 && tAgentData.State.vocation != 108 && tcan > 0)
                                                {
                                                    if (tAgentData.State.hitpoint / tAgentData.State.hitpoint_max < 0.6f)
                                                    {
                                                        tEscDo = 1.5f * (0.6f - tAgentData.State.hitpoint / tAgentData.State.hitpoint_max) *
                                                            (1.2f - tAgentData.State.atr_brave + tAgentData.State.atr_playful * 0.3f + tAgentData.State.atr_desire * 0.15f + tAgentData.State.atr_active * 0.15f);
                                                    }
                                                }
                                            }
                                            if (Setting.rand.NextDouble() < tEscDo)
                                            {
                                                tAgentData.State.escape = true;
                                                tAgentData.State.finished = true;
                                                changeState(ref tAgentData.State, AgentMove.Move);
                                                if (tcan == 3)
                                                {
                                                    tAgentData.State.target = AgentTarget.MaouRoom;
                                                    tAgentData.State.targetNum = 99;
                                                }
                                                else if (tcan == 2)
                                                {
                                                    tAgentData.State.target = AgentTarget.Out;
                                                    tAgentData.State.targetNum = -1;
                                                }
                                                else
                                                {
                                                    tAgentData.State.target = AgentTarget.Room;
                                                    tAgentData.State.targetNum = tAgentData.State.roomNum;
                                                }
                                                Sound.PlaySE("Escape");
                                            } // 攻撃
                                            else if(tAgentData.State.move != AgentMove.Attack)
                                            {
                                                // Not fleeing and not mid-swing: counterattack the
                                                // nearest enemy on the floor. A resident re-shows
                                                // the attack status only when it wasn't already
                                                // attacking or was escaping. Opponents clear their
                                                // status animation.
                                                int tatknum = findEnemy(ref tAgentData.State);
                                                if (tatknum >= 0)
                                                {
                                                    if (tAgentData.State.type == 0)
                                                    {
                                                        tAgentData.State.finished = false;
                                                        if (tAgentData.State.doOut != AgentOutDoing.Attack || tAgentData.State.escape)
                                                        {
                                                            AnimationUpdate.ChangeState(ref tAgentData.State.stateAnim, AnimationState.Attack_Right);
                                                        }
                                                        tAgentData.State.escape = false;
                                                        tAgentData.State.doOut = AgentOutDoing.Attack;
                                                    }
                                                    else
                                                    {
                                                        AnimationUpdate.ChangeState(ref tAgentData.State.stateAnim, AnimationState.None);
                                                    }

                                                    changeState(ref tAgentData.State, AgentMove.Move);
                                                    tAgentData.State.target = AgentTarget.Agent;
                                                    tAgentData.State.targetNum = tatknum;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if ((((state.type == 0) && (tAgentData.State.type == 1)) || ((state.type == 1) && (tAgentData.State.type == 0))))
                                {
                                    // Candidate targets for this agent's own attack: both on
                                    // screen, not already attacking, not a child, not escaping,
                                    // and nearer than any earlier candidate. attackDirect points
                                    // toward the enemy.
                                    if (state.position.X >= Setting.ScreenLeftSpace && tAgentData.State.position.X >= Setting.ScreenLeftSpace && state.move != AgentMove.Attack && !state.isChild && !state.escape && Math.Abs(state.position.X - tAgentData.State.position.X) < dist)
                                    {
                                        dist = Math.Abs(state.position.X - tAgentData.State.position.X);
                                        attackNum = tAgentData.State.serial;
                                        if (state.position.X > tAgentData.State.position.X)
                                        {
                                            attackDirect = -1;
                                        }
                                        else
                                        {
                                            attackDirect = 1;
                                        }
                                        // An enemy closer than AttackRangeAway, plus half the
                                        // extra hit size, is too close, and the agent will try to
                                        // back off first. Vocation 108 never backs off.
                                        if (dist < tMonData.AttackRangeAway + (AgentDatas.getData(tAgentData.State.id, tAgentData.State.type).HitSize - Setting.DefaultSize) / 2f && state.vocation != 108)
                                        {
                                            moveFlag = true;
                                        }
                                    }
                                }
                                // Body contact: within the larger HitSize of the pair. Blocking
                                // applies only between agents of the two sides that are walking
                                // (dir not 0).
                                if (Math.Abs(state.position.X - tAgentData.State.position.X) < Math.Max(AgentDatas.getData(tAgentData.State.id, tAgentData.State.type).HitSize, tMonData.HitSize))
                                {
                                    if (state.type <= 1 && tAgentData.State.type <= 1 && state.dir != 0)
                                    {
                                        // The other agent blocks when it is an opponent on screen,
                                        // when it is swinging (unless it is an ally and this agent
                                        // is escaping), or when it is ahead and walking the same
                                        // way.
                                        if ((tAgentData.State.type != state.type && tAgentData.State.position.X >= Setting.ScreenLeftSpace && state.position.X >= Setting.ScreenLeftSpace) || 
                                            ((tAgentData.State.type != state.type || !state.escape) && tAgentData.State.move == AgentMove.Attack) ||
                                            ((tAgentData.State.position.X - state.position.X) * state.dir >= 0 && tAgentData.State.dir == state.dir))
                                        {

                                            // Deeper overlap within HitAwaySize requests a push
                                            // away from the other. At exactly the same X, an agent
                                            // clamped at the right end is pushed left, and
                                            // otherwise right.
                                            if (Math.Abs(state.position.X - tAgentData.State.position.X) < Math.Max(AgentDatas.getData(tAgentData.State.id, tAgentData.State.type).HitAwaySize, tMonData.HitAwaySize))
                                            {
                                                if (state.position.X < tAgentData.State.position.X)
                                                {
                                                    tFlagLeftAway = true;
                                                }
                                                else if (state.position.X > tAgentData.State.position.X)
                                                {
                                                    tFlagRightAway = true;
                                                }
                                                else if (lreverseFlag)
                                                {
                                                    tFlagLeftAway = true;
                                                }
                                                else
                                                {
                                                    tFlagRightAway = true;
                                                }
                                            }
                                            if (state.position.X < tAgentData.State.position.X)
                                            {
                                                rightFlag = true;
                                            }
                                            else if (state.position.X > tAgentData.State.position.X)
                                            {
                                                leftFlag = true;
                                            }

                                        }
                                        else if (tAgentData.State.type == state.type && MyGameData.mansion.mansionState == MansionState.Fighting)
                                        {
                                            // Two allies walking toward each other during Fighting
                                            // set the face flags. These block advancing toward an
                                            // enemy on that side in the back-off decision below.
                                            if (tAgentData.State.position.X < state.position.X && tAgentData.State.dir == 1 && state.dir == -1)
                                                faceLeftFlag = true;
                                            else if (tAgentData.State.position.X > state.position.X && tAgentData.State.dir == -1 && state.dir == 1)
                                                faceRightFlag = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (state.type <= 1 && tAgentData.State.type <= 1)
                            {
                                // The other agent is on a different floor. Near the right end
                                // StairX[0], an agent ahead on the floor this stair joins blocks
                                // the way, whether it faces back, is swinging or is an opponent.
                                // From an even floor that floor is the one above, from an odd
                                // floor the one below. continue skips the left-end test for this
                                // pair.
                                if (state.position.X > MansionDatas.Data[MyGameData.mansion.mansionType].StairX[0] - Setting.DefaultAwaySize && state.dir == 1)
                                {
                                    if (tAgentData.State.position.X > MansionDatas.Data[MyGameData.mansion.mansionType].StairX[0] - Setting.DefaultAwaySize && tAgentData.State.position.X > state.position.X)
                                    {
                                        if (tAgentData.State.dir <= 0 || tAgentData.State.move == AgentMove.Attack || tAgentData.State.type != state.type)
                                        {
                                            if ((state.floor % 2 == 0 && tAgentData.State.floor == state.floor + 1) || (state.floor % 2 == 1 && tAgentData.State.floor == state.floor - 1))
                                            {
                                                rightFlag = true;
                                            }
                                            continue;
                                        }
                                    }
                                }
                                if (state.position.X < MansionDatas.Data[MyGameData.mansion.mansionType].StairX[1] + Setting.DefaultAwaySize && state.dir == -1 && state.floor >= 1)
                                {
                                    if (tAgentData.State.position.X < MansionDatas.Data[MyGameData.mansion.mansionType].StairX[1] + Setting.DefaultAwaySize && tAgentData.State.position.X < state.position.X && (tAgentData.State.dir >= 0 || tAgentData.State.move == AgentMove.Attack || tAgentData.State.type != state.type))
                                    {
                                        if ((state.floor % 2 == 0 && tAgentData.State.floor == state.floor - 1) || (state.floor % 2 == 1 && tAgentData.State.floor == state.floor + 1))
                                        {
                                            leftFlag = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (tAgentData.State.serial != state.serial && state.type <= 1 && tAgentData.State.type <= 1)
                    {
                        // Agents on the stairs are not hittable, but they still occupy the
                        // stairwell. Walking into a stair end is blocked while a same-floor agent
                        // is climbing out through it, or an opponent is coming through it from the
                        // floor it joins.
                        if (tAgentData.State.move == AgentMove.StairUp || tAgentData.State.move == AgentMove.StairDown)
                        {
                            if (state.position.X > MansionDatas.Data[MyGameData.mansion.mansionType].StairX[0] - (Setting.DefaultSize + Setting.DefaultAwaySize) / 2f && state.dir == 1)
                            {
                                if (state.floor % 2 == 0)
                                {
                                    if ((tAgentData.State.floor == state.floor && tAgentData.State.move == AgentMove.StairUp) ||
                                        (tAgentData.State.floor == state.floor + 1 && tAgentData.State.move == AgentMove.StairDown && tAgentData.State.type != state.type))
                                    {
                                        rightFlag = true;
                                        continue;
                                    }
                                }
                                if (state.floor % 2 == 1)
                                {
                                    if ((tAgentData.State.floor == state.floor && tAgentData.State.move == AgentMove.StairDown) ||
                                        (tAgentData.State.floor == state.floor - 1 && tAgentData.State.move == AgentMove.StairUp && tAgentData.State.type != state.type))
                                    {
                                        rightFlag = true;
                                    }
                                }
                            }
                            else if (state.position.X < MansionDatas.Data[MyGameData.mansion.mansionType].StairX[1] + (Setting.DefaultSize + Setting.DefaultAwaySize) / 2f && state.dir == -1 && state.floor >= 1)
                            {
                                if (state.floor % 2 == 0)
                                {
                                    if ((tAgentData.State.floor == state.floor && tAgentData.State.move == AgentMove.StairDown) ||
                                        (tAgentData.State.floor == state.floor - 1 && tAgentData.State.move == AgentMove.StairUp && tAgentData.State.type != state.type))
                                    {
                                        leftFlag = true;
                                        continue;
                                    }
                                }
                                if (state.floor % 2 == 1)
                                {
                                    if ((tAgentData.State.floor == state.floor && tAgentData.State.move == AgentMove.StairUp) ||
                                        (tAgentData.State.floor == state.floor + 1 && tAgentData.State.move == AgentMove.StairDown && tAgentData.State.type != state.type))
                                    {
                                        leftFlag = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (attackNum >= 0)
            {
                // Too close: back away (Move with dir flipped) when the side behind is free. An
                // agent already facing the enemy waits until tick passes 250 before turning, which
                // stops it from flipping direction every update.
                if (moveFlag)
                {
                    if ((attackDirect == 1 && !leftFlag && !rreverseFlag && !faceRightFlag) || (attackDirect == -1 && !rightFlag && !lreverseFlag && !faceLeftFlag))
                    {
                        if (state.dir == attackDirect)
                        {
                            if (state.tick > 250)
                            {
                                changeState(ref state, AgentMove.Move);
                                state.target = AgentTarget.Agent;
                                state.targetNum = attackNum;
                                state.dir = -1 * attackDirect;
                            }
                        }
                        else
                        {
                            changeState(ref state, AgentMove.Move);
                            state.target = AgentTarget.Agent;
                            state.targetNum = attackNum;
                            state.dir = -1 * attackDirect;
                        }

                    }
                    else
                    {
                        // Nowhere to back off to, so the agent attacks from where it stands.
                        state.dir = attackDirect;
                        changeState(ref state, AgentMove.Attack);
                        state.target = AgentTarget.Agent;
                        state.targetNum = attackNum;

                        if (attackDirect == 1)
                        {
                            AnimationUpdate.ChangeState(ref state.anim, AnimationState.Attack_Right);
                        }
                        else
                        {
                            AnimationUpdate.ChangeState(ref state.anim, AnimationState.Attack_Left);
                        }
                    }
                }
                else
                {
                    // Enemy in reach and not too close: attack at once, facing it.
                    state.dir = attackDirect;
                    changeState(ref state, AgentMove.Attack);
                    state.target = AgentTarget.Agent;
                    state.targetNum = attackNum;
                    if (attackDirect == 1)
                    {
                        AnimationUpdate.ChangeState(ref state.anim, AnimationState.Attack_Right);
                    }
                    else
                    {
                        AnimationUpdate.ChangeState(ref state.anim, AnimationState.Attack_Left);
                    }
                }
            }
            // The push apart is a fixed 5 units per update, not scaled by gameTime. It stops at
            // the stair-end walls, which then count as blocked. An agent already pinned on that
            // side is not pushed further.
            if (tFlagRightAway && !tFlagLeftAway)
            {
                if (!lreverseFlag)
                {
                    state.position.X += 5;
                    if (state.position.X > MansionDatas.Data[MyGameData.mansion.mansionType].StairX[0])
                    {
                        state.position.X = MansionDatas.Data[MyGameData.mansion.mansionType].StairX[0];
                        lreverseFlag = true;
                        rightFlag = true;
                    }
                }
            }
            else if (tFlagLeftAway && !tFlagRightAway && !rreverseFlag)
            {
                state.position.X -= 5;
                if (state.floor >= 1 && state.position.X < MansionDatas.Data[MyGameData.mansion.mansionType].StairX[1])
                {
                    state.position.X = MansionDatas.Data[MyGameData.mansion.mansionType].StairX[1];
                    rreverseFlag = true;
                    leftFlag = true;
                }
            }
            // Area effects hit only during their first update, since the hit scan above runs
            // before this line marks them finished.
            if (state.type >= 2 && tMonData.AttackRound && !state.finished)
            {
                state.finished = true;
            }

            if (state.move == AgentMove.Spawn)
            {

                // Spawn lasts a single update. Residents of Shuzoku 10 and all opponents head for
                // the maou room with targetNum 99. Other residents queue at the kanban to look for
                // a room.
                changeState(ref state, AgentMove.Move);
                if (state.type == 0)
                {
                    if (tMonData.Shuzoku == 10)
                    {
                        state.target = AgentTarget.MaouRoom;
                        state.targetNum = 99;
                    }
                    else
                    {
                        state.target = AgentTarget.Kanban;
                        AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.SearchRoom);
                    }
                }
                else if (state.type == 1)
                {
                    state.target = AgentTarget.MaouRoom;
                    state.targetNum = 99;
                }
            }
            else if (state.move == AgentMove.Dead)
            {
                // A corpse sinks by 0.025 per time unit and is removed after DieTick.
                state.position.Y -= (float)(0.025 * gameTime);
                if (state.tick > Setting.DieTick)
                {
                    changeState(ref state, AgentMove.Remove);
                }
            }
            else if (state.move == AgentMove.Wait)
            {
                // Field Out means the agent is off-screen on an errand, and Wait is how it spends
                // the time there.
                if (state.field == AgentField.Out)
                {
                    if (MyGameData.mansion.mansionState != MansionState.Ending)
                    {
                        if (!state.finished)
                        {
                            // 仕事は別
                            if (state.doOut == AgentOutDoing.Work)
                            {
                                // A shift ends when the hours no longer match, or at once for
                                // vocation 108. The room earns the vocation's pay, the finish
                                // callback runs, and a promotion may follow.
                                if (!shouldWork(state.vocation) || state.vocation == 108)
                                {
                                    state.finished = true;
                                    MyGameData.mansion.rooms[state.roomNum].money += Language.MonsterVocation[state.vocation].GetMoney;
                                    Language.MonsterVocation[state.vocation].DoatFinish(state);
                                    vocChange(ref state);
                                }
                            }
                            if (!state.finished)
                            {
                                // Shopping ends after one hour. Play rolls every hour to end with
                                // chance 40 + 40 × (1 - playful) percent, and tick restarts after
                                // each roll. Example: playful 0.5 gives 60%.
                                if (state.tick >= Setting.TimeHour)
                                {
                                    if (state.doOut == AgentOutDoing.Shopping)
                                    {
                                        state.finished = true;
                                    }
                                    else if (state.doOut == AgentOutDoing.Play)
                                    {
                                        if (Setting.rand.Next(100) < 40 + (1f - state.atr_playful) * 40)
                                        {
                                            state.finished = true;
                                        }
                                        state.tick = 0;
                                    }
                                }
                            }
                        }

                        // The return walk is held back while TempData.CanSpawn is false. The agent
                        // re-enters the field heading for its own room.
                        if (state.finished && !state.escape && TempData.CanSpawn)
                        {
                            changeState(ref state, AgentMove.Move);
                            state.target = AgentTarget.Room;
                            state.targetNum = state.roomNum;
                            state.field = AgentField.Field;
                            state.finished = true;

                        }
                    }
                }
                else if (state.tick > 500 && state.target == AgentTarget.None)
                {
                    // 魔王城に帰る
                    if (state.type == 0)
                    {
                        // After 500 idle ticks with no target, the agent picks its next goal. The
                        // DoorOut-to-Wait step sets tick to 500, so this runs on the next update.
                        // For Shuzoku 10 residents: Ending means walking out, Return means going
                        // to the maou room, Play means walking to the bed, and Bed goes back after
                        // four hours or when the weather is not Hare.
                        if (tMonData.Shuzoku == 10)
                        {
                            if (MyGameData.mansion.mansionState == MansionState.Ending)
                            {
                                state.doOut = AgentOutDoing.Work;
                                state.targetNum = -1;
                                changeState(ref state, AgentMove.Move);
                                state.target = AgentTarget.Out;
                                AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Play);
                            }
                            else if (state.doOut == AgentOutDoing.Return)
                            {
                                state.target = AgentTarget.MaouRoom;
                                state.targetNum = 99;
                                changeState(ref state, AgentMove.Move);
                            }
                            if (state.doOut == AgentOutDoing.Play)
                            {
                                changeState(ref state, AgentMove.Move);
                                state.target = AgentTarget.Bed;
                            }
                            else if (state.doOut == AgentOutDoing.Bed && (state.tick >= Setting.TimeHour * 4 || MyGameData.mansion.weather != Weather.Hare))
                            {
                                changeState(ref state, AgentMove.Move);
                                state.target = AgentTarget.MaouRoom;
                                state.targetNum = 99;
                            }
                        }
                        else if (state.roomNum < 0)
                        {
                            // Without a room, a resident marked Back and not finished returns to
                            // the kanban to search again. Every other homeless resident leaves.
                            if (!state.finished && state.doOut == AgentOutDoing.Back)
                            {
                                state.targetNum = -1;
                                changeState(ref state, AgentMove.Move);
                                state.target = AgentTarget.Kanban;
                                AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.SearchRoom);
                            }
                            else
                            {
                                state.targetNum = -1;
                                changeState(ref state, AgentMove.Move);
                                state.target = AgentTarget.Out;
                            }
                        }
                        else
                        {
                            if (MyGameData.mansion.mansionState == MansionState.Ending)
                            {
                                state.doOut = AgentOutDoing.Work;
                                state.targetNum = -1;
                                changeState(ref state, AgentMove.Move);
                                state.target = AgentTarget.Out;
                                AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Attack_Left);
                            }
                            else if (!state.finished)
                            {

                                // During EnemySpawn or Fighting, an unfinished resident hunts the
                                // nearest visible enemy on any floor. With none, it heads out
                                // during EnemySpawn and simply counts as finished during Fighting.
                                if (MyGameData.mansion.mansionState == MansionState.EnemySpawn || MyGameData.mansion.mansionState == MansionState.Fighting)
                                {
                                    int enemySerial = findEnemyAll(ref state);
                                    if (enemySerial >= 0)
                                    {
                                        changeState(ref state, AgentMove.Move);
                                        state.target = AgentTarget.Agent;
                                        state.targetNum = enemySerial;
                                    }
                                    else if (MyGameData.mansion.mansionState == MansionState.EnemySpawn)
                                    {
                                        state.targetNum = -1;
                                        changeState(ref state, AgentMove.Move);
                                        state.target = AgentTarget.Out;
                                    }
                                    else
                                    {
                                        state.finished = true;
                                    }
                                }
                                else if ((shouldWork(state.vocation) && Language.MonsterVocation[state.vocation].IsOut) || state.doOut == AgentOutDoing.Work)
                                {
                                    state.doOut = AgentOutDoing.Work;
                                    state.targetNum = -1;
                                    changeState(ref state, AgentMove.Move);
                                    state.target = AgentTarget.Out;
                                    AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Work);
                                    Sound.PlaySE("GoWork");
                                }
                                else if (state.doOut == AgentOutDoing.Shopping || state.doOut == AgentOutDoing.Play)
                                {
                                    state.targetNum = -1;
                                    changeState(ref state, AgentMove.Move);
                                    state.target = AgentTarget.Out;
                                    if (state.doOut == AgentOutDoing.Play)
                                    {
                                        AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Play);
                                        Sound.PlaySE("GoPlay");
                                    }
                                    else
                                    {
                                        AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Shopping);
                                        Sound.PlaySE("GoShopping");
                                    }
                                }
                                else// 一応
                                {
                                    state.finished = true;
                                }
                            }
                            else
                            {
                                // A finished resident goes home.
                                changeState(ref state, AgentMove.Move);
                                state.target = AgentTarget.Room;
                                state.targetNum = state.roomNum;
                            }
                        }
                    }
                    else if (state.type == 1)
                    {
                        // Opponents head for the maou room until finished, then leave.
                        if (state.finished)
                        {
                            state.targetNum = -1;
                            changeState(ref state, AgentMove.Move);
                            state.target = AgentTarget.Out;
                        }
                        else
                        {
                            changeState(ref state, AgentMove.Move);
                            state.target = AgentTarget.MaouRoom;
                            state.targetNum = 99;
                        }
                    }
                }
                else if (state.target == AgentTarget.Kanban)
                {
                    // A queue member at the kanban walks on once nobody is reading it. The Move
                    // branch then recomputes its queue slot.
                    if (!MyGameData.mansion.kanbanState)
                    {
                        changeState(ref state, AgentMove.Move);
                    }
                }
                else if (state.target == AgentTarget.Room)
                {
                    // A door is Open only while someone passes through it; agents waiting at it
                    // enter once it is closed again, so only one agent uses a door at a time.
                    if (MyGameData.mansion.rooms[state.targetNum].doorState != DoorState.Open)
                    {
                        changeState(ref state, AgentMove.DoorIn);
                    }
                }
                else if (state.target == AgentTarget.MaouRoom)
                {
                    // Same one-at-a-time rule for the maou room door.
                    if (MyGameData.mansion.maouRoom.doorState != DoorState.Open)
                    {
                        changeState(ref state, AgentMove.DoorIn);
                    }
                }
            }
            else if (state.move == AgentMove.InDoorWait)
            {
                // InDoorWait is the time spent inside a room (field In). With a Room or MaouRoom
                // target the agent is leaving, and it steps out once the door is free.
                if (state.target == AgentTarget.Room)
                {
                    if (MyGameData.mansion.rooms[state.targetNum].doorState != DoorState.Open)
                    {
                        changeState(ref state, AgentMove.DoorOut);
                    }
                }
                else if (state.target == AgentTarget.MaouRoom)
                {
                    if (MyGameData.mansion.maouRoom.doorState != DoorState.Open)
                    {
                        changeState(ref state, AgentMove.DoorOut);
                    }
                }
                else if (state.target == AgentTarget.None)
                {
                    // Target None means resting inside. roomTNum 99 is the maou room.
                    if (state.roomTNum == 99)
                    {
                        if (state.type == 1)
                        {
                            if (state.finished)
                            {
                                if (MyGameData.mansion.maouRoom.doorState != DoorState.Open)
                                {
                                    changeState(ref state, AgentMove.DoorOut);
                                }
                            }
                            else
                            {
                                // Special lines instead of a robbery: one for the last two hero
                                // entries when kanbanTarget is 0, and one for kanbanTarget 64
                                // while no enemy has died, where id 13 also adds 15000 money.
                                if (state.id >= AgentDatas.HeroData.Length - 2 && MyGameData.mansion.kanbanTarget == 0)
                                {
                                    EventControl.AddScreen(Language.EnemyYushaSpawn[2], 0);
                                }
                                else if (MyGameData.mansion.kanbanTarget == 64 && TempData.enemyDead == 0)
                                {
                                    if (state.id == 13)
                                    {
                                        EventControl.AddScreen(Language.EnemyLoversInMaouRoom[0], 0);
                                        MyGameData.mansion.money += 15000;

                                    }
                                    else
                                    {
                                        EventControl.AddScreen(Language.EnemyLoversInMaouRoom[1], 0);
                                    }
                                }
                                else
                                {
                                    // Otherwise the opponent robs moneyLine × 10, but never more
                                    // than the mansion holds. Example: moneyLine 300 asks 3000,
                                    // and a mansion holding 1200 loses 1200.
                                    int mon = AgentDatas.HeroData[(int)state.id].moneyLine * 10;
                                    if (mon > MyGameData.mansion.money)
                                    {
                                        mon = MyGameData.mansion.money;
                                    }
                                    MyGameData.mansion.money -= mon;
                                    TempData.enemyMoney += mon;
                                    EventControl.AddScreen(TempData.enemyParty.Name + Language.EnemyRobbed.Replace("#", state.personalName).Replace("%", mon.ToString()), 0);
                                    AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Good);
                                    Sound.PlaySE("Sell");
                                }
                                // Marked finished either way and sent back out. The door-out
                                // starts only when the door is free; otherwise the Room/MaouRoom
                                // branch above retries next update.
                                state.finished = true;
                                state.target = AgentTarget.MaouRoom;
                                if (MyGameData.mansion.maouRoom.doorState != DoorState.Open)
                                {
                                    changeState(ref state, AgentMove.DoorOut);
                                }
                            }
                        }
                        else if (tMonData.Shuzoku == 10)
                        {
                            // A Shuzoku 10 resident in the maou room leaves when not finished. In
                            // Ending it plans a work trip.
                            if (!state.finished)
                            {
                                state.target = AgentTarget.MaouRoom;
                                if (MyGameData.mansion.maouRoom.doorState != DoorState.Open)
                                {
                                    changeState(ref state, AgentMove.DoorOut);
                                }
                                state.targetNum = 99;
                            }
                            else if (MyGameData.mansion.mansionState == MansionState.Ending)
                            {
                                state.tick = 0;
                                state.doRoom = AgentRoomDoing.Goout;
                                state.doOut = AgentOutDoing.Work;
                                state.finished = false;
                            }
                            else
                            {
                                // In Normal state, and only when mansionType equals MaxFloor - 1,
                                // it rolls once per hour: between 10 and 12 o'clock in Hare
                                // weather there is a 10% chance to go out to play.
                                if (state.tick > Setting.TimeHour && MyGameData.mansion.mansionState == MansionState.Normal)
                                {
                                    if (MyGameData.mansion.mansionType == Setting.MaxFloor - 1)
                                    {
                                        state.tick = 0;
                                        if (TimeData.Hour >= 10 && TimeData.Hour <= 12 && Setting.rand.Next(100) < 10 && MyGameData.mansion.weather == Weather.Hare)
                                        {
                                            state.doRoom = AgentRoomDoing.Goout;
                                            state.doOut = AgentOutDoing.Play;
                                            state.finished = false;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Other residents that fled into the maou room leave once not
                            // finished. A finished one that is no longer escaping is marked to go
                            // out with doOut Escape, which the first branch picks up next update.
                            if (!state.finished)
                            {
                                state.target = AgentTarget.MaouRoom;
                                if (MyGameData.mansion.maouRoom.doorState != DoorState.Open)
                                {
                                    changeState(ref state, AgentMove.DoorOut);
                                }
                                state.targetNum = 99;
                            }
                            else if (!state.escape)
                            {
                                state.doRoom = AgentRoomDoing.Goout;
                                state.doOut = AgentOutDoing.Escape;
                                state.finished = false;
                            }
                        }
                    }
                    else if (state.roomNum == state.roomTNum)
                    {
                        // In its own room, the agent reconsiders every 2000 ticks. Vocation 108
                        // goes out to attack during Fighting. An idle agent either plans a work
                        // trip in Ending or picks a furniture use.
                        if (state.tick > 2000)
                        {
                            if (MyGameData.mansion.mansionState == MansionState.Fighting && state.vocation == 108)
                            {
                                state.doRoom = AgentRoomDoing.Goout;
                                state.doOut = AgentOutDoing.Attack;
                                state.finished = false;
                                state.tick = 0;
                            }
                            else
                            {
                                if (state.inRoomDoing.id == -1)
                                {
                                    if (MyGameData.mansion.mansionState == MansionState.Ending && state.finished)
                                    {
                                        state.doRoom = AgentRoomDoing.Goout;
                                        state.doOut = AgentOutDoing.Work;
                                        state.finished = false;
                                    }
                                    else
                                    {
                                        selectRoomDoing(ref state);
                                    }
                                    state.tick = 0;
                                }
                            }
                        }
                        // do
                        if (state.inRoomDoing.id != -1 && state.finished)
                        {
                            // The chosen use's per-update callback runs while the agent stays in
                            // (finished). A useType with no matching callback just ends the use.
                            if (Language.furniture[state.inRoomDoing.id].UseDoing.Count <= state.inRoomDoing.useType)
                            {
                                state.inRoomDoing.id = -1;
                            }
                            else
                            {
                                Language.furniture[state.inRoomDoing.id].UseDoing[state.inRoomDoing.useType](state, gameTime);
                            }
                        }
                        if (!state.finished)
                        {
                            // Leaving the own room: the door is re-targeted and the door-out
                            // starts only when the door is free.
                            state.target = AgentTarget.Room;
                            if (MyGameData.mansion.rooms[state.targetNum].doorState != DoorState.Open)
                            {
                                changeState(ref state, AgentMove.DoorOut);
                            }
                            state.targetNum = state.roomTNum;
                        }
                    }
                    else
                    {
                        // 条件
                        if (MyGameData.mansion.mansionState == MansionState.Normal && state.tick > 500)
                        {
                            // Inside a room that is not its own, for example after OutRoomAgent
                            // cleared roomNum, the agent is sent out after 500 ticks in the Normal
                            // state.
                            state.finished = false;
                            state.tick = 0;
                            state.doRoom = AgentRoomDoing.Goout;
                        }
                        if (!state.finished)
                        {
                            state.target = AgentTarget.Room;
                            state.targetNum = state.roomTNum;
                            if (MyGameData.mansion.rooms[state.roomTNum].doorState != DoorState.Open)
                            {
                                changeState(ref state, AgentMove.DoorOut);
                            }
                        }
                    }
                }
            }
            else if (state.move == AgentMove.DoorIn)
            {
                // Door passages take DoorTick. Walking in ends inside (InDoorWait), and walking
                // out ends in Wait with tick 500, so goal selection runs on the next update.
                if (state.tick > Setting.DoorTick)
                {
                    changeState(ref state, AgentMove.InDoorWait);
                }
            }
            else if (state.move == AgentMove.DoorOut)
            {
                if (state.tick > Setting.DoorTick)
                {
                    changeState(ref state, AgentMove.Wait);
                    state.tick = 500;
                }
            }
            else if (state.move == AgentMove.Look)
            {
                // Reading the kanban ends after 10000 ticks or during Kouji, with the agent
                // leaving the building.
                if (state.tick > 10000 || MyGameData.mansion.mansionState == MansionState.Kouji)
                {
                    state.finished = true;
                    state.target = AgentTarget.Out;
                    changeState(ref state, AgentMove.Move);
                }
                else
                {
                    // 選ばれた
                    if (state.targetNum >= 0 && state.move == AgentMove.Look)
                    {
                        // While a room is chosen, the agent gives up and leaves once that room has
                        // family and either 3500 ticks have passed or the family exceeds two.
                        if (MyGameData.mansion.rooms[state.targetNum].families.Count > 0 && (state.tick > 3500 || MyGameData.mansion.rooms[state.targetNum].families.Count > 2))
                        {
                            state.finished = true;
                            state.target = AgentTarget.Out;
                            changeState(ref state, AgentMove.Move);
                        }
                    }
                    else if (state.tick > 2500 && state.targetNum < 0)
                    {
                        // Tutorial step 2 only lets the tutorial's own agent find a room, always
                        // room 0.
                        if (MyGameData.maouData.StartTutorial == 2)
                        {
                            if (state.serial == MyGameData.maouData.tempSerial)
                            {
                                if (MyGameData.maouData.CheckStartTutorial())
                                {
                                    state.targetNum = 0;
                                    AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Find);
                                    Sound.PlaySE("Find");
                                    EventControl.RemoveAllScreen();
                                    MyGameData.maouData.AddTutorial(new int[] { 2 });
                                }
                            }
                        }
                        else
                        {
                            int selectedRoom = -1;
                            int moodMax = 0;
                            int loverSerial = -1;
                            Dictionary<int, int> roomList = new Dictionary<int, int>();
                            // After 2500 ticks the agent searches every room of the mansion. An
                            // empty room that meets minKati is weighted (calcMood - MinRoomAdd) ×
                            // 1000, truncated. Example: a room 0.015 above MinRoomAdd gets weight
                            // 15.
                            for (int i = 0; i < MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor; i++)
                            {
                                if (MyGameData.mansion.rooms[i].families.Count == 0)
                                {
                                    if (MyGameData.mansion.rooms[i].kati >= tMonData.minKati)
                                    {
                                        float tmood = calcMood(ref state, i);
                                        if (tmood > Setting.MinRoomAdd)
                                        {
                                            moodMax += (int)((tmood - Setting.MinRoomAdd) * 1000);
                                            roomList.Add(i, (int)((tmood - Setting.MinRoomAdd) * 1000));
                                        }
                                    }
                                }
                                else if (MyGameData.mansion.rooms[i].families.Count < Setting.MaxFamilyPerRoom && getStateFromSerial(MyGameData.mansion.rooms[i].families[0]).id == state.id)
                                {
                                    // 恋愛
                                    Boolean canAdd = true;
                                    // An occupied, non-full room whose first member has the same
                                    // id is checked for a partner: opposite sex, adult, single,
                                    // not one of the agent's parents, no shared parent in the same
                                    // slot, day 1 or later, and no start tutorial running.
                                    for (int j = 0; j < MyGameData.mansion.rooms[i].families.Count; j++)
                                    {
                                        AgentState fstate = getStateFromSerial(MyGameData.mansion.rooms[i].families[j]);
                                        if (fstate.sex != state.sex && !fstate.isChild && fstate.lover == -1 && state.parent[0] != fstate.serial && state.parent[1] != fstate.serial && state.parent[0] != fstate.parent[0] && state.parent[1] != fstate.parent[1] && MyGameData.mansion.day >= 1 && MyGameData.maouData.StartTutorial == -1)
                                        {
                                            for (int z = 0; z < Setting.FurnitureCanBuy; z++)
                                            {
                                                // Love furniture (loveFlag 1) guarantees the match
                                                // and is consumed.
                                                if (MyGameData.mansion.rooms[i].furnitures[z] % 100 > 0 && Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[i].furnitures[z]]].loveFlag == 1)
                                                {
                                                    loverSerial = fstate.serial;
                                                    FurnitureData.deleteRoomFurniture(i, z);
                                                    break;
                                                }
                                            }
                                            if (loverSerial == -1)
                                            {
                                                // Otherwise the chance is 0.33 during the tutorial
                                                // until flag 25 is set. Outside it, the chance is
                                                // LoveRate × min(total charm, 1)² × room mood × 2.
                                                // Example: LoveRate 0.5, charm 0.6 and mood 0.5 give
                                                // 0.5 × 0.36 × 1 = 0.18.
                                                if (Setting.rand.NextDouble() < (MyProperty.TutorialPlay && !MyGameData.maouData.TutorialFlag[25] ? 0.33 : Setting.LoveRate * Math.Pow(Math.Min(fstate.atr_charm + AgentDatas.MonsterData[(int)fstate.id].Atr_Charm + Language.MonsterVocation[fstate.vocation].Atr_Charm * 0.5f, 1f), 2) * (MyGameData.mansion.rooms[fstate.roomNum].mood * 2)))
                                                {
                                                    loverSerial = fstate.serial;
                                                }
                                            }
                                        }
                                        else if (fstate.lover != -1)
                                        {
                                            // Any member already in a couple makes the room
                                            // unavailable for a new pairing.
                                            canAdd = false;
                                        }
                                    }
                                    if (loverSerial >= 0)
                                    {
                                        if (canAdd)
                                        {
                                            selectedRoom = i;
                                            break;
                                        }
                                        // The partner found here is not taken into a room that
                                        // cannot be joined, so the next room starts with none.
                                        loverSerial = -1;
                                    }
                                }
                            }
                            if (selectedRoom >= 0)
                            {
                                // The agent joins the room as family and the two lover links are
                                // set both ways. The agent walks to the room already finished, so
                                // it settles in on arrival.
                                state.targetNum = selectedRoom;
                                MyGameData.mansion.rooms[state.targetNum].SetSerial(state.serial, true);
                                state.target = AgentTarget.Room;
                                state.roomNum = state.targetNum;
                                changeState(ref state, AgentMove.Move);
                                AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Love);
                                state.finished = true;
                                getStateFromSerial(loverSerial).lover = state.serial;
                                state.lover = loverSerial;
                                MyGameData.maouData.MonsterJoinNum++;
                                MyGameData.maouData.MonsterJoin[(int)state.id]++;
                                Sound.PlaySE("FindLove");
                                EventControl.AddScreen(MyGameData.mansion.rooms[state.roomNum].roomName + Language.Mes_eventLove.Replace("#", getStateFromSerial(loverSerial).personalName), 1);
                                MyGameData.maouData.AddTutorial(new int[] { 25, 26 });
                            }
                            else if (roomList.Count > 0)
                            {
                                // お部屋の選択
                                if (moodMax == 0)
                                {
                                    moodMax = 1;
                                }
                                // The empty-room choice uses the same subtract-until-inside draw
                                // as selectRoomDoing. If every weight truncated to 0, moodMax is
                                // raised to 1, Next(1) returns 0, and no room matches, so the
                                // search repeats next update.
                                int select = Setting.rand.Next(moodMax);
                                foreach (KeyValuePair<int, int> item in roomList)
                                {
                                    if (select < item.Value)
                                    {
                                        state.targetNum = item.Key;
                                        AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Find);
                                        Sound.PlaySE("Find");
                                        break;
                                    }
                                    select -= item.Value;
                                }
                            }
                            else
                            {
                                // No acceptable room: leave. The tutorial hints are added only
                                // while there are no pending events.
                                state.finished = true;
                                state.target = AgentTarget.Out;
                                changeState(ref state, AgentMove.Move);
                                if (MyGameData.eventDatas.Count == 0)
                                {
                                    MyGameData.maouData.AddTutorial(new int[] { 7, 8, 9 });
                                }
                            }
                        }
                    }
                }
            }
            else if (state.move == AgentMove.StairUp)
            {
                // Y moves linearly from this floor's height toward the next one over StairUpTick.
                // Halfway through, Y is halfway between the two. The floor number itself changes
                // only in changeState when the climb ends. The way down uses the same duration.
                state.position.Y = MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[state.floor].Y - (float)(state.tick / Setting.StairUpTick) * (MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[state.floor].Y - MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[state.floor + 1].Y);
                if (state.tick > Setting.StairUpTick)
                {
                    changeState(ref state, AgentMove.Move);
                }
            }
            else if (state.move == AgentMove.StairDown)
            {
                state.position.Y = MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[state.floor].Y + (float)(state.tick / Setting.StairUpTick) * (MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[state.floor - 1].Y - MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[state.floor].Y);
                if (state.tick > Setting.StairUpTick)
                {
                    changeState(ref state, AgentMove.Move);
                }
            }
            else if (state.move == AgentMove.Attack)
            {
                // A swing resolves every AttackTick. A target that vanished, died, left the field
                // or is off-screen ends the attack.
                if (state.tick > tMonData.AttackTick)
                {
                    state.tick = 0;
                    AgentState tatkstate = getStateFromSerial(state.targetNum);
                    if (tatkstate == null || !canLook(ref tatkstate) || tatkstate.position.X < Setting.ScreenLeftSpace || state.position.X < Setting.ScreenLeftSpace)
                    {
                        changeState(ref state, AgentMove.Wait);
                        state.target = AgentTarget.None;
                    }
                    else
                    {
                        // Reach is AttackRangeMax plus the target's extra hit size, on the same
                        // floor, and only for the two sides.
                        if (Math.Abs(state.position.X - tatkstate.position.X) < tMonData.AttackRangeMax + AgentDatas.getData(tatkstate.id, tatkstate.type).HitSize - Setting.DefaultSize && state.floor == tatkstate.floor && state.type <= 1)
                        {
                            Sound.PlaySE(tMonData.AttackSound);
                            if (!tMonData.AttackFar)
                            {
                                if (tMonData.AttackMagic)
                                {
                                    float tdamage = (state.AttackPower - tatkstate.DefenceFar * Setting.DefenceFarMaxRate) * Setting.AttackFarPersentage;
                                    if (tdamage < 3)
                                    {
                                        tdamage = 3;
                                    }
                                    if (tatkstate.position.X > Setting.ScreenLeftSpace)
                                    {
                                        tatkstate.hitpoint -= tdamage;
                                    }
                                    // AttackId 11 heals the attacker by half the damage dealt, and
                                    // only while it still has HP. The heal is capped at its
                                    // maximum.
                                    if (tMonData.AttackId == 11)
                                    {
                                        if (state.hitpoint > 0)
                                        {
                                            state.hitpoint += tdamage * 0.5f;
                                        }
                                        if (state.hitpoint > state.hitpoint_max)
                                        {
                                            state.hitpoint = state.hitpoint_max;
                                        }
                                    }
                                }
                                else
                                {
                                    float tdamage = (state.AttackPower - tatkstate.Defence * Setting.DefenceMaxRate) * Setting.AttackPersentage;
                                    if (tdamage < 1)
                                    {
                                        tdamage = 1;
                                    }
                                    if (tatkstate.position.X > Setting.ScreenLeftSpace)
                                    {
                                        tatkstate.hitpoint -= tdamage;
                                    }
                                    if (tMonData.AttackId == 11)
                                    {
                                        if (state.hitpoint > 0)
                                        {
                                            state.hitpoint += tdamage * 0.5f;
                                        }
                                        if (state.hitpoint > state.hitpoint_max)
                                        {
                                            state.hitpoint = state.hitpoint_max;
                                        }
                                    }
                                }
                                // On a kill, vocation 108 reverts to 0, and a resident attacker
                                // receives a random all-stat growth.
                                if (tatkstate.hitpoint <= 0)
                                {
                                    tatkstate.hitpoint = 0;
                                    if (state.vocation == 108)
                                    {
                                        state.vocation = 0;
                                    }
                                    if (state.type == 0)
                                    {
                                        addStatus(ref state, 5, Setting.FightUpRate, true);
                                    }
                                }
                                tatkstate.bartick = Setting.DefaultTick * 4;
                                // 範囲魔法（複製）
                                if (AgentDatas.getData(tMonData.AttackId, 2).AttackRound)
                                {
                                    // Same follow-up effect as in the effect hit path, but marked
                                    // with the attacker's own type.
                                    EffectAgent tagent = new EffectAgent(tMonData.AttackId, tatkstate.position, tatkstate.floor, 0, state.AttackPower, tatkstate.serial, state.type);
                                    tagent.State.effected.Add(tatkstate.serial);
                                    MyGameData.addAgents.Add(tagent);
                                } // 通常
                                else
                                {
                                    MyGameData.addAgents.Add(new EffectAgent(tMonData.AttackId, tatkstate.position, tatkstate.floor, 0, 0, tatkstate.serial, state.type));
                                }
                                // Same victim reaction as in the effect hit path, except the
                                // counterattack always targets this attacker by serial.
                                if (tatkstate.isChild || tatkstate.escape)
                                {
                                    int tcanEsc = canEscape(ref tatkstate);
                                    if (tcanEsc > 0)
                                    {
                                        if (!tatkstate.escape)
                                        {
                                            tatkstate.escape = true;
                                            changeState(ref tatkstate, AgentMove.Move);
                                        }
                                        if (tcanEsc == 3)
                                        {
                                            tatkstate.target = AgentTarget.MaouRoom;
                                            tatkstate.targetNum = 99;
                                        }
                                        else if (tcanEsc == 2)
                                        {
                                            tatkstate.target = AgentTarget.Out;
                                            tatkstate.targetNum = -1;
                                        }
                                        else
                                        {
                                            tatkstate.target = AgentTarget.Room;
                                            tatkstate.targetNum = tatkstate.roomNum;
                                        }
                                    }
                                    else if (!tatkstate.isChild)
                                    {
                                        // 攻撃
                                        tatkstate.escape = false;
                                        tatkstate.doOut = AgentOutDoing.Attack;
                                        changeState(ref tatkstate, AgentMove.Move);
                                        tatkstate.target = AgentTarget.Agent;
                                        tatkstate.targetNum = state.serial;

                                        AnimationUpdate.ChangeState(ref tatkstate.stateAnim, AnimationState.None);
                                    }
                                }
                                else
                                {
                                    float tEscDo = 0;
                                    int tcan = 0;
                                    if (tatkstate.type == 0 && MyProperty.FreeWill)
                                    {
                                        tcan = canEscape(ref tatkstate);
                                        if (tatkstate.roomNum >= 0 && tatkstate.vocation != 108 && tcan > 0)
                                        {
                                            if (tatkstate.hitpoint / tatkstate.hitpoint_max < 0.6f)
                                            {
                                                tEscDo = 1.5f * (0.6f - tatkstate.hitpoint / tatkstate.hitpoint_max) *
                                                    (1.2f - tatkstate.atr_brave + tatkstate.atr_playful * 0.3f + tatkstate.atr_desire * 0.15f + tatkstate.atr_active * 0.15f);
                                            }
                                        }
                                    }
                                    if (Setting.rand.NextDouble() < tEscDo)
                                    {
                                        tatkstate.escape = true;
                                        tatkstate.finished = true;
                                        changeState(ref tatkstate, AgentMove.Move);
                                        if (tcan == 3)
                                        {
                                            tatkstate.target = AgentTarget.MaouRoom;
                                            tatkstate.targetNum = 99;
                                        }
                                        else if (tcan == 2)
                                        {
                                            tatkstate.target = AgentTarget.Out;
                                            tatkstate.targetNum = -1;
                                        }
                                        else
                                        {
                                            tatkstate.target = AgentTarget.Room;
                                            tatkstate.targetNum = tatkstate.roomNum;
                                        }
                                        Sound.PlaySE("Escape");
                                    } // 攻撃
                                    else if (tatkstate.move != AgentMove.Attack && (tatkstate.move != AgentMove.Move || tatkstate.target != AgentTarget.Agent || tatkstate.targetNum != state.serial))
                                    {
                                        if (tatkstate.type == 0)
                                        {
                                            tatkstate.finished = false;
                                            if (tatkstate.doOut != AgentOutDoing.Attack || tatkstate.escape)
                                            {
                                                AnimationUpdate.ChangeState(ref tatkstate.stateAnim, AnimationState.Attack_Right);
                                            }
                                            tatkstate.escape = false;
                                            tatkstate.doOut = AgentOutDoing.Attack;
                                        }
                                        else
                                        {
                                            AnimationUpdate.ChangeState(ref tatkstate.stateAnim, AnimationState.None);
                                        }

                                        changeState(ref tatkstate, AgentMove.Move);
                                        tatkstate.target = AgentTarget.Agent;
                                        tatkstate.targetNum = state.serial;
                                    }
                                }
                            }
                            else
                            {
                                // A far attacker fires a projectile effect from its own position
                                // along its facing. AttackId 12 costs a housed resident's room 100
                                // money per shot; when that empties the room, the money is set to
                                // 0 and the damage halved. Example: 60 becomes -40, so it is set
                                // to 0 and the damage is halved.
                                float tdamage = state.AttackPower;
                                if (tMonData.AttackId == 12)
                                {
                                    if (state.roomNum >= 0 && state.type == 0)
                                    {
                                        MyGameData.mansion.rooms[state.roomNum].money -= 100;
                                        if(MyGameData.mansion.rooms[state.roomNum].money < 0)
                                        {
                                            MyGameData.mansion.rooms[state.roomNum].money = 0;
                                            tdamage /= 2;
                                        }
                                    }
                                }
                                MyGameData.addAgents.Add(new EffectAgent(tMonData.AttackId, state.position, state.floor, state.dir, tdamage, state.serial, state.type));
                            }
                        }
                        // After a swing, or when the target stood out of reach, the attacker keeps
                        // chasing a live target and otherwise waits.
                        if (tatkstate.hitpoint > 0)
                        {
                            changeState(ref state, AgentMove.Move);
                            state.target = AgentTarget.Agent;
                            state.targetNum = tatkstate.serial;
                        }
                        else
                        {
                            changeState(ref state, AgentMove.Wait);
                            state.target = AgentTarget.None;
                        }
                    }
                }
            }
            else if (state.move == AgentMove.Move || state.move == AgentMove.DoWait && state.oldmove == AgentMove.Move)
            {
                // Move, or a pause taken from Move, works out the goal floor and X for the current
                // target each update.
                int targetFloor = 0;
                float tagFlr = 0;
                if (state.target == AgentTarget.None)
                {
                    changeState(ref state, AgentMove.Wait);
                }
                else if (state.target == AgentTarget.Bed)
                {
                    targetFloor = Setting.MaxFloor;
                    tagFlr = 1076;
                    // The bed goal is a fixed X on floor MaxFloor. Arrival turns into Bed unless
                    // the agent is returning.
                    if (state.position.X == tagFlr)
                    {
                        changeState(ref state, AgentMove.Wait);
                        state.target = AgentTarget.None;
                        if (state.doOut != AgentOutDoing.Return)
                        {
                            state.doOut = AgentOutDoing.Bed;
                            AnimationUpdate.ChangeState(ref state.anim, AnimationState.Bed);
                        }

                    }
                }
                else if (state.target == AgentTarget.Kanban)
                {
                    targetFloor = 0;
                    if (!MyGameData.mansion.kanbanState)
                    {
                        state.waitNum = 0;
                    }
                    else
                    {
                        // Queue slot at the kanban: X = KanbanDrawPos.X + 55 - 60 × waitNum, and
                        // waitNum is 0 while nobody is reading. Example: kanbanNum 2 gives
                        // KanbanDrawPos.X - 65. Slot 0 starts reading, and other slots wait in
                        // line, each raising kanbanNum through changeState.
                        state.waitNum = MyGameData.mansion.kanbanNum;
                    }
                    tagFlr = Setting.KanbanDrawPos.X + 55 - state.waitNum * 60;
                    if (state.position.X == tagFlr)
                    {
                        if (state.waitNum == 0)
                        {
                            changeState(ref state, AgentMove.Look);
                            if (MyGameData.maouData.StartTutorial == 5 && state.serial == MyGameData.maouData.tempSerial && MyGameData.maouData.CheckStartTutorial())
                            {
                                EventControl.RemoveAllScreen();
                                MyGameData.maouData.AddTutorial(new int[] { 4, 5, 6 });
                            }
                        }
                        else
                        {
                            changeState(ref state, AgentMove.Wait);
                        }
                    }
                }
                else if (state.target == AgentTarget.Room)
                {
                    targetFloor = state.targetNum / 4;
                    tagFlr = MansionDatas.Data[MyGameData.mansion.mansionType].RoomX[targetFloor][state.targetNum % Setting.MaxRoomPerFloor];
                    // Arrival needs an exact X match, which the clamped stepping below guarantees.
                    // An Open door means someone is passing, so the agent waits and the Wait
                    // branch enters later.
                    if (state.position.X == tagFlr && state.floor == targetFloor)
                    {
                        if (MyGameData.mansion.rooms[state.targetNum].doorState != DoorState.Open)
                        {
                            changeState(ref state, AgentMove.DoorIn);
                        }
                        else
                        {
                            changeState(ref state, AgentMove.Wait);
                        }

                    }
                }
                else if (state.target == AgentTarget.MaouRoom)
                {
                    targetFloor = MansionDatas.Data[MyGameData.mansion.mansionType].Floor;
                    tagFlr = MansionDatas.Data[MyGameData.mansion.mansionType].MaouRoomX;
                    if (state.position.X == tagFlr && state.floor == targetFloor)
                    {
                        if (MyGameData.mansion.maouRoom.doorState != DoorState.Open)
                        {
                            changeState(ref state, AgentMove.DoorIn);
                        }
                        else
                        {
                            changeState(ref state, AgentMove.Wait);
                        }
                    }
                }
                else if (state.target == AgentTarget.Agent)
                {
                    if (state.type >= 2 && state.dir != 0)
                    {
                        targetFloor = state.floor;
                        // A directed effect flies toward a point 0.6 screen widths past the centre
                        // in its direction. Example: a width of 1280 and dir 1 give 640 + 768 =
                        // 1408.
                        tagFlr = Setting.ScreenWidth / 2 + Setting.ScreenWidth * 0.6f * state.dir;
                    }
                    else
                    {
                        AgentState ttarget = getStateFromSerial(state.targetNum);
                        // A lost target makes the two sides stop and wait, while an effect holds
                        // its place. An effect with a live target simply sits on its position.
                        if (ttarget == null || !canLook(ref ttarget) || ttarget.position.X < Setting.ScreenLeftSpace)
                        {
                            if (state.type < 2)
                            {
                                changeState(ref state, AgentMove.Wait);
                                state.target = AgentTarget.None;
                            }
                            else
                            {
                                targetFloor = state.floor;
                                tagFlr = state.position.X;
                            }
                        }
                        else
                        {
                            targetFloor = ttarget.floor;
                            tagFlr = ttarget.position.X;
                            if (state.type >= 2)
                            {
                                state.position = ttarget.position;
                            }
                            else if (targetFloor == state.floor)
                            {
                                if (state.type == ttarget.type)
                                {
                                    //近づきすぎたらボツボツ
                                    if (tagFlr > state.position.X || (tagFlr == state.position.X && state.dir >= 0))
                                    {
                                        tagFlr -= Math.Max(tMonData.HitSize, AgentDatas.getData(ttarget.id, ttarget.type).HitSize);
                                    }
                                    else
                                    {
                                        tagFlr += Math.Max(tMonData.HitSize, AgentDatas.getData(ttarget.id, ttarget.type).HitSize);
                                    }
                                }
                                else if (tagFlr > state.position.X)
                                {
                                    tagFlr -= (tMonData.AttackRangeAway + tMonData.AttackRange + AgentDatas.getData(ttarget.id, ttarget.type).HitSize - Setting.DefaultSize) / 2f;
                                }
                                else
                                {
                                    tagFlr += (tMonData.AttackRangeAway + tMonData.AttackRange + AgentDatas.getData(ttarget.id, ttarget.type).HitSize - Setting.DefaultSize) / 2f;
                                }
                            }
                        }
                    }

                }
                else if (state.target == AgentTarget.Out)
                {
                    targetFloor = 0;
                    // The way out is X -40 on the ground floor. Agents without a room (other than
                    // Shuzoku 10 residents) are removed there. An opponent leaving this way lowers
                    // the mood of each present species marked 1 in MonsterMoodMinus.
                    tagFlr = -40f;
                    if (state.position.X == tagFlr)
                    {
                        if (state.roomNum < 0 && (tMonData.Shuzoku != 10 || state.type != 0))
                        {
                            if (state.type == 1)
                            {
                                TempData.CalkMonsterCount();
                                MyGameData.maouData.HeroEscapeNum++;
                                for (int i = 0; i < 7; i++)
                                {
                                    if (Language.MonsterMoodMinus[i] == 1 && TempData.MonsterCount[i] > 0)
                                    {
                                        calcShuzokuManzoku(i, -0.05f);
                                    }
                                }
                            }
                            changeState(ref state, AgentMove.Remove);
                        }
                        else if (state.doOut == AgentOutDoing.Attack)
                        {
                            // A resident that went out to fight reaches the exit and turns back
                            // home. Every other agent steps off-screen to X -80 as field Out and
                            // waits there.
                            state.finished = true;
                            state.target = AgentTarget.Room;
                            state.targetNum = state.roomNum;
                            changeState(ref state, AgentMove.Move);
                        }
                        else
                        {
                            changeState(ref state, AgentMove.Wait);
                            state.field = AgentField.Out;
                            state.position.X = -80f;
                        }
                    }
                }
                // On another floor, the two sides head for a stair instead: StairX at the current
                // floor index to go up, or at floor - 1 to go down. The climb starts on exact
                // arrival.
                if (targetFloor != state.floor && state.type <= 1)
                {
                    if (targetFloor > state.floor)
                    {
                        tagFlr = MansionDatas.Data[MyGameData.mansion.mansionType].StairX[state.floor];
                        if (state.position.X == tagFlr)
                        {
                            changeState(ref state, AgentMove.StairUp);
                        }
                    }
                    else
                    {
                        tagFlr = MansionDatas.Data[MyGameData.mansion.mansionType].StairX[state.floor - 1];
                        if (state.position.X == tagFlr)
                        {
                            changeState(ref state, AgentMove.StairDown);
                        }
                    }

                }
                if (tagFlr > state.position.X)
                {
                    state.dir = 1;
                    if (state.move == AgentMove.Move)
                    {
                        if (state.anim.State != AnimationState.Move_Right)
                        {
                            AnimationUpdate.ChangeState(ref state.anim, AnimationState.Move_Right);
                        }
                        if (rightFlag)
                        {
                            changeState(ref state, AgentMove.DoWait);
                        }
                        else
                        {
                            // Each step is 0.1 × Speed × gameTime, 1.6 times faster for vocation
                            // 108 during Fighting, and clamped so the goal X is hit exactly.
                            // Example: Speed 2 and gameTime 16 give 3.2. A blocked side turns the
                            // step into a DoWait pause.
                            state.position.X += (float)(0.1 * tMonData.Speed * (state.vocation == 108 && MyGameData.mansion.mansionState == MansionState.Fighting ? 1.6f : 1f) * gameTime);
                            if (state.position.X > tagFlr)
                            {
                                state.position.X = tagFlr;
                            }
                        }
                    }
                }
                else if (tagFlr < state.position.X)
                {
                    state.dir = -1;
                    if (state.move == AgentMove.Move)
                    {
                        if (state.anim.State != AnimationState.Move_Left)
                        {
                            AnimationUpdate.ChangeState(ref state.anim, AnimationState.Move_Left);
                        }
                        if (leftFlag)
                        {
                            changeState(ref state, AgentMove.DoWait);
                        }
                        else
                        {
                            state.position.X -= (float)(0.1 * tMonData.Speed * (state.vocation == 108 && MyGameData.mansion.mansionState == MansionState.Fighting ? 1.6f : 1f) * gameTime);
                            if (state.position.X < tagFlr)
                            {
                                state.position.X = tagFlr;
                            }
                        }
                    }
                }
                // A pause taken while walking retries every 500 ticks. Any other pause uses the
                // 200-tick retry below. Both resume only once the side they face is clear.
                if (state.tick > 500 && state.move == AgentMove.DoWait)
                {
                    state.tick = 0;
                    if ((state.dir == -1 && !leftFlag) || (state.dir == 1 && !rightFlag))
                    {
                        changeState(ref state, state.oldmove);
                    }
                }
            } else if (state.move == AgentMove.DoWait && state.tick > 200)
            {
                state.tick = 0;
                if ((state.dir == -1 && !leftFlag) || (state.dir == 1 && !rightFlag))
                {
                    changeState(ref state, state.oldmove);
                }
            }
            if (state.hitpoint <= 0 && state.move != AgentMove.Dead && state.move != AgentMove.Remove)
            {
                // The second-to-last hero entry does not die but turns into the last entry, with
                // full stats from its data and effect 28 marked as already having hit it.
                if (state.type == 1 && state.id == AgentDatas.HeroData.Length - 2)
                {
                    state.id = (byte)(AgentDatas.HeroData.Length - 1);
                    state.hitpoint_max = AgentDatas.HeroData[AgentDatas.HeroData.Length - 1].HitPoint;
                    state.hitpoint = state.hitpoint_max;
                    state.attackpower = AgentDatas.HeroData[AgentDatas.HeroData.Length - 1].AttackPower;
                    state.defence = AgentDatas.HeroData[AgentDatas.HeroData.Length - 1].Defence;
                    state.defenceFar = AgentDatas.HeroData[AgentDatas.HeroData.Length - 1].DefenceFar;
                    MyGameData.maouData.HeroSpawn[AgentDatas.HeroData.Length - 1] = true;
                    EffectAgent tagent = new EffectAgent(28, state.position, state.floor, 0, state.attackpower, state.serial, state.type);
                    tagent.State.effected.Add(state.serial);
                    MyGameData.addAgents.Add(tagent);
                    Sound.PlaySE("Kaminari");
                }
                else
                {
                    // When the party allows it, heroes 0 and 1 become id 13 instead of dying, with
                    // stats scaled by level.
                    if (state.type == 1 && (state.id == 0 || state.id == 1) && TempData.enemyParty.NinjaChange)
                    {
                        state.id = 13;// 忍者
                        state.hitpoint_max = AgentDatas.HeroData[(int)state.id].HitPoint + AgentDatas.HeroData[(int)state.id].Hero_HPAddPerLevel * state.level;
                        state.hitpoint = state.hitpoint_max;
                        state.attackpower = AgentDatas.HeroData[(int)state.id].AttackPower + AgentDatas.HeroData[(int)state.id].Hero_AttackAddPerLevel * state.level;
                        state.defence = AgentDatas.HeroData[(int)state.id].Defence + AgentDatas.HeroData[(int)state.id].Hero_DefenceAddPerLevel * state.level;
                        state.defenceFar = AgentDatas.HeroData[(int)state.id].DefenceFar + AgentDatas.HeroData[(int)state.id].Hero_DefenceFarAddPerLevel * state.level;
                        MyGameData.maouData.HeroSpawn[(int)state.id] = true;
                        EffectAgent tagent = new EffectAgent(11, state.position, state.floor, 0, state.attackpower, state.serial, state.type);
                        tagent.State.effected.Add(state.serial);
                        MyGameData.addAgents.Add(tagent);
                        Sound.PlaySE("AttackBomb");
                    }
                    else
                    {
                        TempData.CalkMonsterCount();
                        if (state.type == 0)
                        {
                            if (state.roomNum >= 0)
                            {
                                // A dying resident's room may hold bomb furniture: the first such
                                // piece is consumed and an explosion effect of BakushiAttack power
                                // is spawned at the body.
                                Boolean bakuhatsuFlag = false;
                                for (int j = 0; j < Setting.FurnitureCanBuy; j++)
                                {
                                    if (MyGameData.mansion.rooms[state.roomNum].furnitures[j] % 100 > 0 && Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[state.roomNum].furnitures[j]]].bombFlag)
                                    {
                                        bakuhatsuFlag = true;
                                        FurnitureData.deleteRoomFurniture(state.roomNum, j);
                                        break;
                                    }
                                }
                                if (bakuhatsuFlag)
                                {
                                    EffectAgent tagent = new EffectAgent(14, state.position, state.floor, 0, Setting.BakushiAttack, state.serial, state.type);
                                    tagent.State.effected.Add(state.serial);
                                    MyGameData.addAgents.Add(tagent);
                                    EventControl.AddScreen(MyGameData.mansion.rooms[state.roomNum].roomName + Language.Mes_eventBakushi.Replace("#", state.personalName), 1);
                                }
                            }
                            // A resident's death lowers the mood of species marked 2 in
                            // MonsterMoodMinus and raises it for those marked 2 in
                            // MonsterMoodPlus, each only if present. The erased record names
                            // sickness, the enemy party or an unknown cause.
                            MyGameData.maouData.MonsterKilledNum++;
                            for (int i = 0; i < 7; i++)
                            {
                                if (Language.MonsterMoodMinus[i] == 2 && TempData.MonsterCount[i] > 0)
                                {
                                    calcShuzokuManzoku(i, -0.025f);
                                }
                                if (Language.MonsterMoodPlus[i] == 2 && TempData.MonsterCount[i] > 0)
                                {
                                    calcShuzokuManzoku(i, 0.025f);
                                }
                            }
                            if (state.doRoom == AgentRoomDoing.Sick)
                            {
                                MyGameData.InGameErasedMonster.Add(new ErasedMonster(ref state, Language.Erase_Byoshi));
                            }
                            else
                            {
                                if (TempData.enemyParty.Name != "")
                                {
                                    MyGameData.InGameErasedMonster.Add(new ErasedMonster(ref state, TempData.enemyParty.Name + Language.Erase_Fight));
                                }
                                else
                                {
                                    MyGameData.InGameErasedMonster.Add(new ErasedMonster(ref state, Language.Erase_NazoDead));
                                }
                            }
                        }
                        else if (state.type == 1)
                        {
                            // An opponent's death slightly raises the mood of present species
                            // marked 1 in MonsterMoodPlus.
                            MyGameData.maouData.HeroKilledNum++;
                            for (int i = 0; i < 7; i++)
                            {
                                if (Language.MonsterMoodPlus[i] == 1 && TempData.MonsterCount[i] > 0)
                                {
                                    calcShuzokuManzoku(i, 0.0025f);
                                }
                            }
                        }
                        Sound.PlaySE("Dead");
                        // The body is lowered by DefaultAwaySize as it enters Dead.
                        state.position.Y -= Setting.DefaultAwaySize;
                        changeState(ref state, AgentMove.Dead);
                    }
                }
            }
            else if (state.type >= 2)
            {
                // A live effect expires AttackTick after its last move change.
                if (state.tick > tMonData.AttackTick)
                {
                    changeState(ref state, AgentMove.Remove);
                }
            }
            if (state.longtick > Setting.TimeDay)
            {
                if (state.type == 0)
                {
                    // 金払いタイミング
                    if (state.roomNum >= 0)
                    {
                        // A day for a resident with a room. Subtracting TimeDay keeps any
                        // overshoot for the next day, and the room rating and the next wanted
                        // furniture are refreshed. Other agents never have longtick reduced, so
                        // the check simply repeats.
                        state.day++;
                        state.longtick -= Setting.TimeDay;
                        MyGameData.mansion.rooms[state.roomNum].calkManzoku(calcMood(ref state, state.roomNum));
                        selectNeeds(ref state);

                        // A child grows a daily share of its stored totals, further doubled inside
                        // addStatus. Example: defence_add 0.2 and GrowDay 10 give 0.2 / 10 × 50 =
                        // 1, doubled to 2, which raises defence by 0.02.
                        if (state.isChild)
                        {
                            if (AgentDatas.MonsterData[(int)state.id].AttackMagic)
                            {
                                addStatus(ref state, 1, state.attackpower_add / Setting.GrowDay * 0.5f, false);
                            }
                            else
                            {
                                addStatus(ref state, 0, state.attackpower_add / Setting.GrowDay * 0.5f, false);
                            }
                            addStatus(ref state, 2, state.defence_add / Setting.GrowDay * 50f, false);
                            addStatus(ref state, 3, state.defenceFar_add / Setting.GrowDay * 50f, false);
                            addStatus(ref state, 4, state.hitpoint_add / Setting.GrowDay * 0.2f, false);
                        }
                    }
                }
            }

            // A child with a room grows up once its day count reaches GrowDay + 1, but only in the
            // Normal state.
            if (state.type == 0 && state.isChild && state.roomNum >= 0 && state.day >= Setting.GrowDay + 1 && MyGameData.mansion.mansionState == MansionState.Normal)
            {
                state.isChild = false;
                List<int> tVocList = new List<int>();
                for (int j = 0; j < Language.MonsterVocation.Length; j++)
                {
                    if (Language.MonsterVocation[j].Type == VocType.None || (AgentDatas.MonsterData[(int)state.id].VocationList.Contains(Language.MonsterVocation[j].Type) && AgentDatas.MonsterData[(int)state.id].VocMinRank <= Language.MonsterVocation[j].Rank && AgentDatas.MonsterData[(int)state.id].VocMaxRank >= Language.MonsterVocation[j].Rank))
                    {
                        tVocList.Add(j);
                    }
                }
                // The first vocation is a random pick among those of type None and those whose
                // type is in the monster's list with a rank inside its allowed range.
                state.vocation = tVocList[Setting.rand.Next(tVocList.Count)];
                EventControl.AddScreen(MyGameData.mansion.rooms[state.roomNum].roomName + Language.Mes_eventGrow.Replace("#", state.personalName), 1);
                Sound.PlaySE("GrowChild");
            }
        }
    }
}
