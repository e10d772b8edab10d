namespace Maison
{
    public static partial class Language
    {
        //小説
        static void doNovel(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour * 2); }
        /// <summary>
        /// The base of 0.3 keeps the pull above zero. It ranges from 0.3 up to 1.0 for a fully
        /// desirous, fully inactive resident.
        /// </summary>
        static float lilNovel(AgentState state) { return 0.3f + 0.2f * state.atr_desire + 0.5f * (1f - state.atr_active); }
        static string dtxNovel(AgentState state) { return "オサレな小説を読んでます"; }
        static string toiNovel(AgentState state) { return "オサレな雑誌を読んでます"; }
        static string mgkNovel(AgentState state) { return "魔力の本を読んでます"; }

        static float efk_banzai(AgentState state) {//万歳
            return 350 * ((1f - state.atr_active) * 0.5f + (1f - state.atr_brave) * 0.5f); }
        static float efk_kansei(AgentState state) {//歓声
            return 350 * (state.atr_desire * 0.6f + state.atr_active * 0.4f); }
        static float efk_tukkomi(AgentState state) {//突っ込み
            // Residents with AttackMagic get a 300 base against 50 for the others, six times the
            // pull. Example: playful 0 and active 0 with magic gives 300.
            return (AgentDatas.MonsterData[state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f); }

        static void jewKanzen(AgentState state) {
            // The gain scales with timidity and inactivity. Example: active 0.2, brave 0.6 gives
            // 0.003*(0.4+0.2) = 0.0018 per call, plus a fixed 0.0025 charm.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.003f * ((1f - state.atr_active) * 0.5f + (1f - state.atr_brave) * 0.5f), ref state);
            AgentControl.addCharm(ref state, 0.0025f); }

        static void jewKanzen2(AgentState state) {
            // This uses the same desire/active blend as efk_kansei, scaled to 0.003.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.003f * (state.atr_desire * 0.6f + state.atr_active * 0.4f), ref state);
            AgentControl.addCharm(ref state, 0.0025f); }

        static void load(AgentState state) {
            // Each call adds 0.25 to the lazy status; the boolean argument is false.
            AgentControl.addStatus(ref state, AgentState.states.lazy, 0.25f, false); }

        /// <summary>
        /// Novel and magazine reading end after half an hour. doingMagic below and doNovel run for
        /// two hours.
        /// </summary>
        static void doingNovel(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doingZasshi(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doingMagic(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour * 2); }


        //耽美小説
        static float lilTanbiNovel(AgentState state) { return 0.2f * state.atr_desire + 0.2f * (1f - state.atr_active) + 0.6f * state.atr_charm; }
        static string dtxTanbiNovel(AgentState state) { return "耽美小説を読み耽ってます"; }
        static string toiTanbiNovel(AgentState state) { return "ＢＬ漫画を読んでます"; }
        static string bkkTanbiNovel(AgentState state) { return "植物図鑑を読んでます"; }
        static string mgkTanbiNovel(AgentState state) { return "魔力の本を読んでます"; }

        /// <summary>
        /// Children get 0 from all three tanbi options below, so they are never drawn to them.
        /// </summary>
        static float efk_tanbiSyunga(AgentState state) { return state.isChild ? 0f : 300 * state.atr_desire; }
        static float efk_tanbiKansei(AgentState state) { return state.isChild ? 0f : 200 * (state.atr_desire * 0.4f + (1f - state.atr_brave) * 0.6f); }
        static float efk_tanbiTukkomi(AgentState state) { return state.isChild ? 0f : 200 * ((1f - state.atr_playful) * 0.7f + (1f - state.atr_active) * 0.3f); }
        static float efk_tanbiMagic(AgentState state) { return (AgentDatas.MonsterData[state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f); }

        static void jewTanbiSyunga(AgentState state) {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * state.atr_desire, ref state); }

        static void jewTanbiKansei(AgentState state) {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_desire * 0.4f + (1f - state.atr_brave) * 0.6f), ref state); }

        static void jewTanbiTukkomi(AgentState state) {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_playful) * 0.7f + (1f - state.atr_active) * 0.3f), ref state); }

        /// <summary>
        /// This adds lazy at 0.32, more than the plain novel's 0.25.
        /// </summary>
        static void loadTanbiNovel(AgentState state) { AgentControl.addStatus(ref state, AgentState.states.lazy, 0.32f, false); }

        static void doingTanbiNovel(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doingTanbiZasshi(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doingTanbiZukan(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doingTanbiMagic(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour * 2); }

        //秋
        static float lilKouhon(AgentState state) { return state.isChild ? 0f : 0.2f * state.atr_desire + (1f - state.atr_playful) * 0.4f + (1f - state.atr_active) * 0.4f; }
        static string dtxKouhon(AgentState state) { return "春画を読み耽ってます"; }
        static string toiKouhon(AgentState state) { return "歴史小説に熱中してます"; }
        static string bkkKouhon(AgentState state) { return "｢根黒の未婚｣を読んでます"; }
        static string mgkKouhon(AgentState state) { return "魔王の自伝を読んでます"; }
        static string mgkSuijo(AgentState state) { return "魔力の本を読んでます"; }
        /// <summary>
        /// Children get 0 here, but the other Kouhon options below have no child check.
        /// </summary>
        static float efk_KouhonSyunga(AgentState state) { return state.isChild ? 0f : 200 * state.atr_desire; }
        static float efk_KouhonKansei(AgentState state) { return 200 * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f); }
        /// <summary>
        /// Only Shuzoku 3 gets a nonzero pull, up to 200 at brave 0.
        /// </summary>
        static float efk_KouhonKenron(AgentState state) { return (AgentDatas.MonsterData[state.id].Shuzoku == 3 ? 200 * ((1f - state.atr_brave) * 1f) : 0); }
        static float efk_KouhonHouhou(AgentState state) { return 200 * (state.atr_brave * 0.2f + (1f - state.atr_charm) * 0.8f); }
        static float efk_KouhonMagic(AgentState state) { return (AgentDatas.MonsterData[state.id].AttackMagic ? 300 : 50) * ((1f - state.atr_playful) * 0.8f + (1f - state.atr_active) * 0.2f); }

        /// <summary>
        /// Kouhon effects use 0.01, twice the 0.005 used by the tanbi effects and more than three
        /// times the plain novel's 0.003.
        /// </summary>
        static void jewKouhonSyunga(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * state.atr_desire, ref state); }
        static void jewKouhonKansei(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f), ref state); }
        /// <summary>
        /// This has no Shuzoku check, so any resident that ends up here gains satisfaction.
        /// </summary>
        static void jewKouhonKenron(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1f - state.atr_brave) * 1f), ref state); }
        static void jewKouhonHouhou(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_brave * 0.2f + (1f - state.atr_charm) * 0.8f), ref state); }

        /// <summary>
        /// This adds lazy at 0.85, the heaviest of the three reading loads.
        /// </summary>
        static void loddKouhonNovel(AgentState state) { AgentControl.addStatus(ref state, AgentState.states.lazy, 0.85f, false); }

        static void doingKouhonSyunga(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doingKouhonKansei(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doingKouhonKenron(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doingKouhonHouhou(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doingKouhonMagic(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour * 2); }


        //ビューティーマスター
        static float lilBeautyMaster(AgentState state) { return 0.3f + 0.2f * state.atr_desire + 0.5f * (1f - state.atr_active); }
        static string dtxBeauty(AgentState state) { return "鏡で姿をチェックしてます"; }
        static float efk_BeautyBeauty(AgentState state) { return 500 * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f); }
        /// <summary>
        /// This only adds charm and does not touch room satisfaction.
        /// </summary>
        static void jewBeauty(AgentState state) { AgentControl.addCharm(ref state, 0.0025f); }
        static void doing_Beauty(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }

        //コーディネイター
        static float lilCoordinate(AgentState state) { return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f; }
        static string dtxCoordinate(AgentState state) { return "服を着替えてます"; }
        static float efk_Coordinate(AgentState state) { return 500 * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f); }
        /// <summary>
        /// Changing clothes gives 0.005 charm, double the mirror's 0.0025.
        /// </summary>
        static void jewCoordinate(AgentState state) { AgentControl.addCharm(ref state, 0.005f); }
        static void doing_Coordinate(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }

        //プレジャーコロン
        static float lilPCoron(AgentState state) { return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f; }
        static string dtxPCoron(AgentState state) { return "香水をふりかけてます"; }
        /// <summary>
        /// Attraction falls as charm rises. At charm 0.2 the value is 400*0.8 = 320, and at charm 1
        /// it is 0.
        /// </summary>
        static float efk_PCoron(AgentState state) { return 400 * (1f - state.atr_charm); }
        /// <summary>
        /// Charm is added only while it is below 0.5, so the perfume cannot raise charm past
        /// roughly 0.5 + 0.025.
        /// </summary>
        static void jewPCoron(AgentState state) { if (state.atr_charm < 0.5) { AgentControl.addCharm(ref state, 0.025f); } }
        static void doing_PCoron(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }

        //ファッション
        static float lilFashion(AgentState state) { return 1f - state.atr_charm; }
        static string dtxFashion(AgentState state) { return "ファッションに凝ってます"; }
        static float efk_Fashion(AgentState state) { return 500 * (state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f); }
        /// <summary>
        /// Fashion gives 0.01 charm per call.
        /// </summary>
        static void jewFashion(AgentState state) { AgentControl.addCharm(ref state, 0.01f); }
        static void doing_Fashion(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static float jewi_Fashion(AgentState state) { return state.atr_playful * 0.5f + state.atr_clean * 0.3f + state.atr_desire * 0.2f; }


        /// <summary>
        /// Unlike the 0–1 lil values above, this one is scaled to a range of 0 to 250.
        /// </summary>
        static float lilShiawase(AgentState state) { return 250 * ((1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f); }//シアワセ
        static string dtxShiawase(AgentState state) { return "シアワセの木を眺めてます"; }
        static void jewShiawase(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f), ref state); }
        /// <summary>
        /// The plant viewing ends after a third of an hour.
        /// </summary>
        static void doing_Shiawase(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 3); }
        static float jewi_Shiawase(AgentState state) { return ((1f - state.atr_playful) * 0.6f + (1f - state.atr_active) * 0.4f); }

        /// <summary>
        /// The status text switches to rejoicing when the weather is Hare, which is the same state
        /// that makes lilHare return 0.
        /// </summary>
        static string dtxHare(AgentState state) { return MyGameData.mansion.weather == Weather.Hare ? "天気になって喜んでます" : "晴れるようにお祈り中です"; }
        static float lilHare(AgentState state) {
            // A resident qualifies if it either likes sun (Wea_Taiyo above 1) or dislikes rain
            // (Wea_Rain below 1). Attraction drops to 0 once the weather is already Hare, so it
            // only prays while the sky is not yet clear.
            if (AgentDatas.MonsterData[state.id].Wea_Taiyo > 1f || AgentDatas.MonsterData[state.id].Wea_Rain < 1f) {
                if (MyGameData.mansion.weather != Weather.Hare) {
                    return 250 * ((1f - state.atr_brave) * 0.7f + (1f - state.atr_active) * 0.3f); } }
            return 0f; }
        /// <summary>
        /// Each tick moves harePower up by 0.025, and jewAme moves it down by the same amount, so
        /// one sun prayer and one rain prayer cancel out.
        /// </summary>
        static void jewHare(AgentState state) { MyGameData.mansion.harePower += 0.025f; }
        /// <summary>
        /// This repeats the preference test from lilHare but ignores the current weather, so it
        /// returns 1 even when the sky is already clear.
        /// </summary>
        static float jewi_Hare(AgentState state) { return (AgentDatas.MonsterData[state.id].Wea_Taiyo > 1f || AgentDatas.MonsterData[state.id].Wea_Rain < 1f) ? 1f : 0f; }
        static void doing_Hare(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }

        static string dtxAme(AgentState state) { return (MyGameData.mansion.weather == Weather.Ame || MyGameData.mansion.weather == Weather.Kaminari) ? "雨が降って喜んでます" : "雨乞いの儀式をしてます"; }
        static float lilAme(AgentState state) {
            // This mirrors lilHare with the comparisons reversed. Both Ame and Kaminari count as
            // rain already achieved.
            if (AgentDatas.MonsterData[state.id].Wea_Taiyo < 1f || AgentDatas.MonsterData[state.id].Wea_Rain > 1f) {
                if (MyGameData.mansion.weather != Weather.Ame && MyGameData.mansion.weather != Weather.Kaminari) {
                    return 250 * ((1f - state.atr_brave) * 0.7f + (1f - state.atr_active) * 0.3f); } }
            return 0f; }
        /// <summary>
        /// This lowers harePower by the same step that jewHare raises it.
        /// </summary>
        static void jewAme(AgentState state) { MyGameData.mansion.harePower -= 0.025f; }
        static float jewi_Ame(AgentState state) { return (AgentDatas.MonsterData[state.id].Wea_Taiyo < 1f || AgentDatas.MonsterData[state.id].Wea_Rain > 1f) ? 1f : 0f; }
        static void doing_Ame(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }

        static string dtxKadanyengei(AgentState state) { return "家庭菜園を手入れしてます"; }
        static string dtxKadanyengeiEat(AgentState state) { return "収穫した野菜を食べてます"; }
        static float lilKadanyengei(AgentState state) { return 200 * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f); }
        /// <summary>
        /// Eating the harvest has half the pull of tending the garden but twice the satisfaction
        /// gain, 0.002 against 0.001.
        /// </summary>
        static float lilKadanyengeiEat(AgentState state) { return 100 * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f); }
        static void jewKadanyengei(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f), ref state); }
        static void jewKadanyengeiEat(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f), ref state); }
        static void doingKadanyengei(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        /// <summary>
        /// Eating ends through FurnitureData.doEat rather than a finishInRoom timer.
        /// </summary>
        static void doingKadanyengeiEat(AgentState state, double gameTime) { FurnitureData.doEat(0.0015f, ref state, ref gameTime); }
        static float jewiKadanyengeiEat(AgentState state) { return ((1f - state.atr_playful) * 0.6f + state.atr_active * 0.4f); }


        static string dtxHot(AgentState state) { return "メラメラの花を眺めてます"; }
        /// <summary>
        /// Only residents with Atr_Hot above 0.5 are drawn here; anyone else gets 0. Example:
        /// Atr_Hot 1, brave 1 gives 250*(0.75+0.25) = 250.
        /// </summary>
        static float lilHot(AgentState state) { return AgentDatas.MonsterData[state.id].Atr_Hot > 0.500f ? 250 * ((AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f) : 0; }
        /// <summary>
        /// The same expression is used here without the Atr_Hot guard, so the value goes negative
        /// whenever Atr_Hot is below 0.5.
        /// </summary>
        static void jewHot(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f), ref state); }
        static void doingHot(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 3); }
        static float jewiHot(AgentState state) { return ((AgentDatas.MonsterData[state.id].Atr_Hot - 0.5f) * 1.5f + state.atr_brave * 0.25f); }


        static string dtxViotop(AgentState state) { return "ビオトープを眺めてます"; }
        static string dtxViotopEat(AgentState state) { return "金魚にエサをあげてます"; }
        /// <summary>
        /// The garden pond weighs timidity at 0.65 and seriousness at 0.35. Feeding the fish has
        /// half the pull but gives the same satisfaction gain.
        /// </summary>
        static float lilViotop(AgentState state) { return 200 * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f); }
        static float lilViotopEat(AgentState state) { return 100 * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f); }
        static void jewViotop(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0035f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f), ref state); }
        static void jewViotopEat(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0035f * ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f), ref state); }
        static void doingViotop(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 3); }
        static void doingViotopEat(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 3); }
        static float jewiViotopEat(AgentState state) { return ((1f - state.atr_brave) * 0.65f + (1f - state.atr_playful) * 0.35f); }

        static string dtxShackle(AgentState state) { return "鎖のせいで鬱になってます"; }
        /// <summary>
        /// The 0.4 floor keeps the pull at least 200 even for a timid, inactive resident, and it
        /// can reach 500.
        /// </summary>
        static float lilShackle(AgentState state) { return 500 * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f); }
        /// <summary>
        /// This lowers satisfaction through calkManzoku rather than calkKaguManzoku, and it does
        /// not pass the state. The change ranges from -0.008 at brave 0 and active 0 down to -0.02
        /// at both 1.
        /// </summary>
        static void jewShackle(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.02f * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f)); }
        static void doingShackle(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        /// <summary>
        /// This stays negative for every attribute value, from -0.2 to -0.5.
        /// </summary>
        static float jewiShackle(AgentState state) { return -0.5f * (0.4f + state.atr_brave * 0.3f + state.atr_active * 0.3f); }

        static string dtxFlower(AgentState state) { return "庭の花々を愛でています"; }
        static string dtxTea(AgentState state) { return "庭で紅茶を楽しんでます"; }
        /// <summary>
        /// Flower viewing leans on timidity at 0.7, while tea leans on inactivity at 0.7. Both give
        /// 0.005 satisfaction.
        /// </summary>
        static float lilFlower(AgentState state) { return 200 * ((1f - state.atr_active) * 0.3f + (1f - state.atr_brave) * 0.7f); }
        static float lilTea(AgentState state) { return 100 * ((1f - state.atr_active) * 0.7f + (1f - state.atr_brave) * 0.3f); }
        static void jewFlower(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.3f + (1f - state.atr_brave) * 0.7f), ref state); }
        static void jewTea(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f - state.atr_active) * 0.7f + (1f - state.atr_brave) * 0.3f), ref state); }
        static void doingFlower(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static void doingTea(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static float jewiTea(AgentState state) { return (1f - state.atr_active) * 0.4f + (1f - state.atr_brave) * 0.6f; }

        static string dtxFountain(AgentState state) { return "噴水のそばで憩ってます"; }
        /// <summary>
        /// Low desire raises the pull here, and cleanliness carries the most weight at 0.4. At
        /// maximum the value is 250.
        /// </summary>
        static float lilFountain(AgentState state) { return 250 * (state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f); }
        static void jewFountain(AgentState state) { MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0075f * (state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f), ref state); }
        static void doingFountain(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 2); }
        static float jewiFountain(AgentState state) { return state.atr_playful * 0.3f + (1f - state.atr_desire) * 0.3f + state.atr_clean * 0.4f; }

        static string dtxKamigami(AgentState state) { return "旧き神々に祈ってます…"; }
        /// <summary>
        /// Only the monster with id 020 is ever drawn to this altar; every other resident gets 0.
        /// </summary>
        static float lilKamigami(AgentState state) { return (state.id == 020 ? 750 * ((1f - state.atr_brave) * 0.4f + state.atr_desire * 0.6f) : 0); }
        /// <summary>
        /// Each tick adds 6 to inori. Kamigami2 adds 12 and Kamigami3 adds 25.
        /// </summary>
        static void jewKamigami(AgentState state) { MyGameData.mansion.inori += 6; }
        /// <summary>
        /// Prayers last one full hour, longer than most of the half-hour activities.
        /// </summary>
        static void doingKamigami(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 1); }
        /// <summary>
        /// This returns 1 only for id 020, matching the check in lilKamigami.
        /// </summary>
        static float jewiKamigami(AgentState state) { return state.id == 020 ? 1f : 0f; }

        static string dtxKamigami2(AgentState state) { return "汚れた神々に祈ってます…"; }
        static float lilKamigami2(AgentState state) { return (state.id == 020 ? 750 * ((1f - state.atr_clean) * 0.4f + state.atr_desire * 0.6f) : 0); }
        static void jewKamigami2(AgentState state) { MyGameData.mansion.inori += 12; }
        static void doingKamigami2(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 1); }
        static float jewiKamigami2(AgentState state) { return state.id == 020 ? 1f : 0f; }

        static string dtxKamigami3(AgentState state) { return "七色に輝きつつ祈ってます"; }
        static float lilKamigami3(AgentState state) { return (state.id == 020 ? 750 * (state.atr_playful * 0.4f + state.atr_desire * 0.6f) : 0); }
        static void jewKamigami3(AgentState state) { MyGameData.mansion.inori += 25; }
        static void doingKamigami3(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour / 1); }
        static float jewiKamigami3(AgentState state) { return state.id == 020 ? 1f : 0f; }


        static string dtxKamigami4(AgentState state) { return "深き虚無に血を捧げてます"; }
        /// <summary>
        /// Only id 020 qualifies, and only when hitpoint is above a bravery-dependent share of
        /// hitpoint_max, from half at brave 1 up to the whole at brave 0. Example: max 100, brave
        /// 0.4 gives 50 + 50*0.6 = 80, so hitpoint must exceed 80. At brave 0 the threshold equals
        /// hitpoint_max, so a full-health resident still fails the strict comparison.
        /// </summary>
        static float lilKamigami4(AgentState state) { return (state.id == 020 && state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1f - state.atr_brave) ? 750 * (state.atr_active * 0.4f + state.atr_desire * 0.6f) : 0); }
        /// <summary>
        /// This is the largest prayer gain among the Kamigami items: 6, 12, 25 and then 64.
        /// </summary>
        static void jewKamigami4(AgentState state) { MyGameData.mansion.inori += 64; }

        //相撲マシーン
       
        static void doSchumaMachine(AgentState state, double gameTime) { FurnitureData.doExercise(ref state, 0.002f, ref gameTime); }
    }
}
