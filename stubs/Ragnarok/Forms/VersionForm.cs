// Stand-in for the maker's library (Ragnarok): a plain dialog showing the program's name and version.
using System.Windows.Forms;
using Ragnarok.Utility;

namespace Ragnarok.Forms
{
    public class VersionForm : Form
    {
        private readonly Label label = new Label { AutoSize = true, Padding = new Padding(12) };

        public VersionForm()
        {
            Text = "バージョン情報";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] { label, ok });
            Controls.Add(panel);
            AcceptButton = CancelButton = ok;
        }

        private AssemblyUtility.AssemblyAccessor accessor;

        /// <summary>The assembly whose title, version, description and copyright are shown.</summary>
        public AssemblyUtility.AssemblyAccessor AssemblyAccessor
        {
            get { return accessor; }
            set
            {
                accessor = value;
                label.Text = value == null ? "" : string.Format("{0}  version {1}\n\n{2}\n{3}",
                    value.Title, value.Version, value.Description, value.Copyright).TrimEnd();
                if (value != null) Text = value.Title + " のバージョン情報";
            }
        }
    }
}
