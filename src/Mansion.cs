/*
 * Holds the live state of the player's mansion: rooms, the maou room, money, time, weather and
 * kanban values, plus a static table of per-type layout and art data. Clear resets everything for
 * a new game. Each Update advances room animations, offers room, maou-room and kanban positions to
 * CursorControl.pointList for that frame, and eases kumori toward the level the weather sets. The
 * room searches return a flat room index, 99 for the maou room, or -1, and all layout is looked up
 * in MansionDatas.Data by mansion type.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Maison
{
    /// <summary>
    /// お屋敷クラス
    /// </summary>
    public class Mansion
    {
        public int mansionType;                                 // お屋敷のタイプ
        
        public MansionState mansionState;                       // お屋敷の状態
        public Weather weather;                                 // 天気
        public bool weatherLock;                                // 天気固定
        public int money;                                       // 資金
        public int day;                                         // 経過日数
        public double now;                                      // 現在の時間
        public double enemyLast;                                // 勇者が来るまでの時間
        public double inori;                                    // 魔王への祈り

        public float kumori;                                    // 曇りによる明るさの減算値
        public float harePower;                                 // 晴れによる戦闘力補正値
        public double sixHour;

        public int kanbanGrade;                                 // 看板の評価
        public int kanbanRate;                                  // 看板の評価(ポイント)
        public int kanbanStrong;                                // 看板に対する戦意
        public int kanbanNum;                                   // 看板のメッセージ番号
        public int kanbanTarget;                                // 直近の評価対象
        public bool kanbanState;                                // 看板の状態

        /// <summary>
        /// Flat room table: floor i, slot j lives at i*MaxRoomPerFloor+j. Update and the searches
        /// only cover the first Floor*MaxRoomPerFloor entries of the current type.
        /// </summary>
        public Room[] rooms = new Room[Setting.MaxRoomPerFloor * Setting.MaxFloor];     // 部屋
        /// <summary>
        /// Kept outside rooms and identified by 99 in names, cursor serials and search results.
        /// </summary>
        public Room maouRoom;                                                               // 魔王の部屋

        /// <summary>
        /// One value per race index; Clear puts each back to 0.5.
        /// </summary>
        public float[] shuzokuMood = new float[10] { 0.5f, 0.5f, 0.5f, 0.5f, 0.5f,    // 種族の機嫌
                                                     0.5f, 0.5f, 0.5f, 0.5f, 0.5f};

        /// <summary>
        /// 初期状態に戻す
        /// </summary>
        public void Clear()
        {
            mansionType = 0;
            kanbanState = false;
            kanbanNum = 0;
            // Rooms are recreated rather than reset, so any reference held to an old Room no
            // longer reaches this mansion.
            for (int i = 0; i < Setting.MaxRoomPerFloor * Setting.MaxFloor; i++)
            {
                rooms[i] = new Room();
                rooms[i].SetName(i);
            }
            maouRoom = new Room();
            maouRoom.SetName(99);
            // The first FurnitureChoiceNum slots get 100, 200, 300 and so on in order. The rest up
            // to FurnitureCanBuy get FurnitureShurui*100, and slot FurnitureCanBuy itself gets
            // 3000, so furnitures needs at least FurnitureCanBuy+1 entries.
            for (int i = 0; i < Setting.FurnitureChoiceNum; i++)
            {
                maouRoom.furnitures[i] = (i + 1) * 100;
            }
            for (int i = Setting.FurnitureChoiceNum; i < Setting.FurnitureCanBuy; i++)
            {
                maouRoom.furnitures[i] = Setting.FurnitureShurui * 100;
            }
            maouRoom.furnitures[Setting.FurnitureCanBuy] = 3000;
            inori = 0;
            // The clock starts at twelve TimeHour units.
            now = Setting.TimeHour * 12.0f;
            enemyLast = Setting.spawnTime(18f, 0f);
            sixHour = 0;
            mansionState = MansionState.Opening;
            money = Setting.StartMoney;
            day = 0;
            kumori = 0.0f;
            harePower = 0.0f;
            weather = Weather.Hare;
            weatherLock = false;
            kanbanGrade = 0;
            kanbanRate = 0;
            kanbanStrong = 0;
            kanbanTarget = 0;
            for (int i = 0; i < shuzokuMood.Length; i++)
            {
                shuzokuMood[i] = 0.5f;
            }
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        /// <param name="cursorControl">カーソルクラスの参照</param>
        /// <param name="gameTime">ゲームの経過時間</param>
        public void Update(ref CursorControl cursorControl, ref double gameTime)
        {
            // カーソルのポイント情報とアニメーションの更新
            for (int i = 0; i < MansionDatas.Data[MyGameData.mansion.mansionType].Floor; i++)
            {
                // Floor count, layout and state are read through MyGameData.mansion, not this
                // instance's fields. RoomX has four rows of four, so Floor and MaxRoomPerFloor
                // must stay at 4 or below.
                for (int j = 0; j < Setting.MaxRoomPerFloor; j++)
                {
                    AnimationUpdate.RoomAnimUpdate(gameTime, ref rooms[i * Setting.MaxRoomPerFloor + j].roomAnim);
                    // Room points are offered only when selType isn't 1 and no construction is
                    // running, while animations advance either way. The serial is the flat index;
                    // for example, floor 1 slot 2 with four slots per floor gives 6.
                    if (TempData.selType != 1 && MyGameData.mansion.mansionState != MansionState.Kouji)
                    {
                        cursorControl.pointList.Add(new PointList(
                                new Vector2(MansionDatas.Data[MyGameData.mansion.mansionType].RoomX[i][j], MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[i].Y), i * Setting.MaxRoomPerFloor + j));
                    }
                }
            }
            if (TempData.selType != 1 && MyGameData.mansion.mansionState != MansionState.Kouji)
            {
                // The maou room sits on FloorPosition[Floor], the row just above the top room
                // floor; for Floor 2 that is Y 172+FloorHeiY*2.
                cursorControl.pointList.Add(new PointList(
                        new Vector2((float)MansionDatas.Data[MyGameData.mansion.mansionType].MaouRoomX, MansionDatas.Data[MyGameData.mansion.mansionType].FloorPosition[MansionDatas.Data[MyGameData.mansion.mansionType].Floor].Y), 99));
            }

            if (TempData.selType == 0 || TempData.selType == 3)
            {
                // The kanban point, serial 100, is placed 25 px into its drawn position and is
                // offered for selType 0 or 3 even during construction.
                cursorControl.pointList.Add(new PointList(
                        new Vector2(Setting.KanbanDrawPos.X+25, Setting.KanbanDrawPos.Y+25), 100));
            }

            // 天気の状態による雲り度の演算処理
            if (weather == Weather.Kumori)
            {
                // kumori moves toward 0.6 at one unit per TimeHour of game time and is clamped so
                // it never overshoots; starting from 0, it takes 0.6 TimeHour to get there.
                if (kumori < 0.6f)
                {
                    kumori += (float)(gameTime / Setting.TimeHour);
                    if (kumori > 0.6f)
                    {
                        kumori = 0.6f;
                    }
                }
                else if (kumori > 0.6f)
                {
                    kumori -= (float)(gameTime / Setting.TimeHour);
                    if (kumori < 0.6f)
                    {
                        kumori = 0.6f;
                    }
                }
                else
                {
                    kumori = 0.6f;
                }
            }
            else if (weather == Weather.Ame || weather == Weather.Kaminari)
            {
                // Rain and thunder push kumori toward 1.0 the same way and hold it there.
                if (kumori < 1.0f)
                {
                    kumori += (float)(gameTime / Setting.TimeHour);
                    if (kumori > 1.0f)
                    {
                        kumori = 1.0f;
                    }
                }
                else
                {
                    kumori = 1.0f;
                }
            }
            else if (weather == Weather.Hare)
            {
                // Sunshine fades kumori back to 0; any other weather value leaves it where it is.
                if (kumori > 0.0f)
                {
                    kumori -= (float)(gameTime / Setting.TimeHour);
                    if (kumori < 0.0f)
                    {
                        kumori = 0.0f;
                    }
                }
                else
                {
                    kumori = 0.0f;
                }
            }
        }

        /// <summary>
        /// 種類世帯部屋を検索する
        /// </summary>
        public int FamilyRoomSearch(int agentNum)
        {
            // The maou room is checked first, so an agent listed there and also in a room reports
            // 99. Otherwise the result is the first matching room index, or -1 if none matches.
            // Only floors of the current type are searched.
            if (maouRoom.families.Contains(agentNum))
            {
                return 99;
            }
            for (int i = 0; i < MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor; i++)
            {
                if (rooms[i].families.Contains(agentNum))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 種類世帯所属部屋を検索する
        /// </summary>
        public int MemberRoomSearch(int agentNum)
        {
            // Same search over members instead of families, with the same 99, index or -1 results.
            if (maouRoom.members.Contains(agentNum))
            {
                return 99;
            }
            for (int i = 0; i < MansionDatas.Data[MyGameData.mansion.mansionType].Floor * Setting.MaxRoomPerFloor; i++)
            {
                if (rooms[i].members.Contains(agentNum))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// お屋敷内の魔物を検索
        /// </summary>
        /// <param name="shuzokuNum">種族ID</param>
        /// <returns>魔物の数</returns>
        public int ShuzokuSearch(int shuzokuNum)
        {
            // Counts are recomputed on every call, and shuzokuNum must be a valid index into
            // MonsterCount.
            TempData.CalkMonsterCount();
            return TempData.MonsterCount[shuzokuNum];
        }
    }

    /// <summary>
    /// お屋敷の見た目に関するデータ
    /// </summary>
    public class MansionData
    {
        public Vector2 MansionPlace;            // お屋敷の位置
        public Vector2 RoukaPlace;              // 廊下のY座標
        public int Floor;                       // お屋敷の階数
        /// <summary>
        /// X of the maou-room cursor point that Mansion.Update offers.
        /// </summary>
        public int MaouRoomX;
        /// <summary>
        /// Index 0 is the lowest floor, at Y 172+4*FloorHeiY. Each step up subtracts FloorHeiY,
        /// ending at 172 for index 4, the row used for the maou room on the four-floor type.
        /// </summary>
        public Vector2[] FloorPosition = new Vector2[5]              // 床の配置
                                    {new Vector2(Setting.FloorPosX, 172 + Setting.FloorHeiY * 4),
                                     new Vector2(Setting.FloorPosX, 172 + Setting.FloorHeiY * 3),
                                     new Vector2(Setting.FloorPosX, 172 + Setting.FloorHeiY * 2),
                                     new Vector2(Setting.FloorPosX, 172 + Setting.FloorHeiY * 1),
                                     new Vector2(Setting.FloorPosX, 172)};
        /// <summary>
        /// Four floors with the same four columns, FloorWidX apart, starting from FloorPosX+165.
        /// </summary>
        public float[][] RoomX = new float[4][] {                       // 各部屋のX座標
                                            new float[4] { Setting.FloorPosX + 165, 
                                                           Setting.FloorPosX + 165 + Setting.FloorWidX, 
                                                           Setting.FloorPosX + 165 + Setting.FloorWidX * 2,
                                                           Setting.FloorPosX + 165 + Setting.FloorWidX * 3},
                                                                                new float[4] { 
                                                                        Setting.FloorPosX + 165, 
                                                                        Setting.FloorPosX + 165 + Setting.FloorWidX, 
                                                                        Setting.FloorPosX + 165 + Setting.FloorWidX * 2,
                                                                        Setting.FloorPosX + 165 + Setting.FloorWidX * 3},
                                                                                new float[4] { Setting.FloorPosX + 165, 
                                                                        Setting.FloorPosX + 165 + Setting.FloorWidX, 
                                                                        Setting.FloorPosX + 165 + Setting.FloorWidX * 2,
                                                                        Setting.FloorPosX + 165 + Setting.FloorWidX * 3},
                                                                                new float[4] { Setting.FloorPosX + 165, 
                                                                        Setting.FloorPosX + 165 + Setting.FloorWidX, 
                                                                        Setting.FloorPosX + 165 + Setting.FloorWidX * 2,
                                                                        Setting.FloorPosX + 165 + Setting.FloorWidX * 3}};
        /// <summary>
        /// Alternates between FloorPosX+633 and FloorPosX+63 from one floor to the next.
        /// </summary>
        public int[] StairX = new int[4] {Setting.FloorPosX + 633, Setting.FloorPosX + 63, Setting.FloorPosX + 633, Setting.FloorPosX + 63};
                
        public Vector2 KoujiPos = new Vector2(Setting.FloorPosX - 95, 417);    // お屋敷工事開始位置
        public float[] CranePosX = new float[3] { Setting.FloorPosX - 14, Setting.FloorPosX + 335, Setting.FloorPosX + 684 };    // クレーンを置くX座標
        public float CranePosY = 457;           // クレーンを置くY座標

        public Vector2 DoorSize = new Vector2(60, 86);          // ドアの見た目サイズ
        public Vector2 OpenDoorPos = new Vector2(18, -80);      // 開いたドアの位置

        public string MansionTag;               // お屋敷画像のアセット名
        public string DoorTag;                  // ドア画像のアセット名
        public string DoorOpenTag;              // 開いたドア画像のアセット名
        public string MaouDoorTag;              // 魔王の部屋のドア画像のアセット名
        public string MaouDoorOpenTag;          // 魔王の部屋のドアを開いた画像のアセット名
        public string RoukaTag;                 // 廊下の手すり画像のアセット名
    }

    /// <summary>
    /// お屋敷の見た目に関するデータ集
    /// </summary>
    public static class MansionDatas
    {
        /// <summary>
        /// Indexed by mansion type, so types 0 to 3 have one to four floors. Only type 0 has null
        /// maou-door tags, so code drawing those doors has to cope with null there.
        /// </summary>
        public static MansionData[] Data = new MansionData[4] 
        {
            // アパート1F
            new MansionData { 
                Floor = 1, 
                MaouRoomX = Setting.FloorPosX + 212, 
                RoukaPlace = new Vector2(0, -7), 
                MansionTag = "mansion\\apart1", 
                DoorTag = "mansion\\apart1_doorClose", 
                DoorOpenTag = "mansion\\apart1_doorOpen", 
                MaouDoorTag = null, 
                MaouDoorOpenTag = null, 
                RoukaTag = "mansion\\apart1_rouka", 
                MansionPlace = new Vector2(Setting.FloorPosX-9, 288) },
            // アパート2F
            new MansionData { 
                Floor = 2, 
                MaouRoomX = Setting.FloorPosX + 469, 
                RoukaPlace = new Vector2(0, -21), 
                MansionTag = "mansion\\apart2", 
                DoorTag = "mansion\\apart2_doorClose", 
                DoorOpenTag = "mansion\\apart2_doorOpen", 
                MaouDoorTag = "mansion\\apart2_doorCloseM", 
                MaouDoorOpenTag = "mansion\\apart2_doorOpenM", 
                RoukaTag = "mansion\\apart2_rouka", 
                MansionPlace = new Vector2(Setting.FloorPosX-28, 171) },
            // アパート3F
            new MansionData { 
                Floor = 3, 
                MaouRoomX = Setting.FloorPosX + 201, 
                RoukaPlace = new Vector2(0, -39), 
                MansionTag = "mansion\\apart3", 
                DoorTag = "mansion\\apart3_doorClose", 
                DoorOpenTag = "mansion\\apart3_doorOpen", 
                MaouDoorTag = "mansion\\apart3_doorCloseM", 
                MaouDoorOpenTag = "mansion\\apart3_doorOpenM", 
                RoukaTag = "mansion\\apart3_rouka", 
                MansionPlace = new Vector2(Setting.FloorPosX-26, 59) },
            // アパート4F
            new MansionData { 
                Floor = 4, 
                MaouRoomX = Setting.FloorPosX + 331, 
                RoukaPlace = new Vector2(0, -44), 
                MansionTag = "mansion\\apart4", 
                DoorTag = "mansion\\apart4_doorClose", 
                DoorOpenTag = "mansion\\apart4_doorOpen", 
                MaouDoorTag = "mansion\\apart4_doorCloseM", 
                MaouDoorOpenTag = "mansion\\apart4_doorOpenM", 
                RoukaTag = "mansion\\apart4_rouka", 
                MansionPlace = new Vector2(Setting.FloorPosX-27, 0) },
        };
    }
}
