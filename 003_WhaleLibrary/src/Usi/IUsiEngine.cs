// What a thinking engine shows (name, kind, think reports) and the priority of a report.
using System;

namespace WhaleLibrary.Usi
{
    /// <summary>
    /// 思考報告を出すエンジンを表します。
    /// </summary>
    public interface IUsiEngine
    {
        string Name { get; }

        UsiEngineType EngineType { get; }

        event EventHandler<UsiThinkReportEventArgs> ThinkReportChanged;
    }

    /// <summary>
    /// 優先度付きの思考報告を表します。
    /// </summary>
    public interface IUsiPriority
    {
        int Priority { get; }

        long Nodes { get; }

        DateTime Timestamp { get; }
    }
}
