using System;
using System.Linq;

namespace WhaleLibrary.Usi
{
	/// <summary>
	/// USI思考報告に優先度の機能を組み込んだ、制限順序で使用するクラスです。
	/// 優先順位はMultiPVを元に設定します。
	/// </summary>
	public sealed class UsiPriorityReport : IUsiPriority
	{
		public UsiPriorityReport(int index, UsiThinkReport report)
		{
			Report = report;
			EngineIndex = index;
			Priority = Math.Max(0, report.MultiPV - 1);
		}

		public UsiPriorityReport Clone()
		{
			return (UsiPriorityReport)this.MemberwiseClone();
		}

		/// <summary>
		/// USI思考報告を保持します。
		/// </summary>
		public UsiThinkReport Report { get; set; }

		/// <summary>
		/// 対象のエンジンのインデックスを取得または設定します。
		/// </summary>
		public int EngineIndex { get; set; }

		/// <summary>
		/// 優先順位を取得または設定します。
		/// </summary>
		public int Priority { get; set; }

		/// <summary>
		/// ノード数を取得します。
		/// </summary>
		public long Nodes { get { return Report.Nodes; } }

		/// <summary>
		/// 記録時刻を取得します。
		/// </summary>
		public DateTime Timestamp { get { return Report.Timestamp; } }
	}
}
