/*
 * Builds the static furniture and vocation tables and turns room and resident state into one-line
 * status text. InitFurniture registers each item with AddFurniture, then attaches behaviours with
 * AddUse. AddUse appends a select check, a start action, a per-tick action and a message function
 * to four parallel lists, so the position of each AddUse call on an entry becomes that use's
 * number. The finished list becomes the furniture array, and getDoingMes looks entries up by their
 * position in it; InitVocation fills MonsterVocation the same way. furnitureCountofType and
 * getDoingMes read these arrays, so the Init methods must run before them, while getRoomMes works
 * from the Room alone.
 */
using System;
using System.Collections.Generic;

namespace Maison
{
    /// <summary>
    /// 家具と職業のデータ表、部屋と住人の状況メッセージ
    /// </summary>
    public static partial class Language
    {
        /// <summary>
        /// 家具表を作る。id順に並べ、部屋の行動(3001)は必ず最後に置く（selectNeedsが最後の要素を飛ばすため）
        /// </summary>
        static void InitFurniture()
        {
            // The list keeps entries in call order, and the array built from it at the end fixes
            // each entry's position. getDoingMes finds an entry by that position (inRoomDoing.id),
            // not by the id field such as 101, so inserting or moving an AddFurniture call shifts
            // every later entry's position.
            List<Furniture> list = new List<Furniture>();
            // f is reused for each new entry, so the AddUse calls and flag assignments after an
            // AddFurniture act on that entry. They must come before the next AddFurniture
            // reassigns f, or they would attach to the wrong item.
            Furniture f;
            // Each category takes a block of a hundred ids (101–110 walls, 201–207 beds, and so
            // on), which furnitureCountofType groups by with id / 100. Several blocks open with an
            // item whose Nedan is 0, as here.
            f = AddFurniture(list, 101, "汚れた壁", 0, "シミだらけの古い壁。\nきれい好きは気にするようです", prefDirtyWall);
            AddUse(f, calcDirtyWall, startDirtyWall, doDirtyWall, msgDirtyWall);
            f = AddFurniture(list, 102, "白い壁紙", 200, "飾り気のない白い壁紙。\n落ち着いた住人に好まれます", prefDecor1);
            AddUse(f, calcDecor1, startDecor1, doDecor1, msgDecor1);
            f = AddFurniture(list, 103, "ポップな壁紙", 400, "カラフルな柄の壁紙。\n遊び好きな住人に人気です", prefDecor2);
            AddUse(f, calcDecor2, startDecor2, doDecor2, msgDecor2);
            f = AddFurniture(list, 104, "炎柄の壁紙", 600, "燃え上がる炎の柄の壁紙。\n勇ましい住人が喜びます", prefDecor3);
            AddUse(f, calcDecor3, startDecor3, doDecor3, msgDecor3);
            f = AddFurniture(list, 105, "漆喰の壁", 900, "真っ白に塗られた漆喰の壁。\nきれい好きの住人向けです", prefDecor4);
            AddUse(f, calcDecor4, startDecor4, doDecor4, msgDecor4);
            f = AddFurniture(list, 106, "苔むした石壁", 1200, "しっとりと苔むした石の壁。\nのんびりした住人が好みます", prefDecor5);
            AddUse(f, calcDecor5, startDecor5, doDecor5, msgDecor5);
            f = AddFurniture(list, 107, "ピンクの壁紙", 1500, "怪しげなピンク色の壁紙。\n大人の住人向けです", prefDecor6);
            AddUse(f, calcDecor6, startDecor6, doDecor6, msgDecor6);
            f = AddFurniture(list, 108, "星空の壁紙", 2000, "夜空の星を描いた壁紙。\n夜を好む住人に人気です", prefDecor7);
            AddUse(f, calcDecor7, startDecor7, doDecor7, msgDecor7);
            f = AddFurniture(list, 109, "木目の壁", 2500, "重厚な木目の板張りの壁。\n真面目な住人が好みます", prefDecor8);
            AddUse(f, calcDecor8, startDecor8, doDecor8, msgDecor8);
            // The wall block ends at 110, so furnitureCountofType(1) returns 10 for ids 101
            // through 110. Each wall entry has exactly one use, so its use number is always 0.
            f = AddFurniture(list, 110, "竜の壁画", 5000, "壁一面に描かれた竜の絵。\n見ていると勇気がわいてきます", prefDragonMural);
            AddUse(f, calcDragonMural, startDragonMural, doDragonMural, msgDragonMural);

            f = AddFurniture(list, 201, "布団", 0, "せんべい布団。\n寝られればそれでいいのです", prefFuton);
            // When an entry has several AddUse calls, the uses are numbered in call order. For the
            // futon, sleep is use 0 and love is use 1; for the bed at 202, jump becomes use 2. The
            // same index into SelectUse, UseStart, UseDoing and UseMes always refers to the same
            // behaviour.
            AddUse(f, calcFutonSleep, startFutonSleep, doFutonSleep, msgFutonSleep);
            AddUse(f, calcFutonLove, startFutonLove, doFutonLove, msgFutonLove);
            f = AddFurniture(list, 202, "ベッド", 400, "普通のシングルベッド。\n飛びはねることもできます", prefBed);
            AddUse(f, calcBedSleep, startBedSleep, doBedSleep, msgBedSleep);
            AddUse(f, calcBedLove, startBedLove, doBedLove, msgBedLove);
            AddUse(f, calcBedJump, startBedJump, doBedJump, msgBedJump);
            f = AddFurniture(list, 203, "ハンモック", 700, "ゆらゆら揺れるハンモック。\n寝心地はまあまあです", prefHammock);
            AddUse(f, calcHammockSleep, startHammockSleep, doHammockSleep, msgHammockSleep);
            AddUse(f, calcHammockLove, startHammockLove, doHammockLove, msgHammockLove);
            f = AddFurniture(list, 204, "ダブルベッド", 1500, "ふたりで寝られる大きなベッド。\n恋人たちに人気です", prefDoubleBed);
            AddUse(f, calcDoubleBedSleep, startDoubleBedSleep, doDoubleBedSleep, msgDoubleBedSleep);
            AddUse(f, calcDoubleBedLove, startDoubleBedLove, doDoubleBedLove, msgDoubleBedLove);
            AddUse(f, calcDoubleBedJump, startDoubleBedJump, doDoubleBedJump, msgDoubleBedJump);
            f = AddFurniture(list, 205, "回転ベッド", 3000, "ぐるぐる回るベッド。\n何のために回るのかは謎です", prefRotatingBed);
            AddUse(f, calcRotatingBedSleep, startRotatingBedSleep, doRotatingBedSleep, msgRotatingBedSleep);
            AddUse(f, calcRotatingBedLove, startRotatingBedLove, doRotatingBedLove, msgRotatingBedLove);
            AddUse(f, calcRotatingBedSpin, startRotatingBedSpin, doRotatingBedSpin, msgRotatingBedSpin);
            f = AddFurniture(list, 206, "回復ポッド", 5000, "中に入るだけで体力が回復する\nふしぎな装置です", prefRecoveryPod);
            AddUse(f, calcRecoveryPod, startRecoveryPod, doRecoveryPod, msgRecoveryPod);
            f = AddFurniture(list, 207, "王様ベッド", 9000, "王様が使うような豪華なベッド。\nとても良く眠れます", prefKingBed);
            AddUse(f, calcKingBedSleep, startKingBedSleep, doKingBedSleep, msgKingBedSleep);
            AddUse(f, calcKingBedLove, startKingBedLove, doKingBedLove, msgKingBedLove);
            AddUse(f, calcKingBedJump, startKingBedJump, doKingBedJump, msgKingBedJump);

            f = AddFurniture(list, 301, "安物の冷蔵庫", 0, "冷えの悪い小さな冷蔵庫。\n冷凍食品とぬるいコーラしかありません", eatNomalCb);
            // The cheap fridge gets two uses from the same eatNomal family of delegates, placed in
            // different slots. Use 0 reports msgCheapFridgeEat and use 1 reports
            // msgCheapFridgeDrink, so swapping these two lines would swap which message each use
            // shows.
            AddUse(f, calcCheapFridgeEat, eatNomalDo, eatNomalTaiken, msgCheapFridgeEat);
            AddUse(f, eatNomalUseFc, eatNomalFin, eatNomalUse, msgCheapFridgeDrink);
            f = AddFurniture(list, 302, "冷蔵庫", 500, "普通の冷蔵庫。\n果物やパンが入っています", eatbreadCb);
            AddUse(f, eatbreadUseCb, eatbreadUseManzokuDo, eatbreadUseTaiken, eatbreadDialog);
            AddUse(f, eatbreadUseFc, eatbreadUseManzokuFin, eatbreadUseUse, eatbreadDoing);
            f = AddFurniture(list, 303, "焼き肉セット", 1500, "焼き肉用のプレート。\n生ビールもついています", eatbeefCb);
            AddUse(f, eatbeefUseCb, eatbeefUseManzokuDo, eatbeefUseTaiken, eatbeefDialog);
            AddUse(f, eatbeefUseCb02, eatbeefUseManzokuDo02, eatbeefUseUse, eatbeefDoing);
            AddUse(f, eatbeefUseFc, eatbeefUseManzokuFin, eatbeefUseUseHouko, eatbeefDoing02);
            f = AddFurniture(list, 304, "システムキッチン", 4000, "何でも作れるキッチン。\n和洋中とデザートまで楽しめます", eatpreCb);
            // The kitchen adds four use sets in the order unsuffixed, 02, 03, 04, giving use
            // numbers 0 to 3 in that order. Each set's delegates must stay in one AddUse call to
            // keep the four lists aligned.
            AddUse(f, eatpreUseCb, eatpreUseManzoku01, eatpreUseTaiken01, eatpreDialog);
            AddUse(f, eatpreUseCb02, eatpreUseManzoku02, eatpreUseTaiken02, eatpreDialog02);
            AddUse(f, eatpreUseCb03, eatpreUseManzoku03, eatpreUseTaiken03, eatpreDialog03);
            AddUse(f, eatpreUseCb04, eatpreUseManzoku04, eatpreUseTaiken04, eatpreDialog04);
            f = AddFurniture(list, 305, "魔法の食卓", 10000, "伝説の食べ物が次々と現れる\nふしぎな食卓です", eatspecialCb);
            AddUse(f, eatspecialUseCb, eatspecialUseManzoku, eatspecialUseTaiken, eatspecialDoing);
            AddUse(f, eatspecialUseCb02, eatspecialUseManzoku02, eatspecialUseTaiken02, eatspecialDoing02);
            AddUse(f, eatspecialUseCb03, eatspecialUseManzoku03, eatspecialUseTaiken03, eatspecialDoing03);

            f = AddFurniture(list, 401, "洗面台", 0, "小さな洗面台。\nここで体を洗うしかありません", soapCb);
            AddUse(f, soapUseCb, soapUseManzoku, soapUseTaiken, soapDialog);
            f = AddFurniture(list, 402, "シャワー", 500, "手軽に浴びられるシャワー。\nきれい好きに好まれます", showerCb);
            AddUse(f, showerUseCb, showerUseManzoku, showerUseTaiken, showerDialog);
            f = AddFurniture(list, 403, "氷冷泉", 1200, "氷のように冷たい泉。\n暑がりの住人が体を清めます", seiCb);
            AddUse(f, seiUseCb, seiUseManzoku, seiUseTaiken, seiDialog);
            f = AddFurniture(list, 404, "お風呂", 2000, "あたたかいお風呂。\n寒がりの住人が喜びます", bathCb);
            AddUse(f, bathUseCb, bathUseManzoku, bathUseTaiken, bathDialog);
            f = AddFurniture(list, 405, "ジャグジー", 4000, "泡が噴き出すお風呂。\nとても気持ちがいいです", jacuziCb);
            AddUse(f, jacuziUseCb, jacuziUseManzoku, jacuziUseTaiken, jacuziDialog);
            f = AddFurniture(list, 406, "露天風呂", 8000, "部屋の中の露天風呂。\n体の芯までポカポカです", roParkCb);
            AddUse(f, roParkUseCb, roParkUseManzoku, roParkUseTaiken, roParkDialog);

            f = AddFurniture(list, 501, "扇風機", 300, "少しだけ涼しくなる扇風機。\n部屋がやや涼しくなります", fanCb);
            AddUse(f, fanUseCb, fanUseManzoku, fanUseTaiken, fanDialog);
            f = AddFurniture(list, 502, "エアコン", 1000, "普通のエアコン。\n部屋をほどよい温度に保ちます", airconCb);
            AddUse(f, airconUseCb, airconUseManzoku, airconUseTaiken, airconDialog);
            f = AddFurniture(list, 503, "灼熱ヒーター", 2000, "部屋を灼熱にするヒーター。\n暑さを好む住人向けです", heaterCb);
            AddUse(f, heaterUseCb, heaterUseManzoku, heaterUseTaiken, heaterDialog);
            f = AddFurniture(list, 504, "極寒クーラー", 2000, "部屋を極寒にするクーラー。\n寒さを好む住人向けです", coolerCb);
            AddUse(f, coolerUseCb, coolerUseManzoku, coolerUseTaiken, coolerDialog);
            f = AddFurniture(list, 505, "魔法の空調", 6000, "誰にでもちょうど良い温度にする\n魔法の空調です", magicCb);
            AddUse(f, magicUseCb, magicUseManzoku, magicUseTaiken, magicDialog);

            f = AddFurniture(list, 601, "ラジオ", 200, "古いラジオ。\n懐メロばかり流れてきます", radioCb);
            AddUse(f, radioUseCb, radioUseManzoku, radioUseTaiken, radioDialog);
            f = AddFurniture(list, 602, "ＣＤラジカセ", 600, "ＣＤが聴けるラジカセ。\n好きな曲を楽しめます", cdplayerCb);
            AddUse(f, cdplayerUseCb, cdplayerUseManzoku, cdplayerUseTaiken, cdplayerDialog);
            f = AddFurniture(list, 603, "ステレオコンポ", 1500, "音の良いステレオ。\n音楽に合わせて踊れます", stereoCb);
            AddUse(f, stereoUseCb, stereoUseManzoku, stereoUseTaiken, stereoDialog);
            AddUse(f, stereoUseCb02, stereoUseManzoku02, stereoUseTaiken02, stereoDialog02);
            f = AddFurniture(list, 604, "高級オーディオ", 4000, "クラシックが映える高級オーディオ。\nスローダンスも踊れます", classicCb);
            AddUse(f, classicUseCb, classicUseManzoku, classicUseTaiken, classicDialog);
            AddUse(f, classicUseCb02, classicUseManzoku02, classicUseTaiken02, classicDialog02);

            f = AddFurniture(list, 701, "アナログテレビ", 100, "古いブラウン管のテレビ。\nそのうち映らなくなります", analogCb);
            AddUse(f, analogUseCb, analogUseManzoku, analogUseTaiken, analogDialog);
            f = AddFurniture(list, 702, "地デジテレビ", 800, "地デジ対応のテレビ。\nいつまでも観られます", digitalCb);
            AddUse(f, digitalUseCb, digitalUseManzoku, digitalUseTaiken, digitalDialog);
            f = AddFurniture(list, 703, "３Ｄテレビ", 2000, "飛び出す映像のテレビ。\n３Ｄ放送が楽しめます", dd3Cb);
            AddUse(f, dd3UseCb, dd3UseManzoku, dd3UseTaiken, dd3Dialog);
            f = AddFurniture(list, 704, "壁掛けテレビ", 3500, "薄くて大きな壁掛けテレビ。\n部屋がすっきりします", prefWallTv);
            // The wall TV mixes tv-prefixed select and message delegates with WallTv start and
            // tick delegates in one use. The pairing is only by position in this call, so each
            // argument slot decides that delegate's role.
            AddUse(f, tvUseCb, startWallTv, doWallTv, tvDialog);
            f = AddFurniture(list, 705, "ホームシアター", 7000, "大迫力のホームシアター。\n映画館気分が味わえます", prefHomeTheater);
            AddUse(f, calcHomeTheater, startHomeTheater, doHomeTheater, msgHomeTheater);

            f = AddFurniture(list, 801, "みかん箱", 0, "みかん箱を机代わりに。\n勉強はできます", prefOrangeCrate);
            AddUse(f, calcOrangeCrate, startOrangeCrate, doOrangeCrate, msgOrangeCrate);
            f = AddFurniture(list, 802, "学習デスク", 500, "普通の学習机。\n勉強がはかどります", prefStudyDesk);
            AddUse(f, calcStudyDesk, startStudyDesk, doStudyDesk, msgStudyDesk);
            f = AddFurniture(list, 803, "オフィスデスク", 1500, "仕事向けの机。\nスタディにも使えます", prefOfficeDesk);
            AddUse(f, calcOfficeDesk, startOfficeDesk, doOfficeDesk, msgOfficeDesk);
            f = AddFurniture(list, 804, "書斎机", 4000, "格調高い書斎の机。\n優雅に学ぶことができます", prefWritingDesk);
            AddUse(f, calcWritingDesk, startWritingDesk, doWritingDesk, msgWritingDesk);

            // The computer block runs from one use (901) up to five (904). For 902, internet is
            // use 0, typing 1 and restart 2, following the order of the AddUse lines below.
            f = AddFurniture(list, 901, "ポケコン", 300, "ポケットサイズのコンピュータ。\nちょっとした遊びができます", prefPocketComputer);
            AddUse(f, calcPocketComputer, startPocketComputer, doPocketComputer, msgPocketComputer);
            f = AddFurniture(list, 902, "パソコン", 1000, "普通のパソコン。\nインターネットができます", prefComputer);
            AddUse(f, calcComputerInternet, startComputerInternet, doComputerInternet, msgComputerInternet);
            AddUse(f, calcComputerTyping, startComputerTyping, doComputerTyping, msgComputerTyping);
            AddUse(f, calcComputerRestart, startComputerRestart, doComputerRestart, msgComputerRestart);
            f = AddFurniture(list, 903, "ノートパソコン", 2000, "持ち運べるパソコン。\nブログや動画も楽しめます", prefLaptop);
            AddUse(f, calcLaptopBlog, startLaptopBlog, doLaptopBlog, msgLaptopBlog);
            AddUse(f, calcLaptopVideo, startLaptopVideo, doLaptopVideo, msgLaptopVideo);
            AddUse(f, calcLaptopMail, startLaptopMail, doLaptopMail, msgLaptopMail);
            AddUse(f, calcLaptopVirus, startLaptopVirus, doLaptopVirus, msgLaptopVirus);
            f = AddFurniture(list, 904, "高性能パソコン", 4000, "何でもできる高性能パソコン。\nゲームも作れます", prefHighEndComputer);
            AddUse(f, calcHighEndComputerMakeGame, startHighEndComputerMakeGame, doHighEndComputerMakeGame, msgHighEndComputerMakeGame);
            AddUse(f, calcHighEndComputerForum, startHighEndComputerForum, doHighEndComputerForum, msgHighEndComputerForum);
            AddUse(f, calcHighEndComputerMail, startHighEndComputerMail, doHighEndComputerMail, msgHighEndComputerMail);
            AddUse(f, calcHighEndComputerPlayGame, startHighEndComputerPlayGame, doHighEndComputerPlayGame, msgHighEndComputerPlayGame);
            AddUse(f, calcHighEndComputerPhoto, startHighEndComputerPhoto, doHighEndComputerPhoto, msgHighEndComputerPhoto);
            f = AddFurniture(list, 905, "スーパーコンピュータ", 9000, "宇宙すら計算できる\n超高性能コンピュータです", prefSupercomputer);
            AddUse(f, calcSupercomputerUniverse, startSupercomputerUniverse, doSupercomputerUniverse, msgSupercomputerUniverse);
            AddUse(f, calcSupercomputerAi, startSupercomputerAi, doSupercomputerAi, msgSupercomputerAi);
            AddUse(f, calcSupercomputerCipher, startSupercomputerCipher, doSupercomputerCipher, msgSupercomputerCipher);
            AddUse(f, calcSupercomputerMail, startSupercomputerMail, doSupercomputerMail, msgSupercomputerMail);

            f = AddFurniture(list, 1001, "なわとび", 100, "ただのなわとび。\n手軽に運動できます", prefJumpRope);
            AddUse(f, calcJumpRope, startJumpRope, doJumpRope, msgJumpRope);
            f = AddFurniture(list, 1002, "鉄アレイ", 300, "力を鍛える鉄アレイ。\n地道なトレーニングに", prefDumbbell);
            AddUse(f, calcDumbbell, startDumbbell, doDumbbell, msgDumbbell);
            f = AddFurniture(list, 1003, "腹筋マシン", 800, "全身を鍛えるマシン。\nボディを鍛えられます", prefAbsMachine);
            AddUse(f, calcAbsMachine, startAbsMachine, doAbsMachine, msgAbsMachine);
            f = AddFurniture(list, 1004, "サンドバッグ", 1500, "思いきり叩けるサンドバッグ。\nストレス発散にも", prefPunchingBag);
            AddUse(f, calcPunchingBag, startPunchingBag, doPunchingBag, msgPunchingBag);
            f = AddFurniture(list, 1005, "ベンチプレス", 2500, "本格的なベンチプレス。\n肉体がみるみる鍛えられます", prefBenchPress);
            AddUse(f, calcBenchPress, startBenchPress, doBenchPress, msgBenchPress);
            f = AddFurniture(list, 1006, "ルームランナー", 4000, "部屋の中で走れる機械。\n天気を気にせず走れます", prefTreadmill);
            AddUse(f, calcTreadmill, startTreadmill, doTreadmill, msgTreadmill);

            // Book entries number their uses in the order listed. For example, on 1102, Adult is
            // use 0, Manga 1 and Magic 2, and on 1105 Magic ends up as use 4.
            f = AddFurniture(list, 1101, "雑誌と漫画", 200, "雑誌と漫画の山。\nいろいろな本が混ざっています", prefMagazines);
            AddUse(f, calcMagazinesAdult, startMagazinesAdult, doMagazinesAdult, msgMagazinesAdult);
            AddUse(f, calcMagazinesManga, startMagazinesManga, doMagazinesManga, msgMagazinesManga);
            f = AddFurniture(list, 1102, "本棚", 800, "普通の本棚。\n魔力の本も入っています", prefBookshelf);
            AddUse(f, calcBookshelfAdult, startBookshelfAdult, doBookshelfAdult, msgBookshelfAdult);
            AddUse(f, calcBookshelfManga, startBookshelfManga, doBookshelfManga, msgBookshelfManga);
            AddUse(f, calcBookshelfMagic, startBookshelfMagic, doBookshelfMagic, msgBookshelfMagic);
            f = AddFurniture(list, 1103, "オサレな本棚", 1500, "おしゃれな本が並ぶ本棚。\n小説も雑誌もオサレです", prefStylishBookshelf);
            AddUse(f, calcStylishBookshelfNovel, startStylishBookshelfNovel, doStylishBookshelfNovel, msgStylishBookshelfNovel);
            AddUse(f, calcStylishBookshelfMagazine, startStylishBookshelfMagazine, doStylishBookshelfMagazine, msgStylishBookshelfMagazine);
            AddUse(f, calcStylishBookshelfMagic, startStylishBookshelfMagic, doStylishBookshelfMagic, msgStylishBookshelfMagic);
            f = AddFurniture(list, 1104, "耽美な本棚", 2500, "耽美な本が並ぶ本棚。\n植物図鑑も入っています", prefAestheticBookshelf);
            AddUse(f, calcAestheticBookshelfNovel, startAestheticBookshelfNovel, doAestheticBookshelfNovel, msgAestheticBookshelfNovel);
            AddUse(f, calcAestheticBookshelfManga, startAestheticBookshelfManga, doAestheticBookshelfManga, msgAestheticBookshelfManga);
            AddUse(f, calcAestheticBookshelfPlantGuide, startAestheticBookshelfPlantGuide, doAestheticBookshelfPlantGuide, msgAestheticBookshelfPlantGuide);
            AddUse(f, calcAestheticBookshelfMagic, startAestheticBookshelfMagic, doAestheticBookshelfMagic, msgAestheticBookshelfMagic);
            f = AddFurniture(list, 1105, "魔王の書庫", 6000, "魔王の自伝まで並ぶ書庫。\nめずらしい本がそろっています", prefMaouLibrary);
            AddUse(f, calcMaouLibraryShunga, startMaouLibraryShunga, doMaouLibraryShunga, msgMaouLibraryShunga);
            AddUse(f, calcMaouLibraryHistory, startMaouLibraryHistory, doMaouLibraryHistory, msgMaouLibraryHistory);
            AddUse(f, calcMaouLibraryNecronomicon, startMaouLibraryNecronomicon, doMaouLibraryNecronomicon, msgMaouLibraryNecronomicon);
            AddUse(f, calcMaouLibraryMemoir, startMaouLibraryMemoir, doMaouLibraryMemoir, msgMaouLibraryMemoir);
            AddUse(f, calcMaouLibraryMagic, startMaouLibraryMagic, doMaouLibraryMagic, msgMaouLibraryMagic);

            f = AddFurniture(list, 1201, "姿見", 300, "全身を映す大きな鏡。\n身だしなみのチェックに", prefMirror);
            AddUse(f, calcMirror, startMirror, doMirror, msgMirror);
            f = AddFurniture(list, 1202, "洋服ダンス", 1000, "服がたくさん入るタンス。\n着替えが楽しめます", prefWardrobe);
            AddUse(f, calcWardrobe, startWardrobe, doWardrobe, msgWardrobe);
            f = AddFurniture(list, 1203, "香水セット", 2000, "いろいろな香りの香水。\n魅力が増すかもしれません", prefPerfume);
            AddUse(f, calcPerfume, startPerfume, doPerfume, msgPerfume);
            f = AddFurniture(list, 1204, "ウォークインクローゼット", 5000, "服がずらりと並ぶクローゼット。\nファッションに凝れます", prefWalkInCloset);
            AddUse(f, calcWalkInCloset, startWalkInCloset, doWalkInCloset, msgWalkInCloset);

            f = AddFurniture(list, 1301, "シアワセの木", 500, "眺めているとシアワセになれる\n小さな木です", prefHappyTree);
            AddUse(f, calcHappyTree, startHappyTree, doHappyTree, msgHappyTree);
            f = AddFurniture(list, 1302, "てるてる坊主", 300, "晴れを願うてるてる坊主。\n天気が晴れやすくなります", prefSunDoll);
            AddUse(f, calcSunDoll, startSunDoll, doSunDoll, msgSunDoll);
            // harePower is set after AddUse, which works because f still refers to the same entry.
            // The sun doll gets +1 and the frog at 1303 gets -1; these are the only two entries in
            // this table that set harePower.
            f.harePower = 1f;
            f = AddFurniture(list, 1303, "かえるの置物", 300, "雨を呼ぶかえるの置物。\n天気が崩れやすくなります", prefRainFrog);
            AddUse(f, calcRainFrog, startRainFrog, doRainFrog, msgRainFrog);
            f.harePower = -1f;
            // The vegetable garden has two uses: tend is 0 and eat is 1.
            f = AddFurniture(list, 1304, "家庭菜園", 1200, "部屋で野菜が育てられる菜園。\n収穫した野菜も食べられます", prefVegetableGarden);
            AddUse(f, calcVegetableGardenTend, startVegetableGardenTend, doVegetableGardenTend, msgVegetableGardenTend);
            AddUse(f, calcVegetableGardenEat, startVegetableGardenEat, doVegetableGardenEat, msgVegetableGardenEat);
            f = AddFurniture(list, 1305, "メラメラの花", 1500, "炎のように燃える花。\n暑さを好む住人が喜びます", prefFireFlower);
            AddUse(f, calcFireFlower, startFireFlower, doFireFlower, msgFireFlower);
            f = AddFurniture(list, 1306, "ビオトープ", 2500, "金魚の泳ぐ小さな水辺。\n眺めていると和みます", prefBiotope);
            AddUse(f, calcBiotopeWatch, startBiotopeWatch, doBiotopeWatch, msgBiotopeWatch);
            AddUse(f, calcBiotopeFeed, startBiotopeFeed, doBiotopeFeed, msgBiotopeFeed);
            f = AddFurniture(list, 1307, "鉄の鎖", 1000, "住人をつなぎとめる鎖。\n外に出られなくなり、鬱になります", prefShackle);
            AddUse(f, calcShackle, startShackle, doShackle, msgShackle);
            // kinbakuFlag is set only on the chain (1307) in this table.
            f.kinbakuFlag = true;
            f = AddFurniture(list, 1308, "ガーデンテラス", 4000, "花の咲く庭とテラス。\n紅茶を楽しめます", prefGardenTerrace);
            AddUse(f, calcGardenTerraceFlowers, startGardenTerraceFlowers, doGardenTerraceFlowers, msgGardenTerraceFlowers);
            AddUse(f, calcGardenTerraceTea, startGardenTerraceTea, doGardenTerraceTea, msgGardenTerraceTea);
            f = AddFurniture(list, 1309, "噴水", 7000, "部屋の中の噴水。\nそばにいると心が休まります", prefFountain);
            AddUse(f, calcFountain, startFountain, doFountain, msgFountain);

            f = AddFurniture(list, 1401, "旧き神々の祭壇", 2000, "旧き神々を祀る祭壇。\n魔少女だけが祈りを捧げます", prefOldGodsAltar);
            AddUse(f, calcOldGodsAltar, startOldGodsAltar, doOldGodsAltar, msgOldGodsAltar);
            f = AddFurniture(list, 1402, "汚れた神々の祭壇", 4000, "汚れた神々を祀る祭壇。\n魔少女だけが祈りを捧げます", prefDefiledGodsAltar);
            AddUse(f, calcDefiledGodsAltar, startDefiledGodsAltar, doDefiledGodsAltar, msgDefiledGodsAltar);
            f = AddFurniture(list, 1403, "七色の祭壇", 7000, "七色に輝く祭壇。\n魔少女だけが祈りを捧げます", prefRainbowAltar);
            AddUse(f, calcRainbowAltar, startRainbowAltar, doRainbowAltar, msgRainbowAltar);
            f = AddFurniture(list, 1404, "虚無の祭壇", 12000, "深き虚無に通じる祭壇。\n魔少女が血を捧げます", ChkAble_SI00106);
            AddUse(f, calcVoidAltar, startVoidAltar, doVoidAltar, msgVoidAltar);

            f = AddFurniture(list, 1501, "ぬりえ", 100, "子供向けのぬりえ。\n子供たちが夢中になります", OtherA_SI00112);
            // Entries 1501–1509 link each item to its mood function and four use delegates only by
            // their position in these two calls. Moving one delegate name to another line moves
            // that behaviour to a different item.
            AddUse(f, OtherA_SI00106, SI00106, SI00106_Work, Event_SI00106);
            f = AddFurniture(list, 1502, "トランプ", 200, "みんなで遊べるトランプ。\n遊び好きに人気です", OtherA_SI00118);
            AddUse(f, OtherA_SI00114, SI00112, SI00112_Work, Event_SI00112);
            f = AddFurniture(list, 1503, "ぬいぐるみ", 400, "かわいいぬいぐるみ。\n子供たちのお気に入りです", OtherA_SI00120);
            AddUse(f, OtherA_SI00116, SI00116, SI00116_Work, Event_SI00118);
            f = AddFurniture(list, 1504, "携帯ゲーム機", 800, "持ち運べるゲーム機。\nいつでもどこでも遊べます", OtherA_SI00124);
            AddUse(f, OtherA_SI00122, SI00120, SI00120_Work, Event_SI00120);
            f = AddFurniture(list, 1505, "イーゼル", 1200, "油絵を描くための道具。\n大人の趣味です", OtherA_SI00128b);
            AddUse(f, OtherA_SI00128, SI00126, SI00126_Work, Event_SI00126);
            f = AddFurniture(list, 1506, "ギター", 1500, "エレキギター。\n思いきりかき鳴らせます", OtherA_SI00132);
            AddUse(f, OtherA_SI00130, SI00128, SI00128_Work, Event_SI00128);
            f = AddFurniture(list, 1507, "テレビゲーム", 2000, "テレビにつなぐゲーム機。\nついつい夢中になります", OtherA_SI00134b);
            AddUse(f, OtherA_SI00134, SI00130, SI00130_Work, Event_SI00130);
            f = AddFurniture(list, 1508, "最新テレビゲーム", 3500, "最新のゲーム機。\n夜更かしの原因です", OtherA_SI00136b);
            AddUse(f, OtherA_SI00136, SI00132, SI00132_Work, Event_SI00132);
            f = AddFurniture(list, 1509, "ピアノ", 6000, "本格的なピアノ。\n大人の住人が弾きこなします", OtherA_SI00138b);
            AddUse(f, OtherA_SI00138, SI00134, SI00134_Work, Event_SI00134);

            // The seven banners (1601–1607) get no AddUse call, so their four use lists stay as
            // new Furniture leaves them. Only id, text, Nedan and the mood function are set on
            // them.
            f = AddFurniture(list, 1601, "紅の紋章旗", 3000, "ある種族が好む紋章の旗。\nその種族が訪れやすくなります", OtherA_SI00201);
            f = AddFurniture(list, 1602, "蒼の紋章旗", 3000, "ある種族が好む紋章の旗。\nその種族が訪れやすくなります", OtherA_SI00202);
            f = AddFurniture(list, 1603, "翠の紋章旗", 3000, "ある種族が好む紋章の旗。\nその種族が訪れやすくなります", OtherA_SI00203);
            f = AddFurniture(list, 1604, "金の紋章旗", 3000, "ある種族が好む紋章の旗。\nその種族が訪れやすくなります", OtherA_SI00204);
            f = AddFurniture(list, 1605, "紫の紋章旗", 3000, "ある種族が好む紋章の旗。\nその種族が訪れやすくなります", OtherA_SI00205);
            f = AddFurniture(list, 1606, "白の紋章旗", 3000, "ある種族が好む紋章の旗。\nその種族が訪れやすくなります", OtherA_SI00206);
            f = AddFurniture(list, 1607, "黒の紋章旗", 3000, "ある種族が好む紋章の旗。\nその種族が訪れやすくなります", OtherA_SI00205b);

            // 1701, 1703 and 1706 are the only entries marked inFight and oneTime here. Of these
            // three, only 1703 and 1706 also get their own CanSelect delegate.
            f = AddFurniture(list, 1701, "栄養ドリンク", 100, "戦いの最中に飲むと体力が回復します。\n一度使うとなくなります", ChkAble_SI00602);
            AddUse(f, ChkAble_SI00601, SI00601_Start, SI00601_Work, Event_SI00601);
            f.inFight = true;
            f.oneTime = true;
            // loveFlag takes the distinct values 1, 2 and 3 on 1702, 1704 and 1707. Every other
            // entry keeps whatever new Furniture gives it.
            f = AddFurniture(list, 1702, "まものの恋文", 500, "恋人のいない住人の部屋に届く恋文。\n恋が実ると消えてしまいます", ChkAble_SI00701);
            AddUse(f, OtherA_SI00602, SI00602_Start, SI00602_Work, Event_SI00602);
            f.loveFlag = 1;
            f = AddFurniture(list, 1703, "ポーション", 300, "戦いの最中に飲むと体力が大きく回復します。\n一度使うとなくなります", ChkAble_SI00710);
            AddUse(f, ChkAble_SI00702, SI00702_Start, SI00702_Work, Event_SI00702);
            f.CanSelect = IfView_SI00702;
            f.inFight = true;
            f.oneTime = true;
            f = AddFurniture(list, 1704, "ハナヨメ", 3000, "置いておくと必ず子供が生まれます。\n生まれると消えてしまいます", ChkAble_SI00711);
            AddUse(f, OtherA_SI00710, SI00710_Start, SI00710_Work, Event_SI00710);
            f.loveFlag = 2;
            // bombFlag is set only on 1705 in this table.
            f = AddFurniture(list, 1705, "モンスターボール", 1000, "住人が倒れると爆発します。\n一度爆発するとなくなります", ChkAble_SI00904);
            AddUse(f, ChkAble_SI00903, SI00903_Start, SI00903_Work, Event_SI00903);
            f.bombFlag = true;
            f = AddFurniture(list, 1706, "エリ草", 800, "戦いの最中に食べると体力が全快します。\n一度使うとなくなります", ChkAble_SI01704);
            AddUse(f, ChkAble_SI01702, SI01702_Start, SI01702_Work, Event_SI01702);
            f.CanSelect = IfView_SI01702;
            f.inFight = true;
            f.oneTime = true;
            f = AddFurniture(list, 1707, "あやしいハナ", 2000, "置いておくと、ふしぎな子供が\n生まれるかもしれません", ChkAble_SI01705);
            AddUse(f, OtherA_SI01704, SI01704_Start, SI01704_Work, Event_SI01704);
            f.loveFlag = 3;
            // 1708 gets a CanSelect delegate but neither inFight nor oneTime.
            f = AddFurniture(list, 1708, "｢花｣", 5000, "眺めずにはいられない｢花｣。\n見た者は気分が沈みます", OtherA_SI01710);
            AddUse(f, ChkAble_SI01710, SI01710_Start, SI01710_Work, Event_SI01710);
            f.CanSelect = IfView_SI01710;

            // 入れ子の一覧（20kk を選ぶと 9+kk 番の種類が開く）
            AddFurniture(list, 2001, "スポーツ用品", 0, "体を鍛える道具です", ChkAble_Null);
            // The 2001–2008 entries all have Nedan 0 and no AddUse call. furnitureCountofType(20)
            // therefore returns 8 for them. Only 2001 uses ChkAble_Null; the rest use ChkAble_Reg2
            // through ChkAble_Reg8 in order.
            AddFurniture(list, 2002, "本", 0, "読んで楽しむ本です", ChkAble_Reg2);
            AddFurniture(list, 2003, "ファッション", 0, "身だしなみを整える品です", ChkAble_Reg3);
            AddFurniture(list, 2004, "インテリア", 0, "部屋を飾る品です", ChkAble_Reg4);
            AddFurniture(list, 2005, "祭壇", 0, "神々に祈るための祭壇です", ChkAble_Reg5);
            AddFurniture(list, 2006, "趣味の品", 0, "趣味を楽しむ品です", ChkAble_Reg6);
            AddFurniture(list, 2007, "シンボル", 0, "種族の紋章です", ChkAble_Reg7);
            AddFurniture(list, 2008, "アイテム", 0, "特別な効果のある品です", ChkAble_Reg8);

            // 部屋での行動：0仕事 1遊び 2買い物 3妄想 4退去 5病気 6夜逃げ 7恋人探し
            // UseDoingは使用中の番号すべてに要る（AgentControlの範囲確認が1つずれているため）
            f = AddFurniture(list, 3001, "部屋", 0, "", null);
            // CanSelect on the room entry is replaced with IfView_Null, unlike ordinary furniture
            // that keeps whatever new Furniture gives it.
            f.CanSelect = IfView_Null;
            // Uses 0 to 2 and 4 to 6 each have their own select and start actions. Shopping (2),
            // use 4 and use 6 share SIJ0202_4Act as their per-tick action, and uses 3 and 7 share
            // doThink. Use 5 alone runs doIll, so only the start actions and messages tell those
            // shared uses apart.
            AddUse(f, Calc_Job, Exec_WorkStart, SIJ0202_2Act, Event_SIJ0202_0);
            AddUse(f, Calc_Play, Exec_PlayStart, SIJ0202_3Act, Event_SIJ0202_1);
            AddUse(f, Calc_Shop, Exec_ShoppingStart, SIJ0202_4Act, Event_SIJ0202_2);
            AddUse(f, Calc_Think, Exec_ThinkStart, doThink, Event_SIJ0202_3);
            AddUse(f, Calc_Taikyo, Exec_GoHome, SIJ0202_4Act, Event_SIJ0202_T1);
            AddUse(f, Calc_Malice, Exec_GoDisease, doIll, Event_SIJ0202_T2);
            AddUse(f, Calc_Tainou, Exec_GoToTainou, SIJ0202_4Act, Event_SIJ0202_T3);
            AddUse(f, Calc_Love, Exec_GoLove, doThink, Event_SIJ0202_5);

            // ToArray copies the list into a new array assigned to the static furniture field,
            // replacing any earlier table. From here on, entry positions match the order of the
            // AddFurniture calls above, with 3001 at the end.
            furniture = list.ToArray();
        }

