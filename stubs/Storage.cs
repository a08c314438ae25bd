// Stand-in for XNA 4.0's Microsoft.Xna.Framework.Storage, which MonoGame does not have.
// A "device" is one folder on this machine: $XBOX_STORAGE_DIR if set, else the user's local
// application-data folder. Each container is a sub-folder named after the game. The selector
// and the container open at once and call back on the calling thread.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        public static string Folder = Environment.GetEnvironmentVariable("XBOX_STORAGE_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "XBOX_Platforming_Test");

        private readonly string root;

        // The folder is made once, as a device that is plugged in; a folder removed later is a
        // pulled device.
        static StorageDevice()
        {
            try { Directory.CreateDirectory(Folder); } catch (Exception) { }
        }

        private StorageDevice(string root)
        {
            this.root = root;
        }

        /// <summary>The folder still exists and can be written to.</summary>
        public bool IsConnected
        {
            get { return Writable(root); }
        }

        public static IAsyncResult BeginShowSelector(AsyncCallback callback, object state)
        {
            return Complete(Writable(Folder) ? new StorageDevice(Folder) : null, callback, state);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((Result)result).Value;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            return Complete(new StorageContainer(Path.Combine(root, displayName)), callback, state);
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            StorageContainer container = (StorageContainer)((Result)result).Value;
            Directory.CreateDirectory(container.Path);
            return container;
        }

        private static bool Writable(string folder)
        {
            try
            {
                string probe = System.IO.Path.Combine(folder, ".probe");
                File.WriteAllText(probe, "");
                File.Delete(probe);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static IAsyncResult Complete(object value, AsyncCallback callback, object state)
        {
            Result result = new Result(value, state);
            if (callback != null)
                callback(result);
            return result;
        }

        private sealed class Result : IAsyncResult
        {
            public readonly object Value;
            private readonly object state;

            public Result(object value, object state)
            {
                Value = value;
                this.state = state;
            }

            public object AsyncState { get { return state; } }
            public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        public readonly string Path;

        internal StorageContainer(string path)
        {
            Path = path;
        }

        public bool FileExists(string file)
        {
            return File.Exists(System.IO.Path.Combine(Path, file));
        }

        public Stream OpenFile(string file, FileMode mode)
        {
            return File.Open(System.IO.Path.Combine(Path, file), mode);
        }

        public Stream CreateFile(string file)
        {
            return File.Create(System.IO.Path.Combine(Path, file));
        }

        public void DeleteFile(string file)
        {
            File.Delete(System.IO.Path.Combine(Path, file));
        }

        public void Dispose()
        {
        }
    }
}
