// The dialog that edits an engine's options and sends them to it.
using System;
using System.Linq;
using System.Windows.Forms;
using WhaleLibrary.Usi;
using WhaleLibrary.Usi.Engine;

namespace WhaleLibrary.View.Dialog
{
    /// <summary>
    /// エンジンのオプションを編集し、OKでエンジンに送るダイアログです。
    /// </summary>
    public partial class EngineSettingDialog : Form
    {
        /// <summary>
        /// The engine passed to Initialize; ApplyOptions sends changed options to it.
        /// </summary>
        private UsiEngine engine;

        public EngineSettingDialog()
        {
            InitializeComponent();
            ViewUtil.InitializeForm(this);
        }

        /// <summary>
        /// エンジンのオプションを一覧に表示します。ボタン型のオプションは編集しません。
        /// </summary>
        public void Initialize(UsiEngine engine)
        {
            this.engine = engine;
            this.Text = engine.Name + " の設定";
            this.optionGrid.Rows.Clear();
            // Null and Button options have no editable value, so they get no row. Each row's Tag
            // keeps its UsiOption so ApplyOptions can map the edited cell back to it.
            foreach (var option in engine.OptionList.Where(_ => _.OptionType != UsiOptionType.Null && _.OptionType != UsiOptionType.Button))
            {
                var index = this.optionGrid.Rows.Add(option.Description, option.Value);
                this.optionGrid.Rows[index].Tag = option;
            }
        }

        /// <summary>
        /// 変更された値をオプションに設定し、エンジンに送ります。
        /// </summary>
        private void ApplyOptions()
        {
            foreach (DataGridViewRow row in this.optionGrid.Rows)
            {
                // Every row comes from Initialize with a Tag set, because the grid does not let
                // the user add rows.
                var option = (UsiOption)row.Tag;
                // An empty cell becomes an empty string. A value equal to the current one is
                // skipped, so only edited options are sent.
                var value = Convert.ToString(row.Cells[1].Value) ?? string.Empty;
                if (value == option.Value)
                    continue;

                // The new value is stored with SetDefault, and setoption is sent only when the
                // engine is a UsiComputerEngine.
                option.SetDefault(value);
                (this.engine as UsiComputerEngine)?.SendSetOption(option);
            }
        }

        /// <summary>
        /// The dialog closes with OK only if every option was applied. On an exception the error is
        /// shown and the dialog stays open, and any options applied before the failure remain
        /// changed.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                ApplyOptions();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LibGlobal.ShowError(ex, "オプションの設定に失敗しました。");
            }
        }
    }
}
