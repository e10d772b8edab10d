/*
 * Defines per-item tenant behaviour as private static methods of the Language partial class,
 * covering meals, bath fixtures, temperature devices scored on Atr_Hot, audio players and TVs.
 * Depending on the item, its methods return Japanese status text, score the item from the tenant's
 * atr_ attributes, or change satisfaction of the room at state.roomNum through MyGameData.mansion.
 * Some scores also use Atr_Hot, read from AgentDatas.MonsterData at state.id, or the current
 * mansion day. The methods taking a gameTime pass the tenant to FurnitureData.doEat for meals, or
 * to AgentControl.finishInRoom with a stay length derived from Setting.TimeHour.
 * MyGameData.mansion is the shared state read and written throughout, and no method here calls
 * another.
 */
using System;

namespace Maison
{
    public static partial class Language
    {
        #region アクタースキル

        #region 食事

        /// <summary>
        /// Halves the FurnitureData.calcEat result for the plain meal. Bread also halves it, beef
        /// and special meals divide it by 3, and the prepared meals divide it by 4.
        /// </summary>
        private static float eatNomalUseFc(AgentState state)
        {
            return FurnitureData.calcEat(ref state) / 2;
        }
        /// <summary>
        /// Passes a negative amount scaled by atr_clean to calkManzoku on the tenant's room, so
        /// clean 0.5 gives -0.0015. eatNomalFin uses the same factor but scales by atr_desire
        /// instead.
        /// </summary>
        private static void eatNomalDo(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.003f * state.atr_clean);
        }
        private static void eatNomalFin(AgentState state)
        {
            MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.003f * state.atr_desire);
        }
        /// <summary>
        /// The plain meal eats at rate 0.001, the lowest of the meal tiers here (bread 0.002, beef
        /// 0.003, prepared 0.004, special 0.01). gameTime is this method's own copy, so anything
        /// doEat writes back through ref is not seen by the caller.
        /// </summary>
        private static void eatNomalTaiken(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.001f, ref state, ref gameTime);
        }
        /// <summary>
        /// Has the same body as eatNomalTaiken, so a change of rate belongs in both.
        /// </summary>
        private static void eatNomalUse(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.001f, ref state, ref gameTime);
        }

        /// <summary>
        /// The desire is the inverse of clean, like soapCb.
        /// </summary>
        private static float eatNomalCb(AgentState state)
        {
            // Example: clean 0.25 gives 0.75, and a fully clean tenant (1.0) scores 0.
            return 1f - state.atr_clean;
        }
        private static string eatbreadDialog(AgentState state)
        {
            return "果物を食べてます";
        }
        private static string eatbreadDoing(AgentState state)
        {
            return "パンを食べてます";
        }
        /// <summary>
        /// eatbreadUseCb and eatbreadUseFc return the same value, half of calcEat.
        /// </summary>
        private static float eatbreadUseCb(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 2;
        }
        private static float eatbreadUseFc(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 2;
        }
        /// <summary>
        /// Passes 0.003 times atr_desire to calkKaguManzoku on the tenant's room, with state by
        /// ref, so desire 0.5 gives 0.0015. The Do and Fin variants have identical bodies.
        /// </summary>
        private static void eatbreadUseManzokuDo(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.003f * state.atr_desire, ref state);
        }
        private static void eatbreadUseManzokuFin(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.003f * state.atr_desire, ref state);
        }
        /// <summary>
        /// Bread eats at rate 0.002, and eatbreadUseUse has the same body.
        /// </summary>
        private static void eatbreadUseTaiken(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.002f, ref state, ref gameTime);
        }
        private static void eatbreadUseUse(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.002f, ref state, ref gameTime);
        }

        /// <summary>
        /// Bread appeal weights desire at 0.4 and timidity (1 - atr_brave) at 0.3, over a 0.3
        /// floor. Desire 0.5 and brave 0.5 give 0.3 + 0.2 + 0.15 = 0.65. With attributes in 0..1
        /// the result spans 0.3 to 1.0.
        /// </summary>
        private static float eatbreadCb(AgentState state)
        {
            return 0.3f + state.atr_desire * 0.4f + (1f - state.atr_brave) * 0.3f;
        }
        private static string eatbeefDialog(AgentState state)
        {
            return "焼き肉を食べてます";
        }
        private static string eatbeefDoing(AgentState state)
        {
            return "焼き野菜を食べてます";
        }
        private static string eatbeefDoing02(AgentState state)
        {
            return "生ビールを楽しんでます";
        }
        /// <summary>
        /// eatbeefUseCb, eatbeefUseCb02 and eatbeefUseFc all take a third of calcEat, and only the
        /// Fc form checks isChild.
        /// </summary>
        private static float eatbeefUseCb(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 3;
        }
        private static float eatbeefUseCb02(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 3;
        }
        /// <summary>
        /// Children get 0 here while the Cb forms still give them the full third. For a child, the
        /// conditional skips the calcEat call entirely.
        /// </summary>
        private static float eatbeefUseFc(AgentState state)
        {
            //おなかから計算
            return state.isChild ? 0 : FurnitureData.calcEat(ref state) / 3;
        }
        /// <summary>
        /// The three beef satisfaction methods share the 0.0045 factor but scale it by different
        /// attributes: desire for ManzokuDo, clean for ManzokuDo02 and active for ManzokuFin.
        /// Active 0.8 in Fin gives 0.0036.
        /// </summary>
        private static void eatbeefUseManzokuDo(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0045f * state.atr_desire, ref state);
        }
        private static void eatbeefUseManzokuDo02(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0045f * state.atr_clean, ref state);
        }
        private static void eatbeefUseManzokuFin(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0045f * state.atr_active, ref state);
        }
        /// <summary>
        /// Beef eats at rate 0.003, and Taiken, Use and UseHouko have identical bodies.
        /// </summary>
        private static void eatbeefUseTaiken(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.003f, ref state, ref gameTime);
        }
        private static void eatbeefUseUse(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.003f, ref state, ref gameTime);
        }
        private static void eatbeefUseUseHouko(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.003f, ref state, ref gameTime);
        }

        /// <summary>
        /// Sums desire, clean and active with equal 0.3 weights over a 0.1 floor. All at 1 gives
        /// 1.0, all at 0 gives 0.1, and each at 0.5 gives 0.55.
        /// </summary>
        private static float eatbeefCb(AgentState state)
        {
            return 0.1f + (state.atr_desire + state.atr_clean + state.atr_active) * 0.3f;
        }
        /// <summary>
        /// The four prepared-meal texts (01 to 04) come with numbered UseCb, Manzoku and Taiken
        /// methods, and within each of those groups the four bodies are identical.
        /// </summary>
        private static string eatpreDialog(AgentState state)
        {
            return "和食を食べてます";
        }
        private static string eatpreDialog02(AgentState state)
        {
            return "生パスタを食べてます";
        }
        private static string eatpreDialog03(AgentState state)
        {
            return "本格中華を食べてます";
        }
        private static string eatpreDialog04(AgentState state)
        {
            return "苺のケーキを食べてます";
        }
        /// <summary>
        /// A quarter of calcEat, the smallest share of any meal here.
        /// </summary>
        private static float eatpreUseCb(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 4;
        }
        private static float eatpreUseCb02(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 4;
        }
        private static float eatpreUseCb03(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 4;
        }
        private static float eatpreUseCb04(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 4;
        }
        /// <summary>
        /// Factor 0.006 times desire, so desire 0.5 gives 0.003.
        /// </summary>
        private static void eatpreUseManzoku01(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.006f * state.atr_desire, ref state);
        }
        private static void eatpreUseManzoku02(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.006f * state.atr_desire, ref state);
        }
        private static void eatpreUseManzoku03(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.006f * state.atr_desire, ref state);
        }
        private static void eatpreUseManzoku04(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.006f * state.atr_desire, ref state);
        }
        /// <summary>
        /// Prepared meals eat at rate 0.004.
        /// </summary>
        private static void eatpreUseTaiken01(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.004f, ref state, ref gameTime);
        }
        private static void eatpreUseTaiken02(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.004f, ref state, ref gameTime);
        }
        private static void eatpreUseTaiken03(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.004f, ref state, ref gameTime);
        }
        private static void eatpreUseTaiken04(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.004f, ref state, ref gameTime);
        }

        /// <summary>
        /// Cleanliness weighs most (0.4), then desire (0.3), over a 0.3 floor. Clean 1 and desire 0
        /// give 0.7.
        /// </summary>
        private static float eatpreCb(AgentState state)
        {
            return 0.3f + state.atr_desire * 0.3f + state.atr_clean * 0.4f;
        }
        /// <summary>
        /// The special meal has three doing texts and three numbered sets of UseCb, Manzoku and
        /// Taiken methods, whose bodies are identical within each set.
        /// </summary>
        private static string eatspecialDoing(AgentState state)
        {
            return "黄金のリンゴを食べてます";
        }
        private static string eatspecialDoing02(AgentState state)
        {
            return "アンブロシアを食べてます";
        }
        private static string eatspecialDoing03(AgentState state)
        {
            return "マンガ肉を食べてます";
        }
        /// <summary>
        /// A third of calcEat, the same share as beef.
        /// </summary>
        private static float eatspecialUseCb(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 3;
        }
        private static float eatspecialUseCb02(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 3;
        }
        private static float eatspecialUseCb03(AgentState state)
        {
            //おなかから計算
            return FurnitureData.calcEat(ref state) / 3;
        }
        /// <summary>
        /// Factor 0.01 times desire, the largest meal factor here, so desire 0.5 gives 0.005.
        /// </summary>
        private static void eatspecialUseManzoku(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * state.atr_desire, ref state);
        }
        private static void eatspecialUseManzoku02(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * state.atr_desire, ref state);
        }
        private static void eatspecialUseManzoku03(AgentState state)
        {
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * state.atr_desire, ref state);
        }
        /// <summary>
        /// Special meals eat at rate 0.01, the fastest of the meal tiers.
        /// </summary>
        private static void eatspecialUseTaiken(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.01f, ref state, ref gameTime);
        }
        private static void eatspecialUseTaiken02(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.01f, ref state, ref gameTime);
        }
        private static void eatspecialUseTaiken03(AgentState state, double gameTime)
        {
            //おなかから計算
            FurnitureData.doEat(0.01f, ref state, ref gameTime);
        }

        #endregion

        #region お風呂

        /// <summary>
        /// This special-meal appeal sits inside the bath region, and playfulness weighs most.
        /// Desire 0.5 and playful 1 give 0.2 + 0.15 + 0.5 = 0.85.
        /// </summary>
        private static float eatspecialCb(AgentState state)
        {
            return 0.2f + state.atr_desire * 0.3f + state.atr_playful * 0.5f;
        }
        private static string soapDialog(AgentState state)
        {
            return "洗面台で体を洗ってます";
        }
        /// <summary>
        /// Only atr_clean enters: a fully clean tenant gets 600 and clean 0.5 gets 300.
        /// </summary>
        private static float soapUseCb(AgentState state)
        {
            //気力から計算
            return 10 * 60 * state.atr_clean;
        }
        /// <summary>
        /// The amount changes sign at clean 0.8: clean 0.5 passes +0.0015, clean 1.0 passes -0.001,
        /// and exactly 0.8 passes 0. Unlike the other bath items this uses calkManzoku, which takes
        /// no state.
        /// </summary>
        private static void soapUseManzoku(AgentState state)
        {
            //清潔度マイナス
            Maison.MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.005f * (state.atr_clean - 0.8f));
        }
        /// <summary>
        /// Ends the stay after half of Setting.TimeHour plus up to another half scaled by clean.
        /// Clean 0 gives TimeHour / 2 and clean 1 gives a full TimeHour, and gameTime is not used.
        /// The shower, 氷冷泉, bath, jacuzzi and open-air bath Taiken methods use the same expression.
        /// </summary>
        private static void soapUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2d + state.atr_clean * (Setting.TimeHour / 2d));
        }

        private static float soapCb(AgentState state)
        {
            return 1f - state.atr_clean;
        }
        private static string showerDialog(AgentState state)
        {
            return "シャワーを浴びてます";
        }
        /// <summary>
        /// Same 600 times clean as soapUseCb.
        /// </summary>
        private static float showerUseCb(AgentState state)
        {
            //気力から計算
            return 10 * 60 * state.atr_clean;
        }
        /// <summary>
        /// Passes 0.004 times clean to calkKaguManzoku, so unlike the soap, the amount is never
        /// negative for clean at or above 0.
        /// </summary>
        private static void showerUseManzoku(AgentState state)
        {
            //清潔度プラス
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.004f * state.atr_clean, ref state);
        }
        private static void showerUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2d + state.atr_clean * (Setting.TimeHour / 2d));
        }

        /// <summary>
        /// Rises with cleanliness from 0.2 to 1.0, the reverse of soapCb, so clean 0.5 gives 0.6.
        /// </summary>
        private static float showerCb(AgentState state)
        {
            return state.atr_clean * 0.8f + 0.2f;
        }
        private static string seiDialog(AgentState state)
        {
            return "氷冷泉で体を清めてます";
        }
        /// <summary>
        /// The use of 氷冷泉 (403): only tenants with Atr_Hot below 0.4 get a duration, the same
        /// gate as its mood, seiCb. For example, clean 0.5 and active 0.5 give
        /// 600 * (0.3 + 0.2) = 300.
        /// </summary>
        private static float seiUseCb(AgentState state)
        {
            //気力から計算
            var brave = AgentDatas.MonsterData[(int)state.id].Atr_Hot < 0.4f ? state.atr_clean * 0.6f + (1f - state.atr_active) * 0.4f : 0;
            return 10 * 60 * brave;
        }
        /// <summary>
        /// Uses the ungated formula of seiUseCb, so it passes a nonzero amount even for a tenant
        /// whose Atr_Hot is 0.4 or above. Clean 0.5 and active 0.5 give 0.0075 * 0.5 = 0.00375.
        /// </summary>
        private static void seiUseManzoku(AgentState state)
        {
            //気力、清潔度プラス
            var brave = state.atr_clean * 0.6f + (1f - state.atr_active) * 0.4f;
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0075f * brave, ref state);
        }
        private static void seiUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2d + state.atr_clean * (Setting.TimeHour / 2d));
        }

        /// <summary>
        /// The mood of 氷冷泉 (403), nonzero only for tenants with Atr_Hot below 0.4, as its use,
        /// seiUseCb.
        /// </summary>
        private static float seiCb(AgentState state)
        {
            return AgentDatas.MonsterData[(int)state.id].Atr_Hot < 0.4f ? state.atr_clean * 0.6f + (1f - state.atr_active) * 0.4f : 0;
        }
        private static string bathDialog(AgentState state)
        {
            return "お風呂に入ってます";
        }
        /// <summary>
        /// The use of お風呂 (404): the duration is gated on Atr_Hot &gt;= 0.4, as its mood,
        /// bathCb. A tenant below 0.4 gets 0 here.
        /// </summary>
        private static float bathUseCb(AgentState state)
        {
            //気力から計算
            var brave = AgentDatas.MonsterData[(int)state.id].Atr_Hot >= 0.4f ? state.atr_clean * 0.6f + (1f - state.atr_active) * 0.4f : 0;
            return 10 * 60 * brave;
        }
        /// <summary>
        /// Same 0.0075 factor and weights as seiUseManzoku, also without the Atr_Hot check, plus a
        /// charm gain of 0.005 through addCharm.
        /// </summary>
        private static void bathUseManzoku(AgentState state)
        {
            //気力、清潔度プラス
            var brave = state.atr_clean * 0.6f + (1f - state.atr_active) * 0.4f;
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0075f * brave, ref state);
            AgentControl.addCharm(ref state, 0.005f);
        }
        private static void bathUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2d + state.atr_clean * (Setting.TimeHour / 2d));
        }

        /// <summary>
        /// The desire is nonzero only at Atr_Hot 0.4 or above, the same side as bathUseCb.
        /// </summary>
        private static float bathCb(AgentState state)
        {
            return AgentDatas.MonsterData[(int)state.id].Atr_Hot < 0.4f ? 0 : state.atr_clean * 0.6f + (1f - state.atr_active) * 0.4f;
        }
        private static string jacuziDialog(AgentState state)
        {
            return "ジャグジーに入ってます";
        }
        /// <summary>
        /// For tenants with Atr_Hot 0.4 or above, weights playfulness 0.5, clean 0.3 and rest (1 -
        /// active) 0.2. Clean, playful and active all at 0.5 give 600 * (0.15 + 0.25 + 0.1) = 300.
        /// </summary>
        private static float jacuziUseCb(AgentState state)
        {
            //気力から計算
            return AgentDatas.MonsterData[(int)state.id].Atr_Hot >= 0.4f ? 10 * 60 * (state.atr_clean * 0.3f + state.atr_playful * 0.5f + (1f - state.atr_active) * 0.2f) : 0;
        }
        /// <summary>
        /// Applies factor 0.01 to the jacuzzi weights with no Atr_Hot check. It gives the largest
        /// charm gain among the baths, 0.015, against 0.005 for the bath and open-air bath.
        /// </summary>
        private static void jacuziUseManzoku(AgentState state)
        {
            //気力、清潔度プラス
            var brave = state.atr_clean * 0.3f + state.atr_playful * 0.5f + (1f - state.atr_active) * 0.2f;
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * brave, ref state);
            AgentControl.addCharm(ref state, 0.015f);
        }
        private static void jacuziUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2d + state.atr_clean * (Setting.TimeHour / 2d));
        }

        /// <summary>
        /// This has the same Atr_Hot gate as bathCb and the same weights as jacuziUseCb.
        /// </summary>
        private static float jacuziCb(AgentState state)
        {
            return AgentDatas.MonsterData[(int)state.id].Atr_Hot < 0.4f ? 0 : state.atr_clean * 0.3f + state.atr_playful * 0.5f + (1f - state.atr_active) * 0.2f;
        }
        private static string roParkDialog(AgentState state)
        {
            return "露天風呂でポカポカです";
        }
        /// <summary>
        /// Same gate and weights as bathUseCb, written inline: Atr_Hot below 0.4 gives 0, otherwise
        /// 600 times the clean/rest mix.
        /// </summary>
        private static float roParkUseCb(AgentState state)
        {
            //気力から計算
            return AgentDatas.MonsterData[(int)state.id].Atr_Hot >= 0.4f ? 10 * 60 * (state.atr_clean * 0.6f + (1f - state.atr_active) * 0.4f) : 0;
        }
        /// <summary>
        /// Factor 0.02, the largest bath factor here, with a charm gain of 0.005 and no Atr_Hot
        /// check.
        /// </summary>
        private static void roParkUseManzoku(AgentState state)
        {
            //気力、清潔度プラス
            var brave = state.atr_clean * 0.6f + (1f - state.atr_active) * 0.4f;
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.02f * brave, ref state);
            AgentControl.addCharm(ref state, 0.005f);
        }
        private static void roParkUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2d + state.atr_clean * (Setting.TimeHour / 2d));
        }

        /// <summary>
        /// The desire is nonzero only at Atr_Hot 0.4 or above, the same side as roParkUseCb.
        /// </summary>
        private static float roParkCb(AgentState state)
        {
            // Weights clean and rest evenly at 0.5 each, whereas roParkUseCb and roParkUseManzoku
            // use 0.6 and 0.4. Clean 1 with active 0 gives 1.0.
            return AgentDatas.MonsterData[(int)state.id].Atr_Hot < 0.4f ? 0 : state.atr_clean * 0.5f + (1f - state.atr_active) * 0.5f;
        }
        /// <summary>
        /// The fan, air conditioner, heater, cooler and magic items share this pattern: the use
        /// value is 0 and the Manzoku and Taiken bodies are empty. Of their methods, only the Cb
        /// scores compute anything.
        /// </summary>
        private static string fanDialog(AgentState state)
        {
            return "";
        }
        private static float fanUseCb(AgentState state)
        {
            //気力かけない
            return 0;
        }
        private static void fanUseManzoku(AgentState state)
        {
            //回復かけない
        }
        private static void fanUseTaiken(AgentState state, double gameTime)
        {
            //何もさせない
        }

        #endregion

        #region 病気部屋

        /// <summary>
        /// The first calcDisease call picks the branch and the second supplies the value. A nonzero
        /// result d gives 0.5 - 2d, so d 0.1 gives 0.3. A zero result gives 0.5 plus the distance
        /// of Atr_Hot from 0.4, so Atr_Hot 0.9 gives 0.9.
        /// </summary>
        private static float fanCb(AgentState state)
        {
            //温度差
            return FurnitureData.calcDisease(ref state, 0.4f, 0.12f) != 0 ? 0.5f - (FurnitureData.calcDisease(ref state, 0.4f, 0.12f) * 2) : 0.5f + Math.Abs(AgentDatas.MonsterData[(int)state.id].Atr_Hot - 0.4f);
        }
        private static string airconDialog(AgentState state)
        {
            return "";
        }
        private static float airconUseCb(AgentState state)
        {
            //気力かけない
            return 0;
        }
        private static void airconUseManzoku(AgentState state)
        {
            //回復かけない
        }
        private static void airconUseTaiken(AgentState state, double gameTime)
        {
            //何もさせない
        }

        /// <summary>
        /// This follows the same rule as fanCb, but around 0.5f with a 0.25f width. Both
        /// calcDisease calls must stay identical. With a zero result, Atr_Hot 0.1 gives 0.5 + 0.4 =
        /// 0.9.
        /// </summary>
        private static float airconCb(AgentState state)
        {
            //温度差
            return FurnitureData.calcDisease(ref state, 0.5f, 0.25f) != 0 ? 0.5f - (FurnitureData.calcDisease(ref state, 0.5f, 0.25f) * 2) : 0.5f + Math.Abs(AgentDatas.MonsterData[(int)state.id].Atr_Hot - 0.5f);
        }
        private static string heaterDialog(AgentState state)
        {
            return "";
        }
        private static float heaterUseCb(AgentState state)
        {
            //気力かけない
            return 0;
        }
        private static void heaterUseManzoku(AgentState state)
        {
            //回復かけない
        }
        private static void heaterUseTaiken(AgentState state, double gameTime)
        {
            //何もさせない
        }

        /// <summary>
        /// With 1 as the second argument to calcDisease, a nonzero result drops the score to 0.
        /// Otherwise the score is 0.5 plus the distance of Atr_Hot from 0.5, so Atr_Hot 0.2 gives
        /// 0.8.
        /// </summary>
        private static float heaterCb(AgentState state)
        {
            //温度差
            return FurnitureData.calcDisease(ref state, 1, 0.25f) != 0 ? 0 : 0.5f + Math.Abs(AgentDatas.MonsterData[(int)state.id].Atr_Hot - 0.5f);
        }
        private static string coolerDialog(AgentState state)
        {
            return "";
        }
        private static float coolerUseCb(AgentState state)
        {
            //気力かけない
            return 0;
        }
        private static void coolerUseManzoku(AgentState state)
        {
            //回復かけない
        }
        private static void coolerUseTaiken(AgentState state, double gameTime)
        {
            //何もさせない
        }

        /// <summary>
        /// This is the same shape as heaterCb, using 0f as the centre passed to calcDisease. The
        /// distance term is still measured from 0.5, so Atr_Hot 0 or 1 both give 1.0.
        /// </summary>
        private static float coolerCb(AgentState state)
        {
            //温度差
            return FurnitureData.calcDisease(ref state, 0f, 0.25f) != 0 ? 0 : 0.5f + Math.Abs(0.5f - AgentDatas.MonsterData[(int)state.id].Atr_Hot);
        }
        private static string magicDialog(AgentState state)
        {
            return "";
        }
        private static float magicUseCb(AgentState state)
        {
            //気力かけない
            return 0;
        }
        private static void magicUseManzoku(AgentState state)
        {
            //回復かけない
        }
        private static void magicUseTaiken(AgentState state, double gameTime)
        {
            //何もさせない
        }

        /// <summary>
        /// There is no calcDisease check. The score is 0.25 at Atr_Hot 0.5 and climbs by 1.5 per
        /// unit of distance, reaching 1.0 at Atr_Hot 0 or 1.
        /// </summary>
        private static float magicCb(AgentState state)
        {
            //温度差
            return 0.25f + Math.Abs(AgentDatas.MonsterData[(int)state.id].Atr_Hot - 0.5f) * 1.5f;
        }
        private static string radioDialog(AgentState state)
        {
            return "懐メロを聴いてます…";
        }
        /// <summary>
        /// Scales by 500: playful 1 with active 0 gives 500, and playful 0 with active 1 gives 500
        /// * 0.1 = 50. The CD player uses 400 and the first stereo mode 300 with the same weights.
        /// </summary>
        private static float radioUseCb(AgentState state)
        {
            //気力から計算
            return 500 * (state.atr_playful * 0.35f + (1f - state.atr_active) * 0.55f + 0.1f);
        }
        /// <summary>
        /// Passes 0.001 times a playful/rest mix weighted 0.4 and 0.6, so playful 0.5 and active
        /// 0.5 give 0.0005.
        /// </summary>
        private static void radioUseManzoku(AgentState state)
        {
            //気力回復
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f), ref state);
        }
        /// <summary>
        /// The stay lasts one Setting.TimeHour whatever the attributes. The CD player, stereo and
        /// classic Taiken methods do the same.
        /// </summary>
        private static void radioUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        #endregion

        #region ラジカセ

        /// <summary>
        /// This is 1 minus the mix radioUseManzoku scales, so the higher that mix, the lower this
        /// score. Playful 1 with active 0 gives 0, playful 0 with active 1 gives 1.0, and both at
        /// 0.5 give 0.5.
        /// </summary>
        private static float radioCb(AgentState state)
        {
            return 1f - state.atr_playful * 0.4f - (1f - state.atr_active) * 0.6f;
        }
        private static string cdplayerDialog(AgentState state)
        {
            return "ＣＤを聴いています";
        }
        private static float cdplayerUseCb(AgentState state)
        {
            //気力から計算
            return 400 * (state.atr_playful * 0.35f + (1f - state.atr_active) * 0.55f + 0.1f);
        }
        /// <summary>
        /// Factor 0.0025, with weights 0.35 and 0.65 instead of the radio's 0.4 and 0.6.
        /// </summary>
        private static void cdplayerUseManzoku(AgentState state)
        {
            //気力回復
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_playful * 0.35f + (1f - state.atr_active) * 0.65f), ref state);
        }
        private static void cdplayerUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        /// <summary>
        /// 0.3 plus 0.7 times playful, running from 0.3 to 1.0, and stereoCb uses the same formula.
        /// </summary>
        private static float cdplayerCb(AgentState state)
        {
            return 0.3f + state.atr_playful * 0.7f;
        }
        private static string stereoDialog(AgentState state)
        {
            return "音楽を聴いています";
        }
        private static string stereoDialog02(AgentState state)
        {
            return "音楽に合わせて踊ってます";
        }
        /// <summary>
        /// The first stereo mode favours rest (1 - active). The 02 mode swaps that for activity at
        /// 0.45, with playful also at 0.45, so playful 1 and active 1 give 300 * 1.0 = 300.
        /// </summary>
        private static float stereoUseCb(AgentState state)
        {
            //気力から計算
            return 5 * 60 * (state.atr_playful * 0.35f + (1f - state.atr_active) * 0.55f + 0.1f);
        }
        private static float stereoUseCb02(AgentState state)
        {
            //気力から計算
            return 5 * 60 * (state.atr_playful * 0.45f + state.atr_active * 0.45f + 0.1f);
        }
        /// <summary>
        /// Factor 0.005 with the CD player's 0.35/0.65 weights.
        /// </summary>
        private static void stereoUseManzoku(AgentState state)
        {
            //気力回復
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.35f + (1f - state.atr_active) * 0.65f), ref state);
        }
        /// <summary>
        /// The weights 0.4 and 0.6 mirror stereoUseManzoku but reward activity instead of rest.
        /// </summary>
        private static void stereoUseManzoku02(AgentState state)
        {
            //気力回復
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.4f + state.atr_active * 0.6f), ref state);
        }
        private static void stereoUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }
        private static void stereoUseTaiken02(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        private static float stereoCb(AgentState state)
        {
            return 0.3f + state.atr_playful * 0.7f;
        }
        private static string classicDialog(AgentState state)
        {
            return "クラシックを聴いてます";
        }
        private static string classicDialog02(AgentState state)
        {
            return "スローダンスを踊ってます";
        }
        /// <summary>
        /// The first mode favours low activity and low playfulness. The 02 mode uses desire at 0.3
        /// and low playfulness at 0.7. Active 0 and playful 0 give 300 * 1.0 = 300 in the first
        /// mode.
        /// </summary>
        private static float classicUseCb(AgentState state)
        {
            //気力から計算
            return 5 * 60 * ((1f - state.atr_active) * 0.6f + (1f - state.atr_playful) * 0.4f);
        }
        private static float classicUseCb02(AgentState state)
        {
            //気力から計算
            return 5 * 60 * (state.atr_desire * 0.3f + (1f - state.atr_playful) * 0.7f);
        }
        /// <summary>
        /// Factor 0.01 on the same mix classicUseCb uses, and classicUseManzoku02 likewise matches
        /// classicUseCb02.
        /// </summary>
        private static void classicUseManzoku(AgentState state)
        {
            //気力回復
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1f - state.atr_active) * 0.6f + (1f - state.atr_playful) * 0.4f), ref state);
        }
        private static void classicUseManzoku02(AgentState state)
        {
            //気力回復
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_desire * 0.3f + (1f - state.atr_playful) * 0.7f), ref state);
        }
        private static void classicUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }
        private static void classicUseTaiken02(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour);
        }

        /// <summary>
        /// The weights sum to 1, so with attributes in 0..1 the result stays in 0..1. Playful 0,
        /// active 0 and desire 1 give 1.0, and all at 0.5 give 0.5.
        /// </summary>
        private static float classicCb(AgentState state)
        {
            return 0.4f * (1f - state.atr_playful) + 0.4f * (1f - state.atr_active) + 0.2f * state.atr_desire;
        }
        /// <summary>
        /// Day 40 is the same cutoff used by analogUseManzoku and analogCb. All three must move
        /// together.
        /// </summary>
        private static string analogDialog(AgentState state)
        {
            return MyGameData.mansion.day >= 40 ? "テレビはもう映りません…" : "アナログ放送を観てます";
        }
        /// <summary>
        /// The analog, digital, 3D and wall TV items use the same 1000-scaled mix. Playful 0.5 with
        /// active 0.5 gives 1000 * (0.2 + 0.25 + 0.1) = 550, and this value has no day check.
        /// </summary>
        private static float analogUseCb(AgentState state)
        {
            //気力から計算
            return 1000 * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.5f + 0.1f);
        }
        /// <summary>
        /// From day 40 on, the room takes a flat -0.01 through calkManzoku instead of the
        /// attribute-based gain, and state is not passed in that branch. Before day 40, playful 0.5
        /// and active 0.5 give 0.0005.
        /// </summary>
        private static void analogUseManzoku(AgentState state)
        {
            if (MyGameData.mansion.day < 40)
            {
                //気力回復
                Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.001f * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f), ref state);
            }
            else
            {
                //壊れる
                Maison.MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.01f);
            }
        }
        /// <summary>
        /// The stay lasts TimeHour times (0.5 + playful): playful 0 gives half of it, 0.5 a full
        /// TimeHour and 1 one and a half. This runs the same before and after day 40, and the
        /// digital and 3D items use the same expression.
        /// </summary>
        private static void analogUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f + state.atr_playful));
        }

        /// <summary>
        /// Before the cutoff the score weights playful 0.4 and rest 0.6, the same mix
        /// analogUseManzoku scales.
        /// </summary>
        private static float analogCb(AgentState state)
        {
            return MyGameData.mansion.day >= 40 ? 0 : state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f;
        }
        private static string digitalDialog(AgentState state)
        {
            return "地デジ放送を観てます";
        }
        private static float digitalUseCb(AgentState state)
        {
            //気力から計算
            return 1000 * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.5f + 0.1f);
        }
        /// <summary>
        /// Five times the analog factor (0.005 against 0.001), with the same weights and no day
        /// check. dd3UseManzoku is identical.
        /// </summary>
        private static void digitalUseManzoku(AgentState state)
        {
            //気力回復
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f), ref state);
        }
        private static void digitalUseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f + state.atr_playful));
        }

        /// <summary>
        /// Same mix as analogCb without the day cutoff, so playful 1 with active 0 gives 1.0. dd3Cb
        /// is identical.
        /// </summary>
        private static float digitalCb(AgentState state)
        {
            return state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f;
        }
        private static string dd3Dialog(AgentState state)
        {
            return "３Ｄ放送を観てます";
        }
        private static float dd3UseCb(AgentState state)
        {
            //気力から計算
            return 1000 * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.5f + 0.1f);
        }
        private static void dd3UseManzoku(AgentState state)
        {
            //気力回復
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f), ref state);
        }
        private static void dd3UseTaiken(AgentState state, double gameTime)
        {
            AgentControl.finishInRoom(ref state, Setting.TimeHour * (0.5f + state.atr_playful));
        }

        private static float dd3Cb(AgentState state)
        {
            return state.atr_playful * 0.4f + (1f - state.atr_active) * 0.6f;
        }
        private static string tvDialog(AgentState state)
        {
            return "壁掛けテレビを観てます";
        }
        /// <summary>
        /// Identical to digitalUseCb: playful 1 with active 0 gives 1000, and playful 0 with active
        /// 1 gives 100.
        /// </summary>
        private static float tvUseCb(AgentState state)
        {
            //気力から計算
            return 1000 * (state.atr_playful * 0.4f + (1f - state.atr_active) * 0.5f + 0.1f);
        }

        #endregion

        #endregion
    }
}
