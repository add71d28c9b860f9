// The dialog to join the distributed search: server address and port, login name and threads.
using System.Windows.Forms;
using Ragnarok.Forms.Bindings;
using GodwhaleClient.ViewModel;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;

namespace GodwhaleClient.View.Dialog
{
	/// <summary>
	/// 分散探索に参加するための接続ダイアログです。
	/// </summary>
	public partial class ConnectDialog : Form
	{
		private readonly BindingsCollection bindings;
		private readonly ConnectViewModel model;

		public ConnectDialog(ConnectViewModel model)
		{
			InitializeComponent();

			this.model = model;
			bindings = new BindingsCollection(this);
			// Maximum is set before the bindings because NumericUpDown throws when Value is set
			// above Maximum, which defaults to 100. Setting it first lets a ThreadNum above 100 be
			// shown.
			threadNumUpDown.Maximum = model.ThreadNumMaximum;
			bindings.Add(serverAddressTextBox, "Text", model, "ServerAddress");
			bindings.Add(serverPortTextBox, "Text", model, "ServerPort");
			bindings.Add(loginNameTextBox, "Text", model, "LoginName");
			bindings.Add(threadNumUpDown, "Value", model, "ThreadNum");
		}

		/// <summary>
		/// ログイン名が正しくないときはダイアログを閉じません。
		/// </summary>
		private void ConnectDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only closes with an OK result are checked; Cancel or the close box always close the
			// dialog.
			if (DialogResult == DialogResult.OK && !model.ValidateLoginName())
				e.Cancel = true;
		}
	}
}
