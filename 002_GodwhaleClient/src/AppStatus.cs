/*
 * Lists the client's progress states, from not joined through engine start, server connection and
 * waiting, to searching and idle. Each state has a display label, and AppNoneMode sets the status
 * to Initial.
 */
using Ragnarok.Utility;

namespace GodwhaleClient
{
	public enum AppStatus
	{
		[LabelDescription(Label="未参加")]
		Initial,

		[LabelDescription(Label="エンジン起動中")]
		EngineBooting,

		[LabelDescription(Label="サーバー接続試行中")]
		ServerConnecting,

		[LabelDescription(Label="対局待ち")]
		WaitingGame,

		[LabelDescription(Label="事前探索中")]
		InitialSearching,

		[LabelDescription(Label="探索中")]
		Searching,

		[LabelDescription(Label="探索停止中")]
		Idle,

		[LabelDescription(Label="事前探索停止中")]
		InitialIdle,
	}
}
