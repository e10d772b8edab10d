namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// ディスコ
        /// </summary>
        private static void but(AgentState state)
        {
            // The satisfaction step is 0.0075 times the same weighted mix that buv returns as the
            // preference, so residents who like the activity also gain more from it, e.g. playful
            // 1, active 0 gives 0.0075 * 1.0.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0075f * (state.atr_playful * 0.4f + (1 - state.atr_active) * 0.6f), ref state);
        }
        private static void buu(AgentState state, double gameTime)
        {
            // Duration grows with playfulness: from half an hour at atr_playful 0 to 1.5 hours at
            // 1.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f + state.atr_playful));
        }
        private static float buv(AgentState state)
        {
            return state.atr_playful * 0.4f + (1 - state.atr_active) * 0.6f;
        }
        private static string buw(AgentState state)
        {
            return "大迫力の映像を観てます";
        }
        /// <summary>
        /// タイムマシン
        /// </summary>
        private static float bux(AgentState state)
        {
            // The 0.1 constant keeps the desire above zero even for a resident with playful 0 and
            // active 1 (1000 * 0.1 = 100); the maximum is 1000 * 1.0.
            return 1000 * (state.atr_playful * 0.4f + (1 - state.atr_active) * 0.5f + 0.1f);
        }

        /// <summary>
        /// へんないす
        /// </summary>
        private static void buy(AgentState state)
        {
            // Same weighting as the disco but with a larger step of 0.01.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_playful * 0.4f + (1 - state.atr_active) * 0.6f), ref state);
        }
        private static void buz(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f + state.atr_playful));
        }
        private static float bva(AgentState state)
        {
            return state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f;
        }
        private static string bvb(AgentState state)
        {
            return "みかん箱で勉強しています";
        }

        /// <summary>
        /// やすづくえ
        /// </summary>
        private static float bvc(AgentState state)
        {
            // The weights 0.7 and 0.3 sum to 1, so the desire lies in 0..500; the same expression
            // is repeated for the other desks and bookshelves.
            return 500f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }

        private static void bvd(AgentState state)
        {
            // Raises concentration instead of satisfaction; the four desk types differ only in
            // this amount (0.1, 0.15, 0.3, 0.5).
            AgentControl.addStatus(ref state, AgentAbility.CONCENTRATE, 0.1f);
        }
        private static void bve(AgentState state, double gameTime)
        {
            // Desk and bookshelf sessions always last a fixed two hours, whatever the resident's
            // attributes.
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2);
        }
        private static float bvf(AgentState state)
        {
            return ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static string bvg(AgentState state)
        {
            return "デスクで勉強しています";
        }
        /// <summary>
        /// デスク
        /// </summary>
        private static float bvh(AgentState state)
        {
            return 500f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static void bvi(AgentState state)
        {
            AgentControl.addStatus(ref state, AgentAbility.CONCENTRATE, 0.15f);
        }
        private static void bvj(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2);
        }
        private static float bvk(AgentState state)
        {
            return ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static string bvl(AgentState state)
        {
            return "デスクでスタディ中です";
        }

        /// <summary>
        /// 本棚・双星堂
        /// </summary>
        private static float bvm(AgentState state)
        {
            return 500f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static void bvn(AgentState state)
        {
            AgentControl.addStatus(ref state, AgentAbility.CONCENTRATE, 0.3f);
        }
        private static void bvo(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2);
        }
        private static float bvp(AgentState state)
        {
            return ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static string bvq(AgentState state)
        {
            return "格調高く学んでおります";
        }

        /// <summary>
        /// 財閥
        /// </summary>
        private static float bvr(AgentState state)
        {
            return 500f * ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static void bvs(AgentState state)
        {
            AgentControl.addStatus(ref state, AgentAbility.CONCENTRATE, 0.5f);
        }
        private static void bvt(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * 2);
        }
        private static float bvu(AgentState state)
        {
            return ((1.0f - state.atr_playful) * 0.7f + (1.0f - state.atr_brave) * 0.3f);
        }
        private static string bvv(AgentState state)
        {
            return "ポケコンで遊んでます";
        }

        /// <summary>
        /// パソコン
        /// </summary>
        private static float bvw(AgentState state)
        {
            // The desire uses atr_charm, while the satisfaction step in bvx and bvz use atr_brave;
            // these two mixes are not the same.
            return 500 * ((1 - state.atr_active) * 0.6f + (1 - state.atr_charm) * 0.4f);
        }
        private static void bvx(AgentState state)
        {
            // A very small step (0.0005), so browsing shifts satisfaction slowly over the one-hour
            // session.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0005f * ((1 - state.atr_active) * 0.6f + (1 - state.atr_brave) * 0.4f), ref state);
        }
        private static void bvy(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static float bvz(AgentState state)
        {
            return (1 - state.atr_active) * 0.6f + (1 - state.atr_brave) * 0.4f;
        }
        private static string bwa(AgentState state)
        {
            return "インターネットを見てます";
        }
        /// <summary>
        /// たぁぴんぐ
        /// </summary>
        private static string bwb(AgentState state)
        {
            return "タイピングの練習中です";
        }
        /// <summary>
        /// ぱそこん（再起動）
        /// </summary>
        private static string bwc(AgentState state)
        {
            return "パソコンを再起動してます";
        }
        private static float bwd(AgentState state)
        {
            return 200 * ((1f - state.atr_active) * 0.6f + (1 - state.atr_charm) * 0.4f);
        }
        private static float bwe(AgentState state)
        {
            return 200 * ((1f - state.atr_playful) * 0.6f + (1 - state.atr_brave) * 0.4f);
        }
        private static float bwf(AgentState state)
        {
            return 100 * (state.atr_playful * 0.4f + state.atr_brave * 0.6f);
        }
        private static void bwg(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0015f * ((1 - state.atr_active) * 0.6f + (1 - state.atr_charm) * 0.4f), ref state);
        }
        private static void bwh(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0015f * ((1 - state.atr_playful) * 0.6f + (1 - state.atr_brave) * 0.4f), ref state);
        }
        private static void bwi(AgentState state)
        {
            // Negative step: this activity lowers satisfaction by a fixed amount that does not
            // depend on the resident's attributes.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(-0.0015f, ref state);
        }
        private static void bwj(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static void bwk(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static void bwl(AgentState state, double gameTime)
        {
            // Lasts a third of an hour; dividing by 3d keeps the result a double.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3d);
        }
        private static float bwm(AgentState state)
        {
            return (1 - state.atr_active) * 0.6f + (1 - state.atr_brave) * 0.4f;
        }

        /// <summary>
        /// ぷち大人パソ子
        /// </summary>
        private static string bwn(AgentState state)
        {
            return "ブログを更新しています";
        }
        private static string bwo(AgentState state)
        {
            return "パソコンで動画を見てます";
        }
        private static string bwp(AgentState state)
        {
            return "メールを書いてます";
        }
        private static string bwq(AgentState state)
        {
            return "ウィルスを駆除してます…";
        }
        private static float bwr(AgentState state)
        {
            return 150 * (state.atr_active * 0.6f + state.atr_charm * 0.4f);
        }
        private static float bws(AgentState state)
        {
            return 150 * (state.atr_playful * 0.6f + (1f - state.atr_active) * 0.4f);
        }
        private static float bwt(AgentState state)
        {
            return 150 * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }
        private static float bwu(AgentState state)
        {
            return 50 * (state.atr_playful * 0.4f + state.atr_brave * 0.6f);
        }
        private static void bwv(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_active * 0.6f + state.atr_charm * 0.4f), ref state);
        }
        private static void bww(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f), ref state);
        }
        private static void bwx(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
        }
        private static void bwy(AgentState state)
        {
            // Fixed negative step, like the restart on the simpler computer.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(-0.0015f, ref state);
        }
        private static void bwz(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
        private static void bxa(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static void bxb(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3d);
        }
        private static void bxc(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static float bxd(AgentState state)
        {
            return state.atr_charm * 0.6f + (1 - state.atr_brave) * 0.4f;
        }

        /// <summary>
        /// だいパソ子
        /// </summary>
        private static string bxe(AgentState state)
        {
            return "ＰＣゲームを作ってます";
        }
        private static string bxf(AgentState state)
        {
            return "掲示板に書き込んでます";
        }
        private static string bxg(AgentState state)
        {
            return "メールを書いてます";
        }
        private static string bxh(AgentState state)
        {
            return "ＰＣゲームをプレイ中です";
        }
        private static string bxi(AgentState state)
        {
            return "自分の写真を加工してます";
        }
        private static float bxj(AgentState state)
        {
            return 100 * ((1 - state.atr_active) * 0.4f + state.atr_playful * 0.6f);
        }
        private static float bxk(AgentState state)
        {
            return 100 * ((1 - state.atr_active) * 0.6f + state.atr_desire * 0.4f);
        }
        private static float bxl(AgentState state)
        {
            return 150 * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }
        private static float bxm(AgentState state)
        {
            return 100 * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }
        private static float bxn(AgentState state)
        {
            // Weights 0.65 and 0.35 still sum to 1; the satisfaction step in bxs uses the same
            // mix.
            return 100 * ((1 - state.atr_charm) * 0.65f + state.atr_desire * 0.35f);
        }
        private static void bxo(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_active) * 0.4f + state.atr_playful * 0.6f), ref state);
        }
        private static void bxp(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_active) * 0.6f + state.atr_desire * 0.4f), ref state);
        }
        private static void bxq(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
        }
        private static void bxr(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f), ref state);
        }
        private static void bxs(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1 - state.atr_charm) * 0.65f + state.atr_desire * 0.35f), ref state);
        }
        private static void bxt(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1.5f));
        }
        private static void bxu(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
        private static void bxv(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3d);
        }
        private static void bxw(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static void bxx(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static float bxy(AgentState state)
        {
            // Three-part mix with weights 0.4, 0.3 and 0.3 summing to 1.
            return (1 - state.atr_active) * 0.4f + state.atr_playful * 0.3f + state.atr_desire * 0.3f;
        }

        /// <summary>
        ///  どぅーどる写真
        /// </summary>
        private static string bxz(AgentState state)
        {
            return "ＰＣで宇宙を作ってます";
        }
        private static string bya(AgentState state)
        {
            return "人工知能と遊んでいます";
        }
        private static string byb(AgentState state)
        {
            return "ＰＣで暗号を解読中です";
        }
        private static string byc(AgentState state)
        {
            return "メールを書いてます";
        }
        private static float byd(AgentState state)
        {
            // Weights 0.4, 0.2 and 0.4 sum to 1, so the desire stays within 0..100; byh multiplies
            // the same mix by 0.01.
            return 100 * ((1 - state.atr_active) * 0.4f + (1 - state.atr_desire) * 0.2f + (1 - state.atr_playful) * 0.4f);
        }
        private static float bye(AgentState state)
        {
            return 150 * ((1 - state.atr_active) * 0.4f + state.atr_clean * 0.3f + (1 - state.atr_brave) * 0.3f);
        }
        private static float byf(AgentState state)
        {
            return 150 * ((1 - state.atr_active) * 0.4f + state.atr_desire * 0.3f + (1 - state.atr_playful) * 0.3f);
        }
        private static float byg(AgentState state)
        {
            return 150 * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f);
        }
        private static void byh(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + (1 - state.atr_desire) * 0.2f + (1 - state.atr_playful) * 0.4f), ref state);
        }
        private static void byi(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + state.atr_clean * 0.3f + (1 - state.atr_brave) * 0.3f), ref state);
        }
        private static void byj(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1 - state.atr_active) * 0.4f + state.atr_desire * 0.3f + (1 - state.atr_playful) * 0.3f), ref state);
        }
        private static void byk(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * ((1 - state.atr_brave) * 0.6f + state.atr_charm * 0.4f), ref state);
        }
        private static void byl(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1.5f));
        }
        private static void bym(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1.0f));
        }
        private static void byn(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (1f));
        }
        private static void byo(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 3d);
        }
        private static float byp(AgentState state)
        {
            // Uses atr_brave where byd and byh use atr_desire; the weights are otherwise the same.
            return (1 - state.atr_active) * 0.4f + (1 - state.atr_brave) * 0.2f + (1 - state.atr_playful) * 0.4f;
        }
        /// <summary>
        /// 縄飛び
        /// </summary>
        private static string byq(AgentState state)
        {
            return "なわとびを跳んでます";
        }
        private static float byr(AgentState state)
        {
            // Wants this only while hitpoint is above a cutoff between half and all of
            // hitpoint_max; at atr_brave 1 the cutoff is 0.5 * max, at atr_brave 0 it is the full
            // max, so a fully timid resident never qualifies (strict >). Otherwise returns 0.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * (state.atr_playful * 0.5f + state.atr_active * 0.5f) : 0f;
        }
        /// <summary>
        /// 鉄アレイ
        /// </summary>
        private static void bys(AgentState state)
        {
            // Raises HP by a flat 0.075; how much each gear raises and which stat it targets
            // differ (HP, INT, RECEPTIVENESS).
            AgentControl.addStatus(ref state, AgentAbility.HP, 0.075f);
        }
        private static void byt(AgentState state, double gameTime)
        {
            // Ending is handed to FurnitureData.doExercise with rate 0.0005 instead of a fixed
            // duration like the other furniture; gameTime is passed by ref, so that call can
            // change the caller's copy of it.
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float byu(AgentState state)
        {
            return state.atr_playful * 0.5f + state.atr_active * 0.5f;
        }
        private static string byv(AgentState state)
        {
            return "鉄アレイで力を鍛えてます";
        }
        private static float byw(AgentState state)
        {
            // Same hitpoint gate as the jump rope: with hitpoint_max 100 and atr_brave 0.4 the
            // cutoff is 50 + 50 * 0.6 = 80, so hitpoint must exceed 80 before any desire is
            // returned.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * (state.atr_brave * 0.6f + state.atr_active * 0.4f) : 0f;
        }
        /// <summary>
        /// ボディービル
        /// </summary>
        private static void byx(AgentState state)
        {
            AgentControl.addStatus(ref state, AgentAbility.INT, 0.125f);
        }
        private static void byy(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float byz(AgentState state)
        {
            return state.atr_brave * 0.6f + state.atr_active * 0.4f;
        }
        private static string bza(AgentState state)
        {
            return "ボディを鍛えてます";
        }
        private static float bzb(AgentState state)
        {
            // Same hitpoint gate as the other exercise gear; the desire itself rises for timid,
            // non-playful residents, yet the gate still demands more hitpoint from exactly those
            // timid residents.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * ((1 - state.atr_brave) * 0.6f + (1 - state.atr_playful) * 0.4f) : 0f;
        }
        /// <summary>
        /// サンドバッグ
        /// </summary>
        private static void bzc(AgentState state)
        {
            AgentControl.addStatus(ref state, AgentAbility.RECEPTIVENESS, 0.25f);
        }
        private static void bzd(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float bze(AgentState state)
        {
            return (1 - state.atr_brave) * 0.6f + (1 - state.atr_playful) * 0.4f;
        }
        private static string bzf(AgentState state)
        {
            return "サンドバッグを叩いてます";
        }
        private static float bzg(AgentState state)
        {
            // Same hitpoint gate as the other exercise gear; if it is not met the result is 0
            // whatever the attributes are.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * (state.atr_brave * 0.6f + state.atr_active * 0.4f) : 0f;
        }
        /// <summary>
        /// ベンチ
        /// </summary>
        private static void bzh(AgentState state)
        {
            AgentControl.addStatus(ref state, AgentAbility.INT, 0.6f);
        }
        private static void bzi(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float bzj(AgentState state)
        {
            return state.atr_brave * 0.6f + state.atr_active * 0.4f;
        }
        private static string bzk(AgentState state)
        {
            return "ベンチで肉体を鍛えてます";
        }
        private static float bzl(AgentState state)
        {
            // Same hitpoint gate; the three weights sum to 1.0, so with attributes in 0..1 the
            // desire stays within 0..500.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * ((1 - state.atr_brave) * 0.3f + (1 - state.atr_playful) * 0.4f + (1 - state.atr_active) * 0.3f) : 0f;
        }
        /// <summary>
        /// ひんぷるー
        /// </summary>
        private static void bzm(AgentState state)
        {
            AgentControl.addStatus(ref state, AgentAbility.RECEPTIVENESS, 0.6f);
        }
        private static void bzn(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float bzo(AgentState state)
        {
            return (1 - state.atr_brave) * 0.3f + (1 - state.atr_playful) * 0.4f + (1 - state.atr_active) * 0.3f;
        }
        private static string bzp(AgentState state)
        {
            return "室内でランニング中です";
        }
        private static float bzq(AgentState state)
        {
            // Same hitpoint gate; atr_active counts positively here while playful and desire count
            // inverted, with weights summing to 1.0.
            return state.hitpoint > state.hitpoint_max * 0.5f + state.hitpoint_max * 0.5f * (1 - state.atr_brave) ?
                500f * ((1 - state.atr_playful) * 0.3f + (1 - state.atr_desire) * 0.4f + state.atr_active * 0.3f) : 0f;
        }
        /// <summary>
        /// イカすマシーン
        /// </summary>
        private static void bzr(AgentState state)
        {
            // Largest single stat increase among the exercise gear, a full 1 HP.
            AgentControl.addStatus(ref state, AgentAbility.HP, 1f);
        }
        private static void bzs(AgentState state, double gameTime)
        {
            FurnitureData.doExercise(ref state, 0.0005f, ref gameTime);
        }
        private static float bzt(AgentState state)
        {
            return (1 - state.atr_playful) * 0.3f + (1 - state.atr_desire) * 0.4f + state.atr_active * 0.3f;
        }
        private static string bzu(AgentState state)
        {
            return "Ｈな雑誌を読み耽ってます";
        }

        private static string bzv(AgentState state)
        {
            return "漫画を読んでます";
        }
        private static float bzw(AgentState state)
        {
            // Children always get 0 here, so this reading is never chosen for them; for adults the
            // desire scales linearly, e.g. atr_desire 0.5 gives 300.
            return ( state.isChild ) ? 0 : 600 * state.atr_desire;
        }
        private static float bzx(AgentState state)
        {
            return 400 * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }
        private static void bzy(AgentState state)
        {
            // The satisfaction step is proportional to atr_desire alone, mirroring the desire in
            // bzw.
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * state.atr_desire, ref state);
        }
        private static void bzz(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.6f + (1f - state.atr_active) * 0.4f), ref state);
        }
        private static void caa(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
        private static void cab(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
        /// <summary>
        /// 偉人？の書
        /// </summary>
        private static float cac(AgentState state)
        {
            // The constant 0.3 sets a floor, and the maximum is 0.3 + 0.2 + 0.5 = 1.0 when desire
            // is 1 and active is 0.
            return 0.3f + 0.2f * state.atr_desire + 0.5f * (1f - state.atr_active);
        }
        private static string cad(AgentState state)
        {
            return "Ｈな雑誌を読み耽ってます";
        }

        private static string cae(AgentState state)
        {
            return "漫画を読んでます";
        }
        private static string caf(AgentState state)
        {
            return "魔力の本を読んでます";
        }
        private static float cag(AgentState state)
        {
            // Children always get 0 here; for adults the weight is 400 per unit of atr_desire,
            // less than the 600 of the other bookshelf.
            return (state.isChild) ? 0 : 400 * state.atr_desire;
        }
        private static float cah(AgentState state)
        {
            return 300 * (state.atr_playful * 0.6f + (1 - state.atr_active) * 0.4f);
        }
        private static float cai(AgentState state)
        {
            // The base weight depends on whether this resident's monster entry has AttackMagic
            // (300 rather than 50); state.id is cast to int and used as an index, so it must be a
            // valid index into AgentDatas.MonsterData.
            return (AgentDatas.MonsterData[(int)state.id].AttackMagic ? 300 : 50) * ((1 - state.atr_playful) * 0.8f + (1 - state.atr_active) * 0.2f);
        }
        private static void caj(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * state.atr_desire, ref state);
        }
        private static void cak(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.002f * (state.atr_playful * 0.6f + (1f - state.atr_active) * 0.4f), ref state);
        }
        private static void cal(AgentState state)
        {
            // Raises WILLPOWER by a flat amount in place of a satisfaction change.
            AgentControl.addStatus(ref state, AgentAbility.WILLPOWER, 0.125f);
        }
        private static void cam(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
        private static void can(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f));
        }
    }
}
