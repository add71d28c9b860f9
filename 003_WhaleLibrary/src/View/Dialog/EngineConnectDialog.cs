// The dialog that edits how an engine is started (program, working folder, arguments).
using System.Windows.Forms;
using WhaleLibrary.Usi;

namespace WhaleLibrary.View.Dialog
{
    /// <summary>
    /// エンジンの起動設定 (実行ファイル、作業フォルダ、引数) を編集するダイアログです。
    /// </summary>
    public partial class EngineConnectDialog : Form
    {
        public EngineConnectDialog(UsiConnectData connectData)
        {
            InitializeComponent();
            ViewUtil.InitializeForm(this);

            var data = connectData ?? new UsiConnectData();
            this.exeFilePathTextBox.Text = data.ExeFilePath;
            this.exeWorkingDirTextBox.Text = data.ExeWorkingDir;
            this.exeArgumentsTextBox.Text = data.ExeArguments;
        }

        /// <summary>
        /// 入力された起動設定を取得します。
        /// </summary>
        public UsiConnectData ConnectData
        {
            get
            {
                return new UsiConnectData(
                    this.exeFilePathTextBox.Text,
                    this.exeWorkingDirTextBox.Text,
                    this.exeArgumentsTextBox.Text);
            }
        }
    }
}
