/*
 * Each piece of furniture is driven by a small family of static handlers that share a name suffix:
 * msg returns the status text, calc returns an attraction score, pref returns a preference weight,
 * start applies the effect, and do decides when the action ends. Scores and effects come from
 * blends of the agent's atr_ attributes, often using 1 − value for the opposite trait, and
 * sometimes from per-monster entries in AgentDatas.MonsterData[state.id]. Effects write to shared
 * state under MyGameData.mansion: the satisfaction of the room at state.roomNum, the weather
 * counter harePower, and the prayer counter inori. Most do handlers call AgentControl.finishInRoom
 * with a fraction or multiple of Setting.TimeHour.
 */
namespace Maison
{
    public static partial class Language
    {
        //小説
        static void doBookshelfMagic(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour * 2); }
        /// <summary>
        /// A base of 0.3, plus up to 0.2 from desire and up to 0.5 from low activity. For example,
        /// desire 0.5 and active 0.2 give 0.3 + 0.1 + 0.4 = 0.8.
        /// </summary>
        static float prefBookshelf(AgentState state) { return 0.3f + 0.2f * state.atr_desire + 0.5f * (1f - state.atr_active); }
        static string msgStylishBookshelfNovel(AgentState state) { return "オサレな小説を読んでます"; }
        static string msgStylishBookshelfMagazine(AgentState state) { return "オサレな雑誌を読んでます"; }
        static string msgStylishBookshelfMagic(AgentState state) { return "魔力の本を読んでます"; }

