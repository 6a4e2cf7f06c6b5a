/*
 * Times intervals keyed by integer id, keeping one Stopwatch per id in a static dictionary. Begin
 * starts or restarts the watch for an id, and End stops it and returns the elapsed milliseconds.
 * Entries are never removed, so each distinct id keeps its watch for the life of the process.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Innovation.FWK.Common.Util
{
    public static class MeasureUtil
    {
        private static Dictionary<int, Stopwatch> __watchMap = new Dictionary<int, Stopwatch>();

        public static void Begin(int id)
        {
            Stopwatch watch = null;
            if (__watchMap.ContainsKey(id))
            {
                watch = __watchMap[id];
                // Restart below resets the time, so each Begin/End pair that reuses an id measures
                // its own interval.
                if (watch.IsRunning) { watch.Stop(); }
            }
            else { watch = new Stopwatch(); __watchMap.Add(id, watch); }

            watch.Restart();
        }

        public static long End(int id)
        {
            // Returns -1 for an unknown id or a watch already stopped, so a second End after one
            // Begin yields -1.
            long result = -1;

            Stopwatch watch = null;
            if (__watchMap.ContainsKey(id))
            {
                watch = __watchMap[id];
                if (watch.IsRunning) { watch.Stop(); result = watch.ElapsedMilliseconds; }
            }

            return result;
        }
    }
}
