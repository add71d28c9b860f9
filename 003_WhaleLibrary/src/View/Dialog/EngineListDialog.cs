// The dialog that edits the list of registered engines.
using System;
using System.Windows.Forms;
using WhaleLibrary.Model;
using WhaleLibrary.Usi.Engine;
using WhaleLibrary.ViewModel;

namespace WhaleLibrary.View.Dialog
{
    /// <summary>
    /// 登録した思考エンジンの一覧を編集するダイアログです。変更はすぐに保存されます。
    /// </summary>
    public partial class EngineListDialog : Form
    {
        /// <summary>
        /// The engine list loaded from a new EngineSettingsBase. After an engine is started,
        /// UpdateData is called on it directly to store the engine's name and options.
        /// </summary>
        private readonly EngineListModel listModel;
        /// <summary>
        /// Wraps listModel and supplies the list shown here, adding and removing entries, and
        /// starting the engine for an entry.
        /// </summary>
        private readonly EngineListDialogModel model;

        public EngineListDialog()
        {
            InitializeComponent();
            ViewUtil.InitializeForm(this);

            this.listModel = new EngineListModel(new EngineSettingsBase());
            this.model = new EngineListDialogModel(this.listModel);
            UpdateList();
        }

        private void UpdateList()
        {
            // Rebuilds the items and keeps the selection where it can. For example, with three
            // items and index 2 selected, removing one leaves two, and Min(2, 1) selects index 1.
            // An empty list or no selection gives -1, which means no selection.
            var index = this.engineListBox.SelectedIndex;
            this.engineListBox.Items.Clear();
            foreach (var data in this.model.EngineDataList)
            {
                this.engineListBox.Items.Add(data);
            }
            this.engineListBox.SelectedIndex = Math.Min(index, this.engineListBox.Items.Count - 1);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // A null argument makes the dialog start from an empty UsiConnectData.
            using (var dialog = new EngineConnectDialog(null))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                // If adding fails, the error is shown and the list is still refreshed below.
                try
                {
                    this.model.AddEngine(dialog.ConnectData);
                }
                catch (Exception ex)
                {
                    LibGlobal.ShowError(ex, "エンジンの追加に失敗しました。");
                }
            }
            UpdateList();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // Without a selection there is nothing to remove.
            if (this.engineListBox.SelectedIndex < 0)
                return;

            this.model.RemoveEngine(this.engineListBox.SelectedIndex);
            UpdateList();
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            var index = this.engineListBox.SelectedIndex;
            if (index < 0)
                return;

            var data = this.model.EngineDataList[index];
            using (var dialog = new EngineConnectDialog(data.ConnectData))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The entry gets the new settings before CreateEngine runs, so the engine starts
                // with them. Cancel returns above and leaves the entry unchanged.
                data.ConnectData = dialog.ConnectData;
            }

            // 新しい起動設定でエンジンを起動し、名前とオプションを読み直して保存します。
            using (var engine = this.model.CreateEngine(index))
            {
                // A null engine leaves the stored name and options as they were; a created engine
                // is disposed when the block ends.
                if (engine != null)
                    this.listModel.UpdateData(engine as UsiComputerEngine);
            }
            UpdateList();
        }

        private void settingButton_Click(object sender, EventArgs e)
        {
            // Both the engine and the dialog are disposed at the end of the block, including the
            // early return when no engine could be created.
            using (var engine = this.model.CreateEngine(this.engineListBox.SelectedIndex))
            using (var dialog = new EngineSettingDialog())
            {
                if (engine == null)
                    return;

                dialog.Initialize(engine);
                // Only OK stores the engine's options in the list model; the dialog has already
                // sent the changed options to the engine.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.listModel.UpdateData(engine as UsiComputerEngine);
            }
        }
    }
}
