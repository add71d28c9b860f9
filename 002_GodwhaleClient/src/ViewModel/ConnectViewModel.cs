/*
 * View model for the connect dialog. It seeds the server address and port from Global, fills in a
 * login name and thread count when the stored settings hold none, and validates the login name.
 * LoginName and ThreadNum read and write Global.Settings directly, so their edits land in the
 * shared settings. ServerAddress, ServerPort and ThreadNumMaximum live only in this object.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Ragnarok;
using Ragnarok.ObjectModel;
using Ragnarok.Utility;
using Ragnarok.Forms;
using WhaleLibrary;

namespace GodwhaleClient.ViewModel
{
	/// <summary>
	/// 対局だよ！クジラちゃんダイアログのモデルクラス
	/// </summary>
	public sealed class ConnectViewModel : NotifyObject
	{
		// 変数
		private static readonly Regex NameRegex =
			new Regex("^([a-zA-Z0-9_])+$");

		public ConnectViewModel()
		{
			ServerAddress = Global.ServerAddress;
			// The port is kept as text for the dialog's input field.
			ServerPort = Global.ServerPort.ToString();

			// ログイン名が空だったらランダムに名前を決める
			if (string.IsNullOrEmpty(LoginName))
			{
				// This gives names like kujira_42, which already satisfy NameRegex and are far
				// under 16 characters.
				LoginName = "kujira_" + MathEx.RandInt(0, 1000).ToString();
			}

			// CPUコア／論理CPU数を収集する
			int pscore = Platform.GetPhysicalCpuCores();
			int lcpu = DeviceInventory.CPUCount;

			// 確保可能スレッド数の上限をCPU数とする
			ThreadNumMaximum = lcpu;

			// スレッド数がゼロ (未設定) だったら最適なスレッド数を決定する
			if (ThreadNum == 0)
			{
				// 論理コア数が物理コア数の2倍ならコア数 x 1.5、それ以外はコア数 - 1
				int ts = lcpu == 2 * pscore ?
					(int)Math.Round(pscore * 1.5) :
					pscore - 1;
				// For 4 cores and 8 logical CPUs this gives round(6.0) = 6, and for 4 cores and 4
				// logical CPUs it gives 3. A single core gives 0, which Math.Max raises to 1.
				// Math.Round rounds halves to even, so 3 cores with 6 logical CPUs gives
				// round(4.5) = 4.
				ThreadNum = Math.Max(1, ts);
			}

			this.AddDependModel(Global.Settings);
		}

		/// <summary>
		/// サーバーアドレスを取得または設定する。
		/// </summary>
		public string ServerAddress
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// ポート番号を取得または設定します。
		/// </summary>
		public string ServerPort
		{
			get { return GetValue<string>(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// ログイン名を取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "AS_LoginName")]
		public string LoginName
		{
			get { return Global.Settings.AS_LoginName; }
			set { Global.Settings.AS_LoginName = value; }
		}

		/// <summary>
		/// スレッド数を取得または設定する。
		/// </summary>
		[DependOnProperty(typeof(Settings), "AS_ThreadNum")]
		public int ThreadNum
		{
			get { return Global.Settings.AS_ThreadNum; }
			set { Global.Settings.AS_ThreadNum = value; }
		}

		/// <summary>
		/// スレッド数の上限を取得する。
		/// </summary>
		public int ThreadNumMaximum
		{
			get { return GetValue<int>(); }
			private set { SetValue(value); }
		}

		/// <summary>
		/// ログイン名を検証します。
		/// </summary>
		public bool ValidateLoginName()
		{
			// The checks run in order. The regex needs at least one character, so an empty name
			// fails here. A valid but 17-character name fails the length test, and "unknown"
			// passes both earlier checks and is caught last.
			if (!NameRegex.IsMatch(LoginName))
			{
				DialogUtil.ShowError("ログイン名には英数字とアンダーバーしか使えません (-o-;)");
				return false;
			}
			else if (LoginName.Length > 16)
			{
				DialogUtil.ShowError("ログイン名は16文字以下に設定してください (-o-;)");
				return false;
			}
			else if (LoginName == "unknown")
			{
				DialogUtil.ShowError("名前を'unknown'にすることはできません (-o-;)");
				return false;
			}

			return true;
		}
	}
}
