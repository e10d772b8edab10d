/*
 * Keeps a StorageDevice and reads and writes save slots, screenshots and a property file in one
 * named container. SelectStorage either refreshes slot dates on a connected device or opens the
 * device selector, whose callback stores the device and refreshes dates. GetFileDates fills
 * fileDate from the tick count embedded in each slot's file name and raises storageFlag; load and
 * save lower that flag on entry and raise it again when they finish on a connected device. Game
 * data is XML run through a symmetric cipher, and property data is plain XML. Each call opens the
 * container synchronously and disposes it itself.
 */
using System;
using Microsoft.Xna.Framework.Storage;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Maison
{
    public class StorageControl
    {
        /// <summary>
        /// Set true by GetFileDates once fileDate is fresh; cleared when selection, loading or
        /// saving begins.
        /// </summary>
        public bool storageFlag = false;                                            // 格納場所の要求フラグ
        public bool storageSelect = false;                                          // 格納場所の要求終了フラグ
        /// <summary>
        /// One entry per slot from 0 to ContainerNum; DateTime.MinValue marks an empty slot.
        /// </summary>
        public DateTime[] fileDate = new DateTime[Setting.ContainerNum + 1];        // セーブデータの日付データ
        public StorageDevice storageDevice;                                         // 格納場所に対するデバイス
                  
        /// <summary>
        /// 格納場所を選択
        /// </summary>
        /// <param name="playerindex"></param>
        public void SelectStorage(PlayerIndex? playerindex)
        {
            // 状態の初期化
            storageFlag = false;

            // デバイスが無効ならキック
            if (storageDevice == null || !storageDevice.IsConnected)
            {
                // The device is cleared first, so while the selector is open every other method
                // sees no device and does nothing.
                storageDevice = null;
                try
                {
                    // Selection finishes asynchronously in GetStorageDevice. If the selector fails
                    // to open, storageDevice stays null and storageFlag stays false.
                    StorageDevice.BeginShowSelector((PlayerIndex)playerindex, new AsyncCallback(GetStorageDevice), null);
                }
                catch (Exception e)
                {
                    return;
                }
            }
            else if (storageDevice != null && storageDevice.IsConnected)
            {
                GetFileDates();
            }
        }

        /// <summary>
        /// 格納場所を獲得するコールバック
        /// </summary>
        /// <param name="result"></param>
        public void GetStorageDevice(IAsyncResult result)
        {
            // Runs as the selector's callback; if no usable device is picked, storageFlag stays
            // false.
            storageDevice = StorageDevice.EndShowSelector(result);
            // 格納場所の獲得に成功ならフラグ操作
            if (storageDevice != null && storageDevice.IsConnected)
            {
                GetFileDates();
            }
            storageSelect = false;
        }

        /// <summary>
        /// セーブデータの日付をゲットする
        /// </summary>
        private void GetFileDates()
        {
            IAsyncResult result1 =
                storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);
            // Blocks the calling thread until the container is open; the other methods open it the
            // same way.
            result1.AsyncWaitHandle.WaitOne();
            StorageContainer container = storageDevice.EndOpenContainer(result1);
            result1.AsyncWaitHandle.Close();
            for (int i = 0; i < Setting.ContainerNum + 1; i++)
            {
                // Slot 3 matches S03_*. The text between the first and second underscore is parsed
                // as DateTime ticks, which SaveGameData writes straight after the first
                // underscore; long.Parse throws if that field holds anything else.
                string[] names = container.GetFileNames("S" + i.ToString("00") + "_*");
                if (names.Length > 0)
                {
                    fileDate[i] = new DateTime(long.Parse(names[0].Split('_')[1]));
                }
                else
                {
                    fileDate[i] = DateTime.MinValue;
                }
            }
            container.Dispose();
            storageSelect = false;
            storageFlag = true;
        }

        /// <summary>
        /// スクリーンショットをゲットする
        /// </summary>
        /// <param name="slot"></param>
        /// <param name="gd"></param>
        /// <returns></returns>
        public Texture2D GetScreenShot(int slot, GraphicsDevice gd)
        {
            Texture2D ret = null;
            if (storageDevice != null && storageDevice.IsConnected)
            {
                IAsyncResult result1 =
                storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);
                result1.AsyncWaitHandle.WaitOne();
                StorageContainer container = storageDevice.EndOpenContainer(result1);
                result1.AsyncWaitHandle.Close();

                // No device, no file or an image that can't be decoded all give null; the caller
                // owns any texture returned.
                if (container.FileExists("S" + slot.ToString("00") + ".png"))
                {
                    Stream stream = container.OpenFile("S" + slot.ToString("00") + ".png", FileMode.OpenOrCreate, FileAccess.Read);
                    try
                    {
                        ret = Texture2D.FromStream(gd, stream);
                    }
                    catch (Exception e)
                    {
                        ret = null;
                    }
                    stream.Close();
                }
                container.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// 資産ファイルの読み込み
        /// </summary>
        public void LoadPropertyData()
        {
            if (storageDevice != null && storageDevice.IsConnected)
            {
                IAsyncResult result1 =
                storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);
                result1.AsyncWaitHandle.WaitOne();
                StorageContainer container = storageDevice.EndOpenContainer(result1);
                result1.AsyncWaitHandle.Close();

                try
                {
                    // A missing file leaves MyProperty as it was.
                    if (container.FileExists(Setting.PropertyDataName))
                    {
                        var serializer = new System.Xml.Serialization.XmlSerializer(typeof(PropertyData));
                        Stream stream = container.OpenFile(Setting.PropertyDataName, FileMode.OpenOrCreate, FileAccess.Read);
                        try
                        {
                            Maison.MyProperty = (PropertyData)serializer.Deserialize(stream);
                        }
                        finally
                        {
                            // A malformed file still releases the stream and the container.
                            stream.Close();
                        }
                    }
                }
                finally
                {
                    container.Dispose();
                }
            }
        }

        /// <summary>
        /// 資産ファイルの書き込み
        /// </summary>
        public void SavePropertyData()
        {
            if (storageDevice != null && storageDevice.IsConnected)
            {
                IAsyncResult result1 =
                storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);
                result1.AsyncWaitHandle.WaitOne();
                StorageContainer container = storageDevice.EndOpenContainer(result1);
                result1.AsyncWaitHandle.Close();

                if (container.FileExists(Setting.PropertyDataName))
                {
                    // Deleting first means the new XML replaces the old file entirely.
                    container.DeleteFile(Setting.PropertyDataName);
                }
                Stream stream = container.CreateFile(Setting.PropertyDataName);
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(PropertyData));
                serializer.Serialize(stream, Maison.MyProperty);
                stream.Close();              
                container.Dispose();
            }
        }

        /// <summary>
        /// ゲームデータの読み込み
        /// </summary>
        /// <param name="slot">セーブデータ番号</param>
        public void LoadGameData(int slot)
        {
            storageFlag = false;
            if (storageDevice != null && storageDevice.IsConnected)
            {
                IAsyncResult result1 =
                storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);
                result1.AsyncWaitHandle.WaitOne();
                StorageContainer container = storageDevice.EndOpenContainer(result1);
                result1.AsyncWaitHandle.Close();

                try
                {
                    // Only the first file matching the slot is read. With none, nothing is loaded,
                    // but the dates are still refreshed.
                    string[] names = container.GetFileNames("S" + slot.ToString("00") + "_*");
                    if (names.Length > 0)
                    {
                        var serializer = new System.Xml.Serialization.XmlSerializer(typeof(GameData));
                        Stream stream = container.OpenFile(names[0], FileMode.OpenOrCreate, FileAccess.Read);

                        SymmetricAlgorithm Algorithm = new RijndaelManaged();
                    
                        // Decrypts with Setting.SaKey and SaIV, which must match the encryptor in
                        // SaveGameData.
                        using (var dec = Algorithm.CreateDecryptor(Setting.SaKey, Setting.SaIV))
                        using (var cs = new CryptoStream(stream, dec, CryptoStreamMode.Read))
                        {
                            var loadData = (GameData)serializer.Deserialize(cs);
                            // MyGameData stays the same object; only the listed members are
                            // replaced, and viewMoney is synced to the loaded money.
                            Maison.MyGameData.mansion = loadData.mansion;                       // 各データブロックをグローバル変数に展開
                            Maison.MyGameData.maouData = loadData.maouData;
                            Maison.MyGameData.agents = loadData.agents;
                            Maison.MyGameData.addAgents = loadData.addAgents;
                            Maison.MyGameData.eventLog = loadData.eventLog;
                            Maison.MyGameData.eventDatas = loadData.eventDatas;
                            Maison.MyGameData.InGameErasedMonster = loadData.InGameErasedMonster;

                            Maison.TempData.viewMoney = loadData.mansion.money;
                        }
                        // ClearData, CalkMonsterSpawn and CheckLoadedData run after the copy, in
                        // that order, and only when a file was found.
                        Maison.TempData.ClearData();
                        Maison.TempData.CalkMonsterSpawn();
                        stream.Close();
                        Maison.MyGameData.maouData.CheckLoadedData();
                    }
                }
                finally
                {
                    // A save that fails to decrypt or read still releases the container.
                    container.Dispose();
                }
                // Reached only if loading didn't throw; it is what sets storageFlag back to true.
                GetFileDates();
            }
        }

        /// <summary>
        /// ゲームデータの書き込み
        /// </summary>
        /// <param name="slot">セーブデータ番号</param>
        /// <param name="renderTarget">スクリーンショット格納用レンダーターゲット</param>
        public void SaveGameData(int slot, RenderTarget2D renderTarget = null)
        {
            // 状態初期化
            storageFlag = false;
            if (storageDevice != null && storageDevice.IsConnected)
            {
                IAsyncResult result1 =
                storageDevice.BeginOpenContainer(Setting.ContainerName, null, null);
                result1.AsyncWaitHandle.WaitOne();
                StorageContainer container = storageDevice.EndOpenContainer(result1);
                result1.AsyncWaitHandle.Close();

                // Names carry the save time, so the old slot file is deleted first; otherwise a
                // new save would leave two files for the slot.
                string[] names = container.GetFileNames("S" + slot.ToString("00") + "_*");
                if (names.Length > 0)
                {
                    container.DeleteFile(names[0]);
                }
                // The name is S, the two-digit slot, an underscore, the current ticks, then
                // SaveDataName, so slot 2 starts with S02_ followed by the ticks that GetFileDates
                // parses.
                Stream stream = container.CreateFile("S" + slot.ToString("00") + "_" + DateTime.Now.Ticks + Setting.SaveDataName);
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(GameData));
                
                SymmetricAlgorithm Algorithm = new RijndaelManaged();

                using (var enc = Algorithm.CreateEncryptor(Setting.SaKey, Setting.SaIV))
                using (var cs = new CryptoStream(stream, enc, CryptoStreamMode.Write))
                {
                    // The whole of MyGameData is written, though LoadGameData copies back only
                    // some members. Disposing the CryptoStream before stream.Close writes the
                    // final padded block.
                    serializer.Serialize(cs, Maison.MyGameData);
                }

                stream.Close();
                
                // スクリーンショットの生成と格納
                if (renderTarget != null)
                {
                    stream = container.CreateFile("S" + slot.ToString("00") + ".png");
                    try
                    {
                        // The thumbnail is 0.4414 of the screen size, for example 564×317 for a
                        // 1280×720 screen; an exception while writing it is ignored.
                        renderTarget.SaveAsPng(stream, (int)(Setting.ScreenWidth * 0.4414), (int)(Setting.ScreenHeight * 0.4414));
                    }
                    catch (Exception e)
                    {
                    }
                    stream.Close();

                    // The container is closed before SavePropertyData and GetFileDates, which each
                    // open it again; GetFileDates is what raises storageFlag on this path.
                    container.Dispose();

                    SavePropertyData();
                    // 最後にセーブ日付の更新
                    GetFileDates();
                }
                else
                {
                    // Without a screenshot, property data isn't saved and fileDate isn't re-read;
                    // storageFlag is set directly.
                    container.Dispose();
                    storageFlag = true;
                }
            }
        }
    }
}
