namespace GodwhaleClient.View {
    partial class MainForm {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
        private Ragnarok.Forms.Shogi.View.GLContainer glContainer;
        private System.Windows.Forms.ToolStripMenuItem 盤面反転TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem visibleEvaluationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 評価値グラフを表示GToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 棋譜ウィンドウを開くKToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 情報ウィンドウを開くIToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 継ぎ盤AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem アプリの終了XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 編集EToolStripMenuItem;
        private System.Windows.Forms.ToolStrip iconMenuToolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel moveCountToolStripLabel;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton interruptToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton autoPlayToolStripButton;
        private System.Windows.Forms.ToolStripButton moveArrowToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem settingEvaluationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem デバッグウィンドウDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョン確認VToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip iconContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem 表示VToolStripMenuItem1;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem クジラちゃんの探索木を確認TToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            glContainer = new Ragnarok.Forms.Shogi.View.GLContainer();
            iconMenuToolStrip = new System.Windows.Forms.ToolStrip();
            toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            interruptToolStripButton = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            autoPlayToolStripButton = new System.Windows.Forms.ToolStripButton();
            moveArrowToolStripButton = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            moveCountToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            mainMenuStrip = new System.Windows.Forms.MenuStrip();
            ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            アプリの終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            盤面反転TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            visibleEvaluationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            評価値グラフを表示GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            棋譜ウィンドウを開くKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            情報ウィンドウを開くIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            継ぎ盤AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            設定SToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            settingEvaluationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            デバッグウィンドウDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            バージョン確認VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            iconContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            表示VToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            設定SToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            クジラちゃんの探索木を確認TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tableLayoutPanel.SuspendLayout();
            this.iconMenuToolStrip.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.iconContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.glContainer, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.iconMenuToolStrip, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(618, 372);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // glContainer
            // 
            this.glContainer.BackColor = System.Drawing.Color.White;
            this.glContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glContainer.Location = new System.Drawing.Point(0, 27);
            this.glContainer.Margin = new System.Windows.Forms.Padding(0);
            this.glContainer.Name = "glContainer";
            this.glContainer.ScreenHeight = 376;
            this.glContainer.ScreenSize = new System.Drawing.Size(640, 376);
            this.glContainer.ScreenWidth = 640;
            this.glContainer.Size = new System.Drawing.Size(618, 345);
            this.glContainer.TabIndex = 0;
            this.glContainer.VSync = false;
            // 
            // iconMenuToolStrip
            // 
            this.iconMenuToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.iconMenuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton9,
            this.interruptToolStripButton,
            this.toolStripSeparator5,
            this.autoPlayToolStripButton,
            this.moveArrowToolStripButton,
            this.toolStripSeparator4,
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton8,
            this.toolStripSeparator3,
            this.moveCountToolStripLabel});
            this.iconMenuToolStrip.Location = new System.Drawing.Point(0, 0);
            this.iconMenuToolStrip.Name = "iconMenuToolStrip";
            this.iconMenuToolStrip.Size = new System.Drawing.Size(618, 27);
            this.iconMenuToolStrip.TabIndex = 1;
            this.iconMenuToolStrip.Text = "toolStripMenuItem";
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = global::GodwhaleClient.Properties.Resources.join;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton9.Tag = "Connect";
            this.toolStripButton9.Text = "toolStripButton9";
            this.toolStripButton9.ToolTipText = "大合神クジラちゃんの対局に参加します。";
            // 
            // interruptToolStripButton
            // 
            this.interruptToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.interruptToolStripButton.Image = global::GodwhaleClient.Properties.Resources.interrupt;
            this.interruptToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.interruptToolStripButton.Name = "interruptToolStripButton";
            this.interruptToolStripButton.Size = new System.Drawing.Size(24, 24);
            this.interruptToolStripButton.Tag = "Interrupt";
            this.interruptToolStripButton.Text = "toolStripButton11";
            this.interruptToolStripButton.ToolTipText = "中断します。";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // autoPlayToolStripButton
            // 
            this.autoPlayToolStripButton.CheckOnClick = true;
            this.autoPlayToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.autoPlayToolStripButton.Image = global::GodwhaleClient.Properties.Resources.autoplay;
            this.autoPlayToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.autoPlayToolStripButton.Name = "autoPlayToolStripButton";
            this.autoPlayToolStripButton.Size = new System.Drawing.Size(24, 24);
            this.autoPlayToolStripButton.Tag = "ToggleAutoPlay";
            this.autoPlayToolStripButton.Text = "toolStripButton9";
            this.autoPlayToolStripButton.ToolTipText = "自動再生を許可します。";
            // 
            // moveArrowToolStripButton
            // 
            this.moveArrowToolStripButton.CheckOnClick = true;
            this.moveArrowToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveArrowToolStripButton.Image = global::GodwhaleClient.Properties.Resources.move_arrow;
            this.moveArrowToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveArrowToolStripButton.Name = "moveArrowToolStripButton";
            this.moveArrowToolStripButton.Size = new System.Drawing.Size(24, 24);
            this.moveArrowToolStripButton.Tag = "ToggleMoveArrow";
            this.moveArrowToolStripButton.Text = "toolStripButton10";
            this.moveArrowToolStripButton.ToolTipText = "候補手を矢印で示すことを許可します。";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = global::GodwhaleClient.Properties.Resources.refresh_small;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton6.Tag = "ReturnToMain";
            this.toolStripButton6.Text = "toolStripButton6";
            this.toolStripButton6.ToolTipText = "本譜に戻ります。";
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = global::GodwhaleClient.Properties.Resources.move_goto_first;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton7.Tag = "GotoFirstState";
            this.toolStripButton7.Text = "toolStripButton7";
            this.toolStripButton7.ToolTipText = "開始局面に戻します。";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::GodwhaleClient.Properties.Resources.move_undo_continue;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton1.Tag = "MoveUndoContinue";
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "連続して手を戻します。";
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::GodwhaleClient.Properties.Resources.move_undo;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton2.Tag = "MoveUndo";
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.ToolTipText = "一手だけ手を戻します。";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::GodwhaleClient.Properties.Resources.move_pause;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton3.Tag = "MoveStop";
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.ToolTipText = "自動再生を停止します。";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::GodwhaleClient.Properties.Resources.move_redo;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton4.Tag = "MoveRedo";
            this.toolStripButton4.Text = "toolStripButton4";
            this.toolStripButton4.ToolTipText = "一手だけ手を進めます。";
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::GodwhaleClient.Properties.Resources.move_redo_continue;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton5.Tag = "MoveRedoContinue";
            this.toolStripButton5.Text = "toolStripButton5";
            this.toolStripButton5.ToolTipText = "連続して手を進めます。";
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = global::GodwhaleClient.Properties.Resources.move_goto_last;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton8.Tag = "GotoLastState";
            this.toolStripButton8.Text = "toolStripButton8";
            this.toolStripButton8.ToolTipText = "最終局面に移動します。";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // moveCountToolStripLabel
            // 
            this.moveCountToolStripLabel.Name = "moveCountToolStripLabel";
            this.moveCountToolStripLabel.Size = new System.Drawing.Size(52, 24);
            this.moveCountToolStripLabel.Text = "手数 100";
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.編集EToolStripMenuItem,
            this.表示VToolStripMenuItem,
            this.設定SToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(618, 24);
            this.mainMenuStrip.TabIndex = 1;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripSeparator10,
            this.アプリの終了XToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem2.Tag = "OpenDirectory";
            this.toolStripMenuItem2.Text = "ディレクトリを表示(&D)";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(170, 6);
            // 
            // アプリの終了XToolStripMenuItem
            // 
            this.アプリの終了XToolStripMenuItem.Name = "アプリの終了XToolStripMenuItem";
            this.アプリの終了XToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.アプリの終了XToolStripMenuItem.Tag = "CloseProgram";
            this.アプリの終了XToolStripMenuItem.Text = "アプリの終了(&X)";
            // 
            // 編集EToolStripMenuItem
            // 
            this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            this.編集EToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.編集EToolStripMenuItem.Text = "編集(&E)";
            this.編集EToolStripMenuItem.Visible = false;
            // 
            // 表示VToolStripMenuItem
            // 
            this.表示VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.盤面反転TToolStripMenuItem,
            this.visibleEvaluationToolStripMenuItem,
            this.toolStripSeparator1,
            this.評価値グラフを表示GToolStripMenuItem,
            this.棋譜ウィンドウを開くKToolStripMenuItem,
            this.情報ウィンドウを開くIToolStripMenuItem,
            this.toolStripSeparator2,
            this.継ぎ盤AToolStripMenuItem});
            this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
            this.表示VToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.表示VToolStripMenuItem.Text = "表示(&V)";
            // 
            // 盤面反転TToolStripMenuItem
            // 
            this.盤面反転TToolStripMenuItem.Name = "盤面反転TToolStripMenuItem";
            this.盤面反転TToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.盤面反転TToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.盤面反転TToolStripMenuItem.Tag = "FlipViewSide";
            this.盤面反転TToolStripMenuItem.Text = "盤面反転(&T)";
            // 
            // visibleEvaluationToolStripMenuItem
            // 
            this.visibleEvaluationToolStripMenuItem.CheckOnClick = true;
            this.visibleEvaluationToolStripMenuItem.Name = "visibleEvaluationToolStripMenuItem";
            this.visibleEvaluationToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.visibleEvaluationToolStripMenuItem.Text = "評価値を画像で表示(&E)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(220, 6);
            // 
            // 評価値グラフを表示GToolStripMenuItem
            // 
            this.評価値グラフを表示GToolStripMenuItem.Name = "評価値グラフを表示GToolStripMenuItem";
            this.評価値グラフを表示GToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.評価値グラフを表示GToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.評価値グラフを表示GToolStripMenuItem.Tag = "OpenScoreGraph";
            this.評価値グラフを表示GToolStripMenuItem.Text = "評価値グラフを開く(&G)";
            // 
            // 棋譜ウィンドウを開くKToolStripMenuItem
            // 
            this.棋譜ウィンドウを開くKToolStripMenuItem.Name = "棋譜ウィンドウを開くKToolStripMenuItem";
            this.棋譜ウィンドウを開くKToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.棋譜ウィンドウを開くKToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.棋譜ウィンドウを開くKToolStripMenuItem.Tag = "OpenKifuWindow";
            this.棋譜ウィンドウを開くKToolStripMenuItem.Text = "棋譜ウィンドウを開く(&K)";
            // 
            // 情報ウィンドウを開くIToolStripMenuItem
            // 
            this.情報ウィンドウを開くIToolStripMenuItem.Name = "情報ウィンドウを開くIToolStripMenuItem";
            this.情報ウィンドウを開くIToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.情報ウィンドウを開くIToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.情報ウィンドウを開くIToolStripMenuItem.Tag = "OpenInfoWindow";
            this.情報ウィンドウを開くIToolStripMenuItem.Text = "情報ウィンドウを開く(&I)";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(220, 6);
            // 
            // 継ぎ盤AToolStripMenuItem
            // 
            this.継ぎ盤AToolStripMenuItem.Name = "継ぎ盤AToolStripMenuItem";
            this.継ぎ盤AToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.継ぎ盤AToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.継ぎ盤AToolStripMenuItem.Tag = "OpenAnotherBoardWindow";
            this.継ぎ盤AToolStripMenuItem.Text = "継ぎ盤(&B)";
            // 
            // 設定SToolStripMenuItem
            // 
            this.設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定SToolStripMenuItem1,
            this.toolStripSeparator6,
            this.settingEvaluationToolStripMenuItem,
            this.toolStripSeparator7,
            this.デバッグウィンドウDToolStripMenuItem});
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            this.設定SToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.設定SToolStripMenuItem.Text = "設定(&S)";
            // 
            // 設定SToolStripMenuItem1
            // 
            this.設定SToolStripMenuItem1.Name = "設定SToolStripMenuItem1";
            this.設定SToolStripMenuItem1.Size = new System.Drawing.Size(182, 22);
            this.設定SToolStripMenuItem1.Tag = "OpenSettingDialog";
            this.設定SToolStripMenuItem1.Text = "設定(&O)";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(179, 6);
            // 
            // settingEvaluationToolStripMenuItem
            // 
            this.settingEvaluationToolStripMenuItem.Name = "settingEvaluationToolStripMenuItem";
            this.settingEvaluationToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.settingEvaluationToolStripMenuItem.Tag = "";
            this.settingEvaluationToolStripMenuItem.Text = "評価値画像の設定(&E)";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(179, 6);
            // 
            // デバッグウィンドウDToolStripMenuItem
            // 
            this.デバッグウィンドウDToolStripMenuItem.Name = "デバッグウィンドウDToolStripMenuItem";
            this.デバッグウィンドウDToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.デバッグウィンドウDToolStripMenuItem.Tag = "OpenDebugWindow";
            this.デバッグウィンドウDToolStripMenuItem.Text = "デバッグウィンドウ(&D)";
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.クジラちゃんの探索木を確認TToolStripMenuItem,
            this.toolStripSeparator11,
            this.バージョン確認VToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // バージョン確認VToolStripMenuItem
            // 
            this.バージョン確認VToolStripMenuItem.Name = "バージョン確認VToolStripMenuItem";
            this.バージョン確認VToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.バージョン確認VToolStripMenuItem.Tag = "OpenVersionDialog";
            this.バージョン確認VToolStripMenuItem.Text = "バージョン確認(&V)";
            // 
            // iconContextMenuStrip
            // 
            this.iconContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.表示VToolStripMenuItem1,
            this.設定SToolStripMenuItem2,
            this.toolStripSeparator9,
            this.toolStripMenuItem1,
            this.toolStripSeparator8,
            this.終了XToolStripMenuItem});
            this.iconContextMenuStrip.Name = "iconContextMenuStrip";
            this.iconContextMenuStrip.Size = new System.Drawing.Size(174, 104);
            // 
            // 表示VToolStripMenuItem1
            // 
            this.表示VToolStripMenuItem1.Name = "表示VToolStripMenuItem1";
            this.表示VToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.表示VToolStripMenuItem1.Tag = "ShowProgram";
            this.表示VToolStripMenuItem1.Text = "表示(&V)";
            // 
            // 設定SToolStripMenuItem2
            // 
            this.設定SToolStripMenuItem2.Name = "設定SToolStripMenuItem2";
            this.設定SToolStripMenuItem2.Size = new System.Drawing.Size(173, 22);
            this.設定SToolStripMenuItem2.Tag = "HideProgram";
            this.設定SToolStripMenuItem2.Text = "非表示(&H)";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(170, 6);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem1.Tag = "OpenDirectory";
            this.toolStripMenuItem1.Text = "ディレクトリを表示(&D)";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(170, 6);
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.終了XToolStripMenuItem.Tag = "CloseProgram";
            this.終了XToolStripMenuItem.Text = "終了(&X)";
            // 
            // クジラちゃんの探索木を確認TToolStripMenuItem
            // 
            this.クジラちゃんの探索木を確認TToolStripMenuItem.Name = "クジラちゃんの探索木を確認TToolStripMenuItem";
            this.クジラちゃんの探索木を確認TToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.クジラちゃんの探索木を確認TToolStripMenuItem.Tag = "OpenGameInfoSite";
            this.クジラちゃんの探索木を確認TToolStripMenuItem.Text = "対局情報を確認(&T)";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(166, 6);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 396);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MainForm";
            this.Text = "Form1";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.iconMenuToolStrip.ResumeLayout(false);
            this.iconMenuToolStrip.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.iconContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
