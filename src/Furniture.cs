/*
 * Furniture catalogue data and the behaviour of agents using furniture in a room. Each use type
 * comes in groups: a calc method scores how much an agent wants the use, a start method switches
 * the agent and the room animation into it, and a do method advances it by gameTime. The do
 * methods change hitpoint and watch state.tick, which they reset when a phase ends. Ending a use
 * sets inRoomDoing.id to -1 and doRoom to Other. Furniture values are stored per room as Type*100
 * + Shurui, and a Shurui of 0 is skipped as no furniture.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Maison
{
    /// <summary>
    /// Static tables and callbacks shared by all furniture; everything reads and writes the global
    /// MyGameData room list by room index.
    /// </summary>
    public static class FurnitureData
    {
        //ウィンドウ画面からアイコン為のデータ表
        public static Microsoft.Xna.Framework.Rectangle[] iconTexPosition =
        {
            new Microsoft.Xna.Framework.Rectangle(0,0,50,50),new Microsoft.Xna.Framework.Rectangle(50,0,50,50), new Microsoft.Xna.Framework.Rectangle(100,0,50,50),new Microsoft.Xna.Framework.Rectangle(150,0,50,50), new Microsoft.Xna.Framework.Rectangle(0,50,50,50), new Microsoft.Xna.Framework.Rectangle(50,50,50,50),new Microsoft.Xna.Framework.Rectangle(100,50,50,50), new Microsoft.Xna.Framework.Rectangle(150,50,50,50),new Microsoft.Xna.Framework.Rectangle(0,100,50,50), new Microsoft.Xna.Framework.Rectangle(50,100,50,50), new Microsoft.Xna.Framework.Rectangle(100,100,50,50), new Microsoft.Xna.Framework.Rectangle(150,100,50,50),new Microsoft.Xna.Framework.Rectangle(0,150,50,50), new Microsoft.Xna.Framework.Rectangle(50,150,50,50), new Microsoft.Xna.Framework.Rectangle(100,150,50,50), new Microsoft.Xna.Framework.Rectangle(150,150,50,50),new Microsoft.Xna.Framework.Rectangle(0,200,50,50), new Microsoft.Xna.Framework.Rectangle(50,200,50,50), new Microsoft.Xna.Framework.Rectangle(100,200,50,50), new Microsoft.Xna.Framework.Rectangle(150,200,50,50)
        };
        //ステータスボード画面からアイコン為のデータ表
        public static Microsoft.Xna.Framework.Rectangle[] iconDetailTexPosition =
        {
            new Microsoft.Xna.Framework.Rectangle(0,0,70,70),new Microsoft.Xna.Framework.Rectangle(70,0,70,70), new Microsoft.Xna.Framework.Rectangle(140,0,70,70),new Microsoft.Xna.Framework.Rectangle(210,0,70,70), new Microsoft.Xna.Framework.Rectangle(280,0,70,70),
             new Microsoft.Xna.Framework.Rectangle(0,70,70,70),new Microsoft.Xna.Framework.Rectangle(70,70,70,70), new Microsoft.Xna.Framework.Rectangle(140,70,70,70),new Microsoft.Xna.Framework.Rectangle(210,70,70,70), new Microsoft.Xna.Framework.Rectangle(280,70,70,70)
        };

        /// <summary>
        /// Twenty tags; "furniture\\bed" appears at three indices (1, 17 and 18), so a tag cannot
        /// be mapped back to a single index.
        /// </summary>
        public static string[] furnitureTag =
        {
            "furniture\\wallpaper",
            "furniture\\bed",
            "furniture\\kitchen",
            "furniture\\bath",
            "furniture\\air",
            "furniture\\audio",
            "furniture\\tv",
            "furniture\\desk",
            "furniture\\computer",
            "furniture\\sports",
            "furniture\\book",
            "furniture\\fashion",
            "furniture\\deco",
            "furniture\\altar",
            "furniture\\hobby",
            "furniture\\symbol",
            "furniture\\medicine",
            "furniture\\bed",
            "furniture\\bed",
            "furniture\\furni_etc"
        };

        /// <summary>
        /// Resets one furniture slot to its Shurui 0 value. Slots below FurnitureChoiceNum get
        /// (slot+1)*100, e.g. slot 3 becomes 400. Later slots all get FurnitureShurui*100. The
        /// room's value is recalculated afterwards so that it no longer counts the removed piece.
        /// </summary>
        public static void deleteRoomFurniture(int roomNum, int furniture)
        {
            if (furniture >= Setting.FurnitureChoiceNum)
                MyGameData.mansion.rooms[roomNum].furnitures[furniture] = Setting.FurnitureShurui * 100;
            else
                MyGameData.mansion.rooms[roomNum].furnitures[furniture] = (furniture + 1) * 100;
            MyGameData.mansion.rooms[roomNum].calkKati();
        }

        /// <summary>
        /// Meal desire grows with missing health scaled by (1.5 - brave), plus a desire-based base.
        /// Example: hitpoint 50 of 100, brave 0.5, desire 0.5 gives 0.5*1.0*300 + 0.675*300 = 150 +
        /// 202.5 = 352.5.
        /// </summary>
        public static float calcEat(ref AgentState state)
        {
            return (1 - state.hitpoint / state.hitpoint_max) * (1.5f - state.atr_brave) * 300 + (state.atr_desire * 0.65f + 0.35f) * 300;
        }

        /// <summary>
        /// Health rises at recover per unit of gameTime and is clamped to the maximum. The one-hour
        /// duration passed to finishInRoom differs from doRegain's quarter hour.
        /// </summary>
        public static void doEat(float recover, ref AgentState state, ref double gameTime)
        {
            state.hitpoint += (float)(recover * gameTime);
            if (state.hitpoint > state.hitpoint_max) state.hitpoint = state.hitpoint_max;
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        /// <summary>
        /// Returns the full recover value only when the missing health is at least recover*(0.6 +
        /// 0.4*brave). Example: recover 20 and brave 0.5 need 16 missing. Otherwise an agent at
        /// half health or below still scores 5, and any other agent scores 0.
        /// </summary>
        public static float calcRegain(ref AgentState state, float recover)
        {
            if (state.hitpoint_max-state.hitpoint >= recover* (0.6f+state.atr_brave*0.4f)) return recover;
            else if (state.hitpoint <= state.hitpoint_max * 0.5f) return 5f;
            else return 0;
        }

        public static void startRegain(ref AgentState state)
        {
            AnimationUpdate.ChangeState(ref MyGameData.mansion.rooms[state.roomNum].roomAnim, AnimationState.Bed);
        }

        /// <summary>
        /// Spreads recover over a quarter hour, so the rate per gameTime unit is recover divided by
        /// TimeHour/4. Health is capped at the maximum.
        /// </summary>
        public static void doRegain(float recover, ref AgentState state, ref double gameTime)
        {
            state.hitpoint += (float)(recover / (Setting.TimeHour/4) * gameTime);
            if (state.hitpoint > state.hitpoint_max) state.hitpoint = state.hitpoint_max;
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 4);
        }

        /// <summary>
        /// Under 30% health the score is a fixed 10000. That is far above the formula's result,
        /// which for attributes between 0 and 1 is at most 1.5*1000 + 1.0*300 = 1800.
        /// </summary>
        public static float calcSleep(ref AgentState state)
        {
            float power;
            if (state.hitpoint / state.hitpoint_max < 0.3f) power = 10000f;
            else power = (1 - state.hitpoint / state.hitpoint_max) * (1.5f - state.atr_brave) * 1000 + ((1 - state.atr_active) * 0.6f + state.atr_desire * 0.3f + 0.1f)*300;
            return power;
        }

        /// <summary>
        /// Sleep has no fixed end. Once tick passes one hour, an agent that should work wakes with
        /// probability 1 - playful, or else tick resets and it tries again an hour later. Other
        /// agents sleep until tick passes six hours.
        /// </summary>
        public static void doSleep(float recover, ref AgentState state, ref double gameTime)
        {
            state.hitpoint+=(float)(recover * gameTime);
            if (state.hitpoint > state.hitpoint_max) state.hitpoint = state.hitpoint_max;
            if (state.tick > Setting.TimeHour)
            {
                if (AgentControl.shouldWork(state.vocation))
                {
                    if (Setting.rand.NextDouble() < 1f - state.atr_playful)
                    {
                        state.inRoomDoing.id = -1;
                        state.doRoom = AgentRoomDoing.Other;
                        state.tick = 0;
                    }
                    else state.tick = 0;
                }
                else
                {
                    if (state.tick > Setting.TimeHour * 6)
                    {
                        state.inRoomDoing.id = -1;
                        state.doRoom = AgentRoomDoing.Other;
                        state.tick = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Scores zero unless the lover exists, is waiting indoors doing Other, and both partners
        /// are above half health. Otherwise the two desire/playful terms plus loveBonus are capped
        /// at 2 and scaled by 250, then multiplied by the partner's charm (personal plus species
        /// plus bonus) capped at 1. Example: both partners at desire 0.5 and playful 0.5 give 0.55
        /// + 0.55 = 1.1, so 275 at full charm.
        /// </summary>
        public static float calcLove(ref AgentState state, float loveBonus)
        {
            AgentState partnerState = AgentControl.getStateFromSerial(state.lover);
            if(partnerState!=null && partnerState.move==AgentMove.InDoorWait && partnerState.doRoom==AgentRoomDoing.Other && state.hitpoint/state.hitpoint_max > 0.5f && partnerState.hitpoint/partnerState.hitpoint_max > 0.5f)
            {
                return Math.Min(0.1f + state.atr_desire * 0.6f + state.atr_playful * 0.3f + (0.1f + partnerState.atr_desire * 0.6f + partnerState.atr_playful * 0.3f) + loveBonus, 2) * 0.5f * 500 * Math.Min(partnerState.atr_charm+AgentDatas.MonsterData[(int)partnerState.id].Atr_Charm+loveBonus,1);
            }
            else return 0;
        }

        /// <summary>
        /// Puts the partner on the same furniture use with a fresh tick so both sides run the love
        /// phase together. The partner is looked up without a null check, so calcLove's non-zero
        /// score must come first.
        /// </summary>
        public static void startLove(ref AgentState state)
        {
            state.doRoom = AgentRoomDoing.Love;
            AgentState partnerState = AgentControl.getStateFromSerial(state.lover);
            partnerState.inRoomDoing = state.inRoomDoing;
            partnerState.tick = 0;
            partnerState.doRoom = AgentRoomDoing.Love;
            AnimationUpdate.ChangeState(ref MyGameData.mansion.rooms[state.roomNum].roomAnim, AnimationState.Love);
        }

        /// <summary>
        /// Health drains during love but never drops below 20% of the maximum. After two hours the
        /// outcome is settled once, and this agent always returns to Other with tick 0.
        /// </summary>
        public static void doLove(float reduceRate, ref AgentState state, ref double gameTime)
        {
            state.hitpoint -= (float)(reduceRate * gameTime);
            if (state.hitpoint < state.hitpoint_max * 0.2)
                state.hitpoint = state.hitpoint_max * 0.2f;
            if (state.tick > Setting.TimeHour * 2)
            {
                AgentState partnerState = AgentControl.getStateFromSerial(state.lover);

                // A child is only possible while the partner is still on the same furniture id and
                // use type and is waiting indoors.
                if (partnerState!= null && partnerState.inRoomDoing.id == state.inRoomDoing.id && partnerState.inRoomDoing.useType==state.inRoomDoing.useType && partnerState.move == AgentMove.InDoorWait)
                {
                    if (MyGameData.mansion.rooms[state.roomNum].families.Count < Setting.MaxFamilyPerRoom)
                    {
                        int specialFurni = -1;
                        bool mushroomDayo = false;
                        // Scans the purchasable slots. A loveFlag 2 piece (the last one found is
                        // kept) guarantees the birth roll and is consumed. A loveFlag 3 piece
                        // changes the child.
                        for(int i = 0; i < Setting.FurnitureCanBuy; i++)
                        {
                            if(MyGameData.mansion.rooms[state.roomNum].furnitures[i]%100>0)
                            {
                                if (Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[state.roomNum].furnitures[i]]].loveFlag == 2)
                                    specialFurni = i;
                                else if (Language.furniture[TempData.furnitureDict[MyGameData.mansion.rooms[state.roomNum].furnitures[i]]].loveFlag == 3)
                                    mushroomDayo = true;
                            }
                        }
                        // ChildRate is read as a percentage against Next(100). Example: ChildRate
                        // 30 succeeds when the roll is 0 to 29.
                        if (Setting.rand.Next(100) < Setting.ChildRate||specialFurni>=0)
                        {
                            // At most one child per room: an existing child in the family blocks
                            // the birth even after a successful roll.
                            bool noChildInRoom = true;
                            foreach (int x in MyGameData.mansion.rooms[state.roomNum].families)
                            {
                                if (AgentControl.getStateFromSerial(x).isChild)
                                {
                                    noChildInRoom = false;
                                    break;
                                }
                            }
                            if (noChildInRoom)
                            {
                                if(specialFurni>=0)
                                {
                                    deleteRoomFurniture(state.roomNum, specialFurni);
                                }
                                // The new agent is built from whichever partner has sex 1.
                                if (state.sex == 1)
                                    MyGameData.addAgents.Add(new MonsterAgent(ref state));
                                else
                                    MyGameData.addAgents.Add(new MonsterAgent(ref partnerState));
                                EventControl.AddScreen(MyGameData.mansion.rooms[state.roomNum].roomName + Language.Mes_eventChildBorn, 1);
                                AnimationUpdate.ChangeState(ref MyGameData.mansion.rooms[state.roomNum].roomAnim, AnimationState.Good);
                                MyGameData.maouData.MonsterJoinNum++;
                                MyGameData.maouData.MonsterBornNum++;
                                MyGameData.maouData.AddTutorial(new int[] { 27 });
                                Sound.PlaySE("FindLove");
                                // The mushroom variant rewrites the agent just appended to
                                // addAgents. It sets species 21, attack 1 and both defences 0, and
                                // lowers the room's satisfaction. A normal birth raises
                                // satisfaction instead.
                                if (mushroomDayo)
                                {
                                    MyGameData.addAgents[MyGameData.addAgents.Count - 1].State.id = 21;//きのこ二世
                                    MyGameData.maouData.MonsterSpawn[21] = true;
                                    MyGameData.maouData.MonsterJoin[21]++;
                                    MyGameData.addAgents[MyGameData.addAgents.Count - 1].State.attackpower = 1f;
                                    MyGameData.addAgents[MyGameData.addAgents.Count - 1].State.defence = 0f;
                                    MyGameData.addAgents[MyGameData.addAgents.Count - 1].State.defenceFar = 0f;
                                    MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.1f);
                                }
                                else
                                {
                                    MyGameData.maouData.MonsterJoin[(int)state.id]++;
                                    MyGameData.mansion.rooms[state.roomNum].calkManzoku(0.05f);
                                }
                            }
                        }
                    }
                    // The partner is released only when it passed the same-use check. Otherwise it
                    // is left in its own state.
                    partnerState.inRoomDoing.id = -1;
                    partnerState.doRoom = AgentRoomDoing.Other;
                    partnerState.tick = 0;
                }
                state.inRoomDoing.id = -1;
                state.doRoom = AgentRoomDoing.Other;
                state.tick = 0;
            }
        }

        /// <summary>
        /// Sickness weight is the distance of the species' Atr_Hot from center beyond the tolerance
        /// addline. Example: Atr_Hot 0.9, center 0.5 and addline 0.2 give 0.2, while a distance up
        /// to 0.2 gives 0.
        /// </summary>
        public static float calcDisease(ref AgentState state, float center, float addline)
        {
            if (Math.Abs(AgentDatas.MonsterData[(int)state.id].Atr_Hot - center) >= addline)
                return Math.Abs(AgentDatas.MonsterData[(int)state.id].Atr_Hot - center) - addline;
            return 0;
        }

        public static void startDisease(ref AgentState state)
        {
            state.doRoom = AgentRoomDoing.Sick;
            MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.03f);
            AnimationUpdate.ChangeState(ref MyGameData.mansion.rooms[state.roomNum].roomAnim, AnimationState.Sad);
            // The "#" placeholder in the illness message is replaced with the agent's personal
            // name.
            EventControl.AddScreen(MyGameData.mansion.rooms[state.roomNum].roomName + Language.Mes_eventIll.Replace("#", state.personalName), 1);
            Sound.PlaySE("Ill");
            MyGameData.maouData.AddTutorial(new int[] { 15 });
        }

        /// <summary>
        /// Health drains with no floor while sick. Every four hours of tick there is a one-in-three
        /// chance of recovering, and tick resets whether or not the agent recovers.
        /// </summary>
        public static void doDisease(ref AgentState state, ref double gameTime)
        {
            state.hitpoint -= (float)(Setting.DiseaseReduceRate * gameTime);
            if(state.tick > Setting.TimeHour * 4)
            {
                if (Setting.rand.NextDouble() < 0.33)
                {
                    state.inRoomDoing.id = -1;
                    state.doRoom = AgentRoomDoing.Other;
                }
                state.tick = 0;
            }    
        }

        /// <summary>
        /// Exercise ends after two hours, or earlier once health falls below a quarter of the
        /// maximum.
        /// </summary>
        public static void doExercise(ref AgentState state, float reduceRate,ref double gameTime)
        {
            state.hitpoint -= (float)(reduceRate * gameTime);
            if (state.tick > Setting.TimeHour*2 || state.hitpoint < state.hitpoint_max*0.25f)
            {
                state.inRoomDoing.id = -1;
                state.doRoom = AgentRoomDoing.Other;
                state.tick = 0;
            }
        }

        /// <summary>
        /// Reads only the Shurui of furniture slot 4. Shurui 1, 2, 3 and 4 map to 0.4, 0.5, 1 and
        /// 0, and any other value (including 0) gives 0.5.
        /// </summary>
        public static float checkTemperature(ref AgentState state)
        {
            if (MyGameData.mansion.rooms[state.roomNum].furnitures[4] % 100 == 1) return 0.4f;
            else if (MyGameData.mansion.rooms[state.roomNum].furnitures[4] % 100 == 2) return 0.5f;
            else if (MyGameData.mansion.rooms[state.roomNum].furnitures[4] % 100 == 3) return 1f;
            else if(MyGameData.mansion.rooms[state.roomNum].furnitures[4] % 100 == 4) return 0f;
            return 0.5f;
        }
    }

    /// <summary>
    /// One catalogue entry. Its behaviour is supplied as delegates: mood, use selection, start,
    /// per-tick action, message and availability. CanSelect defaults to always true.
    /// </summary>
    public class Furniture
    {
        public int id;//種類(==配列番号)
        public string Name;//名称
        public int Nedan;//値段
        public string Description;//装飾値
        public Func<AgentState, float> CalkMood;
        public List<Func<AgentState, float>> SelectUse = new List<Func<AgentState, float>>();//使うときの価値
        public List<Action<AgentState>> UseStart = new List<Action<AgentState>>();//使う時の動作
        public List<Action<AgentState, double>> UseDoing = new List<Action<AgentState, double>>();//使っている時の動作
        public Func<bool> CanSelect = () => true; 
        public bool inFight;
        public bool oneTime;
        public double naturePower;//暴走すると増える
        public float harePower;//派手度
        public int loveFlag;
        public bool bombFlag;
        public bool kinbakuFlag;//特別設備

        public List<Func<AgentState, string>> UseMes = new List<Func<AgentState, string>>();//使っている時のメッセージ

        /// <summary>
        /// Type is the hundreds part of id. Example: id 305 gives Type 3.
        /// </summary>
        public int Type
        {
            get { return id / 100; }
        }
        /// <summary>
        /// Shurui is id modulo 100. Example: id 305 gives Shurui 5, and 0 is the value
        /// deleteRoomFurniture writes for an emptied slot.
        /// </summary>
        public int Shurui
        {
            get { return id % 100; }
        }
    }

    /// <summary>
    /// Records which furniture id and use type an agent is engaged in and the chosen power. An id
    /// of -1 is the idle value that every finished use writes back.
    /// </summary>
    public class FurnitureUse
    {
        public int id;
        public int useType;
        public float power;

        public FurnitureUse()
        {
            id = -1;
            useType = 0;
            power = 0;
        }
        public FurnitureUse(int tId, int tUse, float tPower)
        {
            id = tId;
            useType = tUse;
            power = tPower;
        }
    }
}
