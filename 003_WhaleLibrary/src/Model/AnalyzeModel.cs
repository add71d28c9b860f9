/*
 * Keeps a slot-indexed set of USI engines and copies each engine's think reports into the current
 * node of the global move tree as principal-variation entries. SetEngine grows the engine list and
 * the handler list together, unhooks the handler held for the slot's previous engine, and hooks a
 * new one that captures the slot index. Each incoming report overwrites the same slot of the
 * current node's PV list, and the graph is then refreshed.
 */
using Ragnarok;
using System;
using System.Collections.Generic;
using System.Linq;
using WhaleLibrary.Usi;
using WhaleLibrary.Usi.Engine;

namespace WhaleLibrary.Model
{
    public sealed class AnalyzeModel : Ragnarok.ObjectModel.NotifyObject
    {
        public AnalyzeModel()
        {
            engines = new List<UsiEngine>();
        }

        readonly List<UsiEngine> engines;
        readonly List<EventHandler<UsiThinkReportEventArgs>> handlers = new List<EventHandler<UsiThinkReportEventArgs>>();
        public List<UsiEngine> Engines { get { return engines; } }

        public void SetEngine(UsiEngine newEngine, int index)
        {
            if (index >= engines.Count())
            {
                engines.Resize(index + 1, null);
            }

            if (index >= handlers.Count())
            {
                handlers.Resize(index + 1, null);
            }

            // The lambda captures index so reports land in the matching slot; it is also stored in
            // handlers, because only that same delegate instance can later be unsubscribed.
            var handler = new EventHandler<UsiThinkReportEventArgs>((_, e) => engine_ThinkReportChanged(index, e));

            var old = engines[index];
            if (old != null && handlers[index] != null)
            {
                old.ThinkReportChanged -= handlers[index];
            }

            engines[index] = newEngine;
            handlers[index] = handler;

            if (newEngine != null)
            {
                newEngine.ThinkReportChanged += handler;
            }
        }

        void engine_ThinkReportChanged(int index, UsiThinkReportEventArgs e)
        {
            AddVariationInfo(index, e.AddedReport);
        }

        void AddVariationInfo(int index, UsiThinkReport report)
        {
            // Events whose AddedReport is null change nothing.
            if (report == null)
                return;

            var list = LibGlobal.NodeTree.CurrNode.PVInfoList;
            // Example: index 2 with a one-entry list resizes it to three entries, padding with
            // null, so slot 2 can be assigned.
            if (list.Count() < index + 1)
            {
                list.Resize(index + 1, null);
            }
            list[index] = new Ragnarok.Shogi.PVInfo()
            {
                Value = report.Score.Absolute.Value,
                MoveList = report.PVSeq,
            };
            LibGlobal.NodeTree.UpdateGraph();
        }
    }
}
