/*
 * Holds the handlers for resident actions on wall items, several kinds of sleeping furniture and a
 * cheap fridge, grouped under one name with msg, calc, start, do and pref prefixes. msg returns
 * the status text for a resident doing the action, calc returns its score, start runs when the
 * action begins, do runs with the current game time while it continues, and pref returns a weight
 * built from the resident's trait values. Sleep and love actions hand their scoring and per-update
 * work to FurnitureData, passing a rate or bonus for each piece of furniture. Shorter actions,
 * such as jumping or looking at the mural, end through AgentControl.finishInRoom after a fixed
 * span of game time. Sleep messages read tick, hitpoints and inRoomDoing.power, and return the
 * first line whose condition matches.
 */
namespace Maison
{
    using Microsoft.Xna.Framework;
    using System;

    /// <summary>
    /// 入居者の行動で表示されるメッセージと、入居者の動作、行動のスコア計算
    /// </summary>
    public static partial class Language
    {
        /// <summary>
        /// Gives a resident a vocation, with a chance that shrinks as playfulness rises. The chance
        /// is (1 - atr_playful) * 0.07 + 0.03: 0.10 at playful 0, 0.065 at 0.5 and 0.03 at 1. On
        /// success the resident is announced on screen with the new vocation's name.
        /// </summary>
        private static void changeVocationFromNone(AgentState state)
        {
            // NextDouble is uniform in [0, 1), so the comparison succeeds with exactly the
            // computed chance.
            if (Setting.rand.NextDouble() < (1f - state.atr_playful) * 0.07 + 0.03)
            {
                // Rerolls until the pick is allowed. Indices 0, 0x1b, 0x6c and 0x6d are always
                // rejected. A vocation with GetMoney of 200 or more is rejected 99% of the time,
                // so such a pick survives a single roll with chance 0.01.
                do
                {
                    state.vocation = Setting.rand.Next(MonsterVocation.Length);
                }
                while ((((state.vocation == 0) || (state.vocation == 0x1b)) || ((state.vocation == 0x6c) || ((state.vocation == 0x6d) || ((MonsterVocation[state.vocation].GetMoney >= 200) && (Setting.rand.NextDouble() < 0.99))))));
                // Mes_vocChangedFromNone holds a "#" placeholder, which is replaced by the
                // vocation name, and the resident's personalName is put in front before the text
                // goes to EventControl.AddScreen.
                EventControl.AddScreen(state.personalName + Mes_vocChangedFromNone.Replace("#", MonsterVocation[state.vocation].Name), 1);
            }
        }

        private static string msgDirtyWall(AgentState state)
        {
            return "壁の汚れを気にしてます";
        }

        /// <summary>
        /// Scores the dirty-wall reaction only for residents with atr_clean strictly above 0.55.
        /// The score is 500 times atr_clean, so 0.8 gives 400, while 0.55 exactly gives 0.
        /// </summary>
        private static float calcDirtyWall(AgentState state)
        {
            return ((state.atr_clean > 0.55f) ? (500f * state.atr_clean) : 0f);
        }

        private static void startDirtyWall(AgentState state)
        {
            // Lowers the room's satisfaction in proportion to cleanliness, for example by 0.008 at
            // atr_clean 0.8, through the room at state.roomNum in the mansion.
            MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.01f * state.atr_clean);
        }

        private static void doDirtyWall(AgentState state, double gameTime)
        {
            // Ends the reaction after half of Setting.TimeHour of game time.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2.0);
        }

        private static float prefDirtyWall(AgentState state)
        {
            // Tidy residents weigh this low: atr_clean 0.8 gives 0.2.
            return (1f - state.atr_clean);
        }

        private static string msgDecor1(AgentState state)
        {
            return "";
        }

        private static float calcDecor1(AgentState state)
        {
            return 0f;
        }

        private static void startDecor1(AgentState state)
        {
        }

        private static void doDecor1(AgentState state, double gameTime)
        {
        }

        /// <summary>
        /// Ranges from 0.65 at playful 0 down to 0.35 at playful 1, so no resident gets less than
        /// 0.35.
        /// </summary>
        private static float prefDecor1(AgentState state)
        {
            return (0.35f + ((1f - state.atr_playful) * 0.3f));
        }

        private static string msgDecor2(AgentState state)
        {
            return "";
        }

        private static float calcDecor2(AgentState state)
        {
            return 0f;
        }

        private static void startDecor2(AgentState state)
        {
        }

        private static void doDecor2(AgentState state, double gameTime)
        {
        }