        /// <summary>
        /// Creates one Furniture and fills its id, Name, Nedan, Description and CalkMood from the
        /// arguments. It appends the entry to list and returns the same object so the caller can
        /// add uses and flags. No id is checked, so a repeated id would produce a second, separate
        /// entry, and calkMood may be null, as it is for 3001.
        /// </summary>
        static Furniture AddFurniture(List<Furniture> list, int id, string name, int nedan, string description, Func<AgentState, float> calkMood)
        {
            Furniture f = new Furniture();
            f.id = id;
            f.Name = name;
            f.Nedan = nedan;
            f.Description = description;
            f.CalkMood = calkMood;
            list.Add(f);
            return f;
        }

        /// <summary>
        /// Appends one delegate to each of SelectUse, UseStart, UseDoing and UseMes, always
        /// together, so the four lists keep equal length. Index n in each list belongs to the nth
        /// AddUse call on that entry, and getDoingMes relies on this by passing useType straight
        /// into UseMes. No argument is checked, so a null delegate is stored as it is.
        /// </summary>
        static void AddUse(Furniture f, Func<AgentState, float> select, Action<AgentState> start, Action<AgentState, double> doing, Func<AgentState, string> mes)
        {
            f.SelectUse.Add(select);
            f.UseStart.Add(start);
            f.UseDoing.Add(doing);
            f.UseMes.Add(mes);
        }

