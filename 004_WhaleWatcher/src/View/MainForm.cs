/*
 * Main window that hosts an OpenGL container showing a shogi board, two evaluation gauges and a
 * background, and wires menus, toolbar buttons and view-model properties to them. The constructor
 * must run InitializeComponent before InitializeElement, because the elements are added to
 * glContainer, and InitializeElement before BindMenuCommands and Bind, because both use the
 * elements. After construction the form is driven by the global frame timer: each tick advances
 * animations and usually renders, and the subscription is removed in OnClosed. Keyboard shortcuts
 * and file drag-and-drop feed the same library commands that the menus use.
 */
namespace WhaleWatcher.View {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Ragnarok;
    using Ragnarok.Extra.Effect;
    using Ragnarok.Forms;
    using Ragnarok.Forms.Bindings;
    using Ragnarok.Forms.Input;
    using Ragnarok.Forms.Shogi.View;
    using Ragnarok.Forms.Utility;
    using Ragnarok.Shogi;
    using Ragnarok.Utility;
    using WhaleWatcher.AppModes;
    using WhaleWatcher.Command;
    using WhaleWatcher.Properties;
    using WhaleLibrary;
    using WhaleLibrary.Command;
    using WhaleLibrary.Effects;
    using WhaleLibrary.View;
    using WhaleLibrary.ViewModel;

    /// <summary>
    /// メイン画面を表すクラスです。
    /// </summary>
    public partial class MainForm : Form {
        // フィールド
        private readonly BindingsCollection bindings;
        /// <summary>
        /// Form size minus the GL container size, taken in OnLoad after the container has been
        /// resized to its screen size.
        /// </summary>
        private Size sizeWithoutGLContainer;
        /// <summary>
        /// Environment.TickCount of the last render; lets FrameTick force a render at least once
        /// per second while frames are being skipped.
        /// </summary>
        private long prevRenderTick;
        /// <summary>
        /// Frames counted since the stopwatch last restarted; together with the stopwatch it gives
        /// the FPS value.
        /// </summary>
        private int frameCount;
        private readonly Stopwatch stopwatch = new Stopwatch();

        // プロパティ
        public GLShogiElement ShogiElement {
            get; private set;
        }
        public GLBackgroundElement BackgroundElement {
            get; private set;
        }
        public GLEvaluationElement EvaluationElement1 {
            get; private set;
        }
        public GLEvaluationElement EvaluationElement2 {
            get; private set;
        }
        public EffectManager EffectManager {
            get; private set;
        }

        // コンストラクタ

        /// <summary>
        /// <see cref="MainForm"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="model"></param>
        public MainForm(MainBoardViewModel model) {
            if (model == null) {
                throw new ArgumentNullException(nameof(model));
            }
            // Order matters: glContainer is created here, and the elements from InitializeElement
            // are needed by BindMenuCommands and Bind below.
            this.InitializeComponent();
            this.InitializeElement();
            ViewUtil.InitializeForm(this);
            this.bindings = new BindingsCollection(this);
            this.BindMenuCommands();
            this.Bind(model);
            this.EffectManager = new EffectManager(Global.Settings) {
                Background = this.BackgroundElement,
                IsUseEffect = true,
            };
            this.ShogiElement.EffectManager = this.EffectManager;
            this.EffectManager.SetupBackColor(this.glContainer);
            // The title is set from the entry assembly name and version; in unpublished builds
            // FrameTick replaces it with an FPS readout after the first second.
            var asmName = Assembly.GetEntryAssembly().GetName();
            this.Text = string.Format("{0} {1}", asmName.Name, asmName.Version);
            ViewUtil.LoadLocation(this, Global.Settings, "AS_MainFormOpened", "AS_MainFormLocation");
            // Unsubscribed in OnClosed, so the timer stops calling FrameTick on a closed form.
            if (LibGlobal.FrameTimer != null) {
                LibGlobal.FrameTimer.EnterFrame += this.FrameTick;
            }
            Global.SetMainForm(this);
            // Both baselines start here, so the first FPS window and the render throttle are
            // measured from construction.
            this.prevRenderTick = Environment.TickCount;
            this.stopwatch.Start();
        }

