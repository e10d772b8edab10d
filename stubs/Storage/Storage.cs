// Stand-in for XNA's Microsoft.Xna.Framework.Storage, which MonoGame does not have.
// Only the members StorageControl calls. The device is this machine's LocalApplicationData
// folder ($XDG_DATA_HOME or ~/.local/share on Linux); each container is a folder in it, and
// its files are ordinary files there.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    /// <summary>
    /// An asynchronous call that has already finished when it is returned.
    /// </summary>
    class CompletedResult : IAsyncResult
    {
        public object AsyncState { get; private set; }
        public object Value;
        readonly ManualResetEvent handle = new ManualResetEvent(true);
        public CompletedResult(object value, object state) { Value = value; AsyncState = state; }
        public WaitHandle AsyncWaitHandle { get { return handle; } }
        public bool CompletedSynchronously { get { return true; } }
        public bool IsCompleted { get { return true; } }
    }

    public sealed class StorageDevice
    {
        readonly string root;

        StorageDevice(string root) { this.root = root; }

        /// <summary>
        /// There is no device chooser here: the one device is picked at once and the callback runs.
        /// </summary>
        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
            var result = new CompletedResult(new StorageDevice(root), state);
            if (callback != null) callback(result);
            return result;
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((CompletedResult)result).Value;
        }

        public bool IsConnected
        {
            get { return Directory.Exists(root); }
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            var result = new CompletedResult(new StorageContainer(Path.Combine(root, displayName)), state);
            if (callback != null) callback(result);
            return result;
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((CompletedResult)result).Value;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        readonly string folder;

        internal StorageContainer(string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
        }

        public string[] GetFileNames(string searchPattern)
        {
            string[] names = Directory.GetFiles(folder, searchPattern);
            for (int i = 0; i < names.Length; i++) names[i] = Path.GetFileName(names[i]);
            Array.Sort(names, StringComparer.Ordinal);
            return names;
        }

        public bool FileExists(string file) { return File.Exists(Path.Combine(folder, file)); }

        public Stream OpenFile(string file, FileMode mode, FileAccess access)
        {
            return File.Open(Path.Combine(folder, file), mode, access);
        }

        public Stream CreateFile(string file) { return File.Create(Path.Combine(folder, file)); }

        public void DeleteFile(string file) { File.Delete(Path.Combine(folder, file)); }

        public void Dispose() { }
    }
}
