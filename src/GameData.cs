/*
 * Holds the saved state: the mansion, maouData, the agent lists, the event queue and log, and the
 * erased monsters. The XmlArrayItem attributes name each Agent subclass so that XmlSerializer can
 * write and read the mixed lists. ClearData empties it all in place.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Maison
{
    /// <summary>
    /// セーブデータ構成
    /// </summary>
	public class GameData
	{
		/// <summary>
		/// 屋敷データ
		/// </summary>
		public Mansion mansion = new Mansion();

		/// <summary>
		/// 魔王データ
		/// </summary>
		public MaouData maouData = new MaouData();

		/// <summary>
		/// 一ゲーム内キャラ
		/// </summary>
		[XmlArrayItem(Type = typeof(MonsterAgent))]
		[XmlArrayItem(Type = typeof(EffectAgent))]
		[XmlArrayItem(Type = typeof(HeroAgent))]
		public List<Agent> agents = new List<Agent>();

        /// <summary>
        /// Lists the same three subclasses as agents; an element type left unlisted could not be
        /// serialized.
        /// </summary>
        [XmlArrayItem(Type = typeof(HeroAgent))]
        [XmlArrayItem(Type = typeof(MonsterAgent))]
        [XmlArrayItem(Type = typeof(EffectAgent))]
        public List<Agent> addAgents = new List<Agent>();

        // イベントログ
        public List<EventScreen> eventLog = new List<EventScreen>();
        /// <summary>
        /// Queue consumed by EventControl: index 0 is the event on screen or next to show, and
        /// AddScreen may insert at the front.
        /// </summary>
        public List<EventScreen> eventDatas = new List<EventScreen>();

        // 一ゲーム内殺したモンスター記録

        public List<ErasedMonster> InGameErasedMonster = new List<ErasedMonster>();


        public GameData()
        {

        }

        public void ClearData()
        {
            mansion.Clear();
            maouData.Clear();

            agents.Clear();
            addAgents.Clear();

            eventLog.Clear();
            eventDatas.Clear();

            InGameErasedMonster.Clear();
        }

	}

}
