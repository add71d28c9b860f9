// The status bar element: login name, threads, participants, rank and NPS in one line.
using Ragnarok.Forms.Shogi.View;

namespace GodwhaleClient.View
{
	/// <summary>
	/// 参加状況を一行で表示するステータスバーです。
	/// </summary>
	public sealed class GLStatusBar : GLElement
	{
		public string LoginName { get { return GetValue<string>(); } set { SetValue(value); } }

		public int ThreadNum { get { return GetValue<int>(); } set { SetValue(value); } }

		/// <summary>参加者数</summary>
		public int ClientCount { get { return GetValue<int>(); } set { SetValue(value); } }

		/// <summary>順位</summary>
		public int GodwhaleRank { get { return GetValue<int>(); } set { SetValue(value); } }

		public double Nps { get { return GetValue<double>(); } set { SetValue(value); } }

		public double TotalNps { get { return GetValue<double>(); } set { SetValue(value); } }

		public override string Text =>
			$"{LoginName} ({ThreadNum}スレッド)  参加者 {ClientCount}人  順位 {GodwhaleRank}位  NPS {Nps:N0}  全体NPS {TotalNps:N0}";
	}
}
