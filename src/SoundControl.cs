using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Maison {
    /// <summary>
    /// サウンド関連をコントロールするクラス
    /// </summary>
    public class SoundControl {
        private AudioEngine audio;
        private WaveBank waveSE;
        private WaveBank waveBGM;
        private SoundBank soundSE;
        private SoundBank soundBGM;
        private AudioCategory categoryBGM;
        private AudioCategory categorySE;
        private Cue cueBGM;
        private List<Cue> cueSE = new List<Cue>();

        private BGMType playBGMType = BGMType.Stop;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SoundControl() {
            //XACTプロジェクトファイルを読み込み
            this.audio = new AudioEngine("Content/sound/MaisonSound.xgs");
            this.waveSE = new WaveBank(audio, "Content/sound/WaveSE.xwb");
            this.soundSE = new SoundBank(audio, "Content/sound/SoundSE.xsb");
            // The BGM wave bank is loaded whole like the SE bank: MonoGame DesktopGL cannot play
            // cues from a streaming wave bank (offset/packet-size form).
            this.waveBGM = new WaveBank(audio, "Content/sound/WaveBGM.xwb");
            this.soundBGM = new SoundBank(audio, "Content/sound/SoundBGM.xsb");

            // The category names must match the ones in the XACT project, because volume changes
            // are applied per category.
            this.categoryBGM = this.audio.GetCategory("Music");
            this.categorySE = this.audio.GetCategory("SE");
            this.cueSE.Clear();
        }

        /// <summary>
        /// サウンドマネージャの更新
        /// </summary>
        public void Update() {
            // This has to be called every frame, or XACT does not advance cue state and IsStopped
            // is never set.
            this.audio.Update();
        }

        #region:BGM
        /// <summary>
        /// BGMの再生します。
        /// </summary>
        /// <param name="type">再生するBGMの種類</param>
        public void PlayBGM(BGMType type) {
            // The type is stored before playback, so ResumeBGM can start the same kind of music
            // again after the cue has finished.
            playBGMType = type;
            this.categoryBGM.SetVolume(MyProperty.BGMVolume);
            // An unhandled type leaves cueBGM as it was, so the previous cue is played again.
            if (BGMType.GamePlay == type) {
                #region:ノーマルBGM
                //現在時刻で再生する音を変える
                if (TimeData.Hour < 6 || TimeData.Hour >= 18) {
                    // Hours 18 to 5 count as night, and Next(2)+1 picks between the variants
                    // numbered 1 and 2.
                    cueBGM = this.soundBGM.GetCue("Night" + (Setting.rand.Next(2) + 1).ToString());
                } else {
                    cueBGM = this.soundBGM.GetCue("Day" + (Setting.rand.Next(2) + 1).ToString());
                }
                #endregion
            } else if (BGMType.Fight == type) {
                this.cueBGM = this.soundBGM.GetCue("Fight1");
            } else if (BGMType.QuestBoss == type) {
                this.cueBGM = this.soundBGM.GetCue("Fight2");
            } else if (BGMType.Boss == type) {
                this.cueBGM = this.soundBGM.GetCue("FightBoss");
            } else if (BGMType.Opening == type) {
                this.cueBGM = this.soundBGM.GetCue("Day1");
            } else if (BGMType.Ending == type) {
                this.cueBGM = this.soundBGM.GetCue("Ending");
            } else if (BGMType.Title == type) {
                this.cueBGM = this.soundBGM.GetCue("Opening");
            }
            // Every call gets a new cue, and the old cueBGM is not stopped here.
            this.cueBGM.Play();
        }

        /// <summary>
        /// BGMを一時停止します。
        /// </summary>
        public void PauseBGM() {
            // While the type is Stop, cueBGM may still be null because no BGM has been played yet.
            if (playBGMType != BGMType.Stop) cueBGM.Pause();
        }

        /// <summary>
        /// BGMを再開します。
        /// </summary>
        public void ResumeBGM() {
            if (playBGMType != BGMType.Stop) {
                // If the cue finished, a new cue of the stored type is started instead; one that
                // is still playing goes on.
                if (cueBGM.IsPaused) {
                    cueBGM.Resume();
                } else if (cueBGM.IsStopped) {
                    PlayBGM(playBGMType);
                }
            }
        }

        /// <summary>
        /// BGMを終了します。
        /// </summary>
        public void StopBGM() {
            // When nothing has been played yet, cueBGM is null and there is nothing to stop.
            if (cueBGM != null) cueBGM.Stop(AudioStopOptions.AsAuthored);
            playBGMType = BGMType.Stop;
        }
        #endregion

        #region:SE
        /// <summary>
        /// SEを再生します。
        /// </summary>
        /// <param name="seName">再生するSEの名前</param>
        public void PlaySE(string seName) {
            categorySE.SetVolume(MyProperty.SEVolume);
            // After RemoveAt, the next element shifts to index i, so i steps back to check it too.
            for (int i = 0; i < cueSE.Count; i++) {
                if (cueSE[i].IsStopped) {
                    cueSE.RemoveAt(i--);
                }
            }
            // The list is capped at 32 cues, and the oldest one is stopped at once to make room.
            if (cueSE.Count >= 32) {
                cueSE[0].Stop(AudioStopOptions.Immediate);
                cueSE.RemoveAt(0);
            }
            cueSE.Add(soundSE.GetCue(seName));
            cueSE[cueSE.Count - 1].Play();
        }

        /// <summary>
        /// SEを終了します。
        /// </summary>
        /// <param name="seName">終了するSEの名前</param>
        public void StopSE(string seName) {
            // Every active cue with this name is stopped, but the stopped cues stay in the list
            // until PlaySE prunes them.
            foreach (Cue c in cueSE) {
                if (c.Name == seName) {
                    c.Stop(AudioStopOptions.Immediate);
                }
            }
        }
        #endregion

        /// <summary>
        /// サウンドの再生音量を変更します。
        /// </summary>
        /// <param name="volume">変更したい音量(0～1)</param>
        /// <param name="music">1:BGM/0:SE</param>
        public void ChangeVolume(float volume, bool music) {
            // The volume is clamped to the 0 to 1 range, so for example 1.3 is stored and applied
            // as 1.
            if (volume < 0) {
                volume = 0;
            } else if (volume > 1) {
                volume = 1;
            }
            if(music){
                MyProperty.BGMVolume = volume;
                categoryBGM.SetVolume(volume);
            } else {
                MyProperty.SEVolume = volume;
                categorySE.SetVolume(volume);
            }
        }
    }
}
