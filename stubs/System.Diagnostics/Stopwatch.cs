// Stand-in for System.Diagnostics.Stopwatch, compiled into the game (src/Game.csproj) so that the game's
// stage clock follows the engine's unscaled clock (Time.realtimeSinceStartup), which runs on during a
// pause as the wall clock does, and not the wall clock that the host's frames outrun.
namespace System.Diagnostics
{
    internal sealed class Stopwatch
    {
        double start, elapsed;
        public bool IsRunning { get; private set; }
        public TimeSpan Elapsed => TimeSpan.FromSeconds(elapsed + (IsRunning ? UnityEngine.Time.realtimeSinceStartup - start : 0));
        public void Start() { if (IsRunning) return; start = UnityEngine.Time.realtimeSinceStartup; IsRunning = true; }
        public void Stop() { elapsed = Elapsed.TotalSeconds; IsRunning = false; }
        public void Reset() { elapsed = 0; IsRunning = false; }
    }
}
