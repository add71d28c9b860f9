/*
 * View model for the main window's status figures. Client count, rank and the current and average
 * node speeds are notifying properties that other code sets, and ClearInfo zeroes them.
 */
using Ragnarok.ObjectModel;
using Ragnarok.Utility;
using Ragnarok.Forms;
using Ragnarok.Forms.Bindings;
using WhaleLibrary;

namespace GodwhaleClient.ViewModel
{
	public sealed class MainViewModel : NotifyObject
	{
		public MainViewModel()
		{
			this.AddDependModel(Global.Settings);
		}

		/// <summary>
		/// クライアントの総数を取得または設定します。
		/// </summary>
		public int TotalClientCount
		{
			get { return GetValue<int>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// 総合ランキングを取得または設定します。
		/// </summary>
		public int GodwhaleRank
		{
			get { return GetValue<int>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// 現在の思考速度 (単位:nodes/s)
		/// </summary>
		public double Nps
		{
			get { return GetValue<double>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// 平均思考速度(nodes/s)
		/// </summary>
		public double TotalNps
		{
			get { return GetValue<double>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// クォータ情報をクリアします。
		/// </summary>
		public void ClearInfo()
		{
			// The resets are passed to FormsUtil.UIProcess as one block. GodwhaleRank is not
			// reset.
			FormsUtil.UIProcess(() =>
			{
				TotalClientCount = 0;
				Nps = 0.0;
				TotalNps = 0.0;
			});
		}
	}
}
