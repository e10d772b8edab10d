/*
 * Snaps a cursor between on-screen points. Other code fills pointList with positions and serials
 * each frame and sets targetPosition from input. Update turns a non-zero input into lastVector,
 * picks the point that best fits that direction and distance, steps the cursor toward it by magnet
 * pixels per call, and snaps once it is close, recording the point's serial in targetSerial. While
 * no move is pending, the cursor is held on its target point, or re-attached to whatever point
 * lies exactly under it if the target has gone. Update clears pointList at the end, so points have
 * to be added again before each call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Maison
{
    /// <summary>
    /// ポイント情報
    /// </summary>
    public class PointList
    {
        public PointList()
        {
        }

        public PointList(Vector2 tpoint, int tserial)
        {
            point = tpoint;
            serial = tserial;
        }

        /// <summary>
        /// Screen position the cursor can snap to; CursorControl also compares it by exact equality
        /// when re-finding the point under the cursor.
        /// </summary>
        public Vector2 point;
        /// <summary>
        /// Value handed back through targetSerial; Mansion.Update uses the flat room index for
        /// rooms, 99 for the maou room and 100 for the kanban.
        /// </summary>
        public int serial;
    }

    /// <summary>
    /// カーソル情報管理クラス
    /// </summary>
    public class CursorControl
    {
        /// <summary>
        /// canceled starts true so the first non-zero targetPosition is taken as a move at once,
        /// without waiting out cancelDef.
        /// </summary>
        public CursorControl()
        {
            position = Setting.CursorDefaultPos;
            targetPosition = Vector2.Zero;
            lastVector = Vector2.Zero;
            targetSerial = -1;
            oldSerial = -1;
            cancelNum = 0;
            cancelDef = 10;
            magnet = 50.0f;
            canceled = true;
            pointList.Clear();
        }

        public Vector2 position;            // 現在のポジション
        public Vector2 targetPosition;      // 移動目標ポジション
        public Vector2 lastVector;          // 最終移動ベクトル

        public int targetSerial;            // 目標検索最終シリアルナンバー
        public int oldSerial;               // 接近防止用シリアルナンバー

        /// <summary>
        /// Filled by other code and emptied at the end of every Update, so its contents only ever
        /// describe the current frame.
        /// </summary>
        public List<PointList> pointList = new List<PointList>();
        public int Target
        {
            // 目的値更新時に接近防止をリセット
            get { return targetSerial; }
            // Update writes targetSerial directly in several places, which leaves oldSerial
            // intact; only this setter clears it.
            set { oldSerial = -1; targetSerial = value; }
        }

        public float speed;
        public float cut;
        public float magnet;

        private bool canceled;              // 目標がキャンセルされたかどうかのフラグ
        private int cancelNum;              // キャンセルカウンタ
        /// <summary>
        /// Repeat delay for a held direction: while a target is set, a steady non-zero input is
        /// taken as a new move only once cancelNum exceeds this, which is after 11 updates at the
        /// default of 10.
        /// </summary>
        public int cancelDef;

        private double tick;                // 副作用無駄ディレイカウンタ

        /// <summary>
        /// 更新処理
        /// </summary>
        /// <param name="gameTime">ゲームの経過時間</param>
        public void Update(double gameTime)
        {
            // 無駄な副作用防止用ディレイカウンタ
            tick += gameTime;

            // 移動目標ベクトルの長さが0.3未満ならベクトルをキャンセル
            if (targetPosition.Length() < 0.3f)
            { 
                // Inputs shorter than 0.3 count as none; for example, (0.2, 0.2) has length about
                // 0.28 and is dropped.
                targetPosition = Vector2.Zero;
            }
            else
            {
                TempData.mouseUse = 0;
            }

            // 移動ベクトルがキャンセルされていたら、ベクトルを更新しておく
            if (targetPosition != Vector2.Zero && (canceled || cancelNum > cancelDef))
            {
                lastVector = targetPosition;
                canceled = false;
                cancelNum = 0;
            }
            // 移動ベクトルがなしならキャンセル状態にしておく
            else if (targetPosition == Vector2.Zero)
            {
                canceled = true;
                cancelNum = 0;
            }
            // 目標が設定されていたらキャンセルカウンタを進める
            else if (targetSerial >= 0)
            {
                cancelNum++;
            }

            // No move pending, so the cursor is pinned to its target point each frame, which
            // follows that point if it has moved.
            if (targetSerial >= 0 && lastVector == Vector2.Zero)
            {
                bool found = false;
                // ポイントリストから目標を大まかに接近
                foreach (var v in this.pointList)
                {
                    if (v.serial == targetSerial&&v.point.X > Setting.ScreenLeftSpace)
                    {
                        position = v.point;
                        found = true;
                        break;
                    }
                }

                // カーソル移動後にポイントが移動している可能性があるため、整合性が無かったらターゲットをキャンセル
                if (!found)
                {
                    // Target lost: the cursor adopts whatever point sits exactly on it, set
                    // through Target so that oldSerial is cleared too.
                    this.targetSerial = -1;
                    foreach (var v in this.pointList)
                    {
                        if (v.point == position)
                        {
                            this.Target = v.serial;
                            break;
                        }
                    }
                }
            }
            // 移動ベクトルがあったら、ポイントリストから角度と距離のハイパーボリックな判定により補正を決定
            else if (lastVector != Vector2.Zero)
            {
                float bestScore = 1000.0f;
                float dist = 10000.0f;
                PointList next = new PointList();
                foreach (var v in pointList)
                {
                    if (v.point.X > Setting.ScreenLeftSpace)
                    {
                        // Score is a direction penalty plus distance. For a unit lastVector, a
                        // point straight ahead and 200 away scores 200. One 100 away at 60 degrees
                        // scores 0.5*1000+100 = 600. Anything at 90 degrees or behind scores at
                        // least 1000 and can never beat the starting bestScore.
                        float score = (1.0f - Vector2.Dot(Vector2.Normalize(v.point - position), lastVector)) * 1000 + Vector2.Distance(position, v.point);
                        // Excluding oldSerial keeps the next move from picking the point the
                        // cursor last snapped to.
                        if (score < bestScore && v.serial != oldSerial)
                        {
                            dist = Vector2.Distance(position, v.point);
                            bestScore = score;
                            next = v;
                        }
                    }
                }

                // 補正対象ポイントが存在したら、カーソルを移動させる
                if (dist < 10000.0f)
                {
                    // 目標位置にカーソルが辿り着いたら
                    if (dist <= (this.magnet + 10.0f))
                    {
                        // Within magnet+10 (60 at the default magnet of 50), the move ends, the
                        // cursor snaps onto the point and Setting.SetMousePosition gets the same
                        // coordinates.
                        lastVector = Vector2.Zero;
                        position = next.point;
                        targetSerial = next.serial;
                        this.oldSerial = next.serial;// 接近防止
                        Setting.SetMousePosition((int)position.X, (int)position.Y);
                        Sound.PlaySE("CursorMagnet");
                    }
                    else
                    {
                        // Otherwise the cursor steps magnet pixels toward the candidate and
                        // lastVector is kept, so the search repeats next call. From 170 away, it
                        // goes to 120, 70 and 20, then snaps, as long as that point stays the
                        // best.
                        position += Vector2.Normalize(next.point - position) * magnet;
                        targetSerial = -1;
                    }
                }
                // 対象ポイントが無かったら
                else
                {
                    // No candidate lies in that direction, so the move ends and the cursor returns
                    // to its target point if that point is still listed.
                    lastVector = Vector2.Zero;
                    canceled = true;
                    cancelNum = 0;
                    // ターゲットが指定されていたら、ターゲット関係を確認して補正する
                    if (targetSerial >= 0)
                    {
                        bool found = false;
                        foreach (var v in pointList)
                        {
                            if (v.serial == targetSerial&&v.point.X > Setting.ScreenLeftSpace)
                            {
                                position = v.point;
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            targetSerial = -1;
                            foreach (var v in pointList)
                            {
                                if (v.point == position)
                                {
                                    Target = v.serial;
                                    break;
                                }
                            }
                            targetSerial = -1;
                        }
                    }
                }
            }
            pointList.Clear();
        }
    }
}