        private static float prefDecor2(AgentState state)
        {
            // Cut off at or below 0.6: playful 0.6 gives 0, while 0.7 gives 0.7.
            return ((state.atr_playful > 0.6f) ? state.atr_playful : 0f);
        }

        private static string msgDecor3(AgentState state)
        {
            return "";
        }

        private static float calcDecor3(AgentState state)
        {
            return 0f;
        }

        private static void startDecor3(AgentState state)
        {
        }

        private static void doDecor3(AgentState state, double gameTime)
        {
        }

        private static float prefDecor3(AgentState state)
        {
            // Only residents braver than 0.6 score, mixing the species' Atr_Hot from
            // AgentDatas.MonsterData, looked up by (int)state.id, with bravery at 0.4/0.6. For
            // example, brave 0.8 with Atr_Hot 0.5 gives 0.2 + 0.48 = 0.68.
            return ((state.atr_brave > 0.6f) ? (AgentDatas.MonsterData[(int)state.id].Atr_Hot * 0.4f) + (state.atr_brave * 0.6f) : 0f);
        }

        private static string msgDecor4(AgentState state)
        {
            return "";
        }

        private static float calcDecor4(AgentState state)
        {
            return 0f;
        }

        private static void startDecor4(AgentState state)
        {
        }

        private static void doDecor4(AgentState state, double gameTime)
        {
        }

        private static float prefDecor4(AgentState state)
        {
            // Same threshold pattern as bravery and playfulness: atr_clean must exceed 0.6, and
            // the weight is then atr_clean itself.
            return ((state.atr_clean > 0.6f) ? state.atr_clean : 0f);
        }

        private static string msgDecor5(AgentState state)
        {
            return "";
        }

        private static float calcDecor5(AgentState state)
        {
            return 0f;
        }

        private static void startDecor5(AgentState state)
        {
        }

        private static void doDecor5(AgentState state, double gameTime)
        {
        }

        private static float prefDecor5(AgentState state)
        {
            // Favors inactive, low-desire residents. Species data with Shuzoku equal to 2 also
            // gets a 0.4 floor: at active = desire = 1 that branch gives 0.4 and the other gives
            // 0. At active = desire = 0 both give 1.0.
            return ((AgentDatas.MonsterData[(int)state.id].Shuzoku == 2) ? ((0.4f + ((1f - state.atr_active) * 0.35f)) + ((1f - state.atr_desire) * 0.25f)) : (((1f - state.atr_active) * 0.6f) + ((1f - state.atr_desire) * 0.4f)));
        }

        private static string msgDecor6(AgentState state)
        {
            return "";
        }

        private static float calcDecor6(AgentState state)
        {
            return 0f;
        }

        private static void startDecor6(AgentState state)
        {
        }

        private static void doDecor6(AgentState state, double gameTime)
        {
        }

        private static float prefDecor6(AgentState state)
        {
            // Children always get 0. Adults need atr_desire above 0.7, and then the weight equals
            // that desire.
            return (state.isChild ? 0f : ((state.atr_desire > 0.7f) ? state.atr_desire : 0f));
        }

        private static string msgDecor7(AgentState state)
        {
            return "";
        }

        private static float calcDecor7(AgentState state)
        {
            return 0f;
        }

        private static void startDecor7(AgentState state)
        {
        }

        private static void doDecor7(AgentState state, double gameTime)
        {
        }

        private static float prefDecor7(AgentState state)
        {
            // When the species' Wea_Yoru exceeds 1, the weight runs 0.5 to 1.0 with charm.
            // Otherwise it is charm * 0.7 plus inactivity * 0.3, so charm 0.5 and active 0.5 give
            // 0.35 + 0.15 = 0.5.
            return ((AgentDatas.MonsterData[(int)state.id].Wea_Yoru > 1f) ? (0.5f + (state.atr_charm * 0.5f)) : ((state.atr_charm * 0.7f) + ((1f - state.atr_active) * 0.3f)));
        }

        private static string msgDecor8(AgentState state)
        {
            return "";
        }

        private static float calcDecor8(AgentState state)
        {
            return 0f;
        }

        private static void startDecor8(AgentState state)
        {
        }

        private static void doDecor8(AgentState state, double gameTime)
        {
        }

        private static float prefDecor8(AgentState state)
        {
            // Only residents with playfulness below 0.3 score, and the less playful score higher:
            // playful 0.1 gives 0.9, while 0.3 gives 0.
            return ((state.atr_playful < 0.3f) ? (1f - state.atr_playful) : 0f);
        }

        private static string msgDragonMural(AgentState state)
        {
            return "竜の壁画に見入ってます";
        }

