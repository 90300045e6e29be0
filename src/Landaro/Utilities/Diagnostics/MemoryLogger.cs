/*
 * Measures the cost of one action. ActionBefore snapshots private memory, total CPU time and a
 * stopwatch timestamp, and Tag can add key/value pairs to that state. ActionAfter, which needs the
 * state ActionBefore returned, takes the same readings again, works out a CPU percentage and a tag
 * string, and passes them to Log. Log fills a LandaroLogMemory record with process, GC, handle,
 * thread and open-form figures, and any exception is swallowed.
 */
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
namespace Landaro.Utilities.Diagnostics
{
    public static class RuntimeMemoryLogger
{
    public static RuntimeActionState ActionBefore()
    {
        var p = Process.GetCurrentProcess();
        return new RuntimeActionState
        {
            MemBefore = p.PrivateMemorySize64,
            CpuBefore = p.TotalProcessorTime,
            WallBefore = Stopwatch.GetTimestamp()
        };
    }

    public static void ActionAfter(string actionName, RuntimeActionState state)
    {
        var p = Process.GetCurrentProcess();

        long memAfter = p.PrivateMemorySize64;
        TimeSpan cpuAfter = p.TotalProcessorTime;
        long wallAfterTicks = Stopwatch.GetTimestamp();

        // Beregn wall time i ms
        double wallMs = (wallAfterTicks - state.WallBefore) * 1000.0 / Stopwatch.Frequency;

        // CPU tid i ms, beregn pct
        double cpuMs = (cpuAfter - state.CpuBefore).TotalMilliseconds;
        // TotalProcessorTime adds up time on all cores, so the percentage can go above 100: 150 ms
        // of CPU over 100 ms of wall time gives 150. A zero wall time gives 0 rather than dividing
        // by zero.
        int cpuPct = wallMs > 0
            ? (int)((cpuMs / wallMs) * 100.0)
            : 0;

        // Samle tags til string
        string tagString = state.Tags.Count == 0
            ? null
            : string.Join(";", state.Tags.Select(k => $"{k.Key}={k.Value}"));

        Log(actionName, state.MemBefore, memAfter, cpuPct, tagString);
    }

    public static void Tag(RuntimeActionState state, string key, object value)
    {
        // A null state or key is ignored silently. If the same key is set twice, the later value
        // replaces the earlier one.
        if (state == null || key == null) return;
        state.Tags[key] = value?.ToString();
    }

    public sealed class RuntimeActionState
    {
        public long MemBefore;
        public TimeSpan CpuBefore;
        public long WallBefore;
        public Dictionary<string, string> Tags = new Dictionary<string, string>();
    }
    public static void Log(
        string action,
        long beforeBytes,
        long afterBytes,
        int cpuPercent,
        string tagString)
    {
        try
        {
            var p = Process.GetCurrentProcess();
            var ctx = new LandaroLogMemory();

            ctx.logged_at = DateTime.Now;
            ctx.process_id = p.Id;
            ctx.process_start_time = p.StartTime;
            ctx.action_name = action;

            // Integer division truncates, so 1,572,864 bytes (1.5 MB) is recorded as 1.
            ctx.private_mb = (int)(afterBytes / 1024L / 1024L);
            // Passing false reads the managed heap without forcing a collection first, so the
            // figure can include garbage that has not yet been collected.
            ctx.gc_heap_mb = (int)(GC.GetTotalMemory(false) / 1024L / 1024L);
            ctx.handle_count = p.HandleCount;
            ctx.thread_count = p.Threads.Count;
            ctx.mdi_form_count = Application.OpenForms.Count;
            // The delta truncates toward zero, so a change under 1 MB in either direction shows as
            // 0. A shrinking process gives a negative value.
            ctx.delta_mb = (int)((afterBytes - beforeBytes) / 1024L / 1024L);

            ctx.cpu_procent = cpuPercent;
            ctx.tags = tagString;
        }
        catch
        {
            // Logging må aldrig vælte appen
        }
    }

}

}