        // メソッド
        private void InitializeElement() {
            // The background and board use a 640x360 scale, matching the glContainer ScreenWidth
            // and ScreenHeight set in the designer; the z-order values are 0, 100 and 102.
            this.BackgroundElement = new GLBackgroundElement {
                BaseZOrder = 0,
                BaseScale = new Point3d(640, 360, 1),
            };
            this.ShogiElement = new GLShogiElement(LibGlobal.BoardModel) {
                IsTimeVisible = true,
                BaseZOrder = 100,
                BaseScale = new Point3d(640, 360, 1),
                BoardOpacity = 0.6,
            };
            this.EvaluationElement1 = new GLEvaluationElement() {
                BaseZOrder = 102,
                MaxValue = 30000,
                BaseScale = new Point3d(140, 140, 1),
                Coord = new Point3d(565, 90),
            };
            // The second gauge copies the first one's z-order, maximum and scale, so the two stay
            // alike; only the position differs.
            this.EvaluationElement2 = new GLEvaluationElement() {
                BaseZOrder = this.EvaluationElement1.BaseZOrder,
                MaxValue = this.EvaluationElement1.MaxValue,
                BaseScale = this.EvaluationElement1.BaseScale,
                Coord = new Point3d(75, 280),
            };
            this.glContainer.GLElements.Add(this.BackgroundElement);
            this.glContainer.GLElements.Add(this.ShogiElement);
            this.glContainer.GLElements.Add(this.EvaluationElement1);
            this.glContainer.GLElements.Add(this.EvaluationElement2);
        }

        private void BindMenuCommands() {
            // Menu items whose Tag holds a command name are bound here; the evaluation-settings
            // item has no Tag, so it is bound explicitly on the next line with EvaluationElement1
            // as the command parameter.
            this.mainMenuStrip.Items.OfType<ToolStripItem>().BindMenuCommand();
            this.iconMenuToolStrip.Items.OfType<ToolStripItem>().BindMenuCommand();
            CommandManager.AddCommandBinding(this.settingEvaluationToolStripMenuItem, GLEvaluationElement.OpenEvaluationSettingDialog, this.EvaluationElement1);
        }

        /// <summary>
        /// 指定されたモデルをバインドします。
        /// </summary>
        /// <param name="model"></param>
        public void Bind(MainBoardViewModel model) {
            // GLShogiElement
            var binds = this.bindings;
            // The image sets are read once from the Evaluation folder under the data directory and
            // shared by both gauges.
            var uri = new Uri(LibGlobal.DataDir, "Evaluation");
            var imageSets = InfoBase.ReadInfoDirectory<ImageSetInfo>(uri.LocalPath);
            // Clearing first means a repeat call replaces the old bindings instead of adding to
            // them.
            binds.Clear();
            model.BindShogi(this.ShogiElement, binds);
            model.BindEvaluation(this.EvaluationElement1, 1, binds, imageSets);
            model.BindEvaluation(this.EvaluationElement2, 2, binds, imageSets);
            binds.Add(this.visibleEvaluationToolStripMenuItem, "Checked", model, "IsUseEvaluation");
            binds.Add(this.autoPlayToolStripButton, "Checked", LibGlobal.AutoPlayManager, "IsHandleAutoPlay");
            binds.Add(this.moveArrowToolStripButton, "Checked", LibGlobal.MainBoardModel, "IsUseArrowVisible");
            // One-way with a format, so a MoveCount of 42 shows as "手数 42".
            binds.Add(this.moveCountToolStripLabel, "Text", LibGlobal.NodeTree, "MoveCount", BindingMode.OneWay, "手数 {0}");
        }

        /// <inheritdoc/>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            var uri = new Uri(LibGlobal.AsmDir, "logs/opengl.txt");
            LibGlobal.OutOpenGLInfo(uri.LocalPath);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // Grows the form by the gap between the container's logical screen size and its actual
            // size; with the designer's 640x354 container and 640x360 screen, the height grows by
            // 6 and the width is unchanged.
            this.Width += this.glContainer.ScreenWidth - this.glContainer.Width;
            this.Height += this.glContainer.ScreenHeight - this.glContainer.Height;
            // A further 48 pixels of height are added on top of the screen-size correction.
            this.Height += 48;
            this.sizeWithoutGLContainer = new Size(this.Width - this.glContainer.Width, this.Height - this.glContainer.Height);
            EffectTable.PreLoadEffects();
        }

