/*
 * Holds fixed pixel positions, rectangles and one text color for drawing the game's windows: the
 * main window, the signboard, a small floor-selection window, the room list and the picture-book
 * window. All members are static and assignable. Several are computed from windowPos while the
 * type initializes, and C# runs static initializers in textual order, so windowPos must stay
 * declared above them or they would be computed from (0, 0).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace Maison
{
	public static class WindowDrawPos
	{
		// 色
		public static Color fColor = new Color(115, 88, 66);

		// ウインドウ
		public static Vector2 windowPos = new Vector2(122, 67);
		/// <summary>
		/// The three stat icons sit in one row at x 140, 258 and 371; the attack icon is 3 pixels
		/// higher than the two defence icons.
		/// </summary>
		public static Vector2 attackIconPos = new Vector2(140, 226);
		public static Vector2 defenceIconPos = new Vector2(258, 229);
		public static Vector2 defenceMagicIconPos = new Vector2(371, 229);
		public static Vector2 HPPos = new Vector2(150, 196); // HP記号座標
		public static Vector2 HPSuchiPos = new Vector2(425, 206); // HP数値座標
		/// <summary>
		/// The three stat numbers share y 244 and sit 114 pixels apart, at x 202, 316 and 430.
		/// </summary>
		public static Vector2 attackSuchiPos = new Vector2(202, 244);
		public static Vector2 defenceSuchiPos = new Vector2(316, 244);
		public static Vector2 defenceMagicSuchiPos = new Vector2(430, 244);
		/// <summary>
		/// Starts at HPPos's y of 196 and spans 176 by 17 pixels, from x 200 to 376.
		/// </summary>
		public static Rectangle HPBarRect = new Rectangle(200, 196, 176, 17); // HPバー
		public static Vector2 mesPos = new Vector2(148, 270); // 説明文座標
		public static Vector2 sexPos = new Vector2(419, 94);  // 性別アイコン座標
		public static Vector2 namePos = new Vector2(270, 114); // 名前座標
		public static Vector2 raceNamePos = new Vector2(256, 86); // 種族名座標
		public static Vector2 vocNamePos = new Vector2(256, 158); // 職業名座標
		public static Vector2 heroNamePos = new Vector2(260, 106); // 勇者名座標
		public static Vector2 roomNumPos = new Vector2(154, 87); // 部屋番号
		public static Vector2 roomMesPos = new Vector2(148, 373); // 地下2Fか1-1
		public static Vector2 roomYatinPos = new Vector2(155, 312); // 宿泊費座標
		public static Vector2 roomMoodPos = new Vector2(146, 338); // 気分座標
		public static Vector2 roomYatinNumPos = new Vector2(420, 312); // 宿泊費金額
		public static Vector2 roomMoodMesPos = new Vector2(420, 338); // 気分が良い
		/// <summary>
		/// The rent and mood bars share x 223 and a 148 by 14 size, with their rows 27 pixels
		/// apart.
		/// </summary>
		public static Rectangle YatinBarRect = new Rectangle(223, 314, 148, 14); // 宿泊金額バー
		public static Rectangle MoodBarRect = new Rectangle(223, 341, 148, 14); // 気分バー
		/// <summary>
		/// These four arrays hold three entries each, and each entry sits 61 pixels below the one
		/// before, so keeping the rows aligned means extending all four together.
		/// </summary>
		public static Vector2[] roomNamePos = new Vector2[] {
			new Vector2(220, 126), new Vector2(220, 187), new Vector2(220, 248)
		};
		public static Vector2[] roomFacePos = new Vector2[]{
			new Vector2(178, 176), new Vector2(178, 237), new Vector2(178, 298)
		};
		public static Vector2[] roomActMesPos = new Vector2[] {
			new Vector2(220, 156), new Vector2(220, 217), new Vector2(220, 278)
		};
		public static Rectangle[] roomHpBarRect = new Rectangle[] {
			new Rectangle(387, 130, 80, 10), new Rectangle(387, 191, 80, 10), new Rectangle(387, 252, 80, 10)
		};
		public static Vector2 facePos = new Vector2(190, 130); // 顔アイコン座標
		public static Vector2 controlMesPos = new Vector2(122, 315);
		public static Vector2 controlLtextPos = new Vector2(140, 324);
		public static Vector2 controlRtextPos = new Vector2(290, 324);
		/// <summary>
		/// These room variants are the three positions above moved down 103 pixels (315 to 418, 324
		/// to 427) with x unchanged.
		/// </summary>
		public static Vector2 controlRoomMesPos = new Vector2(122, 418);
		public static Vector2 controlRoomLtextPos = new Vector2(140, 427);
		public static Vector2 controlRoomRtextPos = new Vector2(290, 427);
		/// <summary>
		/// The negative y lifts both the message and the room message 63 pixels when added.
		/// </summary>
		public static Vector2 controlMaouMesAddPos = new Vector2(0, -63); // 魔王専用メッセージ時はMesとRoomMesをずらす
		/// <summary>
		/// With windowPos at (122, 67), this evaluates to (158, 141).
		/// </summary>
		public static Vector2 MaouMesPos = new Vector2(36, 74) + windowPos;

		// 看板
		public static Vector2 controlKanbanMesAddPos = new Vector2(0, -48); // 看板上のメッセージ時はMesとRoomMesをずらす
		/// <summary>
		/// With windowPos at (122, 67), the three signboard lines land at (245, 137), (245, 170)
		/// and (245, 219).
		/// </summary>
		public static Vector2 KanbanMesQuestPos = new Vector2(123, 70) + windowPos;
		public static Vector2 KanbanMesDiffPos = new Vector2(123, 103) + windowPos;
		public static Vector2 KanbanMesTasseiPos = new Vector2(123, 152) + windowPos;
		public static Rectangle KanbanTasseiBarRect = new Rectangle(250, 222, 208, 16); // 看板の達成バー

		// 床選択小ウィンドウ
		public static Vector2 inRoomWindowPos = new Vector2(629, 287) - WindowDrawPos.windowPos;
		public static Vector2 inRoomNumPos = new Vector2(224, 80);
		public static Vector2 inRoomYatinNumPos = new Vector2(460, 258);
		public static Vector2 inRoomMoodMesPos = new Vector2(460, 340);
		public static Rectangle inRoomYatinBarRect = new Rectangle(281, 262, 113, 14); // 宿泊金額バー
		/// <summary>
		/// Unlike the main window's pair, the in-room rent bar is 113 wide and the mood bar 148,
		/// and they start at different x values, 281 and 276.
		/// </summary>
		public static Rectangle inRoomMoodBarRect = new Rectangle(276, 344, 148, 14); // 気分バー
		public static Vector2 inRoomMesPos = new Vector2(276, 291);
		public static Vector2 inRoomFurnitureMesPos = new Vector2(590, 400);
		public static Vector2 inRoomFurnitureMesNamePos = new Vector2(680, 440);
		public static Vector2 inRoomFurnitureMesNedanPos = new Vector2(1042, 440);
		public static Vector2 inRoomFurnitureMesDescPos = new Vector2(610, 480);
		public static Vector2 inRoomFukidashiPos = new Vector2(627, 143);
		public static Vector2 inRoomFukidashiMesPos = new Vector2(656, 164);
		public static Vector2 inRoomHelpPos = new Vector2(620, 160);
		public static Vector2 inRoomDesPos = new Vector2(590, 128);
		/// <summary>
		/// The three in-room control texts share y 626 and differ only in x.
		/// </summary>
		public static Vector2 controlInRoomLtextPos = new Vector2(562, 626);
		public static Vector2 controlInRoomCtextPos = new Vector2(888, 626);
		public static Vector2 controlInRoomRtextPos = new Vector2(1036, 626);

		// 部屋一覧ウィンドウ
		public static Vector2 maouRoomSelPos = new Vector2(220, 179);
		public static int maouRoomSelHeight = 40;
		public static Vector2 maouRoomTxtPos = new Vector2(864, 120);
		/// <summary>
		/// Unlike the int maouRoomSelHeight, this step is a Vector2, so adding it n times to
		/// maouRoomTxtPos moves down 30n pixels.
		/// </summary>
		public static Vector2 maouRoomTxtHeight = new Vector2(0, 30);
		public static Vector2 maouRoomWindowPos = new Vector2(590, 254);

		// 図鑑ウィンドウ
		public static Vector2 zkn_attackIconPos = new Vector2(18, 85); // アイコン座標
		public static Vector2 zkn_namePos = new Vector2(50, 50); // 名前座標
		public static Vector2 zkn_monsPos = new Vector2(298, 110); // 称号座標
		public static Vector2 zkn_heroPos = new Vector2(386, 110); // ヒーロー座標
		public static Vector2 zkn_bikoPos = new Vector2(60, 216); // 備考座標
		public static Vector2 zkn_rankPos = new Vector2(120, 124); // ランクマップ座標
		/// <summary>
		/// One cell is 147 wide and 41 high, stored as a Vector2.
		/// </summary>
		public static Vector2  zkn_rankXY = new Vector2(147, 41); // その1セルサイズ
	}
}
