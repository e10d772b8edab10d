/*
 * Keeps the player-side progress and statistics: which monsters and heroes have appeared, kill
 * counts, money records, tutorial flags and quest event flags. The constructor leaves every array
 * and list null, so Clear must run, or loaded data must be assigned, before any other method.
 * After loading, CheckLoadedData grows the arrays to match the current data tables.
 * CheckEventCanPlay moves each event flag among -3 (locked), 0 or above (available) and -2
 * (closed) based on the events' Condition results.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

namespace Maison
{
    /// <summary>
    /// 魔王専用のクラス
    /// </summary>
    public class MaouData
    {
        public List<int> getMoney = new List<int>();//獲得金額の表示用

        public bool[] MonsterSpawn;//発生済みかどうか(前提条件に使われている)
        public int[] MonsterJoin;//魔王到達階
        public bool[] HeroSpawn;//勇者発生済みかどうか
        public int[] HeroKilled;//勇者撃破記録
        public bool[] BossKilled;//フロアボス撃破記録
        public int lastMoney;//最終金額
        public bool[] TutorialFlag;//チュートリアルを見たかどうか
        public bool[] TutorialScreenFlag;//実際の画面を使ったチュートリアルを見たかどうか
        public int[] EventFlag;//!を表示をするかのフラグ

        public int StartTutorial;//チュートリアルモード中は0以上, 最初に始めた時だけチェックするかどうか
        public long PlayTime;//プレイ時間(秒)
        public int tutorialScreen = -1;//表示中のチュートリアル画面
        public int tempSerial = -1;//魔王変更のときに一時的に使われる魔王の短縮コード
        //記録用
        public int MonsterJoinNum;//侵入討伐された数
        public int MonsterKilledNum;//モンスターが撃破記録
        public int MonsterBornNum;//モンスターの出生記録
        public int MonsterSentNum;//ゴーストタワーへ送還された記録
        public int MonsterGoneNum;//ゴーストタワーから送られた回数
        public int MonsterEscapeNum;//モンスター脱走数
        public int HeroKilledNum;//勇者撃破数
        public int HeroEscapeNum;//勇者逃走記録
        public int MoneyMax;//最大金額
        public int MoneyYatin;//ヤチンから受け取った金額
        public int MoneyTaino;//勇者からの略奪記録
        public int MoneyFromHero;//勇者から受け取った金額
        public int MoneyToHero;//勇者へ支払った金額
        public int KaguBuyNum;//家具の購入回数

        public List<int> CannotSpawn;//発生しないモンスターのリスト
        public List<int> CannotBuyFurniture;//購入できない家具のリスト
        public List<int> ClearedQuest;//クリアしたクエストのリスト


        public MaouData()
        {
            return;
        }

        public void Clear()
        {
            // Array sizes follow the current MonsterData, HeroData, floor and tutorial tables, so
            // these indexes line up with those tables.
            MonsterSpawn = new bool[AgentDatas.MonsterData.Length];
            for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
            {
                MonsterSpawn[i] = false;
            }

            MonsterJoin = new int[AgentDatas.MonsterData.Length];
            for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
            {
                MonsterJoin[i] = 0;
            }

            HeroSpawn = new bool[AgentDatas.HeroData.Length];
            for (int i = 0; i < AgentDatas.HeroData.Length; i++)
            {
                HeroSpawn[i] = false;
            }

            HeroKilled = new int[AgentDatas.HeroData.Length];
            for (int i = 0; i < AgentDatas.HeroData.Length; i++)
            {
                HeroKilled[i] = 0;
            }

            BossKilled = new bool[Setting.MaxFloor];
            for (int i = 0; i < Setting.MaxFloor; i++)
            {
                BossKilled[i] = false;
            }

            TutorialFlag = new bool[Language.Tutorial.Length];
            for (int i = 0; i < Language.Tutorial.Length; i++)
            {
                TutorialFlag[i] = false;
            }
            // Indexes 0 and 1 start open and all others start locked at -3. Because
            // CheckEventCanPlay uses kanbanEvent positions as indexes here, that table must not
            // exceed 256 entries.
            EventFlag = new int[256];
            EventFlag[0] = 0;
            EventFlag[1] = 0;
            for (int i = 2; i < 256; i++)
            {
                EventFlag[i] = -3;
            }

            TutorialScreenFlag = new bool[256];
            for (int i = 0; i < TutorialScreenFlag.Length; i++)
            {
                TutorialScreenFlag[i] = false;
            }

            getMoney.Clear();
            lastMoney = Setting.StartMoney;
            PlayTime = 0;
            MonsterJoinNum = 0;
            MonsterKilledNum = 0;
            MonsterBornNum = 0;
            MonsterSentNum = 0;
            MonsterGoneNum = 0;
            MonsterEscapeNum = 0;
            HeroKilledNum = 0;
            HeroEscapeNum = 0;
            MoneyMax = 0;
            MoneyYatin = 0;
            MoneyTaino = 0;
            MoneyFromHero = 0;
            MoneyToHero = 0;
            KaguBuyNum = 0;

            tutorialScreen = -1;

            if (MyProperty.TutorialPlay)
            {
                StartTutorial = 0;//始まるとすぐに加算される 1=~logo, 2=~空, 3=屋敷, 4~9=まお, 10~=館
            }
            else
            {
                StartTutorial = -1;
            }

            tempSerial = -1;

            CannotSpawn = new List<int>();
            CannotBuyFurniture = new List<int>();
            ClearedQuest = new List<int>();

            // Every monster or furniture item given out by some kanban event starts in the blocked
            // lists.
            for (int i = 0; i < Language.kanbanEvent.Length; i++)
            {
                if (Language.kanbanEvent[i].GetMonster >= 0)
                {
                    CannotSpawn.Add(Language.kanbanEvent[i].GetMonster);
                }
                if (Language.kanbanEvent[i].GetKagu >= 0)
                {
                    CannotBuyFurniture.Add(Language.kanbanEvent[i].GetKagu);
                }
            }

            // Runs once without showing a message, so events whose conditions already hold start
            // as available.
            CheckEventCanPlay(false);

            return;
        }

        public void AddTutorial(params int[] num)
        {
            if (MyProperty.TutorialPlay)
            {
                // Only the first number's flag is checked. If it is unset, every listed tutorial
                // is marked and queued with priority 100, even ones already seen.
                if (TutorialFlag[num[0]] == false)
                {
                    for (int i = 0; i < num.Length; i++)
                    {
                        TutorialFlag[num[i]] = true;
                        EventControl.AddScreen(Language.Tutorial[num[i]], 100);
                    }
                }
            }

            return;
        }

        public void AddTutorialScreen(int num)
        {
            if (MyProperty.TutorialPlay)
            {
                // Only one screen tutorial can be pending at a time; a request made while
                // tutorialScreen is not -1 is dropped and stays unflagged, so it can be shown
                // later.
                if (tutorialScreen == -1 && TutorialScreenFlag[num] == false)
                {
                    TutorialScreenFlag[num] = true;
                    tutorialScreen = num;
                }
            }

            return;
        }

        public bool CheckStartTutorial()
        {
            if (MyProperty.TutorialPlay)
            {
                // Each call while tutorials are enabled advances the start-tutorial stage by one
                // from 0.
                StartTutorial++;
                return true;
            }
            else
            {
                StartTutorial = -1;
                return false;
            }
        }

        public void CheckEventCanPlay(bool eventHyouji)
        {
            TempData.CalkMonsterNum();
            bool questUnlocked = false;//完成イベント選択用
            // Starts at 1, so event 0 is never re-evaluated. Example: a flag of -3 whose Condition
            // returns 1 becomes 0; a flag of 0 or above whose Condition returns -1 becomes -2; a
            // flag of -2 is left unchanged.
            for(int i=1; i<Language.kanbanEvent.Length; i++)
            {
                if (EventFlag[i] == -3)
                {
                    if (Language.kanbanEvent[i].Condition(i) == 1)
                    {
                        questUnlocked = true;
                        EventFlag[i] = 0;
                    }
                }
                else if (EventFlag[i] >= 0)
                {
                    if (Language.kanbanEvent[i].Condition(i) == -1)
                    {
                        EventFlag[i] = -2;
                    }
                }
            }
            if (questUnlocked)
            {
                if (eventHyouji)
                {
                    // One message is queued, with priority 99, however many events unlocked in
                    // this pass.
                    EventControl.AddScreen(Language.Mes_addQuest, 99);
                }
            }
        }

        public void CheckLoadedData()
        {
            // Each array is only grown, never shrunk. Existing entries are copied to the front and
            // new slots stay false or 0, so ids added after the save start unseen.
            if (MonsterSpawn.Length < AgentDatas.MonsterData.Length)
            {
                bool[] loadedMonsterData = new bool[AgentDatas.MonsterData.Length];
                for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
                {
                    loadedMonsterData[i] = false;
                }
                Array.Copy(MonsterSpawn, loadedMonsterData, MonsterSpawn.Length);
                MonsterSpawn = loadedMonsterData;
            }

            if (MonsterJoin.Length < AgentDatas.MonsterData.Length)
            {
                int[] loadedMonsterData = new int[AgentDatas.MonsterData.Length];
                for (int i = 0; i < AgentDatas.MonsterData.Length; i++)
                {
                    loadedMonsterData[i] = 0;
                }
                Array.Copy(MonsterJoin, loadedMonsterData, MonsterJoin.Length);
                MonsterJoin = loadedMonsterData;
            }

            if (HeroSpawn.Length < AgentDatas.HeroData.Length)
            {
                bool[] loadedHeroData = new bool[AgentDatas.HeroData.Length];
                for (int i = 0; i < AgentDatas.HeroData.Length; i++)
                {
                    loadedHeroData[i] = false;
                }
                Array.Copy(HeroSpawn, loadedHeroData, HeroSpawn.Length);
                HeroSpawn = loadedHeroData;
            }

            if (HeroKilled.Length < AgentDatas.HeroData.Length)
            {
                int[] loadedHeroData = new int[AgentDatas.HeroData.Length];
                for (int i = 0; i < AgentDatas.HeroData.Length; i++)
                {
                    loadedHeroData[i] = 0;
                }
                Array.Copy(HeroKilled, loadedHeroData, HeroKilled.Length);
                HeroKilled = loadedHeroData;
            }
        }
        
        
    }
}
