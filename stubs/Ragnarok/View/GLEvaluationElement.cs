// Stand-in for the maker's library (Ragnarok): the evaluation element and its image sets, without
// OpenGL. It shows the selected set's title and the value; a set whose type is a registered
// internal type runs that element type as its child.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ragnarok.Extra.Effect;
using Ragnarok.Forms.Input;
using Ragnarok.ObjectModel;
using Ragnarok.Shogi;

namespace Ragnarok.Forms.Shogi.View
{
    /// <summary>
    /// Information read from a folder's `info.txt` (`key=value` lines, UTF-8).
    /// </summary>
    public class InfoBase
    {
        public const string InfoFileName = "info.txt";

        public string DirectoryPath { get; private set; }
        public Dictionary<string, string> Values { get; private set; } = new Dictionary<string, string>();
        public string Title { get { return Get("title") ?? Path.GetFileName(DirectoryPath); } }

        public string Get(string key)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>One info per sub-folder of dir that has an info file, in folder-name order.</summary>
        public static List<T> ReadInfoDirectory<T>(string dir) where T : InfoBase, new()
        {
            if (!Directory.Exists(dir)) return new List<T>();
            return Directory.GetDirectories(dir).OrderBy(_ => _, StringComparer.Ordinal)
                .Where(_ => File.Exists(Path.Combine(_, InfoFileName)))
                .Select(_ =>
                {
                    var info = new T { DirectoryPath = _ };
                    foreach (var kv in File.ReadAllLines(Path.Combine(_, InfoFileName)).Select(l => l.Split(new[] { '=' }, 2)).Where(kv => kv.Length == 2))
                        info.Values[kv[0].Trim()] = kv[1].Trim();
                    return info;
                })
                .ToList();
        }
    }

    /// <summary>An evaluation image set: title=… and type=… (empty for a plain set).</summary>
    public class ImageSetInfo : InfoBase
    {
        public string Type { get { return Get("type") ?? ""; } }
    }

    public class GLEvaluationElement : GLElement
    {
        private readonly Dictionary<string, Type> internalTypes = new Dictionary<string, Type>();
        private ImageSetInfo runningSet;

        public GLEvaluationElement()
        {
            MaxValue = 9999;
            IsVisibleValue = true;
            ImageSetList = new List<ImageSetInfo>();
        }

        public int MaxValue { get { return GetValue<int>(); } set { SetValue(value); } }
        public List<ImageSetInfo> ImageSetList { get { return GetValue<List<ImageSetInfo>>(); } set { SetValue(value); } }
        public string ImageSetTitle { get { return GetValue<string>(); } set { SetValue(value); } }
        public bool IsVisibleValue { get { return GetValue<bool>(); } set { SetValue(value); } }
        public bool IsValueFullWidth { get { return GetValue<bool>(); } set { SetValue(value); } }
        public Score ProgrammableScore { get { return GetValue<Score>(); } set { SetValue(value); } }

        [DependOnProperty("ImageSetList")]
        [DependOnProperty("ImageSetTitle")]
        public ImageSetInfo SelectedImageSet
        {
            get { return ImageSetList == null ? null : ImageSetList.FirstOrDefault(_ => _.Title == ImageSetTitle); }
        }

        /// <summary>The shown value: the score (a mate counts as ±MaxValue) within ±MaxValue.</summary>
        [DependOnProperty("ProgrammableScore")]
        [DependOnProperty("MaxValue")]
        public int CurrentValue
        {
            get
            {
                var s = ProgrammableScore;
                if (s == null) return 0;
                var v = s.ScoreType == ScoreType.PointScore ? s.Value : (s.IsMateWin ? MaxValue : -MaxValue);
                return Math.Max(-MaxValue, Math.Min(MaxValue, v));
            }
        }

        /// <summary>
        /// Registers an element type for image sets whose type is name. It is created as
        /// `new T(ImageSetInfo imageSet, GLEvaluationElement parent)` when such a set is selected
        /// and runs as this element's child until another set is selected.
        /// </summary>
        public void AddInternalType(string name, Type type)
        {
            internalTypes[name] = type;
        }

        protected override void OnEnterFrame(EnterFrameEventArgs e)
        {
            base.OnEnterFrame(e);
            var set = SelectedImageSet;
            if (set == runningSet) return;
            runningSet = set;
            foreach (var child in Children.Where(_ => internalTypes.ContainsValue(_.GetType())).ToList()) Children.Remove(child);
            Type type;
            if (set != null && internalTypes.TryGetValue(set.Type, out type))
                Children.Add((GLElement)Activator.CreateInstance(type, set, this));
        }

        public override string Text
        {
            get
            {
                var title = SelectedImageSet != null ? SelectedImageSet.Title : "(評価値)";
                if (!IsVisibleValue) return title;
                var value = CurrentValue.ToString("+0;-0;0");
                if (IsValueFullWidth) value = new string(value.Select(c => (char)(c + 0xFEE0)).ToArray());
                return title + Environment.NewLine + value;
            }
        }

        /// <summary>Opens a plain dialog to pick the image set and the value display; parameter: the element.</summary>
        public static readonly ICommand OpenEvaluationSettingDialog = new RelayCommand(ExecuteOpenEvaluationSettingDialog);

        private static void ExecuteOpenEvaluationSettingDialog(object sender, ExecutedRelayEventArgs e)
        {
            var element = e.Parameter as GLEvaluationElement;
            if (element == null) throw new ArgumentNullException("parameter");
            using (var dialog = new Form { Text = "評価値の設定", FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, StartPosition = FormStartPosition.CenterParent })
            {
                var sets = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 240 };
                sets.Items.AddRange((element.ImageSetList ?? new List<ImageSetInfo>()).Select(_ => (object)_.Title).ToArray());
                sets.SelectedItem = element.ImageSetTitle;
                var visible = new CheckBox { Text = "評価値を表示する", AutoSize = true, Checked = element.IsVisibleValue };
                var fullWidth = new CheckBox { Text = "全角で表示する", AutoSize = true, Checked = element.IsValueFullWidth };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
                panel.Controls.AddRange(new Control[] { sets, visible, fullWidth, ok, cancel });
                dialog.Controls.Add(panel);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(element.GLContainer != null ? element.GLContainer.FindForm() : null) != DialogResult.OK) return;
                if (sets.SelectedItem != null) element.ImageSetTitle = (string)sets.SelectedItem;
                element.IsVisibleValue = visible.Checked;
                element.IsValueFullWidth = fullWidth.Checked;
            }
        }
    }
}
