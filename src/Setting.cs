/*
 * Holds the game's tuning constants, screen and timing values and a few shared helpers as static
 * members that the rest of the program reads directly. The two mouse helpers convert between
 * window pixels and a layout ScreenWidth pixels wide (1280). Each call rereads the full-screen
 * flag and screen type from Maison.MyProperty, so changing either takes effect on the next call.
 * boxMuler and spawnTime draw from the one shared rand instance. The time constants chain from
 * TimeDef, and TimeHour sets the scale of spawnTime's result.
 */
#region Using Statements
using System;
using System.Text;
using Microsoft.Xna.Framework;		// Require [Alt]+[Enter] -> Add reference
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Maison
{
	// 設定
	public static class Setting
	{
		// ゲーム設定
		public static string ContainerName = "メゾン・ド・魔王";
		public static int ContainerNum = 12;
		public static string SaveDataName = "_GameData.xml";
		public static string PropertyDataName = "Property.xml";

		// ゲームバランス
		public static double DefaultTick = 250.0; // 基本1Tickだけすすめる
		public static double StairUpTick = 800.0; // 階段を登る時間
		public static double DoorTick = 800.0; // ドアを開ける（閉める）時間
		public static double DieTick = 2000.0; // 死体片づけ時間
		public static int MaxFloor = 4; // フロア数
		public static int MaxRoomPerFloor = 4; // 部屋数
		public static int MaxFamilyPerRoom = 3; // 住まえる最大家族
		public static int FloorPosX = 513; // フロアX座標
		public static int UnderInfoPosX = 836; // しゃがんだアイコンX座標
		public static int FloorWidX = 118; // フロアアイコン幅
		public static int FloorHeiY = 105; // フロアアイコン高さ
		public static Vector2 KanbanDrawPos = new Vector2(330, 481);
		public static Vector2 CursorDefaultPos = new Vector2(640, 400); // マウスカーソル初期位置
		public static Vector2 CursorCenter = new Vector2(7, 1); // マウスカーソルの引っかかる場所
		public static int AgentSerialStart = 1000;
		public static double TimeDef = 288; // 1日のterm数 5分刻み
		/// <summary>
		/// TimeDef is double, so this division is done in double: 60000 / 288 ≈ 208.33 per game
		/// minute, which chains to 12500 per hour and 300000 per day.
		/// </summary>
		public static double TimeMinute = (60000 / TimeDef); // 1Minute
		public static double TimeHour = (TimeMinute * 60); // 1Hour
		public static double TimeDay = (TimeHour * 24); // 1Day
		public static int TimeMorning = 6; // 朝
		/// <summary>
		/// Shared by boxMuler and spawnTime, so their draws interleave on one sequence.
		/// </summary>
		public static Random rand = new Random();
		// 800x450を128%の1024x576か、160%の1280x720表示
		public static Rectangle[] ScreenSetting = new Rectangle[]{
			new Rectangle(0, 0, 800, 450),
			new Rectangle(0, 0, 1024, 576),
			new Rectangle(0, 0, 1280, 720)
		};
		/// <summary>
		/// Numerator of the mouse scale in GetMouseState and SetMousePosition, so coordinates
		/// handed to game code are in this width whatever the window size.
		/// </summary>
		public static int ScreenWidth = 1280; // 拡大前
		public static int ScreenHeight = 720;
		public static float DefaultSize = 54; // 文字サイズ
		public static float DefaultAwaySize = 40;
		public static int ScreenLeftSpace = 0;
		public static int EventLogMax = 12; // イベントログの数
		public static int DifficultyMax = 8; // 街クエスト数
		public static int FurnitureCanBuy = 16; // 買える家具数
		public static int FurnitureChoiceNum = 9; // 家具設置テーブル数
		public static int FurnitureShurui = 20; // 家具の種類数
		public static float RoomKatiDef = 20;
		public static float FurnitureNedantoKati = 0.05f; // 家具値段を価値に
		public static float ChildSize = 0.7f;  // 子供サイズ係数

		public static int TainouEscapeDay = 3; // 逃げられた日数
		public static int StartMoney = 1000; // 初期資金
		public static int[] ZoutikuMoney = new int[]{ 1500, 10000, 50000, 0 };

		public static int GrowDay = 7; // 何日で大人になるか
		public static int StartRoomMoney = 200; // 初期部屋買う値段
		public static float ShuzokuMoodRate = 0.2f; // 種族ごとの相性

		public static float MinRoomAdd = -0.01f;
		public static float LoveRate = 0.075f; // 恋愛バイパス比率
		public static int ChildRate = 15; // 子供との「子供」比率
		public static float AddAttackMax = 15;
		public static float AddDefenceMax = 0.15f;
		public static float AddHitPointMax = 50;
		public static float AttackPowerMax = 255;
		public static float DefenceMaxRate = 50;
		public static float DefenceFarMaxRate = 70; // 魔法防御最大値（割合）
		public static float AttackPersentage = 0.6f; // 最低ダメージ値（割合）
		public static float AttackFarPersentage = 0.9f; // 魔法最低ダメージ値（割合）
		public static float AttackRoundPersentage = 0.6f; // 範囲攻撃最低ダメージ値（割合）
		public static float DiseaseReduceRate = 0.00035f; // 病気が回復する割合（再発）
		public static float BakushiAttack = 600.0f; //爆弾の攻撃力
		public static float FightUpRate = 0.25f; // 試合ボーナス効率
		public static int GetFightMoneyRate = 25; // 試合勝利時賞金

		public static float[] Speed = new float[] { 1.0f, 3.0f, 8.0f };

		/// <summary>
		/// Six rows by five columns, indexed as [stat row, rank column]; every row increases from
		/// left to right, with Ch rising from -1500 to -300.
		/// </summary>
		public static float[,] MonsterRank = new float[,] {
			{ 100.0f, 200.0f, 300.0f, 400.0f, 500.0f }, // Hp
			{ 0.85f, 1.00f, 1.15f, 1.30f, 1.50f}, // Sp
			{ -1500f, -1000f, -600f, -400f, -300f }, // Ch
			{ 10.0f, 16.0f, 24.0f, 36.0f, 50.0f }, // Att
			{ 0.1f, 0.2f, 0.3f, 0.5f, 0.7f },
			{ 0.1f, 0.2f, 0.3f, 0.5f, 0.7f }
		};

		public static int MouseUseDelay = 5; // マウスクリック有効間隔

		// 暗号化用
		public static byte[] SaKey = Encoding.Unicode.GetBytes("YOUR_KEY_16CHARS");
		public static byte[] SaIV = Encoding.Unicode.GetBytes("YOUR_IV8"); // 8文字じゃないといかん

		// マウスステート取得（設定スケール反映）
		public static CMouseState GetMouseState()
		{
			// 拡大表示の場合にマウス座標をあわせて変化させる
			float scale;
			// The scale maps window pixels back to the 1280x720 layout; in the 1024x576 window scale
			// is 1280 / 1024 = 1.25, so a click at x 800 reads as 1000.
			if(Maison.MyProperty.FullScreen == false)
				scale = (float)ScreenWidth / (float)Setting.ScreenSetting[Maison.MyProperty.ScreenType].Width;
			else
				scale = (float)ScreenWidth / (float)Maison.graphics.GraphicsDevice.DisplayMode.Width;
			var mouse = Mouse.GetState();
			// The casts truncate toward zero, so a scaled 999.9 becomes 999; the scroll value and
			// button states pass through unscaled.
			return new CMouseState((int)(mouse.X * scale), (int)(mouse.Y * scale),
						mouse.ScrollWheelValue, mouse.LeftButton, mouse.MiddleButton, mouse.RightButton);
		}
		// マウス座標セット（設定スケールと逆変換反映）
		public static void SetMousePosition(int x, int y)
		{
			float scale;
			// Same scale choice as GetMouseState; in full screen the display mode width replaces
			// the ScreenSetting entry, so ScreenType has no effect there.
			if(Maison.MyProperty.FullScreen == false)
				scale = (float)ScreenWidth / (float)Setting.ScreenSetting[Maison.MyProperty.ScreenType].Width;
			else
				scale = (float)ScreenWidth / (float)Maison.graphics.GraphicsDevice.DisplayMode.Width;
			// This is the inverse of GetMouseState: dividing by the same scale turns a layout
			// coordinate into a window coordinate, so both must stay in step.
			Mouse.SetPosition((int)(x / scale), (int)(y / scale));
		}

		// みんなの知りたいボックスミュラー
		public static float boxMuler(float m, float sd) {
			// Starting below zero matters: if the first u1 is 0, continue jumps straight to the
			// while test, and -1 fails the range check, so the loop draws again instead of
			// returning.
			float ret = -1.0f;
			do {
				double u1 = rand.NextDouble();
				if(u1 == 0.0)
					continue; // u1は確率計算に使うので0であると計算に支障をきたす
				double u2 = rand.NextDouble();
				// Box-Muller transform: two uniform values give one standard normal sample z1,
				// which is then shifted by m and stretched by sd.
				double z1 = Math.Sqrt(-2 * Math.Log(u1)) * Math.Cos(2*Math.PI*u2);
				ret = sd * (float)z1 + m;
			} while(ret < 0.0f || ret > 1.0f); // 範囲内に収まるまで
			// The result is a normal sample cut to [0, 1] by rejection; for example, m 0.5 and sd
			// 0.1 mostly return values between 0.3 and 0.7.
			return ret;
		}

		// centerで1、center±length以遠で0になる値を返す
		public static float getSigned(int price, int center, int length) {
			// At exactly center ± length the result is 0, the same value the curve reaches there,
			// so the cutoff leaves no jump.
			if(price <= center - length || price >= center + length)
				return 0.0f;
			// The sine runs from 1.5π to 2.5π across the window; with center 100 and length 20,
			// price 90 gives 1.5 + 10 / 20 = 2.0, sin(2π) = 0, so 0.5, and price 100 gives
			// sin(2.5π) = 1, so 1.
			return (float)(Math.Sin(Math.PI * (1.5 + (float)(price - center + length) / (float)length)) + 1.0)*0.5f;
		}

		// スポーンタイム計算
		public static double spawnTime(float nospawntime, float randtime) {
			// nospawntime hours plus a uniform share of randtime hours, converted to time units;
			// for example, 2 and 3 give 2 to 5 hours, which is 25000 to 62500.
			return (nospawntime + rand.NextDouble()*randtime)*Setting.TimeHour;
		}
	}
}
