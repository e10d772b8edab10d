/*
 * Supplies the per-item and per-action callbacks that drive resident agents in the mansion. Each
 * furniture item gets some of these: availability scores (ChkAble_), attraction scores (OtherA_),
 * status messages (Event_), visibility checks (IfView_), and start and per-tick handlers (_Start,
 * _Work and the bare SI method). The AI section scores candidate actions (Calc_) and starts the
 * winning one (Exec_). Nearly every callback reads or writes the agent's room through
 * Maison.MyGameData.mansion.rooms[state.roomNum], so state.roomNum must be a valid room index
 * before any of them runs.
 */
using System;
using System.Linq;

namespace Maison
{
    /// <summary>
    /// 日本語対応するための静的データがいろいろ入ったクラス
    /// </summary>
    public static partial class Language
    {
        //ベッド
        private static float ChkAble_SI00106( AgentState state ) { return ( (state.id == 20) ? 1f : 0f ) ; } //魔少女以外不可
        /// <summary>
        /// Returns a fixed activity message shown while the agent uses this item.
        /// </summary>
        private static string Event_SI00106( AgentState state ) { return "ぬりえをしています"; }
        /// <summary>
        /// Adults score 0. For children the score is 500 × (0.7 + (1 − active) × 0.2 + playful ×
        /// 0.1); with active 0.5 and playful 1 that is 500 × 0.9 = 450. If both attributes lie
        /// between 0 and 1, the factor stays between 0.7 and 1.0.
        /// </summary>
        private static float OtherA_SI00106( AgentState state ) { return ( state.isChild ) ? 500f * (0.7f + (1f-state.atr_active)*0.2f + state.atr_playful*0.1f) : 0f; }
        private static void  SI00106(AgentState state) {
            // Feeds 0.005 times the same blend used by the attraction score into the room's
            // calkKaguManzoku, passing the agent by ref.
            Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * (0.7f + (1f-state.atr_active)*0.2f + state.atr_playful*0.1f), ref state);
        }
        /// <summary>
        /// Ends the in-room activity after half of Setting.TimeHour.
        /// </summary>
        private static void SI00106_Work(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour/2);} //半時間待機
		
		//ふかふかざぶとん
        private static float OtherA_SI00112( AgentState state ) { return ( state.isChild ) ? 0.7f + (1f-state.atr_active)*0.2f + state.atr_playful*0.1f : 0f; }
        /// <summary>
        /// Returns a fixed activity message.
        /// </summary>
        private static string Event_SI00112( AgentState state ) { return "トランプで遊んでます"; }
        /// <summary>
        /// Has no child check and scales by 300. With active 1 and playful 0.5 the blend is 0.4 +
        /// 0.3 = 0.7, so the score is 210.
        /// </summary>
        private static float OtherA_SI00114( AgentState state ) { return 300f * (state.atr_active*0.4f + state.atr_playful*0.6f); }
        private static void  SI00112(AgentState state) {
			// Uses the smallest satisfaction multiplier in this group, 0.0025, with the
			// active/playful blend.
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.0025f * (state.atr_active*0.4f + state.atr_playful*0.6f), ref state);
		}
        /// <summary>
        /// The unscaled active/playful blend, open to adults and children alike.
        /// </summary>
        private static float OtherA_SI00118( AgentState state ) { return state.atr_active*0.4f + state.atr_playful*0.6f; }
        /// <summary>
        /// Returns a fixed activity message.
        /// </summary>
        private static string Event_SI00118( AgentState state ) { return "ぬいぐるみで遊んでます"; }
        /// <summary>
        /// Ends the activity after half an hour of game time.
        /// </summary>
        private static void SI00112_Work( AgentState state, double gameTime ) { AgentControl.finishInRoom( ref state, Setting.TimeHour/2 ); } //半時間待機
        /// <summary>
        /// Child-only. Low activity and high desire raise the score; with active 0 and desire 1 it
        /// is 500 × (0.6 + 0.4) = 500.
        /// </summary>
        private static float OtherA_SI00116( AgentState state ) { return ( state.isChild ) ? 500f * ( (1f-state.atr_active)*0.6f + state.atr_desire*0.4f ) : 0f; }
        /// <summary>
        /// The same child-only blend without the 500 scale.
        /// </summary>
        private static float OtherA_SI00120( AgentState state ) { return ( state.isChild ) ? (1f-state.atr_active)*0.6f + state.atr_desire*0.4f : 0f; }
        /// <summary>
        /// Returns a fixed activity message.
        /// </summary>
        private static string Event_SI00120( AgentState state ) { return "携帯ゲームで遊んでます"; }
        /// <summary>
        /// Three weights that sum to 1, scaled by 500, with no child restriction.
        /// </summary>
        private static float OtherA_SI00122( AgentState state ) { return 500f * ( (1f-state.atr_active)*0.4f + state.atr_desire*0.3f + state.atr_playful*0.3f ); }
        private static void  SI00116(AgentState state) {
			// Passes 0.005 × the inverted-activity/desire blend to the room's satisfaction
			// calculation.
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f-state.atr_active)*0.6f + state.atr_desire*0.4f), ref state);
		}
        /// <summary>
        /// Waits half of Setting.TimeHour.
        /// </summary>
        private static void SI00116_Work( AgentState state, double gameTime ) { AgentControl.finishInRoom( ref state, Setting.TimeHour/2 ); } //半時間待機
        /// <summary>
        /// The unscaled three-way blend.
        /// </summary>
        private static float OtherA_SI00124( AgentState state ) { return ( (1f-state.atr_active)*0.4f + state.atr_desire*0.3f + state.atr_playful*0.3f ) ; }
        private static void  SI00120(AgentState state) {
			// Satisfaction gain of 0.005 × the three-way blend.
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.005f * ((1f-state.atr_active)*0.4f + state.atr_desire*0.3f + state.atr_playful*0.3f), ref state);
		}
        /// <summary>
        /// Half-hour wait.
        /// </summary>
        private static void SI00120_Work( AgentState state, double gameTime ) { AgentControl.finishInRoom( ref state, Setting.TimeHour/2 ); } //半時間待機
		
		//アトリエ☆キャンバス
        private static string Event_SI00126( AgentState state ) { return "油絵を描いてます…"; }
        /// <summary>
        /// Adults only, and both attributes are inverted. With playful 0 and brave 0 the blend is
        /// 0.35 + 0.65 = 1, giving 400; with both at 1 it gives 0.
        /// </summary>
        private static float OtherA_SI00128( AgentState state ) { return !state.isChild ? 400f * ( (1f-state.atr_playful)*0.35f + (1f-state.atr_brave)*0.65f ) : 0f; }
        private static void SI00126( AgentState state ) { 
			// Uses a 0.01 multiplier, twice that of the child items above.
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1f-state.atr_playful)*0.35f + (1f-state.atr_brave)*0.65f), ref state);
		}
        /// <summary>
        /// A full Setting.TimeHour passes before the activity finishes.
        /// </summary>
        private static void SI00126_Work( AgentState state, double gameTime ) { AgentControl.finishInRoom( ref state, Setting.TimeHour); } //1時間待機
		
		//メタルビート座布団
        private static float OtherA_SI00128b(AgentState state) { return !state.isChild ? (1f - state.atr_playful) * 0.35f + (1f - state.atr_brave) * 0.65f : 0f; }
        /// <summary>
        /// Returns a fixed activity message.
        /// </summary>
        private static string Event_SI00128(AgentState state) { return "ギターをかき鳴らしてます"; }
        /// <summary>
        /// Adults only. Brave carries 0.7 of the weight; with active 1 and brave 1 the score is
        /// 500.
        /// </summary>
        private static float OtherA_SI00130( AgentState state ) { return !state.isChild ? 500f * ( state.atr_active*0.3f + state.atr_brave*0.7f ) : 0f; }
        private static void SI00128( AgentState state ) { 
			// Satisfaction gain of 0.01 × the active/brave blend.
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * (state.atr_active*0.3f + state.atr_brave*0.7f), ref state);
		}
        /// <summary>
        /// Waits one hour.
        /// </summary>
        private static void SI00128_Work( AgentState state, double gameTime ) { AgentControl.finishInRoom( ref state, Setting.TimeHour ); } //1時間待機
        /// <summary>
        /// The unscaled adult-only active/brave blend.
        /// </summary>
        private static float OtherA_SI00132( AgentState state ) { return (!state.isChild) ? state.atr_active*0.3f + state.atr_brave*0.7f : 0f;}

		//テレビ☆ゲーム１
        private static string Event_SI00130(AgentState state) { return "ＴＶゲームをしています"; }
        /// <summary>
        /// No child check. Desire carries half of the weight; with active 0, desire 1 and playful 1
        /// the score is 500 × (0.2 + 0.5 + 0.3) = 500.
        /// </summary>
        private static float OtherA_SI00134(AgentState state) { return 500f * ((1f-state.atr_active)*0.2f + state.atr_desire*0.5f + state.atr_playful*0.3f); }

        private static void  SI00130(AgentState state) {
			// Uses 0.02, the largest satisfaction multiplier in this file.
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.02f * ((1f-state.atr_active)*0.2f + state.atr_desire*0.5f + state.atr_playful*0.3f), ref state);
		}
        /// <summary>
        /// Lasts two hours, the longest wait here.
        /// </summary>
        private static void SI00130_Work(AgentState state, double gameTime) { AgentControl.finishInRoom(ref state, Setting.TimeHour*2); } //2時間待機

        /// <summary>
        /// The unscaled version of the desire-heavy blend.
        /// </summary>
        private static float OtherA_SI00134b(AgentState state) { return (1f-state.atr_active)*0.2f+state.atr_desire*0.5f+state.atr_playful*0.3f; }

		
		//"マルチ"ディスプレイ
        private static string Event_SI00132(AgentState state) { return "ＴＶゲームをしています"; }
		

        /// <summary>
        /// Like the previous game score, but playful and desire swap weights (0.5 and 0.3).
        /// </summary>
        private static float OtherA_SI00136(AgentState state) { return 500f * ((1f-state.atr_active)*0.2f + state.atr_desire*0.3f + state.atr_playful*0.5f); }

        private static void SI00132( AgentState state ) { 
			// Satisfaction gain of 0.015 × the playful-heavy blend.
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.015f * ((1f-state.atr_active)*0.2f + state.atr_desire*0.3f + state.atr_playful*0.5f), ref state);
		}
        /// <summary>
        /// Two-hour wait.
        /// </summary>
        private static void SI00132_Work( AgentState state, double gameTime ) { AgentControl.finishInRoom( ref state, Setting.TimeHour*2 ) ; } //2時間待機

        /// <summary>
        /// The unscaled playful-heavy blend.
        /// </summary>
        private static float OtherA_SI00136b(AgentState state) { return (1f-state.atr_active)*0.2f + state.atr_desire*0.3f + state.atr_playful*0.5f; }
		
		//グランドピアノ
        private static string Event_SI00134(AgentState state) { return "ピアノを弾いてます"; }
        /// <summary>
        /// Adults only. Low bravery and low playfulness raise the score, with playfulness weighted
        /// 0.6.
        /// </summary>
        private static float OtherA_SI00138(AgentState state) { return ( !state.isChild ) ? 500f * ( (1f-state.atr_brave)*0.4f + (1f-state.atr_playful)*0.6f ) : 0f; }
		
		private static void SI00134(AgentState state) { 
			// Satisfaction gain of 0.01 × the inverted brave/playful blend.
			Maison.MyGameData.mansion.rooms[state.roomNum].calkKaguManzoku(0.01f * ((1f-state.atr_brave)*0.4f + (1f-state.atr_playful)*0.6f), ref state);
			// Besides satisfaction, this item also raises the agent's charm by 0.075 each time the
			// handler runs.
			AgentControl.addCharm(ref state, 0.075f);
		}
        /// <summary>
        /// Half-hour wait.
        /// </summary>
        private static void SI00134_Work( AgentState state, double gameTime ) { AgentControl.finishInRoom( ref state, Setting.TimeHour/2 ); } //半時間待機
		
        /// <summary>
        /// The unscaled adult-only version of the same blend.
        /// </summary>
        private static float OtherA_SI00138b( AgentState state ) { return (!state.isChild) ? (1f-state.atr_brave)*0.4f + (1f-state.atr_playful)*0.6f : 0f;}


        /// <summary>
        /// Returns 0.75 only when the agent's MonsterData entry has Shuzoku 0, and 0 otherwise.
        /// state.id must index AgentDatas.MonsterData.
        /// </summary>
        private static float OtherA_SI00201( AgentState state ) { return (  (AgentDatas.MonsterData[state.id].Shuzoku != 0) ? 0f : 0.75f); }
        /// <summary>
        /// Returns 0.75 only for Shuzoku 1.
        /// </summary>
        private static float OtherA_SI00202( AgentState state ) { return (  (AgentDatas.MonsterData[state.id].Shuzoku != 1) ? 0f : 0.75f); }
        /// <summary>
        /// Returns 0.75 only for Shuzoku 2.
        /// </summary>
        private static float OtherA_SI00203( AgentState state ) { return (  (AgentDatas.MonsterData[state.id].Shuzoku != 2) ? 0f : 0.75f); }
        /// <summary>
        /// Returns 0.75 only for Shuzoku 3.
        /// </summary>
        private static float OtherA_SI00204( AgentState state ) { return (  (AgentDatas.MonsterData[state.id].Shuzoku != 3) ? 0f : 0.75f); }
        /// <summary>
        /// Returns 0.75 only for Shuzoku 4.
        /// </summary>
        private static float OtherA_SI00205( AgentState state ) { return (  (AgentDatas.MonsterData[state.id].Shuzoku != 4) ? 0f : 0.75f); }
        /// <summary>
        /// Returns 0.75 only for Shuzoku 5.
        /// </summary>
        private static float OtherA_SI00206( AgentState state ) { return (  (AgentDatas.MonsterData[state.id].Shuzoku != 5) ? 0f : 0.75f); }
        /// <summary>
        /// Returns 0.75 only for Shuzoku 6.
        /// </summary>
        private static float OtherA_SI00205b( AgentState state ) { return (  (AgentDatas.MonsterData[state.id].Shuzoku != 6) ? 0f : 0.75f); }
		
		
		//栄養ドリンク
        private static string Event_SI00601( AgentState state ) { return "栄養ドリンクを飲んでます"; }
        /// <summary>
        /// Availability comes entirely from FurnitureData.calcRegain with an amount of 100.
        /// </summary>
        private static float ChkAble_SI00601( AgentState state ) { return FurnitureData.calcRegain(ref state, 100); }
        /// <summary>
        /// Prepares the regain before the per-tick work runs.
        /// </summary>
        private static void  SI00601_Start( AgentState state) { FurnitureData.startRegain(ref state); }
        /// <summary>
        /// gameTime is a value parameter, so passing it by ref lets doRegain change only this local
        /// copy, never the caller's value.
        /// </summary>
        private static void SI00601_Work( AgentState state, double gameTime ) { FurnitureData.doRegain(100, ref state, ref gameTime); }

        //モンスターボール
        private static float ChkAble_SI00602( AgentState state ) { return 0; }
        /// <summary>
        /// This item's callbacks return zero, an empty message, or do nothing.
        /// </summary>
        private static string Event_SI00602( AgentState state ) { return ""; }
        private static float OtherA_SI00602( AgentState state ) { return 0; }
        private static void  SI00602_Start( AgentState state) { }
        private static void SI00602_Work( AgentState state, double gameTime ) { }
		
		//まものの恋文
        private static float ChkAble_SI00701( AgentState state ) { return (!state.isChild && state.lover < 0) ? 1f - state.atr_charm : 0f; }
		
		//ポーション
        private static bool    IfView_SI00702()                       { if(Maison.MyGameData.mansion.mansionType != 0) {return false;} return true; }
        /// <summary>
        /// Returns a fixed activity message.
        /// </summary>
        private static string  Event_SI00702( AgentState state )      { return "ポーションを飲んでます"; }
        /// <summary>
        /// Same regain pattern as the drink, but with an amount of 200.
        /// </summary>
        private static float   ChkAble_SI00702( AgentState state )    { return FurnitureData.calcRegain(ref state, 200); }
        /// <summary>
        /// Prepares the regain.
        /// </summary>
        private static void    SI00702_Start( AgentState state )      { FurnitureData.startRegain(ref state); }
        /// <summary>
        /// Applies the 200 regain each tick.
        /// </summary>
        private static void    SI00702_Work( AgentState state, double gameTime) { FurnitureData.doRegain(200, ref state, ref gameTime); }
        
        //ホラー館用ハナヨメ
        private static float ChkAble_SI00710( AgentState state ) { return 0f; }
        /// <summary>
        /// Empty message; together with the zero scores around it, the item never produces
        /// activity.
        /// </summary>
        private static string Event_SI00710( AgentState state ) { return ""; }
        /// <summary>
        /// Zero attraction.
        /// </summary>
        private static float OtherA_SI00710( AgentState state ) { return 0f; }
        /// <summary>
        /// No start behaviour.
        /// </summary>
        private static void  SI00710_Start( AgentState state) { }
        /// <summary>
        /// No per-tick behaviour.
        /// </summary>
        private static void SI00710_Work( AgentState state, double gameTime ) { }
        
        //ホラー館用まものの恋文
        private static float ChkAble_SI00711( AgentState state ) { return (!state.isChild && state.lover < 0) ? 1f - state.atr_charm : 0f; }
		
		//ハナヨメ
        private static string  Event_SI00903( AgentState state )      { return ""; }
        /// <summary>
        /// Zero availability for this item.
        /// </summary>
        private static float   ChkAble_SI00903( AgentState state )    { return 0f; }
        /// <summary>
        /// No start behaviour.
        /// </summary>
        private static void    SI00903_Start( AgentState state )      { }
        /// <summary>
        /// No per-tick behaviour.
        /// </summary>
        private static void    SI00903_Work( AgentState state, double gameTime) { }
        
        //まものの恋文
        private static float ChkAble_SI00904( AgentState state ) { return (!state.isChild && state.lover < 0) ? 1f - state.atr_charm : 0f; }
        
        /// <summary>
        /// Hidden when 1702 is in the maou's CannotBuyFurniture list, and also when mansionType is
        /// anything other than 1.
        /// </summary>
        private static bool    IfView_SI01702()                       { if(Maison.MyGameData.maouData.CannotBuyFurniture.Contains(1702) || Maison.MyGameData.mansion.mansionType != 1) {return false;} return true; }
        /// <summary>
        /// Returns a fixed activity message.
        /// </summary>
        private static string  Event_SI01702( AgentState state )      { return "エリ草を食べてます"; }
        /// <summary>
        /// Availability uses a regain amount of 300.
        /// </summary>
        private static float   ChkAble_SI01702( AgentState state )    { return FurnitureData.calcRegain(ref state, 300f); }
        private static void    SI01702_Start( AgentState state )      {
			// Before the regain starts, calls addStatus with index 5, amount 1.5 and flag true.
			AgentControl.addStatus(ref state, 5, 1.5f, true);
			FurnitureData.startRegain(ref state);
		}
        /// <summary>
        /// The per-tick regain passes 999 here, while availability used 300.
        /// </summary>
        private static void    SI01702_Work( AgentState state, double gameTime)   { FurnitureData.doRegain(999, ref state, ref gameTime); }
		
        //ハナ
        private static float   ChkAble_SI01704( AgentState state )    { return 0f; }
        /// <summary>
        /// Empty message.
        /// </summary>
        private static string  Event_SI01704( AgentState state )      { return ""; }
        /// <summary>
        /// Zero attraction.
        /// </summary>
        private static float   OtherA_SI01704( AgentState state )     { return 0f; }
        /// <summary>
        /// No start behaviour.
        /// </summary>
        private static void    SI01704_Start( AgentState state )      { }
        /// <summary>
        /// No per-tick behaviour.
        /// </summary>
        private static void    SI01704_Work( AgentState state, double gameTime)   { }
        
        //まものの恋文
        private static float ChkAble_SI01705( AgentState state ) { return (!state.isChild && state.lover < 0) ? 1f - state.atr_charm : 0f; }
        
		/// <summary>
		/// Hidden when 1702 is in CannotBuyFurniture or when mansionType is below 2, so only types
		/// 2 and up can show it.
		/// </summary>
		private static bool    IfView_SI01710()                       { if (Maison.MyGameData.maouData.CannotBuyFurniture.Contains(1702) || Maison.MyGameData.mansion.mansionType < 2) { return false; } return true; }
        /// <summary>
        /// Returns a fixed activity message.
        /// </summary>
        private static string  Event_SI01710( AgentState state )      { return "｢花｣を眺めています……"; }
        /// <summary>
        /// A constant 2000, independent of the agent.
        /// </summary>
        private static float   ChkAble_SI01710( AgentState state )    { return 2000f; }
        /// <summary>
        /// Starting this item lowers the room's satisfaction by 0.03 through calkManzoku.
        /// </summary>
        private static void    SI01710_Start( AgentState state)       { Maison.MyGameData.mansion.rooms[state.roomNum].calkManzoku(-0.03f);}
        /// <summary>
        /// Ends after one hour.
        /// </summary>
        private static void    SI01710_Work( AgentState state, double gameTime )   { AgentControl.finishInRoom(ref state, Setting.TimeHour); }
        /// <summary>
        /// A negative attraction value.
        /// </summary>
        private static float   OtherA_SI01710( AgentState state )     { return -1; }
        
        /// <summary>
        /// Default availability of 0.
        /// </summary>
        private static float  ChkAble_Null( AgentState state )   { return 0; }
		/// <summary>
		/// Default visibility of false.
		/// </summary>
		private static bool   IfView_Null()                      { return false; }
	        /// <summary>
	        /// These Reg variants all return 0 availability.
	        /// </summary>
	        private static float  ChkAble_Reg2( AgentState state )   { return 0; }
        private static float  ChkAble_Reg3( AgentState state )   { return 0; }
        private static float  ChkAble_Reg4( AgentState state )   { return 0; }
        private static float  ChkAble_Reg5( AgentState state )   { return 0; }
        private static float  ChkAble_Reg6( AgentState state )   { return 0; }
        private static float  ChkAble_Reg7( AgentState state )   { return 0; }
        private static float  ChkAble_Reg8( AgentState state )   { return 0; }
		
		//何かしら文章を返す。
		private static string  Event_SIJ0202_0( AgentState state )       { return (MonsterVocation[state.vocation].IsOut) ? ( (!state.isChild) ? "出勤の支度をしてます" : "登校の準備をしてます" ) : ( (state.inRoomDoing.power >= 0.1f) ? ( (state.inRoomDoing.power >= 0.4f) ? MonsterVocation[state.vocation].WorkMes1 : MonsterVocation[state.vocation].WorkMes2) : MonsterVocation[state.vocation].WorkMes3); }
        /// <summary>
        /// Returns a fixed status message.
        /// </summary>
        private static string  Event_SIJ0202_1( AgentState state )       { return "遊びに行くようです";  }
        /// <summary>
        /// Returns a fixed status message.
        /// </summary>
        private static string  Event_SIJ0202_2( AgentState state )       { return "買い物に出るところです"; }
        /// <summary>
        /// Returns a fixed status message.
        /// </summary>
        private static string  Event_SIJ0202_3( AgentState state )       { return "妄想に耽っています"; }
        /// <summary>
        /// Returns a fixed status message.
        /// </summary>
        private static string  Event_SIJ0202_T1( AgentState state )      { return "部屋を去っていきます…"; }
        /// <summary>
        /// Returns a fixed status message.
        /// </summary>
        private static string  Event_SIJ0202_T2( AgentState state )      { return "病気になりました…"; }
        /// <summary>
        /// Returns a fixed status message.
        /// </summary>
        private static string  Event_SIJ0202_T3( AgentState state )      { return "夜逃げしていきます…！"; }
        /// <summary>
        /// The comparison is strict, so a desire of exactly 0.7 picks the second message.
        /// </summary>
        private static string  Event_SIJ0202_5( AgentState state )       { return ( (state.atr_desire > 0.7f) ? "恋人が欲しいようです…" : "将来のことを考えてます"); }



		//AIロジック系

        //仕事な
        private static float  Calc_Job(AgentState state)  
		{ 
			// Scores 0 unless AgentControl.shouldWork approves the agent's vocation.
			if(AgentControl.shouldWork(state.vocation) == true) {
				// A NeedObject of 0 means no furniture is required. Otherwise the room must
				// contain that object.
				if( (MonsterVocation[state.vocation].NeedObject != 0) ? AgentControl.checkFurnitureExist(state.roomNum, MonsterVocation[state.vocation].NeedObject) : true ) {
                    // Low playfulness makes work dominant: playful 0 gives 6000, playful 1 gives
                    // 1000.
                    return 1000 + (1 - state.atr_playful) * 5000;
                }
            }
			return 0f;
		}

        //遊び
        private static float  Calc_Play(AgentState state)  
		{ 
            // Allowed only when the hour is 2 or earlier, or 12 or later, which blocks 3 through
            // 11.
            if( (TimeData.Hour <= 2) || (TimeData.Hour >= 12) ) { //深夜2時～昼12時までは出ない
                // The room must not be kinbaku and must hold at least the play cost from
                // calcPlayMoney.
                if( (Maison.MyGameData.mansion.rooms[state.roomNum].kinbaku == false) && (Maison.MyGameData.mansion.rooms[state.roomNum].money >= AgentControl.calcPlayMoney(ref state)) ) {
                    // Ranges from 50 (active 0, playful 0) to 500 (both at 1); the 0.1 term keeps
                    // a floor above zero.
                    return (state.atr_active * 0.5f + state.atr_playful * 0.4f + 0.1f) * 500f;
                }
            }
			return 0f;
		}

        //買い物
        private static float  Calc_Shop(AgentState state)  
		{ 
            // Adults only, hours 10 to 18 inclusive, the room not kinbaku, and enough money for
            // calcShoppingMoney.
            if( (state.isChild == false) && (TimeData.Hour >= 10 && TimeData.Hour <= 18) && (Maison.MyGameData.mansion.rooms[state.roomNum].kinbaku == false) && (Maison.MyGameData.mansion.rooms[state.roomNum].money >= AgentControl.calcShoppingMoney(ref state)) ) {
                // Low desire raises the score. With active 0.5 and desire 0 it is (0.2 + 0.5 +
                // 0.1) × 500 = 400.
                return (state.atr_active * 0.4f + (1 - state.atr_desire) * 0.5f + 0.1f) * 500f;
            }
			return 0f;
		}

        //妄想
        private static float  Calc_Think(AgentState state)  
		{ 
			// Has no gate, so thinking is always a candidate; with active 0 and desire 1 it scores
			// 500.
			return ((1f-state.atr_active)*0.6f + state.atr_desire*0.4f) * 500f;
		}

        //機嫌が悪いと退去
        private static float  Calc_Taikyo(AgentState state)  
		{ 
            // Triggers only below mood 0.2, and never in a kinbaku room.
            if( (Maison.MyGameData.mansion.rooms[state.roomNum].mood < 0.2f) && (Maison.MyGameData.mansion.rooms[state.roomNum].kinbaku == false) ) {
                // Grows as mood falls: mood 0.1 gives 250, and mood 0 gives 500.
                return (0.2f - Maison.MyGameData.mansion.rooms[state.roomNum].mood) * 2500f;
            }
			return 0f;
		}
		
		//引きこもり出家用（引きこもっている場合出て行くのは優先度⇧
        private static float  Calc_Tainou(AgentState state)  
		{ 
            // Requires tainouTime to reach Setting.TainouEscapeDay first.
            if(Maison.MyGameData.mansion.rooms[state.roomNum].tainouTime >= Setting.TainouEscapeDay) {   //引きこもって何日以上は出て行く
                // The hour must be 22 or later, or 4 or earlier.
                if( (TimeData.Hour <= 4) || (TimeData.Hour >= 22) ) { //夜10時～朝4時の間に出て行く
                    if(Maison.MyGameData.mansion.rooms[state.roomNum].kinbaku == false) { 
                        // With tainouTime 10 and playful 0.5: 10 × 0.1 × 0.55 × 250 = 137.5.
                        // Longer tainouTime keeps raising the score.
                        return Maison.MyGameData.mansion.rooms[state.roomNum].tainouTime * 0.1f * (0.1f + state.atr_playful * 0.9f) * 250;
                    }
                }
            }
			return 0f;
		}

        //素行の悪さ
        private static float  Calc_Malice(AgentState state)  
		{ 
                // Only the last two digits of furniture slot 4 matter. Values 0 to 4 pick the
                // arguments for calcDisease, and any other value falls through to 0.
                switch(Maison.MyGameData.mansion.rooms[state.roomNum].furnitures[4]%100) {
					// Each case scales calcDisease's result by 500; only the two weight arguments
					// differ between cases.
					case 0: return 500f * FurnitureData.calcDisease(ref state, 0.5f, 0f);
					case 1: return 500f * FurnitureData.calcDisease(ref state, 0.4f, 0.12f);
					case 2: return 500f * FurnitureData.calcDisease(ref state, 0.5f, 0.25f);
					case 3: return 500f * FurnitureData.calcDisease(ref state, 1f, 0.25f);
					case 4: return 500f * FurnitureData.calcDisease(ref state, 0f, 0.25f);
				}
            // Returns 0 when slot 4 holds an unlisted code.
            return 0f; //気にしない
		}
		
		//恋人探し
        private static float  Calc_Love(AgentState state)  
		{ 
			// Only unpaired adults look for a partner.
			if(state.lover == -1 && state.isChild == false) {
				int childNum = 0;
				int parentNum = 0;
				// Counts the children and the adults of the agent's own family.
				for(int i=0;i < Maison.MyGameData.mansion.rooms[state.roomNum].families.Count;i++) {
					AgentState nowTarget = AgentControl.getStateFromSerial(Maison.MyGameData.mansion.rooms[state.roomNum].families[i]);
					if(nowTarget.isChild == true) { //子供位しかない家庭ではダメだ～
						childNum++;
					}
					else if(nowTarget.serial != state.serial) {
						parentNum++;
					}
				}
				// Blocked only when the family has children and no other adult; a childless
				// family, or one with another adult, passes.
				if(childNum == 0 || parentNum > 0) {
					// Desire weighs 0.7. With active 1 and desire 1 the score is 0.7 × 300 = 210.
					return ( (1-state.atr_active)*0.3f + state.atr_desire*0.7f) * 300f;
				}
			}
			return 0f;
		}

		private static void  Exec_WorkStart(AgentState state) {
            // Outside vocations send the agent out with the Work errand. In-room vocations just
            // switch the room activity to Work.
            if(MonsterVocation[state.vocation].IsOut) {
                state.finished = false;
                state.doOut = AgentOutDoing.Work;
                state.doRoom = AgentRoomDoing.Goout;
            }
            else {
                state.doRoom = AgentRoomDoing.Work;
            }
        }

        private static void  Exec_PlayStart(AgentState state) {
            // Pays the play cost up front, then clamps money at zero so it never stays negative.
            Maison.MyGameData.mansion.rooms[state.roomNum].money -= AgentControl.calcPlayMoney(ref state);
            if(Maison.MyGameData.mansion.rooms[state.roomNum].money < 0) {
                Maison.MyGameData.mansion.rooms[state.roomNum].money = 0;
            }
            // Clears finished and sends the agent out for Play.
            state.finished = false;
            state.doRoom = AgentRoomDoing.Goout;
            state.doOut = AgentOutDoing.Play;
        }

        private static void  Exec_ShoppingStart(AgentState state) {
            // Same pay-then-clamp step, using the shopping cost.
            Maison.MyGameData.mansion.rooms[state.roomNum].money -= AgentControl.calcShoppingMoney(ref state);
            if(Maison.MyGameData.mansion.rooms[state.roomNum].money < 0) {
                Maison.MyGameData.mansion.rooms[state.roomNum].money = 0;
            }
            // Clears finished and sends the agent out for Shopping.
            state.finished = false;
            state.doRoom = AgentRoomDoing.Goout;
            state.doOut = AgentOutDoing.Shopping;
        }

        /// <summary>
        /// Thinking needs no setup.
        /// </summary>
        private static void Exec_ThinkStart(AgentState state)   { }

        private static void Exec_GoHome(AgentState state) {
            // Posts the room name joined with Mes_eventGoOut to the screen.
            EventControl.AddScreen(Maison.MyGameData.mansion.rooms[state.roomNum].roomName + Mes_eventGoOut, 1);
            // Removes families[0] until the room is empty, counting each departure in
            // MonsterGoneNum. Being a do-while, the body runs at least once.
            int roomNum = state.roomNum;
            do {
                AgentControl.OutRoomAgent(Maison.MyGameData.mansion.rooms[roomNum].families[0], 0);
                Maison.MyGameData.maouData.MonsterGoneNum++;
            } while(Maison.MyGameData.mansion.rooms[roomNum].families.Count > 0);
            // Plays the departure sound once, after the room is empty.
            Maison.Sound.PlaySE("Taikyo");//出掛ける
        }

        private static void Exec_GoDisease(AgentState state) {//病気
            // Hands the start of the illness to FurnitureData.startDisease.
            FurnitureData.startDisease(ref state);
        }

        private static void Exec_GoToTainou(AgentState state) {
            // Mirrors Exec_GoHome but uses Mes_eventYonige, passes 1 to OutRoomAgent, and counts
            // MonsterEscapeNum instead.
            EventControl.AddScreen(Maison.MyGameData.mansion.rooms[state.roomNum].roomName + Mes_eventYonige, 1);
            int roomNum = state.roomNum;
            do {
                AgentControl.OutRoomAgent(Maison.MyGameData.mansion.rooms[roomNum].families[0], 1);
                Maison.MyGameData.maouData.MonsterEscapeNum++;
            } while(Maison.MyGameData.mansion.rooms[roomNum].families.Count > 0);
            // Plays the departure sound once, after the room is empty.
            Maison.Sound.PlaySE("Taikyo");//去る
        }

        //恋人探しに行く
        private static void  Exec_GoLove(AgentState state) {
            // Scans every room index the mansion type allows: Floor × Setting.MaxRoomPerFloor.
            for(int i=0;i < MansionDatas.Data[Maison.MyGameData.mansion.mansionType].Floor*Setting.MaxRoomPerFloor;i++) {
                // A target room must be occupied, below Setting.MaxFamilyPerRoom, and not the
                // agent's own room.
                if(Maison.MyGameData.mansion.rooms[i].families.Count < Setting.MaxFamilyPerRoom && Maison.MyGameData.mansion.rooms[i].families.Count > 0 && i != state.roomNum) {//定員
                    AgentState firstResident = AgentControl.getStateFromSerial(Maison.MyGameData.mansion.rooms[i].families[0]);//モンスターを取ってくる
                    // Only the first resident's id is compared with the seeker's.
                    if(firstResident.id == state.id) {//同じ種族だったら合体する
                        bool noPairedMember = true;
                        int lover = -1;
                        for(int j=0;j<Maison.MyGameData.mansion.rooms[i].families.Count;j++) {
                            AgentState nowTarget = AgentControl.getStateFromSerial(Maison.MyGameData.mansion.rooms[i].families[j]);
                            // A candidate must be of the other sex, adult and unpaired, must not
                            // be either of the seeker's parents, must not share a parent slot
                            // value with the seeker, and StartTutorial must be -1.
                            if(nowTarget.sex != state.sex && (nowTarget.isChild == false) && (nowTarget.lover == -1) && (state.parent[0] != nowTarget.serial) && (state.parent[1] != nowTarget.serial) && (state.parent[0] != nowTarget.parent[0]) && (state.parent[1] != nowTarget.parent[1]) && Maison.MyGameData.maouData.StartTutorial == -1) {
                                // Checks the room's purchasable slots for an item whose loveFlag
                                // is 1. If one is found, that candidate becomes the lover and the
                                // item is deleted.
                                for(int k=0;k<Setting.FurnitureCanBuy;k++) {//先に、ラブレターがあるか探しにかかる。
                                    if(Maison.MyGameData.mansion.rooms[i].furnitures[k]%100 > 0 && furniture[Maison.TempData.furnitureDict[Maison.MyGameData.mansion.rooms[i].furnitures[k]]].loveFlag == 1) {
                                        lover = nowTarget.serial;
                                        FurnitureData.deleteRoomFurniture(i, k);//ラブレター削る。
                                        break;
                                    }
                                }
                                // The roll is used only when no letter matched. Chance = LoveRate
                                // × min(charm sum, 1)² × mood × 2; with a charm sum of 0.5 and
                                // mood 0.5 that is LoveRate × 0.25.
                                if(lover == -1 && Setting.rand.NextDouble() < Setting.LoveRate * Math.Pow(Math.Min(nowTarget.atr_charm + AgentDatas.MonsterData[nowTarget.id].Atr_Charm + MonsterVocation[nowTarget.vocation].Atr_Charm * 0.5, 1f), 2) * (Maison.MyGameData.mansion.rooms[nowTarget.roomNum].mood * 2f)) {//無かったら魂の叫び。
                                    lover = nowTarget.serial;
                                }
                            }
                            else if(nowTarget.lover != -1) {
                                // Any member who already has a lover makes the whole room
                                // ineligible.
                                noPairedMember = false;
                            }
                        }
                        if(lover >= 0) {
                            if(noPairedMember == true) {
                                // The agent is removed from the old room before roomNum changes,
                                // and only then registered in room i.
                                AgentControl.DeleteRoomAgent(ref state, true);//移ってきたから登録消し
                                state.roomNum = i;
                                Maison.MyGameData.mansion.rooms[i].SetSerial(state.serial, true);//登録し直し
                                //しばらく出掛けさせて悩んでいるそぶりをさせておく
                                state.finished = false;
                                // Sends the agent out with the Back errand.
                                state.doRoom = AgentRoomDoing.Goout;
                                state.doOut = AgentOutDoing.Back;
                                //傍に行ってハートを見せるモーション
                                AnimationUpdate.ChangeState(ref state.stateAnim, AnimationState.Love);
                                // Links both agents to each other, then clears the agent's
                                // wantKagu state.
                                AgentControl.getStateFromSerial(lover).lover = state.serial;
                                state.lover = lover;
                                state.wantKagu = -1;
                                state.wantKaguLine = 0;
                                Maison.Sound.PlaySE("FindLove");
                                EventControl.AddScreen(state.personalName + Mes_eventDoukyo.Replace("#", AgentControl.getStateFromSerial(lover).personalName), 1);
                                // Stops scanning after the first successful match.
                                break;
                            }
                        }
                    }
                }
            }
        }

        private static void  SIJ0202_2Act(AgentState state, double gameTime) {
            // Does its work only once tick exceeds Setting.TimeHour, and resets tick afterwards
            // either way.
            if(state.tick > Setting.TimeHour) {
                // When work should stop, pays the vocation's GetMoney into the room, changes the
                // vocation and returns the agent to Other.
                if(!AgentControl.shouldWork(state.vocation)) {
                    state.inRoomDoing.id = -1;
                    state.doRoom = AgentRoomDoing.Other;
                    Maison.MyGameData.mansion.rooms[state.roomNum].money += MonsterVocation[state.vocation].GetMoney;
                    AgentControl.vocChange(ref state);
                }
                state.tick = 0;
            }
        }
        /// <summary>
        /// No per-tick behaviour.
        /// </summary>
        private static void  SIJ0202_3Act(AgentState state, double gameTime) {
        }
        /// <summary>
        /// No per-tick behaviour.
        /// </summary>
        private static void  SIJ0202_4Act(AgentState state, double gameTime) {}
    }
}