        /// <summary>
        /// 350 times an even mix of low activity and low bravery. For example, active 0.2 and brave
        /// 0.6 give 0.4 + 0.2 = 0.6, so 210. startStylishBookshelfNovel reuses the same mix at a
        /// scale of 0.003.
        /// </summary>
        static float calcStylishBookshelfNovel(AgentState state) {//万歳
            return 350 * ((1f - state.atr_active) * 0.5f + (1f - state.atr_brave) * 0.5f); }
        /// <summary>
        /// Desire is weighted 0.6 and activity 0.4. A fully desirous agent with activity 0 scores
        /// 350 × 0.6 = 210.
        /// </summary>
        static float calcStylishBookshelfMagazine(AgentState state) {//歓声
            return 350 * (state.atr_desire * 0.6f + state.atr_active * 0.4f); }
        /// <summary>
        /// The base is 300 for monsters with AttackMagic and 50 otherwise, so non-casters are far
        /// less drawn. For example, playful 0.5 and active 0.5 give 0.4 + 0.1 = 0.5, which is 150
        /// for a caster or 25 for a non-caster.
        /// </summary>
        static float calcStylishBookshelfMagic(AgentState state) {//突っ込み
            return (AgentDatas.MonsterData[state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f); }

        static void startStylishBookshelfNovel(AgentState state) {
            // The room is found by state.roomNum, so that index must be valid in mansion.rooms.
            // With active 0.2 and brave 0.6 the satisfaction amount is 0.003 × 0.6 = 0.0018, and
            // the charm call after it adds a fixed 0.0025.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.003f * ((1f - state.atr_active) * 0.5f + (1f - state.atr_brave) * 0.5f), ref state);
            AgentControl.addCharm(ref state, 0.0025f); }

        static void startStylishBookshelfMagazine(AgentState state) {
            // This uses the same desire/active blend as calcStylishBookshelfMagazine, scaled to 0.003.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.003f * (state.atr_desire * 0.6f + state.atr_active * 0.4f), ref state);
            // The charm gain matches the novel, so the two options differ only in their
            // satisfaction blend.
            AgentControl.addCharm(ref state, 0.0025f); }

        static void startStylishBookshelfMagic(AgentState state) {
            // The magic book adds the lazy status instead of room satisfaction. Its 0.25 is the
            // smallest of the three magic-book amounts; the aesthetic shelf uses 0.32 and the Maou
            // library 0.85.
            AgentControl.addStatus(ref state, AgentState.states.lazy, 0.25f, false); }

        /// <summary>
        /// Novel and magazine reading end after half an hour. doStylishBookshelfMagic below and doBookshelfMagic run for
        /// two hours.
        /// </summary>
        static void doStylishBookshelfNovel(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doStylishBookshelfMagazine(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doStylishBookshelfMagic(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour * 2); }


        //耽美小説
        static float prefStylishBookshelf(AgentState state) { return 0.2f * state.atr_desire + 0.2f * (1f - state.atr_active) + 0.6f * state.atr_charm; }
        static string msgAestheticBookshelfNovel(AgentState state) { return "耽美小説を読み耽ってます"; }
        static string msgAestheticBookshelfManga(AgentState state) { return "ＢＬ漫画を読んでます"; }
        static string msgAestheticBookshelfPlantGuide(AgentState state) { return "植物図鑑を読んでます"; }
        static string msgAestheticBookshelfMagic(AgentState state) { return "魔力の本を読んでます"; }

        /// <summary>
        /// Children get 0 from all three AestheticBookshelf options below, so they are never drawn to them.
        /// </summary>
        static float calcAestheticBookshelfNovel(AgentState state) { return state.isChild ? 0f : 300 * state.atr_desire; }
        /// <summary>
        /// Manga weights low bravery at 0.6 and desire at 0.4. For example, desire 1 and brave 0.5
        /// give 0.4 + 0.3 = 0.7, so 140.
        /// </summary>
        static float calcAestheticBookshelfManga(AgentState state) { return state.isChild ? 0f : 200 * (state.atr_desire * 0.4f + (1f - state.atr_brave) * 0.6f); }
        /// <summary>
        /// The plant guide favours calm agents: low playfulness is weighted 0.7 and low activity
        /// 0.3. Playful 0 and active 0 give the maximum of 200.
        /// </summary>
        static float calcAestheticBookshelfPlantGuide(AgentState state) { return state.isChild ? 0f : 200 * ((1f - state.atr_playful) * 0.7f + (1f - state.atr_active) * 0.3f); }
        /// <summary>
        /// This formula is identical in all three magic-book calc handlers, so a change to one
        /// should be made in all of them to keep them consistent.
        /// </summary>
        static float calcAestheticBookshelfMagic(AgentState state) { return (AgentDatas.MonsterData[state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f); }

        static void startAestheticBookshelfNovel(AgentState state) {
            // The amount is 0.005 × desire; for example, desire 0.8 gives 0.004.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * state.atr_desire, ref state); }

        static void startAestheticBookshelfManga(AgentState state) {
            // This reuses the manga score's blend, so the satisfaction tracks the attraction: 140
            // attraction goes with 0.005 × 0.7 = 0.0035.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_desire * 0.4f + (1f - state.atr_brave) * 0.6f), ref state); }

        static void startAestheticBookshelfPlantGuide(AgentState state) {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_playful) * 0.7f + (1f - state.atr_active) * 0.3f), ref state); }

        /// <summary>
        /// This adds 0.32 lazy, between the stylish shelf's 0.25 and the library's 0.85.
        /// </summary>
        static void startAestheticBookshelfMagic(AgentState state) { AgentControl.addStatus(ref state, AgentState.states.lazy, 0.32f, false); }

        static void doAestheticBookshelfNovel(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doAestheticBookshelfManga(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doAestheticBookshelfPlantGuide(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        /// <summary>
        /// The magic book runs for two hours, four times as long as the half-hour reading options
        /// on this shelf.
        /// </summary>
        static void doAestheticBookshelfMagic(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour * 2); }

        //秋
        static float prefAestheticBookshelf(AgentState state) { return state.isChild ? 0f : 0.2f * state.atr_desire + (1f - state.atr_playful) * 0.4f + (1f - state.atr_active) * 0.4f; }
        static string msgMaouLibraryShunga(AgentState state) { return "春画を読み耽ってます"; }
        static string msgMaouLibraryHistory(AgentState state) { return "歴史小説に熱中してます"; }
        static string msgMaouLibraryNecronomicon(AgentState state) { return "｢根黒の未婚｣を読んでます"; }
        static string msgMaouLibraryMemoir(AgentState state) { return "魔王の自伝を読んでます"; }
        static string msgMaouLibraryMagic(AgentState state) { return "魔力の本を読んでます"; }
        /// <summary>
        /// Children get 0 here, but the other MaouLibrary options below have no child check.
        /// </summary>
        static float calcMaouLibraryShunga(AgentState state) { return state.isChild ? 0f : 200 * state.atr_desire; }
        /// <summary>
        /// Playfulness is weighted 0.4 and low activity 0.6. Playful 0.5 and active 0 give 0.2 +
        /// 0.6 = 0.8, so 160.
        /// </summary>
        static float calcMaouLibraryHistory(AgentState state) { return 200 * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f); }
        /// <summary>
        /// Only monsters whose Shuzoku is 3 can score; all others get 0. The × 1f leaves the value
        /// unchanged, so for example brave 0.25 gives 200 × 0.75 = 150.
        /// </summary>
        static float calcMaouLibraryNecronomicon(AgentState state) { return (AgentDatas.MonsterData[state.id].Shuzoku == 3 ? 200 * ((1f - state.atr_brave) * 1f) : 0); }
        /// <summary>
        /// Low charm dominates with a weight of 0.8, so an agent with charm 0 and brave 1 gets the
        /// maximum of 200, while charm 1 and brave 0 gives 0.
        /// </summary>
        static float calcMaouLibraryMemoir(AgentState state) { return 200 * (state.atr_brave * 0.2f + (1f - state.atr_charm) * 0.8f); }
        static float calcMaouLibraryMagic(AgentState state) { return (AgentDatas.MonsterData[state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f); }

        /// <summary>
        /// MaouLibrary effects use 0.01, twice the 0.005 used by the AestheticBookshelf effects and more than three
        /// times the plain novel's 0.003.
        /// </summary>
        static void startMaouLibraryShunga(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * state.atr_desire, ref state); }
        static void startMaouLibraryHistory(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f), ref state); }
        static void startMaouLibraryNecronomicon(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1f - state.atr_brave) * 1f), ref state); }
        static void startMaouLibraryMemoir(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_brave * 0.2f + (1f - state.atr_charm) * 0.8f), ref state); }

        /// <summary>
        /// At 0.85, this is the largest lazy amount of the three magic books.
        /// </summary>
        static void startMaouLibraryMagic(AgentState state) { AgentControl.addStatus(ref state, AgentState.states.lazy, 0.85f, false); }

        static void doMaouLibraryShunga(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doMaouLibraryHistory(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doMaouLibraryNecronomicon(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doMaouLibraryMemoir(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        /// <summary>
        /// Like the other magic books, this runs for two hours instead of half an hour.
        /// </summary>
        static void doMaouLibraryMagic(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour * 2); }


        //ビューティーマスター
        static float prefMaouLibrary(AgentState state) { return 0.3f + 0.2f * state.atr_desire + 0.5f * (1f - state.atr_active); }
        static string msgMirror(AgentState state) { return "鏡で姿をチェックしてます"; }
        /// <summary>
        /// Mirror, wardrobe and walk-in closet all use this same 500 × blend (playful 0.5, clean
        /// 0.3, desire 0.2), so they attract equally and differ only in charm gain. With every
        /// attribute at 0.5 the score is 250.
        /// </summary>
        static float calcMirror(AgentState state) { return 500 * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f); }
        /// <summary>
        /// This adds 0.0025 charm, a quarter of the walk-in closet's 0.01.
        /// </summary>
        static void startMirror(AgentState state) { AgentControl.addCharm(ref state, 0.0025f); }
        static void doMirror(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }

        //コーディネイター
        static float prefMirror(AgentState state) { return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f; }
        static string msgWardrobe(AgentState state) { return "服を着替えてます"; }
        static float calcWardrobe(AgentState state) { return 500 * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f); }
        /// <summary>
        /// This adds 0.005 charm, twice the mirror's gain.
        /// </summary>
        static void startWardrobe(AgentState state) { AgentControl.addCharm(ref state, 0.005f); }
        static void doWardrobe(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }

        //プレジャーコロン
        static float prefWardrobe(AgentState state) { return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f; }
        static string msgPerfume(AgentState state) { return "香水をふりかけてます"; }
        /// <summary>
        /// The score falls as charm rises. For example, charm 0.3 gives 400 × 0.7 = 280.
        /// </summary>
        static float calcPerfume(AgentState state) { return 400 * (1f - state.atr_charm); }
        /// <summary>
        /// Charm is added only while atr_charm is below 0.5. At charm 0.4 it gains 0.025, but at
        /// 0.6 nothing changes even though calcPerfume still scores 160.
        /// </summary>
        static void startPerfume(AgentState state) { if (state.atr_charm < 0.5) { AgentControl.addCharm(ref state, 0.025f); } }
        static void doPerfume(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }

        //ファッション
        static float prefPerfume(AgentState state) { return 1f - state.atr_charm; }
        static string msgWalkInCloset(AgentState state) { return "ファッションに凝ってます"; }
        static float calcWalkInCloset(AgentState state) { return 500 * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f); }
        /// <summary>
        /// This adds 0.01 charm, the largest of the fashion gains apart from the perfume's 0.025.
        /// </summary>
        static void startWalkInCloset(AgentState state) { AgentControl.addCharm(ref state, 0.01f); }
        static void doWalkInCloset(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        /// <summary>
        /// This is the same blend as calcWalkInCloset without the 500 scale.
        /// </summary>
        static float prefWalkInCloset(AgentState state) { return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f; }


        /// <summary>
        /// Unlike the 0–1 pref values above, this one is scaled to a range of 0 to 250.
        /// </summary>
        static float calcHappyTree(AgentState state) { return 250 * ((1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f); }//シアワセ
        static string msgHappyTree(AgentState state) { return "シアワセの木を眺めてます"; }
        /// <summary>
        /// This uses the same blend as calcHappyTree at a scale of only 0.001. For example, playful
        /// 0.2 and active 0.5 give 0.48 + 0.2 = 0.68: a score of 170 and satisfaction of 0.00068.
        /// </summary>
        static void startHappyTree(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f), ref state); }
        /// <summary>
        /// Watching the tree ends after a third of an hour.
        /// </summary>
        static void doHappyTree(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 3); }
        /// <summary>
        /// This is the tree blend without the 250 scale.
        /// </summary>
        static float prefHappyTree(AgentState state) { return ((1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f); }

        /// <summary>
        /// The status text switches to rejoicing when the weather is Hare, which is the same state
        /// that makes calcSunDoll return 0.
        /// </summary>
        static string msgSunDoll(AgentState state) { return MyGameData.mansion.weather == Weather.Hare ? "天気になって喜んでます" : "晴れるようにお祈り中です"; }
        static float calcSunDoll(AgentState state) {
            // A resident qualifies if it either likes sun (Wea_Taiyo above 1) or dislikes rain
            // (Wea_Rain below 1). Attraction drops to 0 once the weather is already Hare, so it
            // only prays while the sky is not yet clear.
            if (AgentDatas.MonsterData[state.id].Wea_Taiyo > 1f || AgentDatas.MonsterData[state.id].Wea_Rain < 1f) {
                if (MyGameData.mansion.weather != Weather.Hare) {
                    // For example, brave 0.2 and active 0.5 give 0.56 + 0.15 = 0.71, so 177.5. A
                    // monster with both Wea_Taiyo and Wea_Rain exactly 1 fails the outer test and
                    // always gets 0.
                    return 250 * ((1f - state.atr_brave) * 0.7f + (1f - state.atr_active) * 0.3f); } }
            return 0f; }
        /// <summary>
        /// Each tick moves harePower up by 0.025, and startRainFrog moves it down by the same amount, so
        /// one sun prayer and one rain prayer cancel out.
        /// </summary>
        static void startSunDoll(AgentState state) { MyGameData.mansion.harePower += 0.025f; }
        /// <summary>
        /// This repeats the preference test from calcSunDoll but ignores the current weather, so it
        /// returns 1 even when the sky is already clear.
        /// </summary>
        static float prefSunDoll(AgentState state) { return (AgentDatas.MonsterData[state.id].Wea_Taiyo > 1f || AgentDatas.MonsterData[state.id].Wea_Rain < 1f) ? 1f : 0f; }
        static void doSunDoll(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }

        /// <summary>
        /// Both Ame and Kaminari count as rain here, matching the weather check in calcRainFrog.
        /// </summary>
        static string msgRainFrog(AgentState state) { return (MyGameData.mansion.weather == Weather.Ame || MyGameData.mansion.weather == Weather.Kaminari) ? "雨が降って喜んでます" : "雨乞いの儀式をしてます"; }
        static float calcRainFrog(AgentState state) {
            // This mirrors calcSunDoll with the comparisons reversed. Both Ame and Kaminari count as
            // rain already achieved.
            if (AgentDatas.MonsterData[state.id].Wea_Taiyo < 1f || AgentDatas.MonsterData[state.id].Wea_Rain > 1f) {
                if (MyGameData.mansion.weather != Weather.Ame && MyGameData.mansion.weather != Weather.Kaminari) {
                    // This is the same bravery/activity blend and 250 scale as calcSunDoll, so two
                    // qualifying agents with the same attributes are drawn equally to either
                    // ritual.
                    return 250 * ((1f - state.atr_brave) * 0.7f + (1f - state.atr_active) * 0.3f); } }
            return 0f; }
        /// <summary>
        /// This lowers harePower by the same step that startSunDoll raises it.
        /// </summary>
        static void startRainFrog(AgentState state) { MyGameData.mansion.harePower -= 0.025f; }
        /// <summary>
        /// Like prefSunDoll, this ignores the current weather. A monster with Wea_Taiyo below 1 and
        /// also Wea_Rain below 1 qualifies for both rituals, and so does one with both values above
        /// 1.
        /// </summary>
        static float prefRainFrog(AgentState state) { return (AgentDatas.MonsterData[state.id].Wea_Taiyo < 1f || AgentDatas.MonsterData[state.id].Wea_Rain > 1f) ? 1f : 0f; }
        static void doRainFrog(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }

        static string msgVegetableGardenTend(AgentState state) { return "家庭菜園を手入れしてます"; }
        static string msgVegetableGardenEat(AgentState state) { return "収穫した野菜を食べてます"; }
        /// <summary>
        /// Tending and eating share one blend (low playfulness 0.6, activity 0.4); tending is
        /// scaled by 200 and eating by 100. With playful 0 and active 1 that gives 200 and 100.
        /// </summary>
        static float calcVegetableGardenTend(AgentState state) { return 200 * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f); }
        static float calcVegetableGardenEat(AgentState state) { return 100 * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f); }
        /// <summary>
        /// Eating gives twice tending's satisfaction (0.002 against 0.001) even though it attracts
        /// half as strongly.
        /// </summary>
        static void startVegetableGardenTend(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f), ref state); }
        static void startVegetableGardenEat(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f), ref state); }
        static void doVegetableGardenTend(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        /// <summary>
        /// This is the only handler here apart from the void altar's that does not call
        /// finishInRoom. It passes 0.0015, the state and gameTime by ref to FurnitureData.doEat, so
        /// the ending is decided inside that helper.
        /// </summary>
        static void doVegetableGardenEat(AgentState state, double gameTime) { FurnitureData.doEat(0.0015f, ref state, ref gameTime); }
        /// <summary>
        /// This is the garden blend without a scale, shared by both garden options.
        /// </summary>
        static float prefVegetableGarden(AgentState state) { return ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f); }


        static string msgFireFlower(AgentState state) { return "メラメラの花を眺めてます"; }
        /// <summary>
        /// Only monsters with Atr_Hot strictly above 0.5 score; exactly 0.5 gives 0. For example,
        /// Hot 0.9 and brave 0.4 give 0.6 + 0.1 = 0.7, so 175.
        /// </summary>
        static float calcFireFlower(AgentState state) { return AgentDatas.MonsterData[state.id].Atr_Hot > 0.500f ? 250 * ((AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f) : 0; }
        /// <summary>
        /// This uses the same Hot/bravery blend at a scale of 0.0025, so the 175 example above
        /// yields 0.00175.
        /// </summary>
        static void startFireFlower(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f), ref state); }
        static void doFireFlower(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 3); }
        /// <summary>
        /// This has no Atr_Hot threshold, so a Hot value below 0.5 makes the first term negative.
        /// For example, Hot 0.2 and brave 0 give −0.45.
        /// </summary>
        static float prefFireFlower(AgentState state) { return ((AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f); }


        static string msgBiotopeWatch(AgentState state) { return "ビオトープを眺めてます"; }
        static string msgBiotopeFeed(AgentState state) { return "金魚にエサをあげてます"; }
        /// <summary>
        /// Watching (200) and feeding (100) share one blend of low bravery 0.65 and low playfulness
        /// 0.35.
        /// </summary>
        static float calcBiotopeWatch(AgentState state) { return 200 * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f); }
        static float calcBiotopeFeed(AgentState state) { return 100 * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f); }
        static void startBiotopeWatch(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0035f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f), ref state); }
        /// <summary>
        /// Feeding uses the same 0.0035 satisfaction as watching, even though it attracts half as
        /// strongly.
        /// </summary>
        static void startBiotopeFeed(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0035f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f), ref state); }
        /// <summary>
        /// Both biotope options end after a third of an hour.
        /// </summary>
        static void doBiotopeWatch(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 3); }
        static void doBiotopeFeed(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 3); }
        static float prefBiotope(AgentState state) { return ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f); }

        static string msgShackle(AgentState state) { return "鎖のせいで鬱になってます"; }
        /// <summary>
        /// The fixed 0.4 term means the score never falls below 200 for attributes in 0–1. For
        /// example, brave 0.5 and active 0.5 give 0.4 + 0.15 + 0.15 = 0.7, so 350.
        /// </summary>
        static float calcShackle(AgentState state) { return 500 * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f); }
        /// <summary>
        /// This calls the room's calkManzoku without the agent state and with a negative amount,
        /// lowering satisfaction. The 0.7 example above gives −0.014.
        /// </summary>
        static void startShackle(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.02f * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f)); }
        static void doShackle(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        /// <summary>
        /// This is always negative for attributes in 0–1, from −0.2 at brave 0 and active 0 down to
        /// −0.5 at both 1.
        /// </summary>
        static float prefShackle(AgentState state) { return -0.5f * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f); }

        static string msgGardenTerraceFlowers(AgentState state) { return "庭の花々を愛でています"; }
        static string msgGardenTerraceTea(AgentState state) { return "庭で紅茶を楽しんでます"; }
        /// <summary>
        /// Flowers weight low bravery 0.7; tea swaps the weights so that low activity counts 0.7.
        /// Tea is also scaled by 100 instead of 200.
        /// </summary>
        static float calcGardenTerraceFlowers(AgentState state) { return 200 * ((1f - state.atr_active) * 0.3f + (1f - state.atr_brave) * 0.7f); }
        static float calcGardenTerraceTea(AgentState state) { return 100 * ((1f - state.atr_active) * 0.7f + (1f - state.atr_brave) * 0.3f); }
        /// <summary>
        /// Both terrace options use 0.005, each applied to its own blend.
        /// </summary>
        static void startGardenTerraceFlowers(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.3f + (1f - state.atr_brave) * 0.7f), ref state); }
        static void startGardenTerraceTea(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.7f + (1f - state.atr_brave) * 0.3f), ref state); }
        static void doGardenTerraceFlowers(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doGardenTerraceTea(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        /// <summary>
        /// This weighting (0.4 activity, 0.6 bravery) sits between the flower and tea blends.
        /// </summary>
        static float prefGardenTerrace(AgentState state) { return (1f - state.atr_active) * 0.4f + (1f - state.atr_brave) * 0.6f; }

        static string msgFountain(AgentState state) { return "噴水のそばで憩ってます"; }
        /// <summary>
        /// For example, every attribute at 0.5 gives 0.15 + 0.15 + 0.2 = 0.5, so 125. startFountain
        /// gives 0.0075 × 0.5 = 0.00375.
        /// </summary>
        static float calcFountain(AgentState state) { return 250 * (state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f); }
        static void startFountain(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0075f * (state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f), ref state); }
        static void doFountain(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static float prefFountain(AgentState state) { return state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f; }

        static string msgOldGodsAltar(AgentState state) { return "旧き神々に祈ってます…"; }
        /// <summary>
        /// C# has no octal literals, so 020 is the decimal id 20. Only that id scores; every other
        /// agent gets 0. The 750 scale is the largest of the calc handlers here.
        /// </summary>
        static float calcOldGodsAltar(AgentState state) { return (state.id == 020 ? 750 * ((1f - state.atr_brave) * 0.4f + state.atr_desire * 0.6f) : 0); }
        /// <summary>
        /// Each tick adds 6 to inori. startDefiledGodsAltar adds 12 and startRainbowAltar adds 25.
        /// </summary>
        static void startOldGodsAltar(AgentState state) { MyGameData.mansion.inori += 6; }
        /// <summary>
        /// Dividing by 1 makes the prayer last exactly one Setting.TimeHour.
        /// </summary>
        static void doOldGodsAltar(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 1); }
        /// <summary>
        /// This returns 1 only for id 020, matching the check in calcOldGodsAltar.
        /// </summary>
        static float prefOldGodsAltar(AgentState state) { return state.id == 020 ? 1f : 0f; }

        static string msgDefiledGodsAltar(AgentState state) { return "汚れた神々に祈ってます…"; }
        /// <summary>
        /// This matches the old altar but uses low cleanliness in place of low bravery.
        /// </summary>
        static float calcDefiledGodsAltar(AgentState state) { return (state.id == 020 ? 750 * ((1f - state.atr_clean) * 0.4f + state.atr_desire * 0.6f) : 0); }
        static void startDefiledGodsAltar(AgentState state) { MyGameData.mansion.inori += 12; }
        static void doDefiledGodsAltar(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 1); }
        static float prefDefiledGodsAltar(AgentState state) { return state.id == 020 ? 1f : 0f; }

        static string msgRainbowAltar(AgentState state) { return "七色に輝きつつ祈ってます"; }
        /// <summary>
        /// The rainbow altar weights playfulness 0.4 with desire 0.6.
        /// </summary>
        static float calcRainbowAltar(AgentState state) { return (state.id == 020 ? 750 * (state.atr_playful * 0.4f + state.atr_desire * 0.6f) : 0); }
        static void startRainbowAltar(AgentState state) { MyGameData.mansion.inori += 25; }
        static void doRainbowAltar(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 1); }
        static float prefRainbowAltar(AgentState state) { return state.id == 020 ? 1f : 0f; }


        static string msgVoidAltar(AgentState state) { return "深き虚無に血を捧げてます"; }
        /// <summary>
        /// Beyond the id check, hitpoint must exceed half of hitpoint_max plus a further half
        /// scaled by 1 − brave. For example, with hitpoint_max 100 and brave 0.6 the threshold is
        /// 50 + 20 = 70, so 71 HP qualifies and 70 does not. At brave 1 the threshold drops to 50.
        /// </summary>
        static float calcVoidAltar(AgentState state) { return (state.id == 020 && state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 750 * (state.atr_active * 0.4f + state.atr_desire * 0.6f) : 0); }
        /// <summary>
        /// This adds 64 to inori, the largest prayer gain. Its do handler passes the state, 0.002
        /// and gameTime to FurnitureData.doExercise instead of finishInRoom, so the ending is
        /// decided inside that helper.
        /// </summary>
        static void startVoidAltar(AgentState state) { MyGameData.mansion.inori += 64; }

        //相撲マシーン
       
        static void doVoidAltar(AgentState state, double gameTime) { FurnitureData.doExercise(ref state, 0.002f, ref gameTime); }
    }
}