        //妄想・恋人探し（見つからず部屋に残った時）は半時間で終わる
        static void doThink(AgentState state, double gameTime)
        {
            // gameTime is ignored. The length passed to finishInRoom is Setting.TimeHour / 2, and
            // state goes by ref, so a reassignment inside finishInRoom reaches only this method's
            // parameter, not the caller's variable.
            AgentControl.finishInRoom(ref state, Setting.TimeHour / 2);
        }

        /// <summary>
        /// Adapts FurnitureData.doDisease, which takes both arguments by ref, to the
        /// Action&lt;AgentState, double&gt; shape that AddUse needs. Any change doDisease makes to
        /// gameTime, or any reassignment of state, stays in this call's parameters and is not
        /// passed back.
        /// </summary>
        static void doIll(AgentState state, double gameTime)
        {
            FurnitureData.doDisease(ref state, ref gameTime);
        }

        /// <summary>
        /// 職業表を作る。0は無職、27は子供、108は呪われし者、109(最後)は魔王
        /// </summary>
        static void InitVocation()
        {
            // Vocations are stored in call order and looked up by position in MonsterVocation, and
            // getDoingMes uses state.vocation as that index. The index numbers in the summary (0,
            // 27, 108, 109) only hold while no call is inserted or removed before them.
            List<Vocation> list = new List<Vocation>();
            Vocation v;

            v = AddVocation(list, "無職", VocType.None, 0, true, 10, 17, 0, 0, 0.0f, "仕事を探しに出ています", null, null);
            // Only the first two vocations (indices 0 and 1) get a DoatFinish delegate, both
            // changeVocationFromNone. The rest keep whatever new Vocation leaves there.
            v.DoatFinish = changeVocationFromNone;
            v = AddVocation(list, "浪人", VocType.None, 0, true, 9, 18, 0, 0, 0.0f, "予備校に通っています", null, null);
            v.DoatFinish = changeVocationFromNone;
            // The arguments after the name are type, rank, isOut, StartTime, EndTime, GetMoney,
            // NeedObject, charm and three work messages. Within a type, rank climbs with GetMoney:
            // Play runs from rank 0 at 10 to rank 3 at 300, and Company reaches rank 5 at 社長 with
            // 500.
            AddVocation(list, "遊び人", VocType.Play, 0, true, 18, 26, 10, 0, 0.05f, "遊び歩いています", null, null);
            AddVocation(list, "ギャンブラー", VocType.Play, 1, true, 19, 27, 60, 0, 0.05f, "賭場で勝負しています", null, null);
            AddVocation(list, "プロ雀士", VocType.Play, 2, false, 20, 28, 120, 0, 0.0f, "役満を狙っています", "麻雀を打っています", "負けが込んでいます…");
            AddVocation(list, "伝説の勝負師", VocType.Play, 3, true, 20, 28, 300, 0, 0.1f, "大勝負に出ています", null, null);
            // EndTime can be above 24, as in コンビニ店員 with 22 to 30, or a small number after
            // midnight, as in 地縛霊 with 0 to 4. 魔王 has 0 for both values. The values are stored
            // unchanged.
            AddVocation(list, "新聞配達", VocType.Byte, 0, true, 4, 7, 30, 0, 0.0f, "新聞を配っています", null, null);
            AddVocation(list, "コンビニ店員", VocType.Byte, 0, true, 22, 30, 50, 0, 0.0f, "コンビニで働いています", null, null);
            AddVocation(list, "ティッシュ配り", VocType.Byte, 0, true, 10, 15, 25, 0, 0.0f, "駅前でティッシュを配っています", null, null);
            // Every row with isOut false, except 魔王, supplies all three work messages. Every row
            // with isOut true passes null for WorkMes2 and WorkMes3. A nonzero needObject appears
            // only on isOut false rows, although some of those, such as プロ雀士, have 0.
            AddVocation(list, "内職", VocType.Byte, 0, false, 9, 17, 30, 8, 0.0f, "内職に精を出しています", "造花を作っています", "内職の手が止まっています");
            AddVocation(list, "引越し屋", VocType.Byte, 1, true, 8, 17, 80, 0, 0.0f, "荷物を運んでいます", null, null);
            AddVocation(list, "警備員", VocType.Byte, 1, true, 20, 29, 90, 0, 0.0f, "夜の見回りをしています", null, null);
            AddVocation(list, "バイトリーダー", VocType.Byte, 2, true, 9, 18, 120, 0, 0.0f, "バイトを仕切っています", null, null);
            AddVocation(list, "読者モデル", VocType.Celeb, 0, true, 10, 16, 60, 0, 0.1f, "撮影に出ています", null, null);
            AddVocation(list, "アイドル", VocType.Celeb, 1, true, 10, 20, 150, 0, 0.2f, "ステージで歌っています", null, null);
            AddVocation(list, "俳優", VocType.Celeb, 2, true, 9, 19, 250, 0, 0.25f, "ドラマの撮影中です", null, null);
            AddVocation(list, "大スター", VocType.Celeb, 3, true, 11, 21, 500, 0, 0.3f, "世界を飛び回っています", null, null);
            AddVocation(list, "ネットアイドル", VocType.Celeb, 1, false, 20, 24, 100, 9, 0.15f, "生配信で大人気です", "動画を配信しています", "視聴者が来ません…");
            AddVocation(list, "家庭教師", VocType.Know, 0, true, 16, 20, 60, 0, 0.0f, "生徒の家で教えています", null, null);
            AddVocation(list, "塾講師", VocType.Know, 1, true, 15, 22, 100, 0, 0.0f, "塾で教えています", null, null);
            AddVocation(list, "学者", VocType.Know, 2, false, 9, 18, 150, 8, 0.0f, "大発見をしそうです", "論文を書いています", "研究に行き詰まっています");
            AddVocation(list, "大学教授", VocType.Know, 3, true, 9, 17, 280, 0, 0.05f, "大学で講義をしています", null, null);
            AddVocation(list, "翻訳家", VocType.Know, 1, false, 10, 19, 110, 9, 0.0f, "翻訳がはかどっています", "辞書を引いています", "訳語に悩んでいます");
            AddVocation(list, "インストラクター", VocType.Sports, 0, true, 9, 18, 60, 0, 0.05f, "ジムで指導しています", null, null);
            AddVocation(list, "格闘家", VocType.Sports, 1, true, 10, 18, 120, 0, 0.05f, "道場で鍛えています", null, null);
            AddVocation(list, "プロレスラー", VocType.Sports, 2, true, 12, 21, 200, 0, 0.1f, "リングで戦っています", null, null);
            AddVocation(list, "チャンピオン", VocType.Sports, 3, true, 12, 20, 400, 0, 0.2f, "防衛戦に出ています", null, null);
            // 子供 is the only row with VocType.All. It shares rank 9 with 呪われし者 and 魔王, the only
            // other rows at that rank.
            AddVocation(list, "子供", VocType.All, 9, true, 8, 15, 0, 0, 0.0f, "学校に行っています", null, null);
            AddVocation(list, "ボディガード", VocType.Sports, 1, true, 9, 21, 150, 0, 0.05f, "要人を護衛しています", null, null);
            AddVocation(list, "ネットゲーマー", VocType.Indoor, 0, false, 20, 28, 10, 9, 0.0f, "レアアイテムを拾いました", "ネットゲームをしています", "回線が落ちました…");
            AddVocation(list, "プログラマー", VocType.Indoor, 1, false, 10, 22, 130, 9, 0.0f, "バグを一発で直しました", "プログラムを書いています", "デスマーチ中です…");
            AddVocation(list, "漫画家", VocType.Indoor, 1, false, 13, 27, 140, 8, 0.0f, "ネームがさえています", "原稿を描いています", "締め切りに追われています");
            AddVocation(list, "小説家", VocType.Indoor, 2, false, 10, 20, 180, 8, 0.05f, "筆がのっています", "小説を書いています", "原稿が真っ白です");
            AddVocation(list, "デイトレーダー", VocType.Indoor, 2, false, 9, 15, 200, 9, 0.0f, "株で大儲けです", "株価を見つめています", "株で大損しました…");
            // Small needObject values such as 8, 9, 13 or 14 equal the id / 100 block numbers of
            // the furniture table (desks, computers, interior, altars). 905 here, and 1505, 1507
            // and 1509 further down, equal full furniture ids.
            AddVocation(list, "ハッカー", VocType.Indoor, 3, false, 22, 30, 320, 905, 0.0f, "国家機密を覗いています", "システムに侵入中です", "逆探知されました…");
            AddVocation(list, "皿洗い", VocType.Cook, 0, true, 17, 23, 40, 0, 0.0f, "お皿を洗っています", null, null);
            AddVocation(list, "ウェイター", VocType.Cook, 0, true, 11, 20, 50, 0, 0.05f, "料理を運んでいます", null, null);
            AddVocation(list, "見習いコック", VocType.Cook, 1, true, 9, 20, 80, 0, 0.0f, "厨房で修業しています", null, null);
            AddVocation(list, "料理人", VocType.Cook, 2, true, 10, 22, 150, 0, 0.0f, "厨房で腕をふるっています", null, null);
            AddVocation(list, "料理研究家", VocType.Cook, 2, false, 10, 17, 160, 3, 0.05f, "新メニューを考案しました", "試作品を作っています", "料理を焦がしました…");
            AddVocation(list, "三ツ星シェフ", VocType.Cook, 3, true, 10, 23, 350, 0, 0.1f, "最高の料理を作っています", null, null);
            AddVocation(list, "こそ泥", VocType.Crime, 0, true, 0, 5, 40, 0, 0.0f, "盗みに出かけています", null, null);
            AddVocation(list, "スリ", VocType.Crime, 0, true, 12, 20, 45, 0, 0.0f, "人混みにまぎれています", null, null);
            AddVocation(list, "詐欺師", VocType.Crime, 1, false, 10, 18, 120, 0, 0.05f, "カモを見つけました", "電話をかけまくっています", "全然ひっかかりません");
            AddVocation(list, "盗賊", VocType.Crime, 1, true, 22, 28, 110, 0, 0.0f, "お宝を狙っています", null, null);
            AddVocation(list, "怪盗", VocType.Crime, 2, true, 23, 29, 220, 0, 0.15f, "予告状どおりに盗みに出ています", null, null);
            AddVocation(list, "闇の組織の幹部", VocType.Crime, 3, true, 20, 28, 400, 0, 0.1f, "闇の取引をしています", null, null);
            AddVocation(list, "夜警", VocType.Night, 0, true, 22, 30, 50, 0, 0.0f, "夜の町を見回っています", null, null);
            AddVocation(list, "バーテンダー", VocType.Night, 1, true, 19, 27, 100, 0, 0.05f, "カクテルを作っています", null, null);
            AddVocation(list, "夜の蝶", VocType.Night, 1, true, 20, 29, 150, 0, 0.15f, "夜の店で働いています", null, null);
            AddVocation(list, "クラブＤＪ", VocType.Night, 2, true, 22, 29, 180, 0, 0.1f, "フロアを盛り上げています", null, null);
            AddVocation(list, "夜の帝王", VocType.Night, 3, true, 21, 29, 400, 0, 0.2f, "夜の町に君臨しています", null, null);
            AddVocation(list, "似顔絵描き", VocType.Art, 0, true, 12, 18, 30, 0, 0.0f, "街角で似顔絵を描いています", null, null);
            AddVocation(list, "ストリートミュージシャン", VocType.Art, 0, true, 17, 22, 25, 0, 0.05f, "路上で歌っています", null, null);
            AddVocation(list, "画家", VocType.Art, 1, false, 9, 17, 100, 1505, 0.0f, "傑作を描き上げました", "絵を描いています", "スランプ中です…");
            AddVocation(list, "ピアニスト", VocType.Art, 2, false, 10, 18, 180, 1509, 0.1f, "魂の演奏です", "ピアノを練習しています", "指がもつれています");
            AddVocation(list, "ロックスター", VocType.Art, 2, true, 14, 24, 200, 0, 0.15f, "ライブで叫んでいます", null, null);
            AddVocation(list, "芸術家", VocType.Art, 3, false, 10, 22, 350, 0, 0.1f, "歴史に残る作品です", "作品を制作中です", "インスピレーションが湧きません");
            AddVocation(list, "見習い魔術師", VocType.Myth, 0, false, 9, 17, 30, 11, 0.0f, "魔術が成功しました", "呪文を練習しています", "魔術に失敗しました…");
            AddVocation(list, "占い師", VocType.Myth, 1, true, 18, 24, 100, 0, 0.05f, "街角で占っています", null, null);
            AddVocation(list, "錬金術師", VocType.Myth, 2, false, 9, 21, 200, 14, 0.0f, "金を錬成しました！", "錬金術の実験中です", "フラスコが爆発しました…");
            AddVocation(list, "大魔導師", VocType.Myth, 3, true, 10, 18, 400, 0, 0.1f, "魔導師の塔で教えています", null, null);
            AddVocation(list, "巫女", VocType.Myth, 1, false, 6, 12, 90, 14, 0.1f, "神託が下りました", "祈りを捧げています", "居眠りしています");
            AddVocation(list, "呪術師", VocType.Myth, 2, false, 0, 6, 180, 14, 0.0f, "呪いが成就しました", "呪いをかけています", "呪い返しにあいました…");
            AddVocation(list, "庭師", VocType.Nature, 0, true, 8, 16, 50, 0, 0.0f, "庭木の手入れをしています", null, null);
            AddVocation(list, "農家", VocType.Nature, 1, true, 5, 17, 90, 0, 0.0f, "畑を耕しています", null, null);
            AddVocation(list, "漁師", VocType.Nature, 1, true, 3, 12, 100, 0, 0.0f, "漁に出ています", null, null);
            AddVocation(list, "きこり", VocType.Nature, 0, true, 7, 16, 50, 0, 0.0f, "木を切っています", null, null);
            AddVocation(list, "猟師", VocType.Nature, 2, true, 4, 14, 160, 0, 0.0f, "山で狩りをしています", null, null);
            AddVocation(list, "森の番人", VocType.Nature, 3, true, 6, 18, 280, 0, 0.05f, "森を見守っています", null, null);
            AddVocation(list, "盆栽職人", VocType.Nature, 2, false, 9, 17, 150, 13, 0.0f, "見事な枝ぶりです", "盆栽の手入れ中です", "枝を切りすぎました…");
            AddVocation(list, "新入社員", VocType.Company, 0, true, 9, 18, 70, 0, 0.0f, "会社で研修を受けています", null, null);
            AddVocation(list, "平社員", VocType.Company, 1, true, 9, 19, 100, 0, 0.0f, "会社で働いています", null, null);
            AddVocation(list, "係長", VocType.Company, 2, true, 9, 20, 150, 0, 0.0f, "部下をまとめています", null, null);
            AddVocation(list, "課長", VocType.Company, 3, true, 9, 21, 200, 0, 0.05f, "会議に出ています", null, null);
            AddVocation(list, "部長", VocType.Company, 4, true, 9, 19, 280, 0, 0.05f, "接待に出ています", null, null);
            AddVocation(list, "社長", VocType.Company, 5, true, 10, 17, 500, 0, 0.1f, "会社を率いています", null, null);
            AddVocation(list, "在宅ワーカー", VocType.Company, 1, false, 9, 18, 100, 9, 0.0f, "仕事がはかどっています", "在宅で仕事中です", "ついサボっています");
            AddVocation(list, "看護助手", VocType.Hospital, 0, true, 8, 17, 60, 0, 0.05f, "病院で働いています", null, null);
            AddVocation(list, "看護師", VocType.Hospital, 1, true, 16, 25, 120, 0, 0.1f, "夜勤に出ています", null, null);
            AddVocation(list, "薬剤師", VocType.Hospital, 2, true, 9, 18, 180, 0, 0.0f, "薬局で働いています", null, null);
            AddVocation(list, "医者", VocType.Hospital, 3, true, 8, 20, 350, 0, 0.1f, "患者を診ています", null, null);
            AddVocation(list, "名医", VocType.Hospital, 4, true, 9, 18, 500, 0, 0.15f, "難しい手術をしています", null, null);
            AddVocation(list, "薬草師", VocType.Hospital, 1, false, 9, 17, 100, 17, 0.0f, "よく効く薬ができました", "薬を調合しています", "薬を煮詰めすぎました");
            AddVocation(list, "お化け屋敷のお化け", VocType.Ghost, 0, true, 18, 23, 40, 0, 0.0f, "お客さんを驚かせています", null, null);
            AddVocation(list, "墓守", VocType.Ghost, 0, true, 20, 28, 50, 0, 0.0f, "墓地を見回っています", null, null);
            AddVocation(list, "心霊写真家", VocType.Ghost, 1, true, 22, 28, 90, 0, 0.0f, "心霊スポットを撮影しています", null, null);
            AddVocation(list, "地縛霊", VocType.Ghost, 1, false, 0, 4, 60, 0, 0.0f, "完璧に取り憑いています", "うらめしや…と言っています", "成仏しかけています");
            AddVocation(list, "霊媒師", VocType.Ghost, 2, true, 19, 25, 180, 0, 0.05f, "霊を呼び出しています", null, null);
            AddVocation(list, "悪霊", VocType.Ghost, 3, true, 0, 5, 300, 0, 0.0f, "人間界で暴れています", null, null);
            AddVocation(list, "トリュフ探し", VocType.Pig, 0, true, 6, 12, 60, 0, 0.0f, "森でトリュフを探しています", null, null);
            AddVocation(list, "養豚場の手伝い", VocType.Pig, 0, true, 6, 15, 40, 0, 0.0f, "養豚場で働いています", null, null);
            AddVocation(list, "豚まん屋", VocType.Pig, 1, true, 10, 19, 90, 0, 0.0f, "豚まんを売っています", null, null);
            AddVocation(list, "とんかつ屋", VocType.Pig, 2, true, 11, 21, 160, 0, 0.0f, "とんかつを揚げています", null, null);
            AddVocation(list, "豚骨ラーメン屋", VocType.Pig, 3, true, 11, 25, 300, 0, 0.05f, "ラーメンを作っています", null, null);
            AddVocation(list, "ベビーシッター", VocType.Byte, 1, true, 9, 17, 70, 0, 0.05f, "子守りをしています", null, null);
            AddVocation(list, "ゲームテスター", VocType.Indoor, 0, false, 10, 19, 50, 1507, 0.0f, "バグを見つけました", "ゲームをテストしています", "ゲームに夢中で仕事を忘れています");
            AddVocation(list, "傭兵", VocType.Sports, 2, true, 6, 18, 220, 0, 0.05f, "戦場に出ています", null, null);
            AddVocation(list, "吟遊詩人", VocType.Art, 1, true, 16, 23, 90, 0, 0.1f, "酒場で歌っています", null, null);
            AddVocation(list, "宝石鑑定士", VocType.Know, 2, true, 10, 18, 200, 0, 0.05f, "宝石を鑑定しています", null, null);
            AddVocation(list, "スパイ", VocType.Crime, 2, true, 22, 30, 250, 0, 0.1f, "潜入任務中です", null, null);
            AddVocation(list, "ソムリエ", VocType.Cook, 2, true, 17, 24, 180, 0, 0.1f, "ワインを選んでいます", null, null);
            AddVocation(list, "司書", VocType.Know, 0, true, 9, 17, 60, 0, 0.0f, "図書館で働いています", null, null);
            AddVocation(list, "花屋", VocType.Nature, 1, true, 9, 18, 90, 0, 0.05f, "花を売っています", null, null);
            AddVocation(list, "動物使い", VocType.Nature, 2, true, 9, 17, 170, 0, 0.05f, "動物の世話をしています", null, null);
            AddVocation(list, "リポーター", VocType.Celeb, 1, true, 8, 18, 130, 0, 0.1f, "現場から中継しています", null, null);
            AddVocation(list, "ベリーダンサー", VocType.Night, 2, true, 20, 26, 190, 0, 0.15f, "舞台で踊っています", null, null);
            AddVocation(list, "郵便配達", VocType.Byte, 0, true, 8, 16, 45, 0, 0.0f, "郵便を配っています", null, null);
            AddVocation(list, "呪われし者", VocType.Ghost, 9, false, 20, 28, 0, 0, 0.0f, "復讐の炎を燃やしています", "恨みを募らせています", "ぶつぶつ呪っています");
            // 魔王 passes null for all three messages and 0 for GetMoney. Its charm of 0.3 ties with
            // 大スター for the highest in the table. Because getDoingMes returns WorkMes1 directly for
            // Work, it returns null for this row.
            AddVocation(list, "魔王", VocType.King, 9, false, 0, 0, 0, 0, 0.3f, null, null, null);

            // As with the furniture table, ToArray replaces the whole MonsterVocation array. It
            // holds 110 rows, indices 0 to 109, in the order of the calls above.
            MonsterVocation = list.ToArray();
        }

