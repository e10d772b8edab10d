/*
 * Defines, for each piece of furniture, the activity hooks a resident agent runs: a fixed status
 * text (msg…), a desire score (calc…) built as a scale times a weighted mix of the agent's atr_*
 * attributes, a one-time effect on start (start…), a per-update step (do…) and a preference value
 * (pref…). Start hooks either add to room satisfaction through calkKaguManzoku on the agent's
 * current room, or raise an AgentAbility through AgentControl.addStatus. Most do hooks hand a time
 * span in Setting.TimeHour units to AgentControl.finishInRoom, while the exercise gear calls
 * FurnitureData.doExercise instead. Sibling actions on one item share a single pref method.
 */
namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// ディスコ
        /// </summary>
        private static void startWallTv(AgentState state)
        {
            // The satisfaction step is 0.0075 times the same weighted mix that prefWallTv returns as the
            // preference, so residents who like the activity also gain more from it, e.g. playful
            // 1, active 0 gives 0.0075 * 1.0.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0075f * (state.atr_playful * 0.4f + (1 - state.atr_active) * 0.6f), ref state);
        }
        /// <summary>
        /// Runs on each activity update and only forwards to finishInRoom; gameTime is not read
        /// here.
        /// </summary>
        private static void doWallTv(AgentState state, double gameTime)
        {
            // The time span grows with atr_playful, e.g. playful 0.5 gives Setting.TimeHour * 1.0
            // and playful 0 gives half an hour.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f + state.atr_playful));
        }
        private static float prefWallTv(AgentState state)
        {
            return state.atr_playful * 0.4f + (1 - state.atr_active) * 0.6f;
        }
        /// <summary>
        /// Like every msg method here, returns a fixed string and ignores the agent state.
        /// </summary>
        private static string msgHomeTheater(AgentState state)
        {
            return "大迫力の映像を観てます";
        }
        /// <summary>
        /// タイムマシン
        /// </summary>
        private static float calcHomeTheater(AgentState state)
        {
            // The 0.1 term is a floor: the two weighted terms add at most 0.9, so for attributes
            // in 0..1 the score runs from 100 (playful 0, active 1) to 1000 (playful 1, active 0).
            return 1000 * (state.atr_playful * 0.4f + (1 - state.atr_active) * 0.5f + 0.1f);
        }

        /// <summary>
        /// へんないす
        /// </summary>
        private static void startHomeTheater(AgentState state)
        {
            // Same mix as prefHomeTheater, but the step scale is 0.01 against 0.0075 for the wall
            // TV, so the same resident gains a third more per start here.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_playful * 0.4f + (1 - state.atr_active) * 0.6f), ref state);
        }
        private static void doHomeTheater(AgentState state, double gameTime)
        {
            // Same playful-driven span as doWallTv.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f + state.atr_playful));
        }
        private static float prefHomeTheater(AgentState state)
        {
            return state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f;
        }
        private static string msgOrangeCrate(AgentState state)
        {
            return "みかん箱で勉強しています";
        }

        /// <summary>
        /// やすづくえ
        /// </summary>
        private static float calcOrangeCrate(AgentState state)
        {
            // Favours residents low in both atr_playful and atr_brave: playful 0 and brave 0 give
            // 500, playful 1 and brave 0 give 150, and both at 1 give 0.
            return 500f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }

        /// <summary>
        /// The desk activities raise CONCENTRATE rather than room satisfaction; the grant rises
        /// across the four desks, from 0.1 here to 0.15, 0.3 and 0.5.
        /// </summary>
        private static void startOrangeCrate(AgentState state)
        {
            AgentControl.addStatus(ref state, AgentAbility.CONCENTRATE, 0.1f);
        }
        private static void doOrangeCrate(AgentState state, double gameTime)
        {
            // A fixed two-hour span, independent of attributes; all four desks use it.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2);
        }
        private static float prefOrangeCrate(AgentState state)
        {
            // Equals calcOrangeCrate divided by 500, so this preference and the desire score move
            // together.
            return ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static string msgStudyDesk(AgentState state)
        {
            return "デスクで勉強しています";
        }
        /// <summary>
        /// デスク
        /// </summary>
        private static float calcStudyDesk(AgentState state)
        {
            // Identical score to the other three desk calc methods, so the desks differ only in
            // the CONCENTRATE amount granted on start.
            return 500f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static void startStudyDesk(AgentState state)
        {
            // Grants 0.15 CONCENTRATE, a step above the orange crate's 0.1.
            AgentControl.addStatus(ref state, AgentAbility.CONCENTRATE, 0.15f);
        }
        private static void doStudyDesk(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2);
        }
        private static float prefStudyDesk(AgentState state)
        {
            return ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static string msgOfficeDesk(AgentState state)
        {
            return "デスクでスタディ中です";
        }

        /// <summary>
        /// 本棚・双星堂
        /// </summary>
        private static float calcOfficeDesk(AgentState state)
        {
            return 500f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static void startOfficeDesk(AgentState state)
        {
            // Grants 0.3 CONCENTRATE, twice the study desk's amount.
            AgentControl.addStatus(ref state, AgentAbility.CONCENTRATE, 0.3f);
        }
        private static void doOfficeDesk(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2);
        }
        private static float prefOfficeDesk(AgentState state)
        {
            // Same mix as every other desk preference.
            return ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static string msgWritingDesk(AgentState state)
        {
            return "格調高く学んでおります";
        }

        /// <summary>
        /// 財閥
        /// </summary>
        private static float calcWritingDesk(AgentState state)
        {
            return 500f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static void startWritingDesk(AgentState state)
        {
            // Grants 0.5 CONCENTRATE, the largest of the four desks.
            AgentControl.addStatus(ref state, AgentAbility.CONCENTRATE, 0.5f);
        }
        private static void doWritingDesk(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2);
        }
        private static float prefWritingDesk(AgentState state)
        {
            return ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static string msgPocketComputer(AgentState state)
        {
            return "ポケコンで遊んでます";
        }

        /// <summary>
        /// パソコン
        /// </summary>
        private static float calcPocketComputer(AgentState state)
        {
            // The desire uses atr_charm, while the satisfaction step in startPocketComputer and prefPocketComputer use atr_brave;
            // these two mixes are not the same.
            return 500 * ((1 - state.atr_active) * 0.6f + (1 - state.atr_charm) * 0.4f);
        }
        /// <summary>
        /// Uses a very small satisfaction scale of 0.0005, e.g. active 0 and brave 0 give a step of
        /// only 0.0005.
        /// </summary>
        private static void startPocketComputer(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0005f * ((1 - state.atr_active) * 0.6f + (1 - state.atr_brave) * 0.4f), ref state);
        }
        private static void doPocketComputer(AgentState state, double gameTime)
        {
            // A fixed one-hour span.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static float prefPocketComputer(AgentState state)
        {
            return (1 - state.atr_active) * 0.6f + (1 - state.atr_brave) * 0.4f;
        }
        private static string msgComputerInternet(AgentState state)
        {
            return "インターネットを見てます";
        }
        /// <summary>
        /// たぁぴんぐ
        /// </summary>
        private static string msgComputerTyping(AgentState state)
        {
            return "タイピングの練習中です";
        }
        /// <summary>
        /// ぱそこん（再起動）
        /// </summary>
        private static string msgComputerRestart(AgentState state)
        {
            return "パソコンを再起動してます";
        }
        private static float calcComputerInternet(AgentState state)
        {
            // Same attribute mix as calcPocketComputer but on a 200 scale, e.g. active 0 and charm
            // 1 give 200 * 0.6 = 120.
            return 200 * ((1f - state.atr_active) * 0.6f + (1 - state.atr_charm) * 0.4f);
        }
        private static float calcComputerTyping(AgentState state)
        {
            // Favours residents who are neither playful nor brave; playful 1 and brave 1 give 0.
            return 200 * ((1f - state.atr_playful) * 0.6f + (1 - state.atr_brave) * 0.4f);
        }
        private static float calcComputerRestart(AgentState state)
        {
            // Unlike the other computer actions this rises with atr_playful and atr_brave, on a
            // smaller 100 scale; playful 1 and brave 1 give 100.
            return 100 * (state.atr_playful * 0.4f + state.atr_brave * 0.6f);
        }
        private static void startComputerInternet(AgentState state)
        {
            // The step reuses calcComputerInternet's mix at 0.0015, so the same attributes drive
            // both values.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0015f * ((1 - state.atr_active) * 0.6f + (1 - state.atr_charm) * 0.4f), ref state);
        }
        private static void startComputerTyping(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0015f * ((1 - state.atr_playful) * 0.6f + (1 - state.atr_brave) * 0.4f), ref state);
        }
        private static void startComputerRestart(AgentState state)
        {
            // A constant negative step of -0.0015 that does not depend on any attribute, so
            // starting a restart always lowers satisfaction by the same amount.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(-0.0015f, ref state);
        }
        private static void doComputerInternet(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static void doComputerTyping(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static void doComputerRestart(AgentState state, double gameTime)
        {
            // A third of Setting.TimeHour; the 3d divisor makes this a double division.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3d);
        }
        private static float prefComputer(AgentState state)
        {
            // Shared preference for the internet, typing and restart actions; its mix matches
            // startPocketComputer's rather than any one of these calc methods.
            return (1 - state.atr_active) * 0.6f + (1 - state.atr_brave) * 0.4f;
        }

        /// <summary>
        /// ぷち大人パソ子
        /// </summary>
        private static string msgLaptopBlog(AgentState state)
        {
            return "ブログを更新しています";
        }
        private static string msgLaptopVideo(AgentState state)
        {
            return "パソコンで動画を見てます";
        }
        private static string msgLaptopMail(AgentState state)
        {
            return "メールを書いてます";
        }
        private static string msgLaptopVirus(AgentState state)
        {
            return "ウィルスを駆除してます…";
        }
        private static float calcLaptopBlog(AgentState state)
        {
            // Rises with atr_active and atr_charm on a 150 scale, e.g. active 1 and charm 0 give
            // 90.
            return 150 * (state.atr_active * 0.6f + state.atr_charm * 0.4f);
        }
        private static float calcLaptopVideo(AgentState state)
        {
            return 150 * (state.atr_playful * 0.6f + (1f - state.atr_active) * 0.4f);
        }
        private static float calcLaptopMail(AgentState state)
        {
            // The same mail formula and 150 scale recur for the high-end computer and the
            // supercomputer.
            return 150 * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }
        private static float calcLaptopVirus(AgentState state)
        {
            // Smallest laptop scale at 50, rising with atr_playful and atr_brave.
            return 50 * (state.atr_playful * 0.4f + state.atr_brave * 0.6f);
        }
        private static void startLaptopBlog(AgentState state)
        {
            // Each laptop step uses 0.0025 times the matching calc mix.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_active * 0.6f + state.atr_charm * 0.4f), ref state);
        }
        private static void startLaptopVideo(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f), ref state);
        }
        private static void startLaptopMail(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
        }
        private static void startLaptopVirus(AgentState state)
        {
            // Virus removal lowers satisfaction by a fixed 0.0015, like the computer restart.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(-0.0015f, ref state);
        }
        private static void doLaptopBlog(AgentState state, double gameTime)
        {
            // Half an hour, the shortest non-mail laptop span.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
        private static void doLaptopVideo(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static void doLaptopMail(AgentState state, double gameTime)
        {
            // Mail spans a third of an hour on every computer that offers it.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3d);
        }
        private static void doLaptopVirus(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static float prefLaptop(AgentState state)
        {
            // Uses the same two attributes as the mail mix but with the weights swapped: charm
            // carries 0.6 and (1 - brave) 0.4.
            return state.atr_charm * 0.6f + (1 - state.atr_brave) * 0.4f;
        }

        /// <summary>
        /// だいパソ子
        /// </summary>
        private static string msgHighEndComputerMakeGame(AgentState state)
        {
            return "ＰＣゲームを作ってます";
        }
        private static string msgHighEndComputerForum(AgentState state)
        {
            return "掲示板に書き込んでます";
        }
        private static string msgHighEndComputerMail(AgentState state)
        {
            return "メールを書いてます";
        }
        private static string msgHighEndComputerPlayGame(AgentState state)
        {
            return "ＰＣゲームをプレイ中です";
        }
        private static string msgHighEndComputerPhoto(AgentState state)
        {
            return "自分の写真を加工してます";
        }
        private static float calcHighEndComputerMakeGame(AgentState state)
        {
            // Weighted toward atr_playful, e.g. playful 1 and active 1 give 60, playful 0 and
            // active 0 give 40.
            return 100 * ((1 - state.atr_active) * 0.4f + state.atr_playful * 0.6f);
        }
        private static float calcHighEndComputerForum(AgentState state)
        {
            // Draws on atr_desire, which none of the smaller computers use.
            return 100 * ((1 - state.atr_active) * 0.6f + state.atr_desire * 0.4f);
        }
        private static float calcHighEndComputerMail(AgentState state)
        {
            return 150 * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }
        private static float calcHighEndComputerPlayGame(AgentState state)
        {
            // Same two terms as calcHighEndComputerMakeGame but with the weights swapped.
            return 100 * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }
        private static float calcHighEndComputerPhoto(AgentState state)
        {
            // Weights 0.65 and 0.35 still sum to 1; the satisfaction step in startHighEndComputerPhoto uses the same
            // mix.
            return 100 * ((1 - state.atr_charm) * 0.65f + state.atr_desire * 0.35f);
        }
        private static void startHighEndComputerMakeGame(AgentState state)
        {
            // High-end steps use 0.005, twice the laptop scale, except mail which stays at 0.0025.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_active) * 0.4f + state.atr_playful * 0.6f), ref state);
        }
        private static void startHighEndComputerForum(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_active) * 0.6f + state.atr_desire * 0.4f), ref state);
        }
        private static void startHighEndComputerMail(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
        }
        private static void startHighEndComputerPlayGame(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f), ref state);
        }
        private static void startHighEndComputerPhoto(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_charm) * 0.65f + state.atr_desire * 0.35f), ref state);
        }
        private static void doHighEndComputerMakeGame(AgentState state, double gameTime)
        {
            // Game making takes one and a half hours, the longest high-end action.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1.5f));
        }
        private static void doHighEndComputerForum(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
        private static void doHighEndComputerMail(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3d);
        }
        private static void doHighEndComputerPlayGame(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static void doHighEndComputerPhoto(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static float prefHighEndComputer(AgentState state)
        {
            // Shared by all five high-end actions; the three weights sum to 1, so for attributes
            // in 0..1 the preference stays in 0..1.
            return (1 - state.atr_active) * 0.4f + state.atr_playful * 0.3f + state.atr_desire * 0.3f;
        }

        /// <summary>
        ///  どぅーどる写真
        /// </summary>
        private static string msgSupercomputerUniverse(AgentState state)
        {
            return "ＰＣで宇宙を作ってます";
        }
        private static string msgSupercomputerAi(AgentState state)
        {
            return "人工知能と遊んでいます";
        }
        private static string msgSupercomputerCipher(AgentState state)
        {
            return "ＰＣで暗号を解読中です";
        }
        private static string msgSupercomputerMail(AgentState state)
        {
            return "メールを書いてます";
        }
        private static float calcSupercomputerUniverse(AgentState state)
        {
            // Weights 0.4, 0.2 and 0.4 sum to 1, so the desire stays within 0..100; startSupercomputerUniverse multiplies
            // the same mix by 0.01.
            return 100 * ((1 - state.atr_active) * 0.4f + (1 - state.atr_desire) * 0.2f + (1 - state.atr_playful) * 0.4f);
        }
        private static float calcSupercomputerAi(AgentState state)
        {
            // Only desire score in this file that uses atr_clean; active 0, clean 1 and brave 0
            // give the full 150.
            return 150 * ((1 - state.atr_active) * 0.4f + state.atr_clean * 0.3f + (1 - state.atr_brave) * 0.3f);
        }
        private static float calcSupercomputerCipher(AgentState state)
        {
            // Like calcSupercomputerUniverse it favours low atr_active and low atr_playful, but
            // here a high atr_desire raises the score.
            return 150 * ((1 - state.atr_active) * 0.4f + state.atr_desire * 0.3f + (1 - state.atr_playful) * 0.3f);
        }
        private static float calcSupercomputerMail(AgentState state)
        {
            return 150 * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }
        private static void startSupercomputerUniverse(AgentState state)
        {
            // The supercomputer's non-mail steps use 0.01, the largest computer scale here.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + (1 - state.atr_desire) * 0.2f + (1 - state.atr_playful) * 0.4f), ref state);
        }
        private static void startSupercomputerAi(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + state.atr_clean * 0.3f + (1 - state.atr_brave) * 0.3f), ref state);
        }
        private static void startSupercomputerCipher(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + state.atr_desire * 0.3f + (1 - state.atr_playful) * 0.3f), ref state);
        }
        private static void startSupercomputerMail(AgentState state)
        {
            // Mail keeps the same 0.0025 step on every computer.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
        }
        private static void doSupercomputerUniverse(AgentState state, double gameTime)
        {
            // One and a half hours, matching game making on the high-end computer.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1.5f));
        }
        private static void doSupercomputerAi(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1.0f));
        }
        private static void doSupercomputerCipher(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static void doSupercomputerMail(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3d);
        }
        private static float prefSupercomputer(AgentState state)
        {
            // Uses atr_brave where calcSupercomputerUniverse and startSupercomputerUniverse use atr_desire; the weights are otherwise the same.
            return (1 - state.atr_active) * 0.4f + (1 - state.atr_brave) * 0.2f + (1 - state.atr_playful) * 0.4f;
        }
        /// <summary>
        /// 縄飛び
        /// </summary>
        private static string msgJumpRope(AgentState state)
        {
            return "なわとびを跳んでます";
        }
        private static float calcJumpRope(AgentState state)
        {
            // Gated on hitpoint: the threshold is half of hitpoint_max plus a further half scaled
            // by (1 - atr_brave). With hitpoint_max 100, brave 1 needs more than 50, brave 0.5
            // needs more than 75, and brave 0 needs more than 100; when the gate fails the score
            // is 0.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * (state.atr_playful * 0.5f + state.atr_active * 0.5f) : 0f;
        }
        /// <summary>
        /// 鉄アレイ
        /// </summary>
        private static void startJumpRope(AgentState state)
        {
            // Raises HP by a flat 0.075; how much each gear raises and which stat it targets
            // differ (HP, STRENGTH, RECEPTIVENESS).
            AgentControl.addStatus(ref state, AgentAbility.HP, 0.075f);
        }
        private static void doJumpRope(AgentState state, double gameTime)
        {
            // Instead of finishInRoom, the exercise gear passes a rate of 0.0005 and gameTime to
            // doExercise; gameTime is this method's own parameter, so a change made through ref
            // stays local.
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float prefJumpRope(AgentState state)
        {
            // Same mix as the desire score behind the hitpoint gate, without the 500 scale.
            return state.atr_playful * 0.5f + state.atr_active * 0.5f;
        }
        private static string msgDumbbell(AgentState state)
        {
            return "鉄アレイで力を鍛えてます";
        }
        private static float calcDumbbell(AgentState state)
        {
            // Same hitpoint gate as the jump rope; past it, brave and active residents score
            // highest, up to 500.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * (state.atr_brave * 0.6f + state.atr_active * 0.4f) : 0f;
        }
        /// <summary>
        /// ボディービル
        /// </summary>
        private static void startDumbbell(AgentState state)
        {
            // Grants 0.125 STRENGTH; the punching bag grants 0.6 of the same ability.
            AgentControl.addStatus(ref state, AgentAbility.STRENGTH, 0.125f);
        }
        private static void doDumbbell(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float prefDumbbell(AgentState state)
        {
            return state.atr_brave * 0.6f + state.atr_active * 0.4f;
        }
        private static string msgAbsMachine(AgentState state)
        {
            return "ボディを鍛えてます";
        }
        private static float calcAbsMachine(AgentState state)
        {
            // Past the gate this favours timid, unplayful residents, although timid ones need more
            // hitpoint to pass the gate.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * ((1 - state.atr_brave) * 0.6f + (1 - state.atr_playful) * 0.4f) : 0f;
        }
        /// <summary>
        /// サンドバッグ
        /// </summary>
        private static void startAbsMachine(AgentState state)
        {
            // Grants 0.25 RECEPTIVENESS; the bench press grants 0.6.
            AgentControl.addStatus(ref state, AgentAbility.RECEPTIVENESS, 0.25f);
        }
        private static void doAbsMachine(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float prefAbsMachine(AgentState state)
        {
            return (1 - state.atr_brave) * 0.6f + (1 - state.atr_playful) * 0.4f;
        }
        private static string msgPunchingBag(AgentState state)
        {
            return "サンドバッグを叩いてます";
        }
        private static float calcPunchingBag(AgentState state)
        {
            // Identical to calcDumbbell, so these two compete equally on score and differ only in
            // the STRENGTH granted.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * (state.atr_brave * 0.6f + state.atr_active * 0.4f) : 0f;
        }
        /// <summary>
        /// ベンチ
        /// </summary>
        private static void startPunchingBag(AgentState state)
        {
            // The largest STRENGTH grant here, about five times the dumbbell's.
            AgentControl.addStatus(ref state, AgentAbility.STRENGTH, 0.6f);
        }
        private static void doPunchingBag(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float prefPunchingBag(AgentState state)
        {
            return state.atr_brave * 0.6f + state.atr_active * 0.4f;
        }
        private static string msgBenchPress(AgentState state)
        {
            return "ベンチで肉体を鍛えてます";
        }
        private static float calcBenchPress(AgentState state)
        {
            // Three weights of 0.3, 0.4 and 0.3 sum to 1; past the gate, a resident at 0 on all
            // three scores 500.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * ((1 - state.atr_brave) * 0.3f + (1 - state.atr_playful) * 0.4f + (1 - state.atr_active) * 0.3f) : 0f;
        }
        /// <summary>
        /// ひんぷるー
        /// </summary>
        private static void startBenchPress(AgentState state)
        {
            AgentControl.addStatus(ref state, AgentAbility.RECEPTIVENESS, 0.6f);
        }
        private static void doBenchPress(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float prefBenchPress(AgentState state)
        {
            return (1 - state.atr_brave) * 0.3f + (1 - state.atr_playful) * 0.4f + (1 - state.atr_active) * 0.3f;
        }
        private static string msgTreadmill(AgentState state)
        {
            return "室内でランニング中です";
        }
        private static float calcTreadmill(AgentState state)
        {
            // The only exercise score using atr_desire, where low desire helps, e.g. playful 0,
            // desire 0 and active 1 give 500.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * ((1 - state.atr_playful) * 0.3f + (1 - state.atr_desire) * 0.4f + state.atr_active * 0.3f) : 0f;
        }
        /// <summary>
        /// イカすマシーン
        /// </summary>
        private static void startTreadmill(AgentState state)
        {
            // Adds a full 1 to HP, against 0.075 for the jump rope.
            AgentControl.addStatus(ref state, AgentAbility.HP, 1f);
        }
        private static void doTreadmill(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float prefTreadmill(AgentState state)
        {
            return (1 - state.atr_playful) * 0.3f + (1 - state.atr_desire) * 0.4f + state.atr_active * 0.3f;
        }
        private static string msgMagazinesAdult(AgentState state)
        {
            return "Ｈな雑誌を読み耽ってます";
        }

        private static string msgMagazinesManga(AgentState state)
        {
            return "漫画を読んでます";
        }
        private static float calcMagazinesAdult(AgentState state)
        {
            // Children always score 0; otherwise the score is 600 times atr_desire, e.g. desire
            // 0.5 gives 300.
            return ( state.isChild ) ? 0 : 600 * state.atr_desire;
        }
        private static float calcMagazinesManga(AgentState state)
        {
            // Rises with atr_playful and falls with atr_active; playful 1 and active 0 give 400.
            return 400 * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }
        private static void startMagazinesAdult(AgentState state)
        {
            // The satisfaction step is proportional to atr_desire alone, mirroring the desire in
            // calcMagazinesAdult.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * state.atr_desire, ref state);
        }
        private static void startMagazinesManga(AgentState state)
        {
            // Steps use 0.001, half the bookshelf's 0.002 for the same mixes.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.6f + (1f - state.atr_active) * 0.4f), ref state);
        }
        private static void doMagazinesAdult(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
        private static void doMagazinesManga(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
        /// <summary>
        /// 偉人？の書
        /// </summary>
        private static float prefMagazines(AgentState state)
        {
            // The constant 0.3 is a floor, reached at desire 0 and active 1; desire 1 and active 0
            // give the top value of 1.0.
            return 0.3f + 0.2f * state.atr_desire + 0.5f * (1f - state.atr_active);
        }
        private static string msgBookshelfAdult(AgentState state)
        {
            return "Ｈな雑誌を読み耽ってます";
        }

        private static string msgBookshelfManga(AgentState state)
        {
            return "漫画を読んでます";
        }
        private static string msgBookshelfMagic(AgentState state)
        {
            return "魔力の本を読んでます";
        }
        private static float calcBookshelfAdult(AgentState state)
        {
            // Same child gate as calcMagazinesAdult, but on a 400 scale.
            return (state.isChild) ? 0 : 400 * state.atr_desire;
        }
        private static float calcBookshelfManga(AgentState state)
        {
            return 300 * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }
        private static float calcBookshelfMagic(AgentState state)
        {
            // The scale is chosen by the AttackMagic flag of the agent's MonsterData entry,
            // indexed by state.id cast to int: 300 when set, otherwise 50. Playful 0 and active 0
            // give the full scale.
            return (AgentDatas.MonsterData[(int)state.id].AttackMagic ? 300 : 50) * ((1 - state.atr_playful) * 0.8f + (1 - state.atr_active) * 0.2f);
        }
        private static void startBookshelfAdult(AgentState state)
        {
            // Twice the magazine rack's step for the same atr_desire value.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * state.atr_desire, ref state);
        }
        private static void startBookshelfManga(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * (state.atr_playful * 0.6f + (1f - state.atr_active) * 0.4f), ref state);
        }
        private static void startBookshelfMagic(AgentState state)
        {
            // Unlike the other bookshelf actions this grants 0.125 WILLPOWER instead of room
            // satisfaction.
            AgentControl.addStatus(ref state, AgentAbility.WILLPOWER, 0.125f);
        }
        private static void doBookshelfAdult(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
        private static void doBookshelfManga(AgentState state, double gameTime)
        {
            // Half an hour, matching the manga action on the magazine rack.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
    }
}
