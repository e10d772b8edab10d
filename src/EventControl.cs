/*
 * Runs the event message popups. AddScreen queues messages in MyGameData.eventDatas and may pause
 * the game. Update, given elapsed game time, shows the queue head through TempData.nowEvent, plays
 * a sound, logs it, and drops it after MyProperty.ErasePopupTime. The queue and nowEvent are
 * shared static state, so an instance keeps only the timer.
 */
namespace Maison 
{
    public class EventControl
    {
        private double tick;
        private string oldstring;
        public EventControl()
        {
            tick = 0;
            oldstring = "";
            // A head that is already queued is shown at once, without the sound or log entry that
            // Update's other branch adds.
            if (Maison.MyGameData.eventDatas.Count > 0)
            {
                Maison.TempData.nowEvent = Maison.MyGameData.eventDatas[0].msg;
            }
        }
        public static void AddScreen(string msg, int type)
        {
            EventScreen eventScreen = new EventScreen();
            eventScreen.SetMsg(msg, type);

            //ステージが変わるものまたはボスが出るならstop
            if (Maison.MyProperty.StopAtAllEvent  && type >= 1)
            {
                // With StopAtAllEvent, any type from 1 up pauses the game. StopAtEnemy alone
                // pauses only type 2, and type 0 never pauses.
                Maison.TempData.gameSpeed = 0;
            }
            else if (Maison.MyProperty.StopAtEnemy && type == 2)
            {
                Maison.TempData.gameSpeed = 0;
            }

            // Type 99 and up wait in queue order. Other types replace the head being shown (a head
            // not shown yet waits behind them) and clear nowEvent, so the next Update shows them at
            // once.
            if (type >= 99)
            {
                //ステージが変わるイベントはスタック
                Maison.MyGameData.eventDatas.Add(eventScreen);
            }
            else
            {
                //キャンセル
                if (Maison.MyGameData.eventDatas.Count > 0 && Maison.TempData.nowEvent != "")
                {
                    Maison.MyGameData.eventDatas.RemoveAt(0);
                }

                Maison.TempData.nowEvent = "";

                Maison.MyGameData.eventDatas.Insert(0, eventScreen);
            }
        }

        public static void RemoveAllScreen()
        {
            Maison.TempData.nowEvent = "";
            Maison.MyGameData.eventDatas.Clear();
        }

        public void Update(double gameTime)
        {
            if (Maison.TempData.nowEvent != "")
            {
                // AddScreen can swap the message mid-display without touching tick, so a new text
                // restarts the timer here, while an identical text keeps counting.
                if (oldstring != Maison.TempData.nowEvent)
                {
                    oldstring = Maison.TempData.nowEvent;
                    tick = 0;
                }

                tick += gameTime;
                // Erasing clears nowEvent and removes the head, so the next call picks up the
                // following event.
                if (tick >= Maison.MyProperty.ErasePopupTime)
                {
                    Maison.TempData.nowEvent = "";
                    tick = 0;

                    if (Maison.MyGameData.eventDatas.Count > 0)
                    {
                        Maison.MyGameData.eventDatas.RemoveAt(0);
                    }
                }
            }
            else if(Maison.MyGameData.eventDatas.Count > 0)
            {
                Maison.TempData.nowEvent = Maison.MyGameData.eventDatas[0].msg;

                // Only type exactly 99 gets the Nyukyo sound; higher queued types play Moji.
                if (Maison.MyGameData.eventDatas[0].type == 99)
                {
                    Maison.Sound.PlaySE("Nyukyo");
                }
                else
                {
                    Maison.Sound.PlaySE("Moji");
                }

                //Log 上限まで保存
                Maison.MyGameData.eventLog.Add(Maison.MyGameData.eventDatas[0]);
                // The oldest entries go first, so the log keeps the last Setting.EventLogMax
                // events shown.
                while (Maison.MyGameData.eventLog.Count > Setting.EventLogMax)
                {
                    Maison.MyGameData.eventLog.RemoveAt(0);
                }
            }
        }
    }
}
