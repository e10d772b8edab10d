/*
 * Holds the static data tables for monsters, heroes and effects. The monster table groups entries
 * four to a Shuzoku and keeps one final entry last. The hero table has normal entries below index
 * 16 and boss entries after that. The effect table is indexed by AnimeType values. Monster and
 * hero rows name their attack through AttackId, an AnimeType byte that selects an EffectData row;
 * that row's own AttackId either chains to a second, display-only row or is NoEffect. getData
 * picks one of the three tables by a type code, while getMonsterList, getNumber and getHeroList
 * turn a Shuzoku or a page window into lists of indices. StateAnimData and AgentAbility stand
 * apart: the first holds icon rectangles for a 7-by-2 sheet, the second holds the addType codes 0
 * to 4.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// エフェクトID（AgentDatas.EffectData の添字）
    /// </summary>
    public enum AnimeType : byte
    {
        /// <summary>
        /// Row 0 of EffectData, cut from sheet cell (0, 0). It is display-only, like every row with
        /// AttackRange 0, with AttackTick 375 and NoEffect as its follow-up. Seven agents attack
        /// with it: goblin, skeleton, lizardman, senshi, touzoku, ninja and yusha.
        /// </summary>
        Slash = 0,      // 斬撃（表示のみ）
        /// <summary>
        /// Row 1, cell (64, 0). piyo, kinoko2 and asobinin use it directly, and Arrow (6) and
        /// Bullet (24) both name it as their follow-up AttackId. Editing this row therefore changes
        /// three agents' attacks and the follow-up of two flying rows at once.
        /// </summary>
        Hit = 1,        // 打撃（表示のみ）
        /// <summary>
        /// Row 2, cell (128, 0), display-only with AttackTick 375. zombie, mimic and majuutsukai
        /// use it, and no effect row chains to it.
        /// </summary>
        Bite = 2,       // 噛みつき（表示のみ）
        /// <summary>
        /// Row 3, cell (192, 0). werewolf, griffon and gargoyle use it; none of the three sets
        /// AttackFar on the agent.
        /// </summary>
        Claw = 3,       // ひっかき（表示のみ）
        /// <summary>
        /// Row 4, cell (256, 0). kunoichi names it directly, and Firepum (5) names it as its
        /// follow-up. It therefore shows both for that hero's own attack and after each Firepum.
        /// </summary>
        Fire = 4,       // 炎上（表示のみ）
        /// <summary>
        /// Row 5, cell (320, 0): AttackRange 30, AttackMagic, Speed 4, AttackTick 1800 and
        /// follow-up Fire (4), with Center x of 20 like the other flying rows. imp, salamander and
        /// mahoutsukai use it. Its value 5 is mirrored in AfterEffect, so renumbering it breaks
        /// that match.
        /// </summary>
        Firepum = 5,    // 回転火の玉（飛び道具・魔法）
        /// <summary>
        /// Row 6, cell (384, 0): range 30, Speed 6, AttackTick 1500 and follow-up Hit (1), with no
        /// AttackMagic. wyvern, its only user, is also the one far attacker in the monster table
        /// without AttackMagic on the agent.
        /// </summary>
        Arrow = 6,      // 矢・トゲ（飛び道具）
        /// <summary>
        /// Row 7, cell (448, 0), the last of the eight cells in the sheet's first row. dryad uses
        /// it directly and sets AttackMagic on itself, and FudaShot (8) chains to it.
        /// </summary>
        Fuda = 7,       // お札の炸裂（表示のみ）
        /// <summary>
        /// Row 8 starts the second sheet row at (0, 64), because 8 / 8 = 1 and 8 % 8 = 0. It has
        /// range 30, magic, Speed 4, AttackTick 1800 and follow-up Fuda (7). caitsith and kodomo
        /// use it.
        /// </summary>
        FudaShot = 8,   // お札（飛び道具・魔法）
        /// <summary>
        /// Row 9, cell (64, 64), display-only. Only tetsu names it as AttackId, and no effect row
        /// chains to it.
        /// </summary>
        Shield = 9,     // 金属音（表示のみ）
        /// <summary>
        /// Row 10, cell (128, 64). No monster or hero names it; it is reached only as the follow-up
        /// of Rs_defence (19).
        /// </summary>
        Rs_attack = 10, // 回転盾の命中（表示のみ）
        /// <summary>
        /// Row 11, cell (192, 64), display-only. vampire, troll and akuma name it as AttackId;
        /// akuma also sets AttackMagic, while the two monsters do not.
        /// </summary>
        Drain = 11,     // 闇の煙（表示のみ、吸収攻撃の印・忍者変身）
        /// <summary>
        /// Row 12, cell (256, 64): range 30, Speed 5, AttackTick 1500 and follow-up Coin (13), with
        /// no AttackMagic. shounin is its only user.
        /// </summary>
        Money = 12,     // お金投げ（飛び道具、1発100のお金がかかる）
        /// <summary>
        /// Row 13, cell (320, 64). No agent names it; only Money (12) chains to it.
        /// </summary>
        Coin = 13,      // 小判のきらめき（表示のみ）
        /// <summary>
        /// Row 14, cell (384, 64): AttackRound and AttackFar with range 150, AttackTick 500 and
        /// sound AttackBomb. No row in the monster or hero tables names it as AttackId.
        /// </summary>
        Bakuhatsu = 14, // 爆発（範囲）
        /// <summary>
        /// Row 15, cell (448, 64): round, far and magic, with range 100, AttackTick 500 and sound
        /// AttackBomb. It is used by demon and dragon; neither sets AttackFar on the agent,
        /// although the row itself is far.
        /// </summary>
        Capcure = 15,   // 魔力爆発（範囲・魔法）
        /// <summary>
        /// Row 16 opens the third sheet row at (0, 128) and sits lower, at Center y -20 against the
        /// usual -40. It is round and far with range 100 but has no AttackMagic and no sound.
        /// cyclops, oyabun and kyojin use it.
        /// </summary>
        Furadanco = 16, // 地響き（範囲）
        /// <summary>
        /// Row 17, cell (64, 128). It has the shortest AttackTick in the table, 250, and a Center y
        /// of -50. It is reached only through HeartShot (18).
        /// </summary>
        Heart = 17,     // ハート（表示のみ）
        /// <summary>
        /// Row 18, cell (128, 128): range 30, magic, Speed 4, AttackTick 1800 and follow-up Heart
        /// (17). succubus, mashoujo and oujo use it.
        /// </summary>
        HeartShot = 18, // 投げキッス（飛び道具・魔法）
        /// <summary>
        /// Row 19, cell (192, 128): range 30, Speed 5, AttackTick 1500 and follow-up Rs_attack
        /// (10). It is the only flying row that sets AttackFar, and its value is mirrored in
        /// AfterEffect. odoriko is its only user.
        /// </summary>
        Rs_defence = 19,// 回転盾（飛び道具、貫通）
        /// <summary>
        /// Row 20, cell (256, 128): range 30, magic, Speed 5, AttackTick 1800 and follow-up Ice
        /// (21). Only ningyou uses it.
        /// </summary>
        IceShot = 20,   // 氷の矢（飛び道具・魔法）
        /// <summary>
        /// Row 21, cell (320, 128), display-only, reached only through IceShot (20).
        /// </summary>
        Ice = 21,       // 氷結（表示のみ）
        /// <summary>
        /// Row 22, cell (384, 128). It is the slowest projectile at Speed 3 and has the longest
        /// AttackTick in the table, 2000, with range 30, magic and follow-up Ghost (23). Only ghost
        /// uses it.
        /// </summary>
        GhostShot = 22, // 人魂（飛び道具・魔法）
        /// <summary>
        /// Row 23, cell (448, 128), display-only, reached only through GhostShot (22).
        /// </summary>
        Ghost = 23,     // 呪い（表示のみ）
        /// <summary>
        /// Row 24 starts the fourth sheet row at (0, 192). It is the fastest projectile at Speed 9
        /// and has the narrowest non-zero range, 25, with AttackTick 1000 and follow-up Hit (1).
        /// kenkyuu and kaizou use it.
        /// </summary>
        Bullet = 24,    // 弾丸（飛び道具）
        /// <summary>
        /// Row 25, cell (64, 192): range 30, magic, Speed 4, AttackTick 1800 and follow-up Holy
        /// (26). pixie and souryo use it.
        /// </summary>
        HolyShot = 25,  // 聖なる光（飛び道具・魔法）
        /// <summary>
        /// Row 26, cell (128, 192), display-only, reached only through HolyShot (25).
        /// </summary>
        Holy = 26,      // 聖光（表示のみ）
        /// <summary>
        /// Row 27, cell (192, 192), display-only. Six agents name it: gnome, orc, golem, ogre,
        /// butouka and ou.
        /// </summary>
        Impact = 27,    // 強打（表示のみ）
        /// <summary>
        /// Row 28, cell (256, 192), is the last row, so EffectData.Length is 29 and NoEffect's 255
        /// lies beyond it. It is round, far and magic with range 150, Center y -60 and sound
        /// Kaminari, and maou and yusha_shin use it. A new AnimeType value needs an EffectData row
        /// at the same index.
        /// </summary>
        Inazuma = 28,   // 雷（範囲・魔法）
    }

    /// <summary>
    /// 飛んでいる間回転するエフェクト
    /// </summary>
    public enum AfterEffect : byte
    {
        /// <summary>
        /// Takes value 5 from AnimeType.Firepum through the byte cast, so a byte AttackId can be
        /// cast to this enum or compared with it directly.
        /// </summary>
        Firepum = (byte)AnimeType.Firepum,
        /// <summary>
        /// Value 19, the same as AnimeType.Rs_defence. These are the only two members, so other
        /// flying ids such as 18 (HeartShot) have no AfterEffect counterpart.
        /// </summary>
        Rs_defence = (byte)AnimeType.Rs_defence,
    }

    /// <summary>
    /// AgentControl.addStatus の addType（0物理1魔法2物理防御力3魔法防御力4体力）
    /// </summary>
    public static class AgentAbility
    {
        /// <summary>
        /// Being const, these values are compiled into each caller, so renumbering them requires
        /// every assembly that uses them to be rebuilt.
        /// </summary>
        public const int STRENGTH = 0;           // 腕力（物理攻撃）
        public const int CONCENTRATE = 1;   // 集中力（魔法攻撃）
        public const int RECEPTIVENESS = 2; // 打たれ強さ（物理防御）
        public const int WILLPOWER = 3;     // 精神力（魔法防御）
        /// <summary>
        /// HP is the highest code, 4; the five codes are contiguous from 0.
        /// </summary>
        public const int HP = 4;            // 体力
    }

    /// <summary>
    /// 状態アイコン（AnimationId 0～13、40x40 を横7個×2段）
    /// </summary>
    public static class StateAnimData
    {
        /// <summary>
        /// Names the icon sheet that the AnimPlace rectangles are cut from. It is a settable static
        /// field rather than a const, so it can be reassigned at run time.
        /// </summary>
        public static string AnimTag = "state_anim";

        /// <summary>
        /// Indexed by AnimationId: id n sits at x = (n % 7) * 40, y = (n / 7) * 40. For example, id
        /// 9 gives 9 % 7 = 2 and 9 / 7 = 1, which is (80, 40). Ids above 13 fall outside the array
        /// and throw IndexOutOfRangeException.
        /// </summary>
        public static Rectangle[] AnimPlace = new Rectangle[]
        {
            new Rectangle(0, 0, 40, 40),    // 0 怒り
            new Rectangle(40, 0, 40, 40),   // 1 部屋探し
            new Rectangle(80, 0, 40, 40),   // 2 ご機嫌
            new Rectangle(120, 0, 40, 40),  // 3 発見
            new Rectangle(160, 0, 40, 40),  // 4 悲しみ
            new Rectangle(200, 0, 40, 40),  // 5 死亡
            new Rectangle(240, 0, 40, 40),  // 6 遊び
            new Rectangle(0, 40, 40, 40),   // 7 恋
            new Rectangle(40, 40, 40, 40),  // 8 滞納（部屋）
            new Rectangle(80, 40, 40, 40),  // 9 買い物
            new Rectangle(120, 40, 40, 40), // 10 仕事
            new Rectangle(160, 40, 40, 40), // 11 攻撃
            new Rectangle(200, 40, 40, 40), // 12 滞納
            new Rectangle(240, 40, 40, 40), // 13 就寝（部屋）
        };
    }

    /// <summary>
    /// 魔物・勇者・エフェクトのデータ集
    /// </summary>
    public static class AgentDatas
    {
        // 追加エフェクトなし（EffectData.Length 以上）
        private const byte NoEffect = 255;

        /// <summary>
        /// 魔物。種族 r は 4r～4r+3 の4種（4r が基本種）、最後は魔王。
        /// </summary>
        public static MonsterData[] MonsterData = new MonsterData[]
        {
            // ---- 種族0 鳥獣族 ----
            // 0 ピヨ（最初の住人、工事もする）
            new MonsterData {
                // Each entry's position is its id. Family r fills ids 4r to 4r + 3, which
                // getNumber depends on, and getMonsterList skips the last entry, which has Shuzoku
                // 10. The escaped \\ in AgentTag puts one backslash in the string. Every far
                // attacker in both tables keeps AttackRangeMax = AttackRange + AttackRangeAway,
                // e.g. 200 + 80 = 280. Spawn lambdas read MyGameData.mansion.mansionType each time
                // they are called: griffon, orc and troll need 1 or more; vampire, demon, dragon
                // and cyclops need 2; kinoko2 and the last entry return false.
                AgentTag = "monster\\piyo", Shuzoku = 0,
                HitPoint = 100, AttackPower = 10, Defence = 0.05f, DefenceFar = 0.05f, Speed = 1.0f, AttackTick = 1000,
                AttackId = (byte)AnimeType.Hit,
                Hero_HPAddPerLevel = 10, Hero_AttackAddPerLevel = 1, Hero_DefenceAddPerLevel = 0.01f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.7f, Atr_Playful = 0.5f, Atr_Brave = 0.3f, Atr_Desire = 0.4f, Atr_Charm = 0.1f, Atr_Clean = 0.5f, Atr_Hot = 0.4f,
                Wea_Taiyo = 1.1f,
                moneyLine = 10, payLine = 1f, manzokuLine = 1.2f, kaguCenter = 100, kaguLength = 600, minKati = 0,
                Wants = new List<int> { 2 },
                VocationList = new List<VocType> { VocType.Byte, VocType.Company, VocType.Cook }, VocMinRank = 0, VocMaxRank = 1 },
            // 1 ワーウルフ（夜に強い）
            new MonsterData {
                AgentTag = "monster\\werewolf", Shuzoku = 0,
                HitPoint = 200, AttackPower = 20, Defence = 0.15f, DefenceFar = 0.05f, Speed = 1.3f, AttackTick = 900,
                AttackId = (byte)AnimeType.Claw,
                Hero_HPAddPerLevel = 15, Hero_AttackAddPerLevel = 2, Hero_DefenceAddPerLevel = 0.015f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.6f, Atr_Playful = 0.4f, Atr_Brave = 0.7f, Atr_Desire = 0.5f, Atr_Charm = 0.15f, Atr_Clean = 0.3f, Atr_Hot = 0.5f,
                Wea_Yoru = 1.3f,
                moneyLine = 15, payLine = 0.9f, manzokuLine = 1f, kaguCenter = 300, kaguLength = 700, minKati = 20,
                Wants = new List<int> { 10 },
                VocationList = new List<VocType> { VocType.Sports, VocType.Night, VocType.Byte }, VocMinRank = 0, VocMaxRank = 2 },
            // 2 グリフォン
            new MonsterData {
                AgentTag = "monster\\griffon", Shuzoku = 0,
                HitPoint = 300, AttackPower = 30, Defence = 0.25f, DefenceFar = 0.2f, Speed = 1.4f, AttackTick = 1000,
                HitSize = 64, HitAwaySize = 48, AttackId = (byte)AnimeType.Claw,
                Hero_HPAddPerLevel = 25, Hero_AttackAddPerLevel = 3, Hero_DefenceAddPerLevel = 0.02f, Hero_DefenceFarAddPerLevel = 0.02f,
                Atr_Active = 0.8f, Atr_Playful = 0.5f, Atr_Brave = 0.8f, Atr_Desire = 0.5f, Atr_Charm = 0.2f, Atr_Clean = 0.6f, Atr_Hot = 0.6f,
                Wea_Taiyo = 1.2f, Wea_Rain = 0.8f,
                moneyLine = 30, payLine = 1.2f, manzokuLine = 0.9f, kaguCenter = 1200, kaguLength = 1500, minKati = 80,
                Needs = new List<int> { 10 }, Wants = new List<int> { 10, 16 },
                VocationList = new List<VocType> { VocType.Sports, VocType.Nature, VocType.Byte }, VocMinRank = 1, VocMaxRank = 3,
                Spawn = () => MyGameData.mansion.mansionType >= 1 },
            // 3 ケットシー（お札を飛ばす）
            new MonsterData {
                AgentTag = "monster\\caitsith", Shuzoku = 0,
                HitPoint = 140, AttackPower = 18, Defence = 0.05f, DefenceFar = 0.2f, Speed = 1.2f, AttackTick = 1000,
                AttackFar = true, AttackMagic = true, AttackRange = 250, AttackRangeAway = 80, AttackRangeMax = 330, AttackId = (byte)AnimeType.FudaShot,
                Hero_HPAddPerLevel = 12, Hero_AttackAddPerLevel = 2, Hero_DefenceAddPerLevel = 0.01f, Hero_DefenceFarAddPerLevel = 0.02f,
                Atr_Active = 0.2f, Atr_Playful = 0.8f, Atr_Brave = 0.4f, Atr_Desire = 0.6f, Atr_Charm = 0.25f, Atr_Clean = 0.8f, Atr_Hot = 0.7f,
                Wea_Rain = 0.9f,
                moneyLine = 15, payLine = 1.1f, manzokuLine = 0.9f, kaguCenter = 400, kaguLength = 900, minKati = 20,
                Wants = new List<int> { 2, 15 },
                VocationList = new List<VocType> { VocType.Play, VocType.Art, VocType.Know }, VocMinRank = 0, VocMaxRank = 2 },

            // ---- 種族1 妖精族 ----
            // 4 ピクシー（光の玉）
            new MonsterData {
                AgentTag = "monster\\pixie", Shuzoku = 1,
                HitPoint = 80, AttackPower = 12, Defence = 0.05f, DefenceFar = 0.15f, Speed = 1.3f, AttackTick = 900,
                AttackFar = true, AttackMagic = true, AttackRange = 200, AttackRangeAway = 80, AttackRangeMax = 280, AttackId = (byte)AnimeType.HolyShot,
                Hero_HPAddPerLevel = 8, Hero_AttackAddPerLevel = 1.5f, Hero_DefenceAddPerLevel = 0.01f, Hero_DefenceFarAddPerLevel = 0.02f,
                Atr_Active = 0.8f, Atr_Playful = 0.8f, Atr_Brave = 0.4f, Atr_Desire = 0.4f, Atr_Charm = 0.2f, Atr_Clean = 0.6f, Atr_Hot = 0.5f,
                Wea_Taiyo = 1.1f,
                moneyLine = 10, payLine = 1f, manzokuLine = 1.2f, kaguCenter = 150, kaguLength = 600, minKati = 0,
                Wants = new List<int> { 13 },
                VocationList = new List<VocType> { VocType.Play, VocType.Celeb, VocType.Art }, VocMinRank = 0, VocMaxRank = 1 },
            // 5 ドライアド（静かな部屋が好き）
            new MonsterData {
                AgentTag = "monster\\dryad", Shuzoku = 1,
                HitPoint = 160, AttackPower = 16, Defence = 0.1f, DefenceFar = 0.25f, Speed = 0.9f, AttackTick = 1100,
                AttackMagic = true, AttackId = (byte)AnimeType.Fuda,
                Hero_HPAddPerLevel = 15, Hero_AttackAddPerLevel = 2, Hero_DefenceAddPerLevel = 0.01f, Hero_DefenceFarAddPerLevel = 0.02f,
                Atr_Active = 0.2f, Atr_Playful = 0.3f, Atr_Brave = 0.3f, Atr_Desire = 0.3f, Atr_Charm = 0.3f, Atr_Clean = 0.7f, Atr_Hot = 0.4f,
                Wea_Rain = 1.2f,
                moneyLine = 15, payLine = 1f, manzokuLine = 1.1f, kaguCenter = 400, kaguLength = 800, minKati = 30,
                Wants = new List<int> { 13, 17 },
                VocationList = new List<VocType> { VocType.Nature, VocType.Hospital, VocType.Art }, VocMinRank = 0, VocMaxRank = 2 },
            // 6 ノーム（手先が器用）
            new MonsterData {
                AgentTag = "monster\\gnome", Shuzoku = 1,
                HitPoint = 200, AttackPower = 20, Defence = 0.3f, DefenceFar = 0.1f, Speed = 0.9f, AttackTick = 1200,
                AttackId = (byte)AnimeType.Impact,
                Hero_HPAddPerLevel = 20, Hero_AttackAddPerLevel = 2, Hero_DefenceAddPerLevel = 0.02f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.4f, Atr_Playful = 0.3f, Atr_Brave = 0.5f, Atr_Desire = 0.5f, Atr_Charm = 0.1f, Atr_Clean = 0.4f, Atr_Hot = 0.4f,
                moneyLine = 15, payLine = 1f, manzokuLine = 1f, kaguCenter = 500, kaguLength = 900, minKati = 30,
                Wants = new List<int> { 8, 15 },
                VocationList = new List<VocType> { VocType.Indoor, VocType.Art, VocType.Byte }, VocMinRank = 0, VocMaxRank = 2 },
            // 7 ゴブリン（ドン一家）
            new MonsterData {
                AgentTag = "monster\\goblin", Shuzoku = 1,
                HitPoint = 170, AttackPower = 20, Defence = 0.1f, DefenceFar = 0.1f, Speed = 1.2f, AttackTick = 900,
                AttackId = (byte)AnimeType.Slash,
                Hero_HPAddPerLevel = 15, Hero_AttackAddPerLevel = 2, Hero_DefenceAddPerLevel = 0.01f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.7f, Atr_Playful = 0.7f, Atr_Brave = 0.5f, Atr_Desire = 0.8f, Atr_Charm = 0.05f, Atr_Clean = 0.2f, Atr_Hot = 0.5f,
                Wea_Yoru = 1.1f,
                moneyLine = 12, payLine = 0.8f, manzokuLine = 1f, kaguCenter = 200, kaguLength = 600, minKati = 0,
                Wants = new List<int> { 6 },
                VocationList = new List<VocType> { VocType.Crime, VocType.Play, VocType.Byte }, VocMinRank = 0, VocMaxRank = 2 },

            // ---- 種族2 不死族 ----
            // 8 スケルトン
            new MonsterData {
                AgentTag = "monster\\skeleton", Shuzoku = 2,
                HitPoint = 130, AttackPower = 14, Defence = 0.1f, DefenceFar = 0.05f, Speed = 1.0f, AttackTick = 900,
                AttackId = (byte)AnimeType.Slash,
                Hero_HPAddPerLevel = 12, Hero_AttackAddPerLevel = 1.5f, Hero_DefenceAddPerLevel = 0.015f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.6f, Atr_Playful = 0.4f, Atr_Brave = 0.7f, Atr_Desire = 0.3f, Atr_Charm = 0.05f, Atr_Clean = 0.6f, Atr_Hot = 0.3f,
                Wea_Yoru = 1.1f,
                moneyLine = 10, payLine = 0.9f, manzokuLine = 1f, kaguCenter = 150, kaguLength = 600, minKati = 0,
                Wants = new List<int> { 10 },
                VocationList = new List<VocType> { VocType.Ghost, VocType.Byte, VocType.Sports }, VocMinRank = 0, VocMaxRank = 1 },
            // 9 ゴースト（物理に強い）
            new MonsterData {
                AgentTag = "monster\\ghost", Shuzoku = 2,
                HitPoint = 90, AttackPower = 16, Defence = 0.5f, DefenceFar = 0f, Speed = 1.1f, AttackTick = 1000,
                AttackFar = true, AttackMagic = true, AttackRange = 200, AttackRangeAway = 80, AttackRangeMax = 280, AttackId = (byte)AnimeType.GhostShot,
                Hero_HPAddPerLevel = 8, Hero_AttackAddPerLevel = 2, Hero_DefenceAddPerLevel = 0.02f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.3f, Atr_Playful = 0.7f, Atr_Brave = 0.3f, Atr_Desire = 0.3f, Atr_Charm = 0.1f, Atr_Clean = 0.5f, Atr_Hot = 0.2f,
                Wea_Yoru = 1.3f, Wea_Taiyo = 0.8f,
                moneyLine = 8, payLine = 0.8f, manzokuLine = 1.2f, kaguCenter = 150, kaguLength = 500, minKati = 0,
                Wants = new List<int> { 7 },
                VocationList = new List<VocType> { VocType.Ghost, VocType.Night, VocType.Indoor }, VocMinRank = 0, VocMaxRank = 2 },
            // 10 ゾンビ（遅いがしぶとい）
            new MonsterData {
                AgentTag = "monster\\zombie", Shuzoku = 2,
                HitPoint = 340, AttackPower = 20, Defence = 0.1f, DefenceFar = 0.1f, Speed = 0.85f, AttackTick = 1400,
                AttackId = (byte)AnimeType.Bite,
                Hero_HPAddPerLevel = 35, Hero_AttackAddPerLevel = 2, Hero_DefenceAddPerLevel = 0.01f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.2f, Atr_Playful = 0.3f, Atr_Brave = 0.9f, Atr_Desire = 0.7f, Atr_Charm = 0f, Atr_Clean = 0.1f, Atr_Hot = 0.2f,
                Wea_Taiyo = 0.9f, Wea_Rain = 1.1f,
                moneyLine = 8, payLine = 0.6f, manzokuLine = 1.1f, kaguCenter = 100, kaguLength = 400, minKati = 0,
                Wants = new List<int> { 17 },
                VocationList = new List<VocType> { VocType.Ghost, VocType.Hospital, VocType.Byte }, VocMinRank = 0, VocMaxRank = 2 },
            // 11 ヴァンパイア（吸収攻撃、日光が苦手）
            new MonsterData {
                AgentTag = "monster\\vampire", Shuzoku = 2,
                HitPoint = 320, AttackPower = 36, Defence = 0.25f, DefenceFar = 0.35f, Speed = 1.3f, AttackTick = 900,
                AttackId = (byte)AnimeType.Drain,
                Hero_HPAddPerLevel = 25, Hero_AttackAddPerLevel = 4, Hero_DefenceAddPerLevel = 0.02f, Hero_DefenceFarAddPerLevel = 0.03f,
                Atr_Active = 0.4f, Atr_Playful = 0.5f, Atr_Brave = 0.6f, Atr_Desire = 0.8f, Atr_Charm = 0.35f, Atr_Clean = 0.8f, Atr_Hot = 0.9f,
                Wea_Yoru = 1.4f, Wea_Taiyo = 0.6f,
                moneyLine = 45, payLine = 1.5f, manzokuLine = 0.8f, kaguCenter = 2500, kaguLength = 2500, minKati = 150,
                Needs = new List<int> { 12 }, Wants = new List<int> { 2, 12 },
                VocationList = new List<VocType> { VocType.Night, VocType.Celeb, VocType.Crime }, VocMinRank = 1, VocMaxRank = 3,
                Spawn = () => MyGameData.mansion.mansionType >= 2 },

            // ---- 種族3 悪魔族 ----
            // 12 インプ（回転火の玉）
            new MonsterData {
                AgentTag = "monster\\imp", Shuzoku = 3,
                HitPoint = 90, AttackPower = 14, Defence = 0.05f, DefenceFar = 0.15f, Speed = 1.2f, AttackTick = 1000,
                AttackFar = true, AttackMagic = true, AttackRange = 200, AttackRangeAway = 80, AttackRangeMax = 280, AttackId = (byte)AnimeType.Firepum,
                Hero_HPAddPerLevel = 10, Hero_AttackAddPerLevel = 2, Hero_DefenceAddPerLevel = 0.01f, Hero_DefenceFarAddPerLevel = 0.02f,
                Atr_Active = 0.7f, Atr_Playful = 0.8f, Atr_Brave = 0.5f, Atr_Desire = 0.6f, Atr_Charm = 0.15f, Atr_Clean = 0.3f, Atr_Hot = 0.7f,
                moneyLine = 12, payLine = 1f, manzokuLine = 1.1f, kaguCenter = 150, kaguLength = 600, minKati = 0,
                Wants = new List<int> { 9 },
                VocationList = new List<VocType> { VocType.Play, VocType.Crime, VocType.Byte }, VocMinRank = 0, VocMaxRank = 1 },
            // 13 サキュバス（投げキッス）
            new MonsterData {
                AgentTag = "monster\\succubus", Shuzoku = 3,
                HitPoint = 150, AttackPower = 22, Defence = 0.1f, DefenceFar = 0.3f, Speed = 1.1f, AttackTick = 1000,
                AttackFar = true, AttackMagic = true, AttackRange = 250, AttackRangeAway = 80, AttackRangeMax = 330, AttackId = (byte)AnimeType.HeartShot,
                Hero_HPAddPerLevel = 12, Hero_AttackAddPerLevel = 3, Hero_DefenceAddPerLevel = 0.01f, Hero_DefenceFarAddPerLevel = 0.03f,
                Atr_Active = 0.6f, Atr_Playful = 0.7f, Atr_Brave = 0.4f, Atr_Desire = 0.8f, Atr_Charm = 0.4f, Atr_Clean = 0.7f, Atr_Hot = 0.7f,
                Wea_Yoru = 1.2f,
                moneyLine = 25, payLine = 1.3f, manzokuLine = 0.9f, kaguCenter = 1000, kaguLength = 1500, minKati = 50,
                Wants = new List<int> { 2, 12 },
                VocationList = new List<VocType> { VocType.Night, VocType.Celeb }, VocMinRank = 0, VocMaxRank = 3 },
            // 14 ガーゴイル（石像、守りが固い）
            new MonsterData {
                AgentTag = "monster\\gargoyle", Shuzoku = 3,
                HitPoint = 280, AttackPower = 22, Defence = 0.45f, DefenceFar = 0.2f, Speed = 0.85f, AttackTick = 1300,
                HitSize = 60, AttackId = (byte)AnimeType.Claw,
                Hero_HPAddPerLevel = 25, Hero_AttackAddPerLevel = 2, Hero_DefenceAddPerLevel = 0.03f, Hero_DefenceFarAddPerLevel = 0.02f,
                Atr_Active = 0.1f, Atr_Playful = 0.2f, Atr_Brave = 0.8f, Atr_Desire = 0.3f, Atr_Charm = 0.05f, Atr_Clean = 0.5f, Atr_Hot = 0.2f,
                Wea_Rain = 0.9f,
                moneyLine = 18, payLine = 0.9f, manzokuLine = 1f, kaguCenter = 500, kaguLength = 900, minKati = 30,
                Wants = new List<int> { 13, 16 },
                VocationList = new List<VocType> { VocType.Company, VocType.Art, VocType.Byte }, VocMinRank = 0, VocMaxRank = 2 },
            // 15 デーモン（魔力爆発）
            new MonsterData {
                AgentTag = "monster\\demon", Shuzoku = 3,
                HitPoint = 400, AttackPower = 42, Defence = 0.3f, DefenceFar = 0.45f, Speed = 1.1f, AttackTick = 1300,
                HitSize = 64, HitAwaySize = 48, AttackMagic = true, AttackId = (byte)AnimeType.Capcure,
                Hero_HPAddPerLevel = 35, Hero_AttackAddPerLevel = 4, Hero_DefenceAddPerLevel = 0.02f, Hero_DefenceFarAddPerLevel = 0.03f,
                Atr_Active = 0.5f, Atr_Playful = 0.3f, Atr_Brave = 0.9f, Atr_Desire = 0.8f, Atr_Charm = 0.2f, Atr_Clean = 0.5f, Atr_Hot = 0.8f,
                Wea_Yoru = 1.1f,
                moneyLine = 45, payLine = 1.4f, manzokuLine = 0.8f, kaguCenter = 2500, kaguLength = 2500, minKati = 150,
                Needs = new List<int> { 14 }, Wants = new List<int> { 14, 16 },
                VocationList = new List<VocType> { VocType.Myth, VocType.Know, VocType.Company }, VocMinRank = 1, VocMaxRank = 3,
                Spawn = () => MyGameData.mansion.mansionType >= 2 },

            // ---- 種族4 竜族 ----
            // 16 リザードマン（暖かい部屋が好き）
            new MonsterData {
                AgentTag = "monster\\lizardman", Shuzoku = 4,
                HitPoint = 150, AttackPower = 16, Defence = 0.15f, DefenceFar = 0.05f, Speed = 1.1f, AttackTick = 900,
                AttackId = (byte)AnimeType.Slash,
                Hero_HPAddPerLevel = 12, Hero_AttackAddPerLevel = 1.5f, Hero_DefenceAddPerLevel = 0.015f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.6f, Atr_Playful = 0.4f, Atr_Brave = 0.7f, Atr_Desire = 0.5f, Atr_Charm = 0.05f, Atr_Clean = 0.4f, Atr_Hot = 0.8f,
                Wea_Taiyo = 1.2f, Wea_Rain = 0.9f,
                moneyLine = 10, payLine = 0.9f, manzokuLine = 1.1f, kaguCenter = 150, kaguLength = 500, minKati = 0,
                Wants = new List<int> { 5 },
                VocationList = new List<VocType> { VocType.Sports, VocType.Byte, VocType.Nature }, VocMinRank = 0, VocMaxRank = 1 },
            // 17 ワイバーン（遠くから攻撃する）
            new MonsterData {
                AgentTag = "monster\\wyvern", Shuzoku = 4,
                HitPoint = 230, AttackPower = 24, Defence = 0.15f, DefenceFar = 0.2f, Speed = 1.3f, AttackTick = 1000,
                AttackFar = true, AttackRange = 300, AttackRangeAway = 100, AttackRangeMax = 400, AttackId = (byte)AnimeType.Arrow,
                Hero_HPAddPerLevel = 20, Hero_AttackAddPerLevel = 3, Hero_DefenceAddPerLevel = 0.02f, Hero_DefenceFarAddPerLevel = 0.02f,
                Atr_Active = 0.8f, Atr_Playful = 0.5f, Atr_Brave = 0.7f, Atr_Desire = 0.5f, Atr_Charm = 0.1f, Atr_Clean = 0.4f, Atr_Hot = 0.6f,
                Wea_Taiyo = 1.1f, Wea_Rain = 0.9f,
                moneyLine = 20, payLine = 1f, manzokuLine = 1f, kaguCenter = 600, kaguLength = 1000, minKati = 40,
                Wants = new List<int> { 10 },
                VocationList = new List<VocType> { VocType.Byte, VocType.Sports, VocType.Crime }, VocMinRank = 0, VocMaxRank = 2 },
            // 18 サラマンダー（炎、暑い部屋が大好き）
            new MonsterData {
                AgentTag = "monster\\salamander", Shuzoku = 4,
                HitPoint = 220, AttackPower = 26, Defence = 0.15f, DefenceFar = 0.3f, Speed = 1.0f, AttackTick = 1100,
                AttackFar = true, AttackMagic = true, AttackRange = 200, AttackRangeAway = 80, AttackRangeMax = 280, AttackId = (byte)AnimeType.Firepum,
                Hero_HPAddPerLevel = 20, Hero_AttackAddPerLevel = 3, Hero_DefenceAddPerLevel = 0.015f, Hero_DefenceFarAddPerLevel = 0.025f,
                Atr_Active = 0.6f, Atr_Playful = 0.5f, Atr_Brave = 0.6f, Atr_Desire = 0.5f, Atr_Charm = 0.1f, Atr_Clean = 0.5f, Atr_Hot = 0.95f,
                Wea_Taiyo = 1.2f, Wea_Rain = 0.7f,
                moneyLine = 20, payLine = 1f, manzokuLine = 1f, kaguCenter = 600, kaguLength = 1000, minKati = 40,
                Wants = new List<int> { 3, 5 },
                VocationList = new List<VocType> { VocType.Cook, VocType.Art, VocType.Indoor }, VocMinRank = 0, VocMaxRank = 2 },
            // 19 ドラゴン（伝説の竜）
            new MonsterData {
                AgentTag = "monster\\dragon", Shuzoku = 4,
                HitPoint = 500, AttackPower = 50, Defence = 0.5f, DefenceFar = 0.5f, Speed = 1.15f, AttackTick = 1300,
                HitSize = 74, HitAwaySize = 56, AttackMagic = true, AttackId = (byte)AnimeType.Capcure,
                Hero_HPAddPerLevel = 40, Hero_AttackAddPerLevel = 5, Hero_DefenceAddPerLevel = 0.03f, Hero_DefenceFarAddPerLevel = 0.03f,
                Atr_Active = 0.5f, Atr_Playful = 0.3f, Atr_Brave = 0.9f, Atr_Desire = 0.9f, Atr_Charm = 0.2f, Atr_Clean = 0.5f, Atr_Hot = 0.9f,
                Wea_Taiyo = 1.1f,
                moneyLine = 50, payLine = 1.5f, manzokuLine = 0.7f, kaguCenter = 3000, kaguLength = 3000, minKati = 200,
                Needs = new List<int> { 16 }, Wants = new List<int> { 110, 16 },
                VocationList = new List<VocType> { VocType.Celeb, VocType.Myth, VocType.Company }, VocMinRank = 2, VocMaxRank = 3,
                Spawn = () => MyGameData.mansion.mansionType >= 2 },

            // ---- 種族5 はみだし族 ----
            // 20 魔少女（祭壇でお祈りをする）
            new MonsterData {
                AgentTag = "monster\\mashoujo", Shuzoku = 5,
                HitPoint = 150, AttackPower = 24, Defence = 0.1f, DefenceFar = 0.3f, Speed = 1.1f, AttackTick = 1000,
                AttackFar = true, AttackMagic = true, AttackRange = 250, AttackRangeAway = 80, AttackRangeMax = 330, AttackId = (byte)AnimeType.HeartShot,
                Hero_HPAddPerLevel = 15, Hero_AttackAddPerLevel = 3, Hero_DefenceAddPerLevel = 0.01f, Hero_DefenceFarAddPerLevel = 0.03f,
                Atr_Active = 0.7f, Atr_Playful = 0.8f, Atr_Brave = 0.6f, Atr_Desire = 0.5f, Atr_Charm = 0.3f, Atr_Clean = 0.7f, Atr_Hot = 0.6f,
                moneyLine = 20, payLine = 1.2f, manzokuLine = 1.1f, kaguCenter = 600, kaguLength = 1200, minKati = 40,
                Wants = new List<int> { 14, 12 },
                VocationList = new List<VocType> { VocType.Celeb, VocType.Art, VocType.Myth }, VocMinRank = 0, VocMaxRank = 3 },
            // 21 きのこ二世（家具から生まれる、自然発生しない）
            new MonsterData {
                AgentTag = "monster\\kinoko2", Shuzoku = 5,
                HitPoint = 100, AttackPower = 10, Defence = 0.05f, DefenceFar = 0.05f, Speed = 0.9f, AttackTick = 1000,
                AttackId = (byte)AnimeType.Hit,
                Hero_HPAddPerLevel = 20, Hero_AttackAddPerLevel = 3, Hero_DefenceAddPerLevel = 0.02f, Hero_DefenceFarAddPerLevel = 0.02f,
                Atr_Active = 0.3f, Atr_Playful = 0.6f, Atr_Brave = 0.4f, Atr_Desire = 0.3f, Atr_Charm = 0.15f, Atr_Clean = 0.3f, Atr_Hot = 0.3f,
                Wea_Rain = 1.2f,
                moneyLine = 10, payLine = 1f, manzokuLine = 1.3f, kaguCenter = 100, kaguLength = 600, minKati = 0,
                Wants = new List<int> { 2 },
                VocationList = new List<VocType> { VocType.Nature, VocType.Pig, VocType.Byte }, VocMinRank = 0, VocMaxRank = 2,
                Spawn = () => false },
            // 22 ミミック（かみつく）
            new MonsterData {
                AgentTag = "monster\\mimic", Shuzoku = 5,
                HitPoint = 250, AttackPower = 28, Defence = 0.4f, DefenceFar = 0.15f, Speed = 0.8f, AttackTick = 1100,
                AttackId = (byte)AnimeType.Bite,
                Hero_HPAddPerLevel = 20, Hero_AttackAddPerLevel = 3, Hero_DefenceAddPerLevel = 0.03f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.1f, Atr_Playful = 0.4f, Atr_Brave = 0.6f, Atr_Desire = 0.9f, Atr_Charm = 0.05f, Atr_Clean = 0.4f, Atr_Hot = 0.7f,
                moneyLine = 25, payLine = 1.2f, manzokuLine = 0.9f, kaguCenter = 1500, kaguLength = 2000, minKati = 60,
                Wants = new List<int> { 13, 15 },
                VocationList = new List<VocType> { VocType.Indoor, VocType.Crime, VocType.Byte }, VocMinRank = 0, VocMaxRank = 2 },
            // 23 オーク（ドン一家、食べるのが好き）
            new MonsterData {
                AgentTag = "monster\\orc", Shuzoku = 5,
                HitPoint = 300, AttackPower = 32, Defence = 0.2f, DefenceFar = 0.15f, Speed = 1.0f, AttackTick = 1100,
                HitSize = 60, AttackId = (byte)AnimeType.Impact,
                Hero_HPAddPerLevel = 30, Hero_AttackAddPerLevel = 3, Hero_DefenceAddPerLevel = 0.02f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.5f, Atr_Playful = 0.6f, Atr_Brave = 0.7f, Atr_Desire = 0.9f, Atr_Charm = 0.05f, Atr_Clean = 0.2f, Atr_Hot = 0.5f,
                moneyLine = 20, payLine = 0.9f, manzokuLine = 1f, kaguCenter = 500, kaguLength = 1000, minKati = 30,
                Needs = new List<int> { 3 }, Wants = new List<int> { 3 },
                VocationList = new List<VocType> { VocType.Pig, VocType.Cook, VocType.Crime }, VocMinRank = 1, VocMaxRank = 3,
                Spawn = () => MyGameData.mansion.mansionType >= 1 },

            // ---- 種族6 巨人族 ----
            // 24 ゴーレム（命令に忠実）
            new MonsterData {
                AgentTag = "monster\\golem", Shuzoku = 6,
                HitPoint = 450, AttackPower = 24, Defence = 0.5f, DefenceFar = 0.1f, Speed = 0.85f, AttackTick = 1500,
                HitSize = 70, HitAwaySize = 52, AttackId = (byte)AnimeType.Impact,
                Hero_HPAddPerLevel = 40, Hero_AttackAddPerLevel = 2, Hero_DefenceAddPerLevel = 0.03f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.6f, Atr_Playful = 0.1f, Atr_Brave = 0.9f, Atr_Desire = 0.1f, Atr_Charm = 0f, Atr_Clean = 0.5f, Atr_Hot = 0.2f,
                Wea_Rain = 0.9f,
                moneyLine = 12, payLine = 0.7f, manzokuLine = 1f, kaguCenter = 200, kaguLength = 600, minKati = 0,
                Wants = new List<int> { 10 },
                VocationList = new List<VocType> { VocType.Byte, VocType.Company, VocType.Sports }, VocMinRank = 0, VocMaxRank = 1 },
            // 25 オーガ（ドン一家、乱暴者）
            new MonsterData {
                AgentTag = "monster\\ogre", Shuzoku = 6,
                HitPoint = 380, AttackPower = 36, Defence = 0.25f, DefenceFar = 0.1f, Speed = 1.0f, AttackTick = 1200,
                HitSize = 66, HitAwaySize = 50, AttackId = (byte)AnimeType.Impact,
                Hero_HPAddPerLevel = 35, Hero_AttackAddPerLevel = 4, Hero_DefenceAddPerLevel = 0.02f, Hero_DefenceFarAddPerLevel = 0.01f,
                Atr_Active = 0.7f, Atr_Playful = 0.6f, Atr_Brave = 0.9f, Atr_Desire = 0.8f, Atr_Charm = 0.05f, Atr_Clean = 0.1f, Atr_Hot = 0.5f,
                moneyLine = 20, payLine = 0.8f, manzokuLine = 0.9f, kaguCenter = 500, kaguLength = 1000, minKati = 30,
                Wants = new List<int> { 10, 3 },
                VocationList = new List<VocType> { VocType.Crime, VocType.Sports, VocType.Byte }, VocMinRank = 0, VocMaxRank = 2 },
            // 26 トロール（再生力が強い）
            new MonsterData {
                AgentTag = "monster\\troll", Shuzoku = 6,
                HitPoint = 500, AttackPower = 30, Defence = 0.2f, DefenceFar = 0.15f, Speed = 0.85f, AttackTick = 1400,
                HitSize = 70, HitAwaySize = 52, AttackId = (byte)AnimeType.Drain,
                Hero_HPAddPerLevel = 45, Hero_AttackAddPerLevel = 3, Hero_DefenceAddPerLevel = 0.02f, Hero_DefenceFarAddPerLevel = 0.015f,
                Atr_Active = 0.3f, Atr_Playful = 0.5f, Atr_Brave = 0.8f, Atr_Desire = 0.6f, Atr_Charm = 0.05f, Atr_Clean = 0.2f, Atr_Hot = 0.3f,
                Wea_Rain = 1.1f,
                moneyLine = 20, payLine = 0.9f, manzokuLine = 1f, kaguCenter = 600, kaguLength = 1200, minKati = 40,
                Wants = new List<int> { 4 },
                VocationList = new List<VocType> { VocType.Nature, VocType.Sports, VocType.Byte }, VocMinRank = 0, VocMaxRank = 2,
                Spawn = () => MyGameData.mansion.mansionType >= 1 },
            // 27 サイクロプス（ドン一家、鍛冶が得意）
            new MonsterData {
                AgentTag = "monster\\cyclops", Shuzoku = 6,
                HitPoint = 500, AttackPower = 48, Defence = 0.4f, DefenceFar = 0.3f, Speed = 0.95f, AttackTick = 1500,
                HitSize = 74, HitAwaySize = 56, AttackId = (byte)AnimeType.Furadanco,
                Hero_HPAddPerLevel = 40, Hero_AttackAddPerLevel = 5, Hero_DefenceAddPerLevel = 0.03f, Hero_DefenceFarAddPerLevel = 0.02f,
                Atr_Active = 0.5f, Atr_Playful = 0.3f, Atr_Brave = 0.9f, Atr_Desire = 0.6f, Atr_Charm = 0.1f, Atr_Clean = 0.4f, Atr_Hot = 0.8f,
                moneyLine = 40, payLine = 1.3f, manzokuLine = 0.8f, kaguCenter = 2000, kaguLength = 2500, minKati = 120,
                Needs = new List<int> { 15 }, Wants = new List<int> { 15, 16 },
                VocationList = new List<VocType> { VocType.Art, VocType.Company, VocType.Sports }, VocMinRank = 1, VocMaxRank = 3,
                Spawn = () => MyGameData.mansion.mansionType >= 2 },

            // ---- 魔王（必ず最後） ----
            // 28
            new MonsterData {
                AgentTag = "monster\\maou", Shuzoku = 10,
                HitPoint = 500, AttackPower = 50, Defence = 0.5f, DefenceFar = 0.5f, Speed = 1.0f, AttackTick = 1000,
                AttackMagic = true, AttackId = (byte)AnimeType.Inazuma,
                Atr_Active = 0.5f, Atr_Playful = 0.7f, Atr_Brave = 0.5f, Atr_Desire = 0.5f, Atr_Charm = 0.2f, Atr_Clean = 0.5f, Atr_Hot = 0.5f,
                Spawn = () => false },
        };

        /// <summary>
        /// 勇者。0-7, 8-15 が通常、16 以降がボス（最後の2つは勇者とその変身後）。
        /// </summary>
        public static HeroData[] HeroData = new HeroData[]
        {
            // 0 僧侶（聖なる光）
            new HeroData {
                // Hero ids are their array positions. Ids below 16, the value getBossNumber
                // returns, make up the normal pages of getHeroList, and ids 16 to 22 all set Spawn
                // to false. VocMinRank rises across the normal range: 0 for ids 0 to 2, 5 for 3
                // and 4, 8 for 5 and 6, 10 for 7 and 8, 12 for 9, 15 for 10, 20 for 11 to 13, and
                // 25 for 14 and 15. It is 40 for ids 16 to 20 and back to 0 for 21 and 22. The
                // last entry sets no per-level fields.
                AgentTag = "hero\\souryo",
                HitPoint = 60, AttackPower = 8, Defence = 0.05f, DefenceFar = 0.1f, Speed = 0.95f, AttackTick = 1200,
                AttackFar = true, AttackMagic = true, AttackRange = 200, AttackRangeAway = 80, AttackRangeMax = 280, AttackId = (byte)AnimeType.HolyShot,
                Hero_HPAddPerLevel = 5, Hero_AttackAddPerLevel = 0.8f, Hero_DefenceAddPerLevel = 0.003f, Hero_DefenceFarAddPerLevel = 0.005f,
                VocMinRank = 0, moneyLine = 20 },
            // 1 戦士
            new HeroData {
                AgentTag = "hero\\senshi",
                HitPoint = 80, AttackPower = 10, Defence = 0.1f, DefenceFar = 0.05f, Speed = 1.0f, AttackTick = 1000,
                AttackId = (byte)AnimeType.Slash,
                Hero_HPAddPerLevel = 6, Hero_AttackAddPerLevel = 1f, Hero_DefenceAddPerLevel = 0.004f, Hero_DefenceFarAddPerLevel = 0.002f,
                VocMinRank = 0, moneyLine = 20 },
            // 2 魔法使い（回転火の玉）
            new HeroData {
                AgentTag = "hero\\mahoutsukai",
                HitPoint = 60, AttackPower = 11, Defence = 0.05f, DefenceFar = 0.15f, Speed = 0.95f, AttackTick = 1300,
                AttackFar = true, AttackMagic = true, AttackRange = 250, AttackRangeAway = 80, AttackRangeMax = 330, AttackId = (byte)AnimeType.Firepum,
                Hero_HPAddPerLevel = 5, Hero_AttackAddPerLevel = 1f, Hero_DefenceAddPerLevel = 0.002f, Hero_DefenceFarAddPerLevel = 0.006f,
                VocMinRank = 0, moneyLine = 25 },
            // 3 盗賊
            new HeroData {
                AgentTag = "hero\\touzoku",
                HitPoint = 75, AttackPower = 11, Defence = 0.05f, DefenceFar = 0.05f, Speed = 1.3f, AttackTick = 700,
                AttackId = (byte)AnimeType.Slash,
                Hero_HPAddPerLevel = 5, Hero_AttackAddPerLevel = 1f, Hero_DefenceAddPerLevel = 0.003f, Hero_DefenceFarAddPerLevel = 0.003f,
                VocMinRank = 5, moneyLine = 40 },
            // 4 遊び人
            new HeroData {
                AgentTag = "hero\\asobinin",
                HitPoint = 70, AttackPower = 9, Defence = 0.05f, DefenceFar = 0.05f, Speed = 1.1f, AttackTick = 1100,
                AttackId = (byte)AnimeType.Hit,
                Hero_HPAddPerLevel = 6, Hero_AttackAddPerLevel = 0.9f, Hero_DefenceAddPerLevel = 0.003f, Hero_DefenceFarAddPerLevel = 0.003f,
                VocMinRank = 5, moneyLine = 45 },
            // 5 踊り子（回転する扇を投げる）
            new HeroData {
                AgentTag = "hero\\odoriko",
                HitPoint = 75, AttackPower = 12, Defence = 0.05f, DefenceFar = 0.1f, Speed = 1.3f, AttackTick = 1000,
                AttackFar = true, AttackRange = 200, AttackRangeAway = 80, AttackRangeMax = 280, AttackId = (byte)AnimeType.Rs_defence,
                Hero_HPAddPerLevel = 5, Hero_AttackAddPerLevel = 1.1f, Hero_DefenceAddPerLevel = 0.003f, Hero_DefenceFarAddPerLevel = 0.004f,
                VocMinRank = 8, moneyLine = 50 },
            // 6 くノ一（素早く、火を使う）
            new HeroData {
                AgentTag = "hero\\kunoichi",
                HitPoint = 85, AttackPower = 13, Defence = 0.1f, DefenceFar = 0.1f, Speed = 1.35f, AttackTick = 700,
                AttackId = (byte)AnimeType.Fire,
                Hero_HPAddPerLevel = 6, Hero_AttackAddPerLevel = 1.1f, Hero_DefenceAddPerLevel = 0.004f, Hero_DefenceFarAddPerLevel = 0.004f,
                VocMinRank = 8, moneyLine = 50 },
            // 7 研究紳士（銃、群れで来る）
            new HeroData {
                AgentTag = "hero\\kenkyuu",
                HitPoint = 80, AttackPower = 13, Defence = 0.1f, DefenceFar = 0.15f, Speed = 0.9f, AttackTick = 1200,
                AttackFar = true, AttackRange = 300, AttackRangeAway = 100, AttackRangeMax = 400, AttackId = (byte)AnimeType.Bullet,
                Hero_HPAddPerLevel = 6, Hero_AttackAddPerLevel = 1.1f, Hero_DefenceAddPerLevel = 0.004f, Hero_DefenceFarAddPerLevel = 0.005f,
                VocMinRank = 10, moneyLine = 60 },
            // 8 魔獣使い
            new HeroData {
                AgentTag = "hero\\majuutsukai",
                HitPoint = 100, AttackPower = 13, Defence = 0.1f, DefenceFar = 0.05f, Speed = 1.3f, AttackTick = 800,
                AttackId = (byte)AnimeType.Bite,
                Hero_HPAddPerLevel = 7, Hero_AttackAddPerLevel = 1.1f, Hero_DefenceAddPerLevel = 0.004f, Hero_DefenceFarAddPerLevel = 0.003f,
                VocMinRank = 10, moneyLine = 55 },
            // 9 武闘家
            new HeroData {
                AgentTag = "hero\\butouka",
                HitPoint = 110, AttackPower = 15, Defence = 0.15f, DefenceFar = 0.05f, Speed = 1.2f, AttackTick = 700,
                AttackId = (byte)AnimeType.Impact,
                Hero_HPAddPerLevel = 8, Hero_AttackAddPerLevel = 1.3f, Hero_DefenceAddPerLevel = 0.005f, Hero_DefenceFarAddPerLevel = 0.003f,
                VocMinRank = 12, moneyLine = 60 },
            // 10 お子様（お札）
            new HeroData {
                AgentTag = "hero\\kodomo",
                HitPoint = 50, AttackPower = 16, Defence = 0.05f, DefenceFar = 0.25f, Speed = 1.15f, AttackTick = 1000,
                AttackFar = true, AttackMagic = true, AttackRange = 200, AttackRangeAway = 80, AttackRangeMax = 280, AttackId = (byte)AnimeType.FudaShot,
                Hero_HPAddPerLevel = 4, Hero_AttackAddPerLevel = 1.5f, Hero_DefenceAddPerLevel = 0.002f, Hero_DefenceFarAddPerLevel = 0.006f,
                VocMinRank = 15, moneyLine = 80 },
            // 11 悪魔（吸収攻撃、魔法が強い）
            new HeroData {
                AgentTag = "hero\\akuma",
                HitPoint = 130, AttackPower = 20, Defence = 0.15f, DefenceFar = 0.3f, Speed = 1.15f, AttackTick = 900,
                AttackMagic = true, AttackId = (byte)AnimeType.Drain,
                Hero_HPAddPerLevel = 8, Hero_AttackAddPerLevel = 1.6f, Hero_DefenceAddPerLevel = 0.005f, Hero_DefenceFarAddPerLevel = 0.006f,
                VocMinRank = 20, moneyLine = 100 },
            // 12 鉄の塊（ほとんど攻撃が効かない）
            new HeroData {
                AgentTag = "hero\\tetsu",
                HitPoint = 250, AttackPower = 20, Defence = 0.6f, DefenceFar = 0.5f, Speed = 0.8f, AttackTick = 1500,
                HitSize = 70, HitAwaySize = 52, AttackId = (byte)AnimeType.Shield,
                Hero_HPAddPerLevel = 10, Hero_AttackAddPerLevel = 1.2f, Hero_DefenceAddPerLevel = 0.003f, Hero_DefenceFarAddPerLevel = 0.003f,
                VocMinRank = 20, moneyLine = 120 },
            // 13 忍者（0, 1 が変わり身で変身する）
            new HeroData {
                AgentTag = "hero\\ninja",
                HitPoint = 100, AttackPower = 18, Defence = 0.1f, DefenceFar = 0.1f, Speed = 1.45f, AttackTick = 600,
                AttackId = (byte)AnimeType.Slash,
                Hero_HPAddPerLevel = 7, Hero_AttackAddPerLevel = 1.5f, Hero_DefenceAddPerLevel = 0.004f, Hero_DefenceFarAddPerLevel = 0.004f,
                VocMinRank = 20, moneyLine = 100 },
            // 14 機械人形（氷の矢、疲れを知らない）
            new HeroData {
                AgentTag = "hero\\ningyou",
                HitPoint = 120, AttackPower = 17, Defence = 0.2f, DefenceFar = 0.2f, Speed = 1.0f, AttackTick = 700,
                AttackFar = true, AttackMagic = true, AttackRange = 300, AttackRangeAway = 100, AttackRangeMax = 400, AttackId = (byte)AnimeType.IceShot,
                Hero_HPAddPerLevel = 7, Hero_AttackAddPerLevel = 1.3f, Hero_DefenceAddPerLevel = 0.005f, Hero_DefenceFarAddPerLevel = 0.005f,
                VocMinRank = 25, moneyLine = 110 },
            // 15 商人（小判投げ）
            new HeroData {
                AgentTag = "hero\\shounin",
                HitPoint = 110, AttackPower = 17, Defence = 0.15f, DefenceFar = 0.15f, Speed = 1.2f, AttackTick = 900,
                AttackFar = true, AttackRange = 250, AttackRangeAway = 80, AttackRangeMax = 330, AttackId = (byte)AnimeType.Money,
                Hero_HPAddPerLevel = 7, Hero_AttackAddPerLevel = 1.3f, Hero_DefenceAddPerLevel = 0.005f, Hero_DefenceFarAddPerLevel = 0.005f,
                VocMinRank = 25, moneyLine = 200 },

            // ---- ボス（通常の抽選には出ない） ----
            // 16 大親分
            new HeroData {
                AgentTag = "hero\\oyabun",
                HitPoint = 250, AttackPower = 20, Defence = 0.25f, DefenceFar = 0.2f, Speed = 1.0f, AttackTick = 1100,
                HitSize = 64, HitAwaySize = 48, AttackId = (byte)AnimeType.Furadanco,
                Hero_HPAddPerLevel = 8, Hero_AttackAddPerLevel = 1.5f, Hero_DefenceAddPerLevel = 0.004f, Hero_DefenceFarAddPerLevel = 0.004f,
                VocMinRank = 40, moneyLine = 400, Spawn = () => false },
            // 17 巨人（一撃が重い）
            new HeroData {
                AgentTag = "hero\\kyojin",
                HitPoint = 300, AttackPower = 35, Defence = 0.3f, DefenceFar = 0.15f, Speed = 0.85f, AttackTick = 1600,
                HitSize = 74, HitAwaySize = 56, AttackId = (byte)AnimeType.Furadanco,
                Hero_HPAddPerLevel = 9, Hero_AttackAddPerLevel = 1.8f, Hero_DefenceAddPerLevel = 0.004f, Hero_DefenceFarAddPerLevel = 0.003f,
                VocMinRank = 40, moneyLine = 450, Spawn = () => false },
            // 18 王女（投げキッス）
            new HeroData {
                AgentTag = "hero\\oujo",
                HitPoint = 180, AttackPower = 20, Defence = 0.15f, DefenceFar = 0.35f, Speed = 1.0f, AttackTick = 1000,
                AttackFar = true, AttackMagic = true, AttackRange = 300, AttackRangeAway = 100, AttackRangeMax = 400, AttackId = (byte)AnimeType.HeartShot,
                Hero_HPAddPerLevel = 7, Hero_AttackAddPerLevel = 1.4f, Hero_DefenceAddPerLevel = 0.003f, Hero_DefenceFarAddPerLevel = 0.005f,
                VocMinRank = 40, moneyLine = 500, Spawn = () => false },
            // 19 改造人間（銃）
            new HeroData {
                AgentTag = "hero\\kaizou",
                HitPoint = 240, AttackPower = 26, Defence = 0.3f, DefenceFar = 0.3f, Speed = 1.3f, AttackTick = 800,
                AttackFar = true, AttackRange = 300, AttackRangeAway = 100, AttackRangeMax = 400, AttackId = (byte)AnimeType.Bullet,
                Hero_HPAddPerLevel = 8, Hero_AttackAddPerLevel = 1.6f, Hero_DefenceAddPerLevel = 0.004f, Hero_DefenceFarAddPerLevel = 0.004f,
                VocMinRank = 40, moneyLine = 500, Spawn = () => false },
            // 20 王（最強の侵入者）
            new HeroData {
                AgentTag = "hero\\ou",
                HitPoint = 300, AttackPower = 30, Defence = 0.3f, DefenceFar = 0.3f, Speed = 1.1f, AttackTick = 1000,
                HitSize = 60, AttackId = (byte)AnimeType.Impact,
                Hero_HPAddPerLevel = 9, Hero_AttackAddPerLevel = 1.8f, Hero_DefenceAddPerLevel = 0.004f, Hero_DefenceFarAddPerLevel = 0.004f,
                VocMinRank = 40, moneyLine = 600, Spawn = () => false },
            // 21 勇者（倒されると 22 に変身する）
            new HeroData {
                AgentTag = "hero\\yusha",
                HitPoint = 300, AttackPower = 30, Defence = 0.1f, DefenceFar = 0.1f, Speed = 1.2f, AttackTick = 800,
                AttackId = (byte)AnimeType.Slash,
                Hero_HPAddPerLevel = 9, Hero_AttackAddPerLevel = 1.8f, Hero_DefenceAddPerLevel = 0.005f, Hero_DefenceFarAddPerLevel = 0.005f,
                VocMinRank = 0, moneyLine = 1000, Spawn = () => false },
            // 22 真の勇者（レベルによらずこの値そのまま、雷をまとう）
            new HeroData {
                AgentTag = "hero\\yusha_shin",
                HitPoint = 999, AttackPower = 255, Defence = 0.7f, DefenceFar = 0.7f, Speed = 1.5f, AttackTick = 600,
                HitSize = 64, HitAwaySize = 48, AttackMagic = true, AttackId = (byte)AnimeType.Inazuma,
                VocMinRank = 0, moneyLine = 1000, Spawn = () => false },
        };

        /// <summary>
        /// エフェクト。画像は "effect" の 64x64 マス（横8個）。
        /// 表示のみのものは AttackRange = 0、追加エフェクトなしは AttackId = NoEffect。
        /// </summary>
        public static EffectData[] EffectData = new EffectData[]
        {
            // 0 Slash
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(0, 0, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 1 Hit
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(64, 0, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 2 Bite
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(128, 0, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 3 Claw
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(192, 0, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 4 Fire
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(256, 0, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 5 Firepum（回転しながら飛ぶ）
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(320, 0, 64, 64) }, Center = new Vector2(20, -40),
                AttackRange = 30, AttackMagic = true, AttackId = (byte)AnimeType.Fire, AttackTick = 1800, Speed = 4 },
            // 6 Arrow
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(384, 0, 64, 64) }, Center = new Vector2(20, -40),
                AttackRange = 30, AttackId = (byte)AnimeType.Hit, AttackTick = 1500, Speed = 6 },
            // 7 Fuda
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(448, 0, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 8 FudaShot
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(0, 64, 64, 64) }, Center = new Vector2(20, -40),
                AttackRange = 30, AttackMagic = true, AttackId = (byte)AnimeType.Fuda, AttackTick = 1800, Speed = 4 },
            // 9 Shield
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(64, 64, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 10 Rs_attack
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(128, 64, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 11 Drain（忍者変身の煙にも使う）
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(192, 64, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 12 Money（投げると部屋のお金が100減る）
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(256, 64, 64, 64) }, Center = new Vector2(20, -40),
                AttackRange = 30, AttackId = (byte)AnimeType.Coin, AttackTick = 1500, Speed = 5 },
            // 13 Coin
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(320, 64, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 14 Bakuhatsu（爆弾家具の爆発）
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(384, 64, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 150, AttackRound = true, AttackFar = true, AttackId = NoEffect, AttackTick = 500, AttackSound = "AttackBomb" },
            // 15 Capcure
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(448, 64, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 100, AttackRound = true, AttackFar = true, AttackMagic = true, AttackId = NoEffect, AttackTick = 500, AttackSound = "AttackBomb" },
            // 16 Furadanco
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(0, 128, 64, 64) }, Center = new Vector2(0, -20),
                AttackRange = 100, AttackRound = true, AttackFar = true, AttackId = NoEffect, AttackTick = 500 },
            // 17 Heart
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(64, 128, 64, 64) }, Center = new Vector2(0, -50),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 250 },
            // 18 HeartShot
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(128, 128, 64, 64) }, Center = new Vector2(20, -40),
                AttackRange = 30, AttackMagic = true, AttackId = (byte)AnimeType.Heart, AttackTick = 1800, Speed = 4 },
            // 19 Rs_defence（回転しながら飛び、貫通する）
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(192, 128, 64, 64) }, Center = new Vector2(20, -40),
                AttackRange = 30, AttackFar = true, AttackId = (byte)AnimeType.Rs_attack, AttackTick = 1500, Speed = 5 },
            // 20 IceShot
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(256, 128, 64, 64) }, Center = new Vector2(20, -40),
                AttackRange = 30, AttackMagic = true, AttackId = (byte)AnimeType.Ice, AttackTick = 1800, Speed = 5 },
            // 21 Ice
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(320, 128, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 22 GhostShot
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(384, 128, 64, 64) }, Center = new Vector2(20, -40),
                AttackRange = 30, AttackMagic = true, AttackId = (byte)AnimeType.Ghost, AttackTick = 2000, Speed = 3 },
            // 23 Ghost
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(448, 128, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 24 Bullet
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(0, 192, 64, 64) }, Center = new Vector2(20, -40),
                AttackRange = 25, AttackId = (byte)AnimeType.Hit, AttackTick = 1000, Speed = 9 },
            // 25 HolyShot
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(64, 192, 64, 64) }, Center = new Vector2(20, -40),
                AttackRange = 30, AttackMagic = true, AttackId = (byte)AnimeType.Holy, AttackTick = 1800, Speed = 4 },
            // 26 Holy
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(128, 192, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 27 Impact
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(192, 192, 64, 64) }, Center = new Vector2(0, -40),
                AttackRange = 0, AttackId = NoEffect, AttackTick = 375 },
            // 28 Inazuma（勇者の変身時の雷）
            new EffectData { AnimationPlace = new Rectangle[] { new Rectangle(256, 192, 64, 64) }, Center = new Vector2(0, -60),
                AttackRange = 150, AttackRound = true, AttackFar = true, AttackMagic = true, AttackId = NoEffect, AttackTick = 500, AttackSound = "Kaminari" },
        };

        /// <summary>
        /// 0:魔物 1:勇者 2,3:エフェクト
        /// </summary>
        public static AgentData getData(int id, int type)
        {
            // The type code picks the table. Only 0 and 1 are tested, so 2, 3 or any other value,
            // negative ones included, falls through to EffectData.
            if (type == 0)
            {
                // id is a MonsterData position from 0 to 28. Any other value throws
                // IndexOutOfRangeException rather than returning null.
                return MonsterData[id];
            }
            else if (type == 1)
            {
                // Hero ids run from 0 to 22 with the bosses included, so this call reaches boss
                // rows that normal getHeroList pages leave out.
                return HeroData[id];
            }
            // An effect id equals its AnimeType value, and its sprite cell is at x = (id % 8) *
            // 64, y = (id / 8) * 64. For example, id 28 gives 28 % 8 = 4 and 28 / 8 = 3, which is
            // (256, 192). Passing NoEffect (255) here throws, so a follow-up AttackId must be
            // compared with it before the lookup.
            return EffectData[id];
        }

        /// <summary>
        /// 図鑑のボスページの先頭
        /// </summary>
        public static int getBossNumber()
        {
            // A fixed 16 rather than a search. It has to equal the index of the first boss in
            // HeroData, and getHeroList uses it as the end of normal pages. Inserting a normal
            // hero before the bosses therefore moves the bosses away from this value.
            return 16;
        }

        /// <summary>
        /// 種族の魔物一覧（魔王を除く）
        /// </summary>
        public static List<int> getMonsterList(int shuzoku)
        {
            // Scans by Shuzoku instead of computing 4r to 4r + 3, so the ids come back in
            // ascending table order.
            List<int> ret = new List<int>();
            // Length - 1 stops before the last entry, so it is never listed, even for shuzoku 10.
            // With 29 entries, the loop checks ids 0 to 27.
            for (int i = 0; i < MonsterData.Length - 1; i++)
            {
                // Plain equality: an unused family value such as 7 matches nothing and yields an
                // empty list rather than an error.
                if (MonsterData[i].Shuzoku == shuzoku)
                {
                    // Stores the table position, not the MonsterData object, so callers resolve it
                    // through MonsterData or getData.
                    ret.Add(i);
                }
            }
            // For shuzoku 2 the result is [8, 9, 10, 11]. A new list is built on each call, so
            // changing it does not touch the table.
            return ret;
        }

        /// <summary>
        /// 図鑑の勇者一覧（start から pageSize 個、通常ページはボスの手前まで）
        /// </summary>
        public static List<int> getHeroList(int start, int pageSize, bool boss)
        {
            // With boss true the window may run to the last hero, 22; otherwise it stops before
            // 16. Math.Min keeps the bound inside the array if HeroData ever holds fewer than 16
            // rows.
            int end = boss ? HeroData.Length : Math.Min(getBossNumber(), HeroData.Length);
            // A fresh list on every call, filled only with ids and never with HeroData objects.
            List<int> ret = new List<int>();
            // Both limits are checked on each pass. start 12, pageSize 8, boss false gives ids 12
            // to 15, four in all; start 16, pageSize 8, boss true gives 16 to 22, seven in all.
            // boss true with start 0 also returns normal ids, because boss lifts only the upper
            // end. pageSize 0, or start at or past the end, gives an empty list.
            for (int i = start; i < start + pageSize && i < end; i++)
            {
                ret.Add(i);
            }
            // Ids are not filtered by Spawn, so boss pages list entries whose Spawn returns false.
            return ret;
        }

        /// <summary>
        /// 種族の代表の魔物
        /// </summary>
        public static int getNumber(int shuzoku)
        {
            // Returns the first id from getMonsterList, which for family r is 4r given the table
            // order; for example, 3 gives 12. A family with no entries, including 10 whose only
            // member is skipped, leaves the list empty, and [0] then throws
            // ArgumentOutOfRangeException.
            return getMonsterList(shuzoku)[0];
        }
    }
}