        /// <summary>
        /// Copies the twelve arguments field by field into a new Vocation, appends it and returns
        /// it so a caller can set extra fields such as DoatFinish. Nothing is validated, so null
        /// messages, a zero GetMoney or an EndTime below StartTime are stored as given.
        /// </summary>
        static Vocation AddVocation(List<Vocation> list, string name, VocType type, int rank, bool isOut, int startTime, int endTime, int getMoney, int needObject, float charm, string workMes1, string workMes2, string workMes3)
        {
            Vocation v = new Vocation();
            v.Name = name;
            v.Type = type;
            v.Rank = rank;
            v.IsOut = isOut;
            v.StartTime = startTime;
            v.EndTime = endTime;
            v.GetMoney = getMoney;
            v.NeedObject = needObject;
            v.Atr_Charm = charm;
            v.WorkMes1 = workMes1;
            v.WorkMes2 = workMes2;
            v.WorkMes3 = workMes3;
            list.Add(v);
            return v;
        }

        /// <summary>
        /// 種類(id/100)ごとの家具の数
        /// </summary>
        public static int furnitureCountofType(int type)
        {
            // Scans the whole furniture array on each call and compares the integer-divided ids.
            // Type 2 counts 201–207 and returns 7, type 16 counts the seven banners, and type 30
            // counts only the room entry 3001. A type with no ids, such as 0 or 19, returns 0. The
            // array must already be built by InitFurniture.
            int count = 0;
            for (int i = 0; i < furniture.Length; i++)
            {
                if (furniture[i].id / 100 == type) count++;
            }
            return count;
        }