        /// <inheritdoc/>
        protected override void OnClosing(CancelEventArgs e) {
            // Asks for confirmation only while an app mode other than None is running; the enum
            // label names the mode in the message.
            if (AppMode.CurrentType != AppModes.AppMode.None) {
                var label = EnumEx.GetLabel(AppMode.CurrentType);
                var res = MessageBox.Show(this, label + "を実行中ですが終了しますか？", "終了確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than Yes cancels the close and skips the base handler.
                if (res != DialogResult.Yes) {
                    e.Cancel = true;
                    return;
                }
            }
            base.OnClosing(e);
        }

        /// <inheritdoc/>
        protected override void OnClosed(EventArgs e) {
            if (LibGlobal.FrameTimer != null) {
                LibGlobal.FrameTimer.EnterFrame -= this.FrameTick;
            }
            // The global reference is cleared only if it still points at this form.
            if (LibGlobal.MainWindow == this) {
                LibGlobal.MainWindow = null;
            }
            base.OnClosed(e);
        }

        private void FrameTick(object sender, FrameEventArgs e) {
            this.frameCount++;
            var elapsed = this.stopwatch.ElapsedMilliseconds;
            // Once a second, FPS = frames * 1000 / elapsed ms; for example, 58 frames in 1000 ms
            // gives 58.00, which is shown in the title only in unpublished builds.
            if (elapsed >= 1000) {
                if (!Global.IsPublished) {
                    var fps = this.frameCount * 1000.0 / elapsed;
                    this.Text = string.Format("FPS: {0:0.00}", fps);
                }
                this.stopwatch.Restart();
                this.frameCount = 0;
            }
            // Animation state advances every tick, even when the render below is skipped.
            this.DoEnterFrame(e.ElapsedTime);
            var now = Environment.TickCount;
            // A skipped frame is not rendered unless 1000 ms or more have passed since the last
            // render; a steady run of skipped frames still renders about once a second.
            if (!e.FrameSkipped || now - this.prevRenderTick >= 1000) {
                this.DoRender();
                this.prevRenderTick = now;
            }
        }

        /// <summary>
        /// OnEnterFrameイベントを発生させます。
        /// </summary>
        /// <param name="elapsedTime"></param>
        public void DoEnterFrame(TimeSpan elapsedTime) {
            this.glContainer.DoEnterFrame(elapsedTime);
        }

        /// <summary>
        /// OnRenderイベントを発生させます。
        /// </summary>
        public void DoRender() {
            this.glContainer.DoRender();
        }

        /// <inheritdoc/>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // With no modifier keys, Left and Right step one move back or forward.
            if ((keyData & Keys.Modifiers) == 0) {
                switch (keyData) {
                case Keys.Left:
                    CommandUtil.ExecuteCommand(LibCommands.MoveUndo, null);
                    break;
                case Keys.Right:
                    CommandUtil.ExecuteCommand(LibCommands.MoveRedo, null);
                    break;
                }
            } else if (keyData.HasFlag(Keys.Control) && !Global.IsPublished) {
                switch (keyData & ~Keys.Control) {
                case Keys.Left:
                    CommandUtil.ExecuteCommand(LibCommands.PrevBackgroundImageIndex, null);
                    break;
                case Keys.Right:
                    CommandUtil.ExecuteCommand(LibCommands.NextBackgroundImageIndex, null);
                    break;
                case Keys.Down:
                    CommandUtil.ExecuteCommand(LibCommands.DecEvaluationValue, null);
                    break;
                case Keys.Up:
                    CommandUtil.ExecuteCommand(LibCommands.IncEvaluationValue, null);
                    break;
                }
                var key = keyData & ~Keys.Control;
                if (Keys.NumPad1 <= key && key <= Keys.NumPad9) {
                    // NumPad1 through NumPad9 map to counts 2 through 10; for example, NumPad3
                    // gives 3 - 1 + 2 = 4.
                    var cnt = key - Keys.NumPad1 + 2;
                    LibGlobal.EffectManager.AddCastleTestEffect(cnt);
                }
            }
            // The base is always called and the keys are never reported as handled here, so menu
            // shortcut keys still reach their items.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <inheritdoc/>
        protected override void OnPaintBackground(PaintEventArgs e) {
            // いらない
        }

        /// <inheritdoc/>
        protected override void OnPaint(PaintEventArgs e) {
            // いらない
        }

        /// <inheritdoc/>
        protected override void OnDragEnter(DragEventArgs e) {
            base.OnDragEnter(e);
            // Only file-list drops are accepted, and they are shown as a copy.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <inheritdoc/>
        protected override void OnDragDrop(DragEventArgs e) {
            base.OnDragDrop(e);
            var data = e.Data.GetData(DataFormats.FileDrop) as string[];
            // Only the first dropped file is loaded; it is read with the kifu default encoding and
            // the reader is disposed after LoadKifu returns.
            if (data != null && data.Any()) {
                using (var reader = new StreamReader(data[0], KifuObject.DefaultEncoding)) {
                    LibCommands.LoadKifu(reader);
                }
            }
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing) {
            // Disposes the designer component container when one exists, then the form itself.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
