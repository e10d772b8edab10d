/*
 * Fills the static text and name tables of the partial Language class. The static constructor runs
 * four initialisers in a fixed order, and InitTexts assigns every message, label, menu text,
 * tutorial line, furniture-category name, race table and name-part list shown here. The tables are
 * plain arrays and lists read by game numbers, so parallel ones must keep the same length and
 * order. The monster tables hold 29 entries with 魔王 last, the hero tables hold 23, and the race
 * name and mood tables hold 11 slots. Many strings begin with a particle and only read correctly
 * after a name put in front of them. Name parts are shared List instances, so one list object
 * backs several monster or hero entries.
 */
using System.Collections.Generic;

namespace Maison
{
    public static partial class Language
    {
        /// <summary>
        /// Runs before any field of Language is read, so TempGameData (built by Maison's static
        /// field initialiser) already finds Language.furniture filled.
        /// </summary>
        static Language()
        {
            // InitTexts reads no other Language field, only its own locals, so it can safely run
            // first; a later initialiser moved above it must not read any of these texts.
            InitTexts();
            // The runtime finishes this whole constructor before another class's first read of a
            // Language field. All four tables are therefore in place together, whichever field is
            // touched first.
            InitFurniture();
            InitVocation();
            InitKanban();
        }

        /// <summary>
        /// 文字列と名前表の初期化。furniture, MonsterVocation, kanbanEvent, defaultParty 以外の全部。
        /// # と % は読み手の側で Replace される。
        /// </summary>
        private static void InitTexts()
        {
            #region 侵入者

            // Begins with the particle が, so the intruder's name goes in front: a name such as アルド
            // plus this reads アルドが攻めてきた！.
            EnemySpawn = "が攻めてきた！";
            EnemyKilled = "を撃退した！　#Gを手に入れた";
            EnemyBossKilled = "強敵を打ち破った！";
            EnemyFreewillGet = "自由意志モードが選べます！オプションで切り替えよう";
            EnemyYushaKilled = "勇者を撃退した！";
            // Three fixed lines with no # or %, so they are shown exactly as written.
            EnemyYushaSpawn = new string[]
            {
                "ついに勇者が現れた！",
                "勇者は魔王様を狙っています！魔物で魔王の部屋を守ろう",
                "勇者が魔王の部屋にたどり着いてしまった…"
            };
            // The 15000G in [0] is literal text, not a placeholder, so nothing fills it in and it
            // has to be edited by hand.
            EnemyLoversInMaouRoom = new string[]
            {
                "二人は魔王様に祝福され旅立った　お礼に15000G！",
                "二人は魔王の部屋で愛を誓い、帰っていった"
            };
            // # takes the furniture's name, e.g. 家具「祭壇」が買えるようになった！; EnemyGetMonster below has the
            // same shape for a monster's name.
            EnemyGetKagu = "家具「#」が買えるようになった！";
            EnemyGetMonster = "魔物「#」が来るようになった！";
            // Starts with は, so the intruder's name goes first.
            EnemyGone = "はお金を持って逃げていった…";
            // Two placeholders: # takes a name and % the amount, since % sits directly before G.
            EnemyRobbed = "の#に%Gを奪われた！";

            #endregion

            #region 屋敷の出来事

            // Starts with で, so a room label goes first. A room number plus Heya gives 3号室, and
            // the whole line reads 3号室で子供が生まれた！.
            Mes_eventChildBorn = "で子供が生まれた！";
            // Failure counterpart of Mes_eventChildBorn, with the same room-label prefix.
            Mes_eventChildBornMiss = "で子供は生まれなかった…";
            // A room label goes before の and # takes the resident's name, e.g. 3号室のピピ太が大人になった！.
            Mes_eventGrow = "の#が大人になった！";
            Mes_eventLove = "の#に恋人ができて、一緒に住むことになった！";
            // Holds two names: one in front of は and the partner's name in #.
            Mes_eventDoukyo = "は#と一緒に暮らし始めた";
            Mes_eventDead = "の#が倒された…";
            Mes_eventBakushi = "の#が家具の爆発に巻き込まれた！";
            // # takes the day's rent total. Mes_eventTainou is a bracketed add-on whose # takes
            // the count of rooms in arrears, e.g. （滞納2部屋）.
            Mes_eventEndDay = "一日が終わった　家賃#Gを受け取った";
            Mes_eventTainou = "（滞納#部屋）";
            Mes_eventGoOut = "の住人が出ていった";
            Mes_eventYonige = "の住人が夜逃げした！";
            Mes_eventIll = "の#が病気になった";
            Mes_eventNewMonster = "新しい魔物「#」が来るようになった！";
            // The resident's name goes in front of は and # takes the new post. Mes_vocChanged
            // swaps the roles: % is the name and # the former post.
            Mes_vocChangedFromNone = "は#として働き始めた";
            Mes_vocChanged = "の%が#から昇進した！";
            // Indexes 0..2: a title, then the prompt for the first room, then the prompt for the
            // room to swap with.
            Mes_ChangePlace = new string[]
            {
                "部屋の入れ替え",
                "入れ替える部屋を選んでください",
                "入れ替え先の部屋を選んでください"
            };
            Mes_addQuest = "看板に新しい依頼が出ました！";
            Mes_tutorialQuestMiss = "依頼に失敗しました　もう一度挑戦しましょう";
            // Uses 親玉 for a boss that got away; Mes_tutorialQuestMiss covers the ordinary failed
            // quest.
            Mes_tutorialQuestBossMiss = "親玉を取り逃がしました　もう一度挑戦しましょう";

            // Three opening lines with no placeholders.
            Mes_Opening = new string[]
            {
                "魔王様、勇者に城を追われた貴方様の新しいお住まいです",
                "魔物に部屋を貸し、家賃で再起の資金を貯めましょう",
                "勇者が来ても住人が迎え撃ちます　さあ、始めましょう！"
            };

            #endregion

            #region エンディング

            // The Erase_ texts close a resident's line in the ending. Erase_Fight starts with に,
            // so the defeater's name goes in front.
            Erase_Fight = "に倒された";
            Erase_Kyosei = "追い出された";
            Erase_Taikyo = "屋敷を出ていった";
            Erase_Yonige = "夜逃げした";
            Erase_Byoshi = "病気で倒れた";
            Erase_NazoDead = "謎の最期を遂げた";
            // Three variants for residents who are still alive. Which index is picked is up to the
            // reader of this array.
            Erase_Seizon = new string[]
            {
                "最後まで屋敷で暮らした",
                "魔王様を見送った",
                "今も元気に暮らしている"
            };
            // Closing line used for 魔王 rather than for a resident.
            Erase_Maou = "屋敷を後にした";

            // Ending_Start heads the ending, Ending_Last closes it, and Ending_Speedup labels the
            // fast-forward control.
            Ending_Start = "屋敷の住人たち";
            Ending_Last = "ご愛顧ありがとうございました";
            Ending_Speedup = "早送り";

            #endregion

            #region オプション

            Opt_stopAtEnemy = "侵入時に一時停止　";
            Opt_stopAtAllEvent = "出来事で一時停止　";
            Opt_tutorial = "チュートリアル　";
            Opt_bgmVolume = "BGMの音量";
            Opt_seVolume = "効果音の音量";
            Opt_fullScreen = "フルスクリーン　";
            Opt_screenMode = "画面の大きさ　";
            Opt_freewill = "自由意志モード　";
            // Opt_On and Opt_Off are the two values shown after the toggle labels above.
            Opt_On = "オン";
            Opt_Off = "オフ";
            Opt_Change = "変更";
            // MyProperty.ScreenType 0..MaxScreenMode = Setting.ScreenSetting の順
            Opt_screenType = new string[]
            {
                "800×450",
                "1024×576",
                "1280×720"
            };

            #endregion

            #region 部屋の様子

            // (int)(mood / 0.2) : mood 1.0 で 5
            MoodLevelMes = new string[]
            {
                "最悪",
                "不満",
                "ふつう",
                "良い",
                "とても良い",
                "最高"
            };
            // 満足度の変化の傾き (下がっている順)、# は語尾
            MoodRateMes = new string[]
            {
                "どんどん不満がたまってる#",
                "ちょっと不満#",
                "まあまあ#",
                "なかなか快適#",
                "とっても快適#"
            };

            // Ends in # and then \n. # takes the speaker's ending, and the line break lets another
            // complaint follow; Mes_InRoomWantFurniture has no \n.
            Mes_InRoomNoFurnitureVoc = "がないと仕事にならない#\n";
            Mes_InRoomNoFurniture = "がなくて困ってる#\n";
            Mes_InRoomWantFurniture = "が欲しい#";
            // Contains no #, so it reads the same for every species.
            Mes_InRoomNoWord = "……";
            Mes_InRoomTempHot = "この部屋、暑すぎる#";
            Mes_InRoomTempCold = "この部屋、寒すぎる#";
            // Starts with と, so a race name goes in front. With ShuzokuName[6] and the ピヨ ending
            // it would read 巨人族と同じ屋根の下なんて嫌ピヨ.
            Mes_InRoomShuzokuBad = "と同じ屋根の下なんて嫌#";
            Mes_InRoomIll = "具合が悪い#…";
            // Mild form of the rent complaint; Mes_InRoomTainouYaba below is the severe form.
            Mes_InRoomTainou = "家賃、もう少し待ってほしい#";
            Mes_InRoomLowKati = "家賃の割に物足りない部屋#";
            Mes_InRoomTainouYaba = "もう家賃が払えない#…";
            // Both begin with a full-width colon, so they read as a suffix after a label.
            Mes_InRoomStplus = "：上昇";
            Mes_InRoomStminus = "：低下";
            Mes_InRoomManzoku = "部屋の満足度";
            Mes_InRoomWeather = "天気";
            Mes_InRoomNoroi = "呪い";

            // # takes the reward's name, matching the 「#」 form of EnemyGetKagu and
            // EnemyGetMonster.
            Mes_KanbanAddKagu = "報酬：家具「#」";
            Mes_KanbanAddMonster = "報酬：魔物「#」";

            #endregion

            #region ウィンドウ

            Win_Hp = "HP";
            Win_Gold = "G";
            Win_Yatin = "家賃";
            Win_Mood = "満足度";
            Win_MyGold = "所持金";
            // Japanese counters: 人 for people, 匹 for creatures and 個 for items, each appended
            // after a number.
            Win_Nin = "人";
            Win_Hiki = "匹";
            Win_Ko = "個";
            // # takes minutes and % seconds after a leading hour count, e.g. 1時間5分30秒.
            Win_Time = "時間#分%秒";
            // Appended after a room number, e.g. 101 becomes 101号室.
            Heya = "号室";
            MaouBeya = "魔王の部屋";
            Mes_KanbanTassei = "達成　#／%";
            Mes_KanbanTasseiInFight = "挑戦中　#／%";

            #endregion

            #region 操作

            Mes_controlJoin = "入居させる";
            Mes_controlReject = "やめる";
            Mes_controlCheck = "調べる";
            Mes_controlEscape = "逃がす";
            // Shown in place of Mes_controlEscape when escaping is not allowed.
            Mes_controlCannotEscape = "逃げられない！";
            Mes_controlFight = "戦わせる";
            Mes_controlKnock = "出撃させる";
            Mes_controlMod = "部屋に入る";
            Mes_controlYatin = "家賃を変える";
            Mes_controlChange = "入れ替え";
            Mes_controlChangeOk = "ここと入れ替える";
            Mes_controlLockOn = "追いかける";
            Mes_controlLockOff = "追いかけるのをやめる";
            Mes_controlPageChange = "ページ切り替え";
            Mes_controlScroll = "スクロール";
            // # takes the resident's name, e.g. ピピ太を追い出しますか？.
            Mes_controlOut = "#を追い出しますか？";
            Mes_controlMaouRoomIn = "魔王の部屋へ";
            Mes_controlKanban = "看板を見る";
            Mes_controlInRoomBack = "戻る";
            Mes_controlInRoomGoOut = "追い出す";
            Mes_controlInRoomBuy = "買う";
            Mes_controlInRoomBuyOther = "買い替える";
            Mes_controlInRoomBuySelect = "決定";
            Mes_controlInRoomSell = "売る";
            Mes_controlOK = "はい";
            Mes_controlNG = "いいえ";
            Mes_controlNext = "次へ";
            // \n splits it into a title line and a second line listing what the room offers.
            Mes_MaouRoomDesc = "魔王様のお部屋\n増築や図鑑、セーブはここから";

            Mes_InRoomSell = "売値";
            Mes_InRoomBuy = "値段";
            Mes_InRoomNedanVal = "－－－";
            Mes_InRoomKaguHelp = "家具を置く場所を選んでください";

            #endregion

            #region メニュー

            Sel_return = "ゲームに戻る";
            Sel_save = "セーブ";
            Sel_load = "ロード";
            // Wrapped in parentheses so it can follow another label.
            Sel_autosave = "（オート）";
            Sel_option = "オプション";
            Sel_control = "操作説明";
            Sel_quit = "タイトルへ戻る";
            // MaouRoomScreen の項目 0..6 (0 増築, 1 図鑑, 2 記録, 3 セーブ, 4 ロード, 5 オプション, 6 操作説明)
            Mes_InRoomMaouSel = new string[]
            {
                "増築",
                "配下・図鑑",
                "記録",
                "セーブ",
                "ロード",
                "オプション",
                "操作説明"
            };
            // Same seven slots in the same order as Mes_InRoomMaouSel, so adding a menu item means
            // adding to both arrays at the same index.
            Mes_InRoomMaouDesc = new string[]
            {
                "お金を払って屋敷を大きくします",
                "住人の種族と、魔物・侵入者の図鑑を見ます",
                "これまでの屋敷の記録を見ます",
                "ゲームの記録を残します",
                "記録したゲームを読み込みます",
                "音量や画面の設定を変えます",
                "遊び方の説明を見ます"
            };
            Mes_controlMaouRoomZoutiku = "増築する";
            // CheckBuild の結果 0..4 (4 で増築できる)、# は増築費用、% は今の屋敷の親玉の名前
            Mes_ZouchikuMes = new string[]
            {
                "これ以上は増築できないピヨ\n立派な屋敷になったピヨ！",
                "今は工事中だピヨ\n完成まで待ってほしいピヨ",
                "増築の前に%を倒してほしいピヨ",
                "増築には#G必要だピヨ\nお金を貯めてきてほしいピヨ",
                "#Gで屋敷を増築できるピヨ"
            };
            // [1] は最初の増築 (mansionType 0)、[0] はそれ以降
            Mes_ZouchikuMesAdd = new string[]
            {
                "\nもっと手ごわい勇者が来るようになるピヨ",
                "\n部屋が増えるけど、強い勇者も来るようになるピヨ"
            };

            ChangeEventDialogue = "今の依頼をやめて、この依頼に変えますか？";
            QuitDialogue = "ゲームを終了しますか？";
            // \n puts the warning about unsaved progress on a second line.
            TitleDialogue = "タイトルへ戻りますか？\n（セーブしていない進行は失われます）";
            // SavedDialogue reports a finished save; OnSaveDialogue is shown while one is in
            // progress.
            SavedDialogue = "セーブしました";
            OnSaveDialogue = "セーブしています…";

            // 図鑑の侵入者の欄 7, 8, 9
            Mes_InRoomMaouEnemy = new string[]
            {
                "侵入者　その１",
                "侵入者　その２",
                "強敵"
            };

            // 0 近接, 1 射程200未満, 2 射程200以上, 3 射程300以上
            Mes_AttackKyori = new string[]
            {
                "近距離",
                "遠距離（短）",
                "遠距離（中）",
                "遠距離（長）"
            };
            // Each entry starts with ・, so it reads as a suffix after a Mes_AttackKyori label,
            // e.g. 遠距離（短）・魔法.
            Mes_AttackType = new string[]
            {
                "・物理",
                "・魔法"
            };

            Mes_Hatena = "？";
            // FightPower の rank 0..5 を一文字ずつ
            Mes_Rank = "SABCDE";
            TimeHyouji = "日目　#時%分";

            // A race name goes in front and a Mes_MaouLoveRank entry after, e.g. 竜族の魔王様への忠誠：信頼.
            // That rank list runs from worst at [0] to best at [19].
            Mes_MaouLove = "の魔王様への忠誠：";
            // 種族の機嫌 0.05 刻み 20 段階
            Mes_MaouLoveRank = new string[]
            {
                "反乱寸前",
                "激怒",
                "怒り",
                "かなり不満",
                "不満",
                "不満げ",
                "やや不満",
                "不安",
                "いまひとつ",
                "ふつう",
                "まずまず",
                "満足",
                "かなり満足",
                "好意",
                "信頼",
                "厚い信頼",
                "尊敬",
                "崇拝",
                "心酔",
                "絶対の忠誠"
            };

            // Goes after the disliked race's name, e.g. 巨人族と仲が悪い for race 0, whose MonsterVersus
            // entry is 6.
            Mes_MonsterVersus = "と仲が悪い";

            // MaouRoomScreen の記録 0..14
            Mes_MaouRecord = new string[]
            {
                "プレイ時間",
                "入居した魔物",
                "倒された魔物",
                "生まれた魔物",
                "追い出した魔物",
                "出ていった魔物",
                "夜逃げした魔物",
                "倒した侵入者",
                "逃げた侵入者",
                "最高所持金",
                "家賃の収入",
                "侵入者から得たお金",
                "侵入者に取られたお金",
                "最大の滞納額",
                "買った家具"
            };

            // Double \n leaves a blank line between the credit blocks.
            CreditMes = "制作スタッフ\n\n企画・プログラム\n　屋敷開発チーム\n\nグラフィック\n　屋敷開発チーム\n\nサウンド\n　屋敷開発チーム\n\n遊んでくれたあなたに感謝！";

            #endregion

            #region チュートリアル

            // 操作説明の項目。i 番目の画像は tutorial\t{i}。AddTutorialScreen は 1, 2, 4, 5 を使う
            TutorialMenuMes = new string[] { "基本操作", "入居", "戦闘", "看板と依頼", "魔王の部屋", "部屋と家具" };

            // AddTutorial の番号ごとの説明 (呼ばれる場面はコメントのとおり)
            Tutorial = new string[]
            {
                // 0 : 開始直後 (次は入口の魔物にカーソルを合わせる)
                "入口に来た魔物に、カーソルを合わせてみましょう",
                // 1 : 魔物にカーソルを合わせた
                "入居希望の魔物の名前と能力です　様子を見ましょう",
                // 2 : 魔物が部屋を見つけた (次はクリックで入居)
                "魔物が部屋を決めました！クリックで入居させましょう",
                // 3 : 入居した
                "入居が決まりました！住人は毎日家賃を払ってくれます",
                // 4, 5, 6 : 二匹目の魔物が看板の前に来た
                "また新しい魔物がやって来ました",
                "魔物には好みがあり、気に入る部屋を探します",
                "部屋が見つかったら、クリックして入居させましょう",
                // 7, 8, 9 : 気に入る部屋がなく魔物が帰った
                "魔物は帰ってしまいました…",
                "空き部屋がないか、好みに合う部屋がなかったようです",
                "部屋に家具を置くと、魔物が気に入りやすくなります",
                // 10 : 最初の戦闘 (次は部屋をクリック)
                "勇者の襲撃！部屋をクリックすると魔物が迎え撃ちます",
                // 11, 12 : 魔物が出撃した
                "魔物が出撃しました！侵入者を倒すとお金が手に入ります",
                "魔物をクリックすると、部屋に逃がすこともできます",
                // 13 : 看板で依頼を受けた
                "依頼を受けました！相手を全員倒せば報酬がもらえます",
                // 14 : 住人が増えた (次は看板をクリック)
                "住人が増えました　看板をクリックして依頼を見ましょう",
                // 15 : 住人が病気になった
                "住人が病気です　部屋の温度を空調で調節しましょう",
                // 16, 17 : 家賃の滞納
                "家賃を払えない住人がいます",
                "夜逃げされる前に、家賃を見直すか追い出しましょう",
                // 18, 19 : 戦闘中
                "傷ついた魔物は部屋で休ませましょう",
                "魔物をクリックすると、部屋に逃がせます",
                // 20, 21, 22 : 一日の終わり
                "満足度が高い住人は、家賃を上げても住み続けてくれます",
                "魔王の部屋では図鑑や記録を見ることができます",
                "看板の依頼をこなすと、新しい家具や魔物が現れます",
                // 23, 24 : 増築できるお金が貯まった
                "お金が貯まりました！",
                "魔王の部屋から増築すると、住人を増やせます",
                // 25, 26 : 恋人ができた
                "住人に恋人ができて、一緒に住み始めました！",
                "同じ部屋の恋人同士には、子供が生まれることがあります",
                // 27 : 子供が生まれた
                "子供が生まれました！育つと一人前の住人になります",
                // 28 : 戦闘中
                "倒された魔物は戻りません　危ないときは逃がしましょう",
                // 29 : 侵入者が来た
                "侵入者が来ます！警報のあと、戦いが始まります",
                // 30 : 戦闘中
                "侵入者を倒すと、喜ぶ種族もいます",
                // 31
                "住人を追い出すには、部屋の中で住人を選びます",
                // 32 : 戦闘が始まった
                "戦いが始まりました！部屋をクリックで魔物が出撃します",
                // 33
                "種族ごとの機嫌は、魔王の部屋の図鑑で確かめられます",
                // 34 : 依頼の最後の相手が来た
                "依頼の最後の強敵です！総出で迎え撃ちましょう",
                // 35
                "家具は売ることもできます　売値は買値の半分です",
                // 36
                "入れ替えボタンで、住人の部屋を入れ替えられます",
                // 37 : 依頼の最後の戦い (チュートリアルの終わり)
                "チュートリアル終了！自由に屋敷を切り盛りしましょう"
            };

            #endregion

            #region 家具の種類 (カテゴリ 1..20 を 0..19 で)

            // Twenty names for categories 1..20, so category c sits at c − 1: category 2 gives [1]
            // 寝具. 寝具 appears at [1], [17] and [18], so the name alone does not tell those
            // categories apart. FurnitureTypeDescription below must keep the same 20 slots.
            FurnitureTypeName = new string[]
            {
                "壁紙",
                "寝具",
                "キッチン",
                "お風呂",
                "空調",
                "オーディオ",
                "テレビ",
                "机",
                "パソコン",
                "スポーツ",
                "本",
                "ファッション",
                "インテリア",
                "祭壇",
                "趣味",
                "シンボル",
                "薬",
                "寝具",
                "寝具",
                "自由枠"
            };
            // 家具が置かれていない枠に出る説明
            FurnitureTypeDescription = new string[]
            {
                "部屋の見た目を決める壁紙です",
                "眠るための寝具です\n恋人たちの愛の場にもなります",
                "食事をするための台所です",
                "体をきれいにするお風呂です",
                "部屋の温度を変える空調です",
                "音楽を楽しむオーディオです",
                "番組を楽しむテレビです",
                "勉強や仕事に使う机です",
                "いろいろ使えるパソコンです",
                "体を鍛えるスポーツ用品です",
                "知識を深める本です",
                "おしゃれを楽しむ服や小物です",
                "部屋を飾るインテリアです",
                "祈りをささげる祭壇です",
                "趣味を楽しむ道具です",
                "種族の印となるシンボルです",
                "病気を治す薬です",
                "眠るための寝具です",
                "眠るための寝具です",
                "好きな種類の家具を置ける場所です"
            };

            #endregion

            #region 種族 (0..6 が住人の種族、10 は魔王)

            // Eleven slots, so race 10 can be read directly as 魔王. MonsterVersus, MonsterMoodPlus
            // and MonsterMoodMinus below share the same 11 slots.
            ShuzokuName = new string[]
            {
                "鳥獣族",
                "妖精族",
                "不死族",
                "悪魔族",
                "竜族",
                "はみだし族",
                "巨人族",
                "",     // 7..9 は使われていない
                "",
                "",
                "魔王"
            };
            // 仲の悪い種族 (-1 はなし)
            MonsterVersus = new int[]
            {
                6,
                4,
                5,
                -1,
                1,
                2,
                0,
                -1,
                -1,
                -1,
                -1
            };
            // 機嫌が上がる理由 : 0 部屋の満足, 1 侵入者を倒す, 2 住人が倒れる, 3 自然, 4 祈り, 5 時間とともに (-1 はなし)
            MonsterMoodPlus = new int[]
            {
                5,
                3,
                2,
                1,
                0,
                4,
                0,
                -1,
                -1,
                -1,
                -1
            };
            // 機嫌が下がる理由 : 0 部屋の不満, 1 侵入者に逃げられる, 2 住人が倒れる, 5 時間とともに (-1 はなし)
            MonsterMoodMinus = new int[]
            {
                0,
                0,
                0,
                1,
                2,
                0,
                5,
                -1,
                -1,
                -1,
                -1
            };
            // Only seven entries, for races 0..6, with no slot for 魔王. The texts follow the mood
            // and versus tables: race 3 悪魔族 has plus 1 and minus 1, and versus -1, so its text
            // names no disliked race. The versus pairs are mutual (0↔6, 1↔4, 2↔5), so a change to
            // one side needs the matching change to the other and to these texts.
            ShuzokuDescription = new string[]
            {
                "のんきな種族\n屋敷にいるだけで少しずつ機嫌が良くなる\n巨人族が苦手",
                "自然を愛する種族\n自然の多い屋敷だと機嫌が良くなる\n竜族が苦手",
                "死に親しむ種族\n住人が倒れると、なぜか喜ぶ\nはみだし族が苦手",
                "戦いを好む種族\n侵入者を倒すと喜び、逃がすと怒る",
                "誇り高い種族\n部屋が快適だと喜び、仲間が倒れると怒る\n妖精族が苦手",
                "どの種族にも入らない者たち\n屋敷で祈りがささげられると喜ぶ\n不死族が苦手",
                "気ままな種族\n部屋が快適だと喜ぶが、放っておくと飽きてしまう\n鳥獣族が苦手"
            };

            #endregion

            #region 魔物 (AgentDatas.MonsterData の番号順、最後が魔王)

            // 29 names from 0 ピヨ to 28 魔王. MonsterNameHead, MonsterNameLast, MonsterNameLastF,
            // MonsterGobi, MonsterDescription and MonsterDesc2 each hold 29 entries in this same
            // order, so a new monster needs an entry in every one of them.
            MonsterTypeName = new string[]
            {
                "ピヨ",
                "ワーウルフ",
                "グリフォン",
                "ケットシー",
                "ピクシー",
                "ドライアド",
                "ノーム",
                "ゴブリン",
                "スケルトン",
                "ゴースト",
                "ゾンビ",
                "ヴァンパイア",
                "インプ",
                "サキュバス",
                "ガーゴイル",
                "デーモン",
                "リザードマン",
                "ワイバーン",
                "サラマンダー",
                "ドラゴン",
                "魔少女",
                "きのこ二世",
                "ミミック",
                "オーク",
                "ゴーレム",
                "オーガ",
                "トロール",
                "サイクロプス",
                "魔王"
            };

            // 名前 = 姓 (種族ごと) + 名 (男 Last / 女 LastF)。子供は親の名前に含まれる姓を継ぐ
            List<string> headBird = new List<string> { "ピピ", "チュン", "ハネ", "コッコ" };
            // headBird and headBeast alternate over monsters 0..3, which together form the first
            // block of MonsterNameHead, matching race 0 鳥獣族.
            List<string> headBeast = new List<string> { "モコ", "ガル", "ポチ", "クロ" };
            List<string> headFairy = new List<string> { "ハナ", "ミドリ", "ツボミ", "コノハ" };
            List<string> headDevil = new List<string> { "ザル", "バル", "メフィ", "ギル" };
            List<string> headUndead = new List<string> { "ホネ", "ヨミ", "カゲ", "ヒュー" };
            List<string> headMagic = new List<string> { "キラ", "マジ", "ピコ", "ルナ" };
            List<string> headDragon = new List<string> { "ドラ", "ゴウ", "ヒエン", "リュウ" };
            List<string> headGiant = new List<string> { "ガン", "イワ", "ゴロ", "ズン" };
            // Kanji endings for males and females, six each; the Kana lists below hold five each.
            List<string> lastMale = new List<string> { "太", "吉", "助", "丸", "介", "郎" };
            List<string> lastFemale = new List<string> { "子", "美", "ミ", "ナ", "香", "絵" };
            List<string> lastMaleKana = new List<string> { "ス", "ド", "ン", "ト", "オ" };
            List<string> lastFemaleKana = new List<string> { "ア", "ナ", "ル", "エ", "ラ" };
            // Blocks of four follow ShuzokuName's race order 0..6: 13 サキュバス is 13 / 4 = block 3,
            // headDevil, matching 悪魔族. The entries are shared references, so adding a name to
            // headDevil changes all four devil monsters at once.
            MonsterNameHead = new List<string>[]
            {
                headBird, headBeast, headBird, headBeast,
                headFairy, headFairy, headFairy, headFairy,
                headUndead, headUndead, headUndead, headUndead,
                headDevil, headDevil, headDevil, headDevil,
                headDragon, headDragon, headDragon, headDragon,
                headMagic, headMagic, headMagic, headMagic,
                headGiant, headGiant, headGiant, headGiant,
                new List<string> { "魔王" }
            };
            // Blocks 0, 2, 4 and 6 use kanji endings and blocks 1, 3 and 5 use kana ones; e.g. ピヨ
            // takes ピピ and 太 to give ピピ太. Slot 28 gives 魔王 plus 様.
            MonsterNameLast = new List<string>[]
            {
                lastMale, lastMale, lastMale, lastMale,
                lastMaleKana, lastMaleKana, lastMaleKana, lastMaleKana,
                lastMale, lastMale, lastMale, lastMale,
                lastMaleKana, lastMaleKana, lastMaleKana, lastMaleKana,
                lastMale, lastMale, lastMale, lastMale,
                lastMaleKana, lastMaleKana, lastMaleKana, lastMaleKana,
                lastMale, lastMale, lastMale, lastMale,
                new List<string> { "様" }
            };
            // Mirrors MonsterNameLast block by block with the female lists, so a female ピヨ could
            // be ピピ子; slot 28 again gets 様.
            MonsterNameLastF = new List<string>[]
            {
                lastFemale, lastFemale, lastFemale, lastFemale,
                lastFemaleKana, lastFemaleKana, lastFemaleKana, lastFemaleKana,
                lastFemale, lastFemale, lastFemale, lastFemale,
                lastFemaleKana, lastFemaleKana, lastFemaleKana, lastFemaleKana,
                lastFemale, lastFemale, lastFemale, lastFemale,
                lastFemaleKana, lastFemaleKana, lastFemaleKana, lastFemaleKana,
                lastFemale, lastFemale, lastFemale, lastFemale,
                new List<string> { "様" }
            };
            // 語尾 [0] 男, [1] 女
            MonsterGobi = new List<string>[]
            {
                new List<string> { "ピヨ", "ピヨ" },
                new List<string> { "だガウ", "ガウ" },
                new List<string> { "だクルル", "クルル" },
                new List<string> { "ニャ", "ニャン" },
                new List<string> { "なの", "なのよ" },
                new List<string> { "じゃ", "ですの" },
                new List<string> { "でやんす", "でやんす" },
                new List<string> { "だゴブ", "ゴブ" },
                new List<string> { "だカタ", "カタ" },
                new List<string> { "だヒュー", "ヒュー" },
                new List<string> { "だウー", "ウー" },
                new List<string> { "だ", "ですわ" },
                new List<string> { "だキキ", "キキ" },
                new List<string> { "だぜ", "ですわ" },
                new List<string> { "である", "である" },
                new List<string> { "だ", "よ" },
                new List<string> { "だシャー", "シャー" },
                new List<string> { "だギャオ", "ギャオ" },
                new List<string> { "だメラ", "メラ" },
                new List<string> { "である", "ですわ" },
                new List<string> { "だよ", "だもん" },
                new List<string> { "だノコ", "ノコ" },
                new List<string> { "だパク", "パク" },
                new List<string> { "だブー", "ブー" },
                new List<string> { "だゴゴ", "ゴゴ" },
                new List<string> { "だべ", "だべ" },
                new List<string> { "だトロ", "トロ" },
                new List<string> { "でござる", "ですの" },
                new List<string> { "じゃ", "じゃ" }
            };
            // Two lines per entry, split by \n. MonsterDesc2 entries start with \n, so they add a
            // third line when appended.
            MonsterDescription = new string[]
            {
                "小さな黄色い鳥の魔物\n働き者で、工事も得意",
                "満月に吠える狼男\n夜になると強くなる",
                "鷲の頭と獅子の体の魔物\n晴れた日に空を駆ける",
                "言葉を話す不思議なねこ\nお札を飛ばして戦う",
                "いたずら好きの小さな妖精\n光の玉を飛ばして戦う",
                "木に宿る森の精\n雨が降ると元気になる",
                "地の底に住む小人\n手先が器用でものづくりが好き",
                "ずる賢い小鬼\nドン一家の一員",
                "動く骸骨\n剣を振るって戦う",
                "ふわふわ漂う幽霊\n人魂を飛ばし、殴ってもすり抜ける",
                "よみがえった死体\n動きは遅いがしぶとい",
                "血を好む夜の貴族\n相手の力を吸い取る",
                "小さな悪魔\n火の玉を飛ばしていたずらする",
                "夢に現れる夜の悪魔\n投げキッスで相手を惑わす",
                "石像の悪魔\n体が固く、じっとしているのが得意",
                "強大な力を持つ悪魔\n魔力を爆発させて戦う",
                "とかげの戦士\n暖かい部屋と日なたが好き",
                "空を飛ぶ小型の竜\n遠くからトゲを飛ばす",
                "炎をまとう竜\n火の玉を吐く　暑い部屋が大好き",
                "伝説の竜\n魔力を爆発させて戦う",
                "魔法を使う女の子\n祭壇でお祈りをする",
                "家具から生まれた不思議なきのこ\nなぜか力が弱い",
                "宝箱に化けた魔物\n近づくとかみついてくる",
                "食いしん坊の豚鬼\nドン一家の一員",
                "岩でできた人形\n命令には忠実",
                "乱暴者の鬼\nドン一家の一員",
                "森に住む大きな魔物\n相手の力を吸って傷をふさぐ",
                "一つ目の巨人　ドン一家の一員\n足踏みで地面を揺らす",
                "この屋敷の主\n勇者に城を追われた"
            };
            // 入居したことのある魔物にだけ追加で出る説明
            MonsterDesc2 = new string[]
            {
                "\n実はこの屋敷の工事を担当している",
                "\n体を動かすのが大好き",
                "\n運動できる部屋でないと暮らせない",
                "\nふかふかの寝床で昼寝するのが好き",
                "\nきれいな飾りに目がない",
                "\n静かな部屋でじっとしているのが好き",
                "\n机に向かうと時間を忘れる",
                "\n夜中まで音楽を鳴らしている",
                "\n骨を磨くのが日課",
                "\n夜中にテレビを見ているらしい",
                "\n薬を欠かさない",
                "\nおしゃれな服がないと暮らせない",
                "\n大家の魔王様にもいたずらする",
                "\nおしゃれと寝具にはうるさい",
                "\n夜になると少しだけ動く",
                "\n祭壇がないと暮らせない",
                "\n空調にはこだわりがある",
                "\n広い部屋で飛ぶ練習をしている",
                "\n料理の火加減はまかせてほしいらしい",
                "\n竜の壁画とお宝を集めている",
                "\n毎日お祈りをかかさない",
                "\n親のことが大好き",
                "\n欲張りで、なんでもしまいこむ",
                "\n台所がないと暮らせない",
                "\nたまに動かなくなる",
                "\n力仕事ならまかせろと言っている",
                "\nお風呂が大好き",
                "\n趣味の道具がないと暮らせない",
                "\n魔王様は魔王様である"
            };

            #endregion

            #region 侵入者 (AgentDatas.HeroData の番号順、最後の二つが勇者とその変身後)

            // 23 names in hero-number order. HeroNameHead, HeroNameLast and HeroDescription match
            // this length and order.
            HeroTypeName = new string[]
            {
                "僧侶",
                "戦士",
                "魔法使い",
                "盗賊",
                "遊び人",
                "踊り子",
                "くノ一",
                "研究紳士",
                "魔獣使い",
                "武闘家",
                "１０才未満児",
                "悪魔",
                "鉄の塊",
                "忍者",
                "機械人形",
                "商人ネコ",
                "親分",
                "巨人",
                "王女",
                "改造人間",
                "王",
                "勇者",
                "真の勇者"
            };
            // If joined head-then-last like the monster names, アル and ド would give アルド.
            List<string> heroHeadMale = new List<string> { "アル", "ベル", "ガル", "ロイ", "ジョ", "カイ" };
            List<string> heroLastMale = new List<string> { "ド", "ト", "ス", "フ", "ン", "ル" };
            List<string> heroHeadFemale = new List<string> { "アン", "ミラ", "リサ", "エル", "ノア", "サラ" };
            List<string> heroLastFemale = new List<string> { "ナ", "ヌ", "イ", "リ", "ア", "ネ" };
            // The Japanese-style parts serve two entries, 9 武闘家 and 13 忍者.
            List<string> heroHeadJp = new List<string> { "与", "権", "弥", "源", "半", "勘" };
            List<string> heroLastJp = new List<string> { "太", "兵衛", "蔵", "助", "左衛門", "次" };
            List<string> heroHeadKunoichi = new List<string> { "楓", "椿", "桔梗", "菊", "紅", "霞" };
            // Has a single entry, so every くノ一 at index 6 draws the same last part.
            List<string> heroLastKunoichi = new List<string> { "" };
            // heroHeadMale backs 0, 1, 3, 4 and 8. Single-item lists fix the head for 12 and
            // 16..22.
            HeroNameHead = new List<string>[]
            {
                heroHeadMale,
                heroHeadMale,
                heroHeadFemale,
                heroHeadMale,
                heroHeadMale,
                heroHeadFemale,
                heroHeadKunoichi,
                new List<string> { "ドクター", "博士", "教授" },
                heroHeadMale,
                heroHeadJp,
                new List<string> { "ケン", "ユウ", "ミー", "ハナ", "タロ" },
                new List<string> { "ザ", "ベ", "ル" },
                new List<string> { "鉄" },
                heroHeadJp,
                new List<string> { "ＭＫ－", "ＲＸ－", "ＺＸ－" },
                new List<string> { "トラ", "トネ", "テル" },
                new List<string> { "ドン" },
                new List<string> { "巨人" },
                new List<string> { "王女" },
                new List<string> { "ＴＹＰＥ" },
                new List<string> { "国王" },
                new List<string> { "勇者" },
                new List<string> { "勇者" }
            };
            // 16 pairs ドン with ＝親分, and 19 pairs ＴＹＰＥ with ＝Ｇ. 21 and 22 both give 勇者 plus 様, so
            // the transformed hero keeps the same name.
            HeroNameLast = new List<string>[]
            {
                heroLastMale,
                heroLastMale,
                heroLastFemale,
                heroLastMale,
                heroLastMale,
                heroLastFemale,
                heroLastKunoichi,
                new List<string> { "Ｋ", "Ｘ", "Ｚ" },
                heroLastMale,
                heroLastJp,
                new List<string> { "くん", "ちゃん" },
                new List<string> { "ゼブ", "ゾル", "ゴン" },
                new List<string> { "の塊" },
                heroLastJp,
                new List<string> { "１", "２", "３" },
                new List<string> { "コ", "ネコ" },
                new List<string> { "＝親分" },
                new List<string> { "王" },
                new List<string> { "様" },
                new List<string> { "＝Ｇ" },
                new List<string> { "陛下" },
                new List<string> { "様" },
                new List<string> { "様" }
            };
            // level / 20 (level 0..99)
            HeroLevelName = new string[]
            {
                "見習い",
                "駆け出しの",
                "一人前の",
                "熟練の",
                "伝説の"
            };
            // Two lines per entry, split by \n. The HeroLevelName prefix above uses level / 20:
            // level 45 gives 2, 一人前の, and 99 gives 4, 伝説の.
            HeroDescription = new string[]
            {
                "神に仕える聖職者\n聖なる光を放つ",
                "剣を振るう戦士\n体力自慢",
                "魔法を操る者\n火の玉を飛ばしてくる",
                "素早い盗人\nお金を狙ってくる",
                "遊んで暮らす気楽者\n素手で殴りかかってくる",
                "旅の踊り子\n回る扇を投げてくる",
                "女の忍び\n素早く、火遁を使う",
                "魔物を研究する紳士\n群れでやって来て銃を撃つ",
                "魔獣を連れた者\n魔獣と一緒にかみついてくる",
                "拳で戦う修行者\n攻撃が鋭い",
                "十才にもならない子供\nお札を投げてくる",
                "人間の味方をする悪魔\n相手の力を吸い取る",
                "鉄のように固い何か\nほとんど攻撃が効かない",
                "影に生きる忍び\n変わり身の術を使う",
                "機械仕掛けの人形\n氷の矢を放つ",
                "商売熱心なネコ\n小判を投げてくる",
                "裏社会の親分\n手下を連れて来る",
                "山のように大きな巨人\n一撃が重い",
                "とある国の王女\n投げキッスで攻撃する",
                "体を機械に改造した人間\n銃を撃ってくる",
                "とある国の王\n最強の侵入者",
                "魔王を倒すために旅立った勇者\n魔王の部屋を目指す",
                "本気を出した勇者\n雷をまとっている"
            };

            #endregion
        }
    }
}
