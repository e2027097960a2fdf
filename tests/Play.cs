// What the tests are made with: a fresh engine and data folder for each test, run through the host.
using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public abstract class Play : IDisposable
    {
        protected readonly string Data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

        protected Play() { Runner.Echo = false; }

        /// <summary>Starts the game at a scene on this test's data folder, as `dotnet run --project host` does.</summary>
        protected void Start(string scene = "title", string lang = "en")
        {
            Common.StatusManager.IsBgmEnable = Common.StatusManager.IsVoiceEnable = BgmManager.IsPlayMusic = true;
            UnityEngine.Advertisements.Advertisement.NextResult = UnityEngine.Advertisements.ShowResult.Finished;
            Runner.Start(Data, lang, scene);
        }

        /// <summary>Runs host commands, one a line.</summary>
        protected void Do(params string[] lines) { foreach (var l in lines) Runner.Exec(l); }

        protected static bool Printed(string part) => Runner.Log.Any(l => l.Contains(part));
        protected static T Find<T>(string name) where T : Component => GameObject.Find(name)?.GetComponent<T>();

        public void Dispose()
        {
            Assert.Empty(Engine.Errors);
            Engine.Reset();
            try { Directory.Delete(Data, true); } catch (IOException) { }
        }
    }
}