        private static float calcDragonMural(AgentState state)
        {
            // Scales straight with bravery, up to 300 at atr_brave 1.
            return (state.atr_brave * 300f);
        }

        private static void startDragonMural(AgentState state)
        {
            // Applies a status change through AgentControl.addStatus with the arguments 5, 0.5f
            // and true when the resident starts looking.
            AgentControl.addStatus(ref state, 5, 0.5f, true);
        }

        private static void doDragonMural(AgentState state, double gameTime)
        {
            // Looking at the mural lasts a full Setting.TimeHour of game time before the action
            // ends.
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float prefDragonMural(AgentState state)
        {
            return state.atr_brave;
        }

        /// <summary>
        /// Picks the futon sleep text by checks in a fixed order, and the first match wins. The
        /// first hour of sleep always shows the plain line, then low hitpoints (under 40% of max)
        /// show exhaustion. After that, inRoomDoing.power below 0.25 or above 0.75 picks a
        /// trait-based line, with cleanliness checked before bravery.
        /// </summary>
        private static string msgFutonSleep(AgentState state)
        {
            if (state.tick < Setting.TimeHour)
            {
                return "布団で眠っています";
            }
            if (state.hitpoint < (state.hitpoint_max * 0.4f))
            {
                return "疲れ果てて眠っています";
            }
            // In this low-power band the traits are tested as clean, then brave, then playful. A
            // resident who is extreme in several of them gets the earliest one, and one with no
            // extreme trait falls through to the checks below.
            if (state.inRoomDoing.power < 0.25f)
            {
                if (state.atr_clean >= 0.8f)
                {
                    return "顔をしかめて眠ってます…";
                }
                if (state.atr_clean <= 0.2f)
                {
                    return "ハダカで寝ています";
                }
                if (state.atr_brave >= 0.8f)
                {
                    return "歯ぎしりしながら寝てます";
                }
                if (state.atr_brave <= 0.2f)
                {
                    return "布団をかぶって寝ています";
                }
                if (state.atr_playful >= 0.8f)
                {
                    return "布団にくるまって寝てます";
                }
            }
            if (state.inRoomDoing.power > 0.75f)
            {
                if (state.atr_clean >= 0.8f)
                {
                    return "布団が臭いようです…";
                }
                if (state.atr_clean <= 0.2f)
                {
                    return "ヨダレを垂らして寝てます";
                }
                if (state.atr_brave <= 0.2f)
                {
                    return "丸くなって寝ています";
                }
                if (state.atr_desire >= 0.8f)
                {
                    return "イヤラシイ夢を見てます";
                }
                if (state.atr_active <= 0.2f)
                {
                    return "惰眠をむさぼっています";
                }
                if (state.atr_playful <= 0.2f)
                {
                    return "直立不動で寝ています";
                }
            }
            // Reached only when no trait line matched. A resident with power 0.15 and all traits
            // mid-range gets the nightmare line here, while one at 0.22 goes on to the default.
            if (state.inRoomDoing.power < 0.2f)
            {
                return "悪夢にうなされてます";
            }
            // Catches power in (0.7, 0.75] and any power above 0.75 that matched no trait line.
            if (state.inRoomDoing.power > 0.7f)
            {
                return "固い布団で寝苦しそうです";
            }
            return "布団で眠っています";
        }

        private static string msgFutonLove(AgentState state)
        {
            return "愛を語っています";
        }

        private static float calcFutonSleep(AgentState state)
        {
            // Sleep scoring is the same for every bed-type item here; the items differ only in the
            // rates passed to doSleep and doLove and the bonus passed to calcLove.
            return FurnitureData.calcSleep(ref state);
        }

        private static float calcFutonLove(AgentState state)
        {
            // The second argument is this futon's love bonus, 0. The other furniture passes 0.1 to
            // 0.6.
            return FurnitureData.calcLove(ref state, 0f);
        }

        private static void startFutonSleep(AgentState state)
        {
            // Starting sleep only marks the resident as sleeping; the per-update doSleep call does
            // the work.
            state.doRoom = AgentRoomDoing.Sleep;
        }

        private static void startFutonLove(AgentState state)
        {
            FurnitureData.startLove(ref state);
        }

        private static void doFutonSleep(AgentState state, double gameTime)
        {
            // The futon passes the smallest doSleep rate of these items, 0.00045. The others range
            // from 0.0006 for the hammock to 0.01 for the recovery pod.
            FurnitureData.doSleep(0.00045f, ref state, ref gameTime);
        }

        private static void doFutonLove(AgentState state, double gameTime)
        {
            FurnitureData.doLove(0.001f, ref state, ref gameTime);
        }

        private static float prefFuton(AgentState state)
        {
            // Same weight as the dirty-wall preference: low cleanliness favors the futon.
            return (1f - state.atr_clean);
        }

        /// <summary>
        /// Same check order as the futon, but with a wider low band (power below 0.35) and a
        /// narrower high band (above 0.85). It also has more trait lines, including ones for low
        /// desire and high or low activity.
        /// </summary>
        private static string msgBedSleep(AgentState state)
        {
            if (state.tick < Setting.TimeHour)
            {
                return "ベッドで眠っています";
            }
            if (state.hitpoint < (state.hitpoint_max * 0.4f))
            {
                return "ぐったりと眠っています";
            }
            if (state.inRoomDoing.power < 0.35f)
            {
                if (state.atr_clean >= 0.8f)
                {
                    return "顔をしかめて眠ってます…";
                }
                if (state.atr_clean <= 0.2f)
                {
                    return "ハダカで寝ています";
                }
                if (state.atr_brave >= 0.8f)
                {
                    return "歯ぎしりしながら寝てます";
                }
                if (state.atr_brave <= 0.2f)
                {
                    return "夢で人間に追われてます";
                }
                if (state.atr_active >= 0.8f)
                {
                    return "ベッドから落ちて寝てます";
                }
                if (state.atr_playful >= 0.8f)
                {
                    return "枕を抱きしめて寝てます";
                }
            }
            if (state.inRoomDoing.power > 0.85f)
            {
                if (state.atr_clean >= 0.8f)
                {
                    return "すやすやと安眠してます";
                }
                if (state.atr_clean <= 0.2f)
                {
                    return "ヨダレを垂らして寝てます";
                }
                if (state.atr_brave >= 0.8f)
                {
                    return "ガッツポーズで眠ってます";
                }
                if (state.atr_brave <= 0.2f)
                {
                    return "丸くなって寝ています";
                }
                if (state.atr_desire >= 0.8f)
                {
                    return "イヤラシイ夢を見てます";
                }
                if (state.atr_desire <= 0.2f)
                {
                    return "清らかな眠りについてます";
                }
                if (state.atr_active >= 0.8f)
                {
                    return "ベッドから落ちて寝てます";
                }
                if (state.atr_active <= 0.2f)
                {
                    return "惰眠をむさぼっています";
                }
                if (state.atr_playful >= 0.8f)
                {
                    return "幸せそうに眠ってます";
                }
                if (state.atr_playful <= 0.2f)
                {
                    return "直立不動で寝ています";
                }
            }
            // Only reached when no trait line matched above. Power in [0.2, 0.35) with no extreme
            // trait gets the plain bed line instead.
            if (state.inRoomDoing.power < 0.2f)
            {
                return "悪夢にうなされてます";
            }
            // Covers power in (0.8, 0.85] and any higher power that matched no trait line.
            if (state.inRoomDoing.power > 0.8f)
            {
                return "良い夢を見てるようです";
            }
            return "ベッドで眠っています";
        }

        private static string msgBedLove(AgentState state)
        {
            return "愛を語っています";
        }

        private static string msgBedJump(AgentState state)
        {
            return "ベッドで飛びはねてます";
        }

        private static float calcBedSleep(AgentState state)
        {
            return FurnitureData.calcSleep(ref state);
        }

        private static float calcBedLove(AgentState state)
        {
            return FurnitureData.calcLove(ref state, 0f);
        }

        private static float calcBedJump(AgentState state)
        {
            // Weights playfulness three times as much as activity: playful 1 and active 0 give 75,
            // and both at 1 give 100.
            return (100f * ((state.atr_playful * 0.75f) + (state.atr_active * 0.25f)));
        }

        private static void startBedSleep(AgentState state)
        {
            state.doRoom = AgentRoomDoing.Sleep;
        }

        private static void startBedLove(AgentState state)
        {
            FurnitureData.startLove(ref state);
        }

        private static void startBedJump(AgentState state)
        {
            // Adds furniture satisfaction with the same 0.75/0.25 playful/active mix used in the
            // score, scaled by 0.001. A jump score of 75 therefore adds 0.00075.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((state.atr_playful * 0.75f) + (state.atr_active * 0.25f)), ref state);
        }

        private static void doBedSleep(AgentState state, double gameTime)
        {
            FurnitureData.doSleep(0.00075f, ref state, ref gameTime);
        }

        private static void doBedLove(AgentState state, double gameTime)
        {
            FurnitureData.doLove(0.001f, ref state, ref gameTime);
        }

        private static void doBedJump(AgentState state, double gameTime)
        {
            // A jump lasts a third of Setting.TimeHour before it ends.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        private static float prefBed(AgentState state)
        {
            // Ranges from 0.2 (desire 1, clean 0) to 1.0 (desire 0, clean 1), because the three
            // parts add up to at most 1.
            return ((0.2f + ((1f - state.atr_desire) * 0.3f)) + (state.atr_clean * 0.5f));
        }

        /// <summary>
        /// The hammock uses 0.2 and 0.8 as its trait bands, but its fallback checks use 0.2 and
        /// 0.75. Power in (0.75, 0.8], and higher power that matched no trait line, both get the
        /// fallback line just before the default.
        /// </summary>
        private static string msgHammockSleep(AgentState state)
        {
            if (state.tick < Setting.TimeHour)
            {
                return "ハンモックで眠ってます";
            }
            if (state.hitpoint < (state.hitpoint_max * 0.4f))
            {
                return "ぐったりと眠っています";
            }
            if (state.inRoomDoing.power < 0.2f)
            {
                if (state.atr_clean >= 0.8f)
                {
                    return "顔をしかめて眠ってます…";
                }
                if (state.atr_clean <= 0.2f)
                {
                    return "ハダカで寝ています";
                }
                if (state.atr_brave >= 0.8f)
                {
                    return "歯ぎしりしながら寝てます";
                }
                if (state.atr_brave <= 0.2f)
                {
                    return "夢で人間に追われてます";
                }
            }
            if (state.inRoomDoing.power > 0.8f)
            {
                if (state.atr_clean <= 0.2f)
                {
                    return "ヨダレを垂らして寝てます";
                }
                if (state.atr_brave >= 0.8f)
                {
                    return "ガッツポーズで眠ってます";
                }
                if (state.atr_desire >= 0.8f)
                {
                    return "イヤラシイ夢を見てます";
                }
                if (state.atr_active >= 0.8f)
                {
                    return "ベッドから落ちて寝てます";
                }
                if (state.atr_active <= 0.2f)
                {
                    return "惰眠をむさぼっています";
                }
                if (state.atr_playful >= 0.8f)
                {
                    return "幸せそうに眠ってます";
                }
            }
            // Low power with no matching trait ends here, since this check uses the same 0.2 bound
            // as the trait band above.
            if (state.inRoomDoing.power < 0.2f)
            {
                return "寝苦しそうに寝てます";
            }
            if (state.inRoomDoing.power > 0.75f)
            {
                return "恋の夢を見てるようです";
            }
            return "ハンモックで眠ってます";
        }

        private static string msgHammockLove(AgentState state)
        {
            return "愛を語っています";
        }

        private static float calcHammockSleep(AgentState state)
        {
            return FurnitureData.calcSleep(ref state);
        }

        private static float calcHammockLove(AgentState state)
        {
            // The hammock passes a love bonus of 0.4, the second highest after the rotating bed's
            // 0.6.
            return FurnitureData.calcLove(ref state, 0.4f);
        }

        private static void startHammockSleep(AgentState state)
        {
            state.doRoom = AgentRoomDoing.Sleep;
        }

        private static void startHammockLove(AgentState state)
        {
            FurnitureData.startLove(ref state);
        }

        private static void doHammockSleep(AgentState state, double gameTime)
        {
            FurnitureData.doSleep(0.0006f, ref state, ref gameTime);
        }

        private static void doHammockLove(AgentState state, double gameTime)
        {
            // The hammock passes a higher doLove rate than the other furniture here (0.0015
            // against 0.001, or 0.0005 for the king bed).
            FurnitureData.doLove(0.0015f, ref state, ref gameTime);
        }

        private static float prefHammock(AgentState state)
        {
            // The weights add up to 1, so residents at 1 in desire, playfulness and charm reach a
            // weight of 1.0.
            return (((state.atr_desire * 0.5f) + (state.atr_playful * 0.2f)) + (state.atr_charm * 0.3f));
        }

        /// <summary>
        /// Uses the narrowest low band of the beds (power below 0.15) for trait lines. Its
        /// fallbacks sit lower, at below 0.1 and above 0.65, so power in (0.65, 0.75] with any
        /// traits gets the happy-dream line.
        /// </summary>
        private static string msgDoubleBedSleep(AgentState state)
        {
            if (state.tick < Setting.TimeHour)
            {
                return "ダブルベッドで寝てます";
            }
            if (state.hitpoint < (state.hitpoint_max * 0.4f))
            {
                return "ぐったりと眠っています";
            }
            if (state.inRoomDoing.power < 0.15f)
            {
                if (state.atr_clean >= 0.8f)
                {
                    return "顔をしかめて眠ってます…";
                }
                if (state.atr_clean <= 0.2f)
                {
                    return "ハダカで寝ています";
                }
                if (state.atr_brave >= 0.8f)
                {
                    return "歯ぎしりしながら寝てます";
                }
                if (state.atr_brave <= 0.2f)
                {
                    return "夢で人間に追われてます";
                }
                if (state.atr_active >= 0.8f)
                {
                    return "ベッドから落ちて寝てます";
                }
                if (state.atr_playful >= 0.8f)
                {
                    return "枕を抱きしめて寝てます";
                }
            }
            if (state.inRoomDoing.power > 0.75f)
            {
                if (state.atr_clean >= 0.8f)
                {
                    return "すやすやと安眠してます";
                }
                if (state.atr_clean <= 0.2f)
                {
                    return "ヨダレを垂らして寝てます";
                }
                if (state.atr_brave >= 0.8f)
                {
                    return "ガッツポーズで眠ってます";
                }
                if (state.atr_brave <= 0.2f)
                {
                    return "丸くなって寝ています";
                }
                if (state.atr_desire >= 0.8f)
                {
                    return "イヤラシイ夢を見てます";
                }
                if (state.atr_desire <= 0.2f)
                {
                    return "清らかな眠りについてます";
                }
                if (state.atr_active >= 0.8f)
                {
                    return "ベッドから落ちて寝てます";
                }
                if (state.atr_active <= 0.2f)
                {
                    return "惰眠をむさぼっています";
                }
                if (state.atr_playful >= 0.8f)
                {
                    return "笑顔のままで眠ってます";
                }
                if (state.atr_playful <= 0.2f)
                {
                    return "直立不動で寝ています";
                }
            }
            if (state.inRoomDoing.power < 0.1f)
            {
                return "悪夢にうなされてます";
            }
            if (state.inRoomDoing.power > 0.65f)
            {
                return "幸せな夢を見てるようです";
            }
            return "ダブルベッドで寝てます";
        }

        private static string msgDoubleBedLove(AgentState state)
        {
            return "愛を語っています";
        }

        private static string msgDoubleBedJump(AgentState state)
        {
            return "ベッドで飛びはねてます";
        }

        private static float calcDoubleBedSleep(AgentState state)
        {
            return FurnitureData.calcSleep(ref state);
        }

        private static float calcDoubleBedLove(AgentState state)
        {
            return FurnitureData.calcLove(ref state, 0.1f);
        }

        private static float calcDoubleBedJump(AgentState state)
        {
            // Same 0.75/0.25 playful/active jump score as the single bed and king bed, and the
            // same formula as the rotating bed's spin.
            return (100f * ((state.atr_playful * 0.75f) + (state.atr_active * 0.25f)));
        }

        private static void startDoubleBedSleep(AgentState state)
        {
            state.doRoom = AgentRoomDoing.Sleep;
        }

        private static void startDoubleBedLove(AgentState state)
        {
            FurnitureData.startLove(ref state);
        }

        private static void startDoubleBedJump(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((state.atr_playful * 0.75f) + (state.atr_active * 0.25f)), ref state);
        }

        private static void doDoubleBedSleep(AgentState state, double gameTime)
        {
            // Passes a larger doSleep rate than the single bed (0.00125 against 0.00075).
            FurnitureData.doSleep(0.00125f, ref state, ref gameTime);
        }

        private static void doDoubleBedLove(AgentState state, double gameTime)
        {
            FurnitureData.doLove(0.001f, ref state, ref gameTime);
        }

        private static void doDoubleBedJump(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        private static float prefDoubleBed(AgentState state)
        {
            // Favors inactive, high-desire residents, from 0.2 (active 1, desire 0) to 1.0 (active
            // 0, desire 1).
            return ((0.2f + ((1f - state.atr_active) * 0.4f)) + (state.atr_desire * 0.4f));
        }

        /// <summary>
        /// Has no low-power band, so at low power it shows either the low-hitpoint line or the
        /// plain line, and never a nightmare. Above 0.75 power it tests traits, and in (0.65,
        /// 0.75], or with no trait matched, it shows the dream line.
        /// </summary>
        private static string msgRotatingBedSleep(AgentState state)
        {
            if (state.tick < Setting.TimeHour)
            {
                return "回転ベッドで眠ってます";
            }
            if (state.hitpoint < (state.hitpoint_max * 0.4f))
            {
                return "ぐったりと眠っています";
            }
            if (state.inRoomDoing.power > 0.75f)
            {
                if (state.atr_clean <= 0.2f)
                {
                    return "ハダカで寝ています";
                }
                if (state.atr_brave >= 0.8f)
                {
                    return "ガッツポーズで眠ってます";
                }
                if (state.atr_brave <= 0.2f)
                {
                    return "丸くなって寝ています";
                }
                if (state.atr_desire >= 0.8f)
                {
                    return "イヤラシイ夢を見てます";
                }
                if (state.atr_active >= 0.8f)
                {
                    return "ベッドから落ちて寝てます";
                }
                if (state.atr_active <= 0.2f)
                {
                    return "惰眠をむさぼっています";
                }
                if (state.atr_playful >= 0.8f)
                {
                    return "幸せそうに眠ってます";
                }
                if (state.atr_playful <= 0.2f)
                {
                    return "直立不動で寝ています";
                }
            }
            if (state.inRoomDoing.power > 0.65f)
            {
                return "桃色の夢を見てるようです";
            }
            return "回転ベッドで眠ってます";
        }

        private static string msgRotatingBedLove(AgentState state)
        {
            return "愛を語っています";
        }

        private static string msgRotatingBedSpin(AgentState state)
        {
            return "ベッドを回転させてます";
        }

        private static float calcRotatingBedSleep(AgentState state)
        {
            return FurnitureData.calcSleep(ref state);
        }

        private static float calcRotatingBedLove(AgentState state)
        {
            // Passes the highest love bonus among these items, 0.6.
            return FurnitureData.calcLove(ref state, 0.6f);
        }

        private static float calcRotatingBedSpin(AgentState state)
        {
            return (100f * ((state.atr_playful * 0.75f) + (state.atr_active * 0.25f)));
        }

        private static void startRotatingBedSleep(AgentState state)
        {
            state.doRoom = AgentRoomDoing.Sleep;
        }

        private static void startRotatingBedLove(AgentState state)
        {
            FurnitureData.startLove(ref state);
        }

        private static void startRotatingBedSpin(AgentState state)
        {
            // Spinning adds furniture satisfaction with the same formula as a bed jump.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((state.atr_playful * 0.75f) + (state.atr_active * 0.25f)), ref state);
        }

        private static void doRotatingBedSleep(AgentState state, double gameTime)
        {
            // Passes a doSleep rate of 0.002, above every bed except the king bed and the recovery
            // pod.
            FurnitureData.doSleep(0.002f, ref state, ref gameTime);
        }

        private static void doRotatingBedLove(AgentState state, double gameTime)
        {
            FurnitureData.doLove(0.001f, ref state, ref gameTime);
        }

        private static void doRotatingBedSpin(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        private static float prefRotatingBed(AgentState state)
        {
            // Weighted heavily toward desire. The weights 0.2, 0.65 and 0.15 add up to 1, so charm
            // 0.5, desire 1 and clean 0 give 0.1 + 0.65 + 0.15 = 0.9.
            return (((state.atr_charm * 0.2f) + (state.atr_desire * 0.65f)) + ((1f - state.atr_clean) * 0.15f));
        }

        private static string msgRecoveryPod(AgentState state)
        {
            if (state.tick < Setting.TimeHour)
            {
                return "回復ポッドに入ってます";
            }
            // After the first hour, the text depends only on whether hitpoints are still below
            // max, not on inRoomDoing.power.
            if (state.hitpoint < state.hitpoint_max)
            {
                return "回復ポッドで治療中です";
            }
            return "回復ポッドで眠ってます";
        }

        private static float calcRecoveryPod(AgentState state)
        {
            // Scores only residents under 90% of max hitpoints. With max 100, a resident at 95
            // scores 0 and one at 85 gets the usual sleep score.
            return ((state.hitpoint < (state.hitpoint_max * 0.9f)) ? FurnitureData.calcSleep(ref state) : 0f);
        }

        private static void startRecoveryPod(AgentState state)
        {
            state.doRoom = AgentRoomDoing.Sleep;
        }

        /// <summary>
        /// Ends the stay itself once hitpoints reach max, rather than through finishInRoom. It does
        /// this by clearing inRoomDoing.id to -1, setting doRoom back to Other and resetting tick
        /// to 0.
        /// </summary>
        private static void doRecoveryPod(AgentState state, double gameTime)
        {
            if (state.hitpoint >= state.hitpoint_max)
            {
                state.inRoomDoing.id = -1;
                state.doRoom = AgentRoomDoing.Other;
                state.tick = 0.0;
            }
            else
            {
                // Still healing: passes the largest doSleep rate of all the furniture here, 0.01.
                FurnitureData.doSleep(0.01f, ref state, ref gameTime);
            }
        }

        private static float prefRecoveryPod(AgentState state)
        {
            // Ranges from 0.1 (brave 0, playful 1) to 1.0 (brave 1, playful 0).
            return (((0.1f + (state.atr_brave * 0.6f)) + ((1f - state.atr_playful) * 0.3f)));
        }

        /// <summary>
        /// Like the rotating bed, it has no low-power band, but its high-power trait list also
        /// checks cleanliness first. Power above 0.65 with no trait match gets the bliss line, and
        /// anything else gets the king's-mood line rather than the opening line.
        /// </summary>
        private static string msgKingBedSleep(AgentState state)
        {
            if (state.tick < Setting.TimeHour)
            {
                return "王様ベッドで眠ってます";
            }
            if (state.hitpoint < (state.hitpoint_max * 0.4f))
            {
                return "ぐったりと眠っています";
            }
            if (state.inRoomDoing.power > 0.75f)
            {
                if (state.atr_clean >= 0.8f)
                {
                    return "すやすやと安眠してます";
                }
                if (state.atr_clean <= 0.2f)
                {
                    return "ハダカで寝ています";
                }
                if (state.atr_brave >= 0.8f)
                {
                    return "ガッツポーズで眠ってます";
                }
                if (state.atr_brave <= 0.2f)
                {
                    return "丸くなって寝ています";
                }
                if (state.atr_desire >= 0.8f)
                {
                    return "イヤラシイ夢を見てます";
                }
                if (state.atr_desire <= 0.2f)
                {
                    return "清らかな眠りについてます";
                }
                if (state.atr_active >= 0.8f)
                {
                    return "ベッドから落ちて寝てます";
                }
                if (state.atr_active <= 0.2f)
                {
                    return "惰眠をむさぼっています";
                }
                if (state.atr_playful >= 0.8f)
                {
                    return "幸せそうに眠ってます";
                }
                if (state.atr_playful <= 0.2f)
                {
                    return "直立不動で寝ています";
                }
            }
            if (state.inRoomDoing.power > 0.65f)
            {
                return "至福の夢を見てるようです";
            }
            return "王様気分で眠ってます";
        }

        private static string msgKingBedLove(AgentState state)
        {
            return "愛を語っています";
        }

        private static string msgKingBedJump(AgentState state)
        {
            return "ベッドで飛びはねてます";
        }

        private static float calcKingBedSleep(AgentState state)
        {
            return FurnitureData.calcSleep(ref state);
        }

        private static float calcKingBedLove(AgentState state)
        {
            return FurnitureData.calcLove(ref state, 0.1f);
        }

        private static float calcKingBedJump(AgentState state)
        {
            return (100f * ((state.atr_playful * 0.75f) + (state.atr_active * 0.25f)));
        }

        private static void startKingBedSleep(AgentState state)
        {
            state.doRoom = AgentRoomDoing.Sleep;
        }

        private static void startKingBedLove(AgentState state)
        {
            FurnitureData.startLove(ref state);
        }

        private static void startKingBedJump(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((state.atr_playful * 0.75f) + (state.atr_active * 0.25f)), ref state);
        }

        private static void doKingBedSleep(AgentState state, double gameTime)
        {
            // The king bed passes a doSleep rate of 0.0045, second only to the recovery pod.
            FurnitureData.doSleep(0.0045f, ref state, ref gameTime);
        }

        private static void doKingBedLove(AgentState state, double gameTime)
        {
            // Passes the lowest doLove rate of these items, 0.0005.
            FurnitureData.doLove(0.0005f, ref state, ref gameTime);
        }

        private static void doKingBedJump(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3.0);
        }

        private static float prefKingBed(AgentState state)
        {
            // Favors inactive residents most, from 0.2 (active 1, desire 0) to 1.0 (active 0,
            // desire 1).
            return ((0.2f + (((1f - state.atr_active) * 0.5f))) + (state.atr_desire * 0.3f));
        }

        private static string msgCheapFridgeEat(AgentState state)
        {
            return "冷食を嫌そうに食べてます";
        }

        private static string msgCheapFridgeDrink(AgentState state)
        {
            return "ぬるいコーラを飲んでます";
        }

        private static float calcCheapFridgeEat(AgentState state)
        {
            // The cheap fridge halves the shared eating score, so a calcEat score of 80 becomes
            // 40.
            return (FurnitureData.calcEat(ref state) / 2f);
        }
    }
}
