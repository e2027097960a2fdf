// Stand-in for the NCMB cloud file store (NCMBFile, NCMBQuery, NCMBException): a small working
// replacement that keeps the files in the folder NCMB/ under persistentDataPath, with an index of their
// names in the order they were saved (its createDate). Every call answers through its callback on the
// main thread at the next frame; a missing file or a folder that can't be written answers an NCMBException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace NCMB
{
    public delegate void NCMBCallback(NCMBException error);
    public delegate void NCMBGetFileCallback(byte[] data, NCMBException error);
    public delegate void NCMBQueryCallback<T>(List<T> objects, NCMBException error);

    public partial class NCMBException : Exception
    {
        public NCMBException(Exception cause) : base(cause.Message, cause) { }
    }

    public partial class NCMBFile
    {
        readonly string fileName;
        readonly byte[] fileData;

        public NCMBFile(string fileName, byte[] fileData)
        {
            this.fileName = fileName;
            this.fileData = fileData;
        }

        internal NCMBFile(string fileName) : this(fileName, null) { }

        internal static string Folder => Path.Combine(Application.persistentDataPath, "NCMB");
        internal static string Index => Path.Combine(Folder, "createDate.txt");

        /// <summary>The saved names, oldest first.</summary>
        internal static List<string> Saved() => Path.Exists(Index) ? File.ReadAllLines(Index).ToList() : new List<string>();

        public static NCMBQuery<NCMBFile> GetQuery() => new NCMBQuery<NCMBFile>(() => Saved().Select(n => new NCMBFile(n)).ToList());

        /// <summary>Stores the data under its name; saving a name again replaces it and makes it the newest.</summary>
        public void SaveAsync(NCMBCallback callback)
        {
            NCMBException error = Store.Try(() =>
            {
                Directory.CreateDirectory(Folder);
                File.WriteAllBytes(Path.Combine(Folder, fileName), fileData);
                var names = Saved();
                names.Remove(fileName);
                names.Add(fileName);
                File.WriteAllLines(Index, names);
            });
            Store.Answer(() => callback(error));
        }

        public void FetchAsync(NCMBGetFileCallback callback)
        {
            byte[] data = null;
            NCMBException error = Store.Try(() => data = File.ReadAllBytes(Path.Combine(Folder, fileName)));
            Store.Answer(() => callback(data, error));
        }
    }

    public partial class NCMBQuery<T>
    {
        readonly Func<List<T>> source;
        bool newestFirst;

        internal NCMBQuery(Func<List<T>> source) { this.source = source; }

        public int Skip { get; set; }
        public int Limit { get; set; } = 100;

        /// <summary>Only createDate is kept, so any key sorts by it.</summary>
        public NCMBQuery<T> OrderByDescending(string key)
        {
            newestFirst = true;
            return this;
        }

        public void FindAsync(NCMBQueryCallback<T> callback)
        {
            List<T> found = null;
            NCMBException error = Store.Try(() =>
            {
                var all = source();
                if (newestFirst) all.Reverse();
                found = all.Skip(Skip).Take(Limit).ToList();
            });
            Store.Answer(() => callback(error == null ? found : null, error));
        }
    }

    static class Store
    {
        internal static NCMBException Try(Action work)
        {
            try { work(); return null; }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException) { return new NCMBException(e); }
        }

        /// <summary>Runs the callback on the main thread at the next frame.</summary>
        internal static void Answer(Action callback)
        {
            int frame = Engine.frameCount;
            void Run()
            {
                if (Engine.frameCount <= frame) { Engine.Later(0f, Run); return; }
                try { callback(); }
                catch (Exception e) { Engine.LogException(e); }
            }
            Engine.Later(0f, Run);
        }
    }
}
