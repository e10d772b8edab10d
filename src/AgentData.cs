using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// 攻撃・防御したときの結果
    /// </summary>
    public enum AfterFightState
    {
        None,
        Lose,
        Win,
    }

    /// <summary>
    /// エージェントの種類（AgentState.type）：0モンスター、1勇者、2/3はそのエフェクト、4工事人
    /// </summary>
    public enum AgentType
    {
        Monster,
        Hero,
        MonsterEffect,
        HeroEffect,
        Kouji,
    }

    /// <summary>
    /// エージェントの現在位置
    /// </summary>
    public enum AgentField
    {
        Field,
        In,
        Out
    }

    /// <summary>
    /// エージェントの行動の種類
    /// </summary>
    public enum AgentMove
    {
        Move,//移動
        Attack,//攻撃
        Wait,//待機
        Look,//見てる
        Remove,//消去
        StairUp,//階段を登る
        StairDown,//階段を降りる
        DoorIn,
        DoorOut,
        InDoorWait,
        Spawn,//ランダム生成
        DoWait,//部屋内で何かしてる
        Dead,//死亡	
        None,//未設定
    }

    /// <summary>
    /// モンスターの屋外での行動
    /// </summary>
    public enum AgentOutDoing
    {
        None,
        Work,
        Shopping,
        Play,
        Escape,
        Attack,
        Return,
        GoAway,
        Bed,
        Yonige,
        Back
    }

    /// <summary>
    /// モンスターの家の中での行動
    /// </summary>
    public enum AgentRoomDoing
    {
        Other,
        Sleep,
        Love,
        Work,
        Goout,
        Sick,
    }

    /// <summary>
    /// モンスターの行動候補決定パラメータ
    /// </summary>
    public enum AgentSelectDoing
    {
        None,
        Work,
        Shopping,
        Play,
        Sleep,
        Love,
        Moso,
    }

    /// <summary>
    /// エージェントの行動対象
    /// </summary>
    public enum AgentTarget
    {
        /// <summary>
        /// 看板を見る
        /// </summary>
        Kanban,

        /// <summary>
        /// 攻撃,エフェクトの対象
        /// </summary>
        Agent,

        /// <summary>
        /// 部屋
        /// </summary>
        Room,

        /// <summary>
        /// 魔王部屋を調べる
        /// </summary>
        MaouRoom,

        /// <summary>
        /// 屋敷内の領域
        /// </summary>
        Out,

        /// <summary>
        /// 対象なし
        /// </summary>
        None,

        /// <summary>
        /// ベッド
        /// </summary>
        Bed
    }

    /// <summary>
    /// Values are bit flags, so one horizontal bit and one vertical bit combine into the named
    /// corner and center values below.
    /// </summary>
    [System.Flags]
    public enum Alignment
    {
        None = 0,

        Left = 1,
        Right = 2,
        HorizontalCenter = 4,

        Top = 8,
        /// <summary>
        /// Hexadecimal keeps the powers of two in line: 0x10 is 16 and 0x20 is 32.
        /// </summary>
        Bottom = 0x10,
        VerticalCenter = 0x20,

        TopLeft = Top | Left,
        TopRight = Top | Right,
        TopCenter = Top | HorizontalCenter,

        BottomLeft = Bottom | Left,
        BottomRight = Bottom | Right,
        BottomCenter = Bottom | HorizontalCenter,

        CenterLeft = VerticalCenter | Left,
        CenterRight = VerticalCenter | Right,
        Center = VerticalCenter | HorizontalCenter,
    }
    
    /// <summary>
    /// モンスター・エージェントの状態, Floorは0～1, DirはLeft=0, Right=1, Up=2, Down=3, Attacked=4
    /// </summary>
    public enum AnimationState
    {
        None,
        Move_Left,
        Move_Right,
        Move_Forward,
        Move_Back,
        Attack_Left,
        Attack_Right,
        Stop,
        Finished,
        Wait_Left,
        Wait_Right,
        Wait_Forward,
        Wait_Back,
        Move_StairUp,
        Move_StairDown,
        DoorIn,
        DoorOut,
        Dead,
        Bed,
        SearchRoom,
        Find,
        Good,
        Sad,
        Escape,
        Love,
        Play,
        Shopping,
        Work,
        Taino,
        Burn,
        BigBurn,
        WorkDown,
        WorkUp
    }  

    /// <summary>
    /// How to handle the plus or minus sign.
    /// </summary>
    [Flags]
    public enum AppendNumberOptions
    {
        None = 0,
        PositiveSign = 1,
        NumberGroup = 2,
    }

    /// <summary>
    /// BGMの一覧
    /// </summary>
    public enum BGMType
    {
        GamePlay,
        Fight,
        Boss,
        QuestBoss,
        Opening,
        Ending,
        Title,
        Stop,
    }

    /// <summary>
    /// DebugShellで利用するコマンドのイベントハンドラ
    /// </summary>
    /// <param name="host">コマンドの実行元のインターフェイス</param>
    /// <param name="command">コマンド名</param>
    /// <param name="arguments">コマンドの引数のリスト</param>
    public delegate void DebugCommandExecute(IDebugCommandHost host, string command, IList<string> arguments);

    /// <summary>
    /// メッセージ用の定数
    /// </summary>
    public enum DebugCommandMessage
    {
        /// <summary>
        /// Starts at 1, so a default value of 0 matches no message type.
        /// </summary>
        Standard = 1,
        Error,
        Warning,
    }

    /// <summary>
    /// ドア扉の開閉可否
    /// </summary>
    public enum DoorState
    {
        Close,
        Open,
    }

    /// <summary>
    /// DebugShellを操作するインターフェイス
    /// </summary>
    public interface IDebugCommandHost : IDebugEchoListner
    {
        /// <summary>
        /// DebugShellにコマンドを登録する
        /// </summary>
        /// <param name="command">コマンド名</param>
        /// <param name="description">コマンドの説明</param>
        /// <param name="callback">コマンドのハンドラ</param>
        void RegisterCommand(string command, string description, DebugCommandExecute callback);

        /// <summary>
        /// DebugShellからコマンドの登録を抹消する
        /// </summary>
        /// <param name="command">抹消するコマンド名</param>
        void UnregisterCommand(string command);

        /// <summary>
        /// DebugShellにコマンドを実行させる
        /// </summary>
        /// <param name="command">コマンド名と引数</param>
        void ExecuteCommand(string command);

        /// <summary>
        /// DebugShellの画面にメッセージを表示させる
        /// </summary>
        /// <param name="text">メッセージの内容</param>
        void Echo(string text);

        /// <summary>
        /// DebugShellの画面に黄色で警告メッセージを表示させる
        /// </summary>
        /// <param name="text">警告メッセージの内容</param>
        void EchoWarning(string text);

        /// <summary>
        /// DebugShellの画面に赤色でエラーメッセージを表示させる
        /// </summary>
        /// <param name="text">エラーメッセージの内容</param>
        void EchoError(string text);

        /// <summary>
        /// DebugShellのメッセージリスナーを登録する
        /// </summary>
        /// <param name="listner">登録するメッセージリスナー</param>
        void RegisterEchoListner(IDebugEchoListner listner);

        /// <summary>
        /// DebugShellのメッセージリスナーを解除する
        /// </summary>
        /// <param name="listner">解除するメッセージリスナー</param>
        void UnregisterEchoListner(IDebugEchoListner listner);
    }

    /// <summary>
    /// DebugShellのメッセージリスナー
    /// </summary>
    public interface IDebugEchoListner
    {
        /// <summary>
        /// 文字列を受け取る
        /// </summary>
        /// <param name="messageType">メッセージの種類</param>
        /// <param name="text">受け取る文字列</param>
        void Echo(DebugCommandMessage messageType, string text);
    }

    /// <summary>
    /// 工事の進行状況
    /// </summary>
    public enum KoujiState
    {
        None,
        Init,
        Down,
        Kouji,
        CraneDown,
        Wait,
        CraneUp,
        Finish,
    }
       
    /// <summary>
    /// 屋敷の状態
    /// </summary>
    public enum MansionState
    {
        Normal,
        Kouji,
        EnemySpawn,
        Fighting,
        Opening,
        Ending,
    }
    
    /// <summary>
    /// 画面表示状態
    /// </summary>
    public enum ScreenState
    {
        TransitionOn,
        Active,
        TransitionOff,
        Hidden,
    }   

    /// <summary>
    /// モンスターの職業タイプ
    /// All, Play, Byte, Celeb, Know, Sports, Indoor, Cook, Crime, Night, Art, Myth, Nature, Company, Hospital, Ghost, Pig
    /// </summary>
    public enum VocType
    {
        /// <summary>
        /// The enum values follow the order of the list in the summary, with None and King added at
        /// the end.
        /// </summary>
        All,
        Play,
        Byte,
        Celeb,
        Know,
        Sports,
        Indoor,
        Cook,
        Crime,
        Night,
        Art,
        Myth,
        Nature,
        Company,
        Hospital,
        Ghost,
        Pig,
        None,
        King,
    }

    /// <summary>
    /// 天気の種類
    /// </summary>
    public enum Weather
    {
        Hare,
        Kumori,
        Ame,
        Kaminari,
    }
}