        /// <summary>
        /// 部屋の一行メッセージ。滞納中はその警告
        /// </summary>
        public static string getRoomMes(ref Room room)
        {
            // Arrears are checked before the family count, so a room that owes rent shows the
            // warning even when nobody lives there. With money_tainou 300 and tainouTime at or
            // above Setting.TainouEscapeDay, the text is 家賃を, then 300 and Win_Gold, then the
            // night-escape warning. Below that threshold it is the plain arrears text.
            if (room.money_tainou > 0)
            {
                if (room.tainouTime >= Setting.TainouEscapeDay) return "家賃を" + room.money_tainou + Win_Gold + "滞納中！夜逃げしそうです";
                return "家賃を" + room.money_tainou + Win_Gold + "滞納しています";
            }
            // With no arrears, an empty families list gives the vacancy message; otherwise the
            // text shows the room's money. room is passed by ref but only read here.
            if (room.families.Count == 0) return "入居者を募集中です";
            return "部屋の所持金 " + room.money + Win_Gold;
        }

        /// <summary>
        /// 住人が今していること
        /// </summary>
        public static string getDoingMes(ref AgentState state)
        {
            // The checks run in a fixed priority. A furniture use in the room comes first, then
            // any nonzero type (where escape picks between two texts), then having no room
            // (roomNum < 0), then being inside with no furniture use, and only then the outside
            // activity. An inRoomDoing.id below 0 means no furniture use. Otherwise it indexes the
            // furniture array, useType indexes that entry's UseMes, and the chosen delegate builds
            // the text from state.
            if (state.field == AgentField.In && state.inRoomDoing.id >= 0)
                return furniture[state.inRoomDoing.id].UseMes[state.inRoomDoing.useType](state);
            if (state.type != 0)
                return state.escape ? "逃げ出そうとしています" : "魔王の間を目指しています";
            if (state.roomNum < 0)
                return "住む部屋を探しています";
            if (state.field == AgentField.In)
                return "部屋でくつろいでいます";
            // Only five AgentOutDoing values have their own text; any other value falls through to
            // the returning-home message after the switch. For Work, the text is the first work
            // message of the resident's vocation. For example, vocation 6 gives 新聞を配っています, and
            // rows whose WorkMes1 is null, such as 魔王 at 109, return null.
            switch (state.doOut)
            {
                case AgentOutDoing.Work:
                    return MonsterVocation[state.vocation].WorkMes1;
                case AgentOutDoing.Shopping:
                    return "買い物に出かけています";
                case AgentOutDoing.Play:
                    return "遊びに出かけています";
                case AgentOutDoing.Attack:
                    return "勇者を迎え撃ちに出ています";
                case AgentOutDoing.Escape:
                    return "避難しています";
            }
            return "部屋に戻るところです";
        }
    }
}
