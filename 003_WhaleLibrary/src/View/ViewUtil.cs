/*
 * Extension helpers that give Windows Forms windows the shared application icon, report whether
 * they are visible, and persist their geometry through a SettingsBase store. The Load methods read
 * a first-shown flag and choose the start position, then hook Move and ResizeEnd so later moves
 * and resizes in the normal state are written back under the same property names.
 * CreateDataGridViewRow turns any values into one read-only text row. ResizeAspectRatio rewrites
 * the WM_SIZING rectangle in place so the window keeps a width-to-height ratio.
 */
using Ragnarok;
using Ragnarok.Extra;
using Ragnarok.Forms;
using Ragnarok.Forms.Shogi;
using Ragnarok.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WhaleLibrary.View
{
    public static class ViewUtil
    {
        /// <summary>
        /// メッセージ WM_SIZING
        /// </summary>
        public const int WM_SIZING = 0x214;
        /// <summary>
        /// 方向 LEFT
        /// </summary>
        private const int WMSZ_LEFT = 1;
        /// <summary>
        /// 方向 RIGHT
        /// </summary>
        private const int WMSZ_RIGHT = 2;
        /// <summary>
        /// 方向 TOP
        /// </summary>
        private const int WMSZ_TOP = 3;
        /// <summary>
        /// 方向 BOTTOM
        /// </summary>
        private const int WMSZ_BOTTOM = 6;
        /// <summary>
        /// RECT
        /// </summary>
        public struct RECT
        {
            /// <summary>
            /// Mirrors the Win32 RECT layout in screen pixels so Marshal can copy it from and back
            /// to the WM_SIZING lParam; the field order must stay as it is.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// 画面を初期化する
        /// </summary>
        public static void InitializeForm(this Form form)
        {
            // アイコン
            if (LibGlobal.AppIcon != null)
            {
                form.Icon = LibGlobal.AppIcon;
            }
        }

        /// <summary>
        /// 表示中かどうかを返す
        /// </summary>
        public static bool IsShown(this Form form)
        {
            // A null form counts as not shown, and so does a visible window that is minimized.
            return form == null ? false : form.Visible && form.WindowState != FormWindowState.Minimized;
        }

        /// <summary>
        /// ログ画面の位置を読み込む
        /// </summary>
        public static void LoadLocation(this Form form, SettingsBase settings, string isOpenedPropertyName, string locationPropertyName)
        {
            if (settings == null) { throw new InvalidOperationException("Global.Settings is null."); }
            // The flag is false until the window has been placed once; on that first run the
            // system picks the position and the flag is set so later runs restore the saved point.
            var isOpened = settings.GetValue<bool>(isOpenedPropertyName);
            if (isOpened)
            {
                // 位置・大きさを復元
                form.StartPosition = FormStartPosition.Manual;
            }
            else
            {
                form.StartPosition = FormStartPosition.WindowsDefaultLocation;
                // 初期表示した
                settings.SetValue(isOpenedPropertyName, true);
            }
            // Each move in the normal state writes the new location back, so the stored point
            // follows the window.
            form.Move += (s, e) => UpdateLocation(form, settings, locationPropertyName);
            // 設定値を参照する
            form.Location = settings.GetValue<Point>(locationPropertyName);
            // 表示域の中に収める
            if (isOpened)
            {
                // Only a restored position is pulled back inside the display area; the first-run
                // default location is left alone.
                DialogUtil.AdjustInDisplay(form);
            }
        }

        /// <summary>
        /// ログ画面の位置と大きさを読み込む
        /// </summary>
        public static void LoadLocationAndSize(this Form form, SettingsBase settings, string isOpenedPropertyName, string locationPropertyName, string sizePropertyName)
        {
            if (settings == null) { throw new InvalidOperationException("Global.Settings is null."); }
            var isOpened = settings.GetValue<bool>(isOpenedPropertyName);
            var size = settings.GetValue<Size>(sizePropertyName);
            // A stored height of 50 or less counts as no saved size: the current form size is
            // stored instead, so the assignment below keeps the form's own size.
            if (isOpened && size.Height > 50)
            {
                // 位置・大きさを復元
                form.StartPosition = FormStartPosition.Manual;
            }
            else
            {
                form.StartPosition = FormStartPosition.WindowsDefaultLocation;
                settings.SetValue(sizePropertyName, form.Size);
                // 初期表示した
                settings.SetValue(isOpenedPropertyName, true);
            }
            form.Move += (s, e) => UpdateLocation(form, settings, locationPropertyName);
            // Size is saved on ResizeEnd, once per drag, not on every intermediate size change.
            form.ResizeEnd += (s, e) => UpdateSize(form, settings, sizePropertyName);
            // 設定値を参照する
            form.Location = settings.GetValue<Point>(locationPropertyName);
            form.Size = settings.GetValue<Size>(sizePropertyName);
            // 表示域の中に収める
            if (isOpened)
            {
                DialogUtil.AdjustInDisplay(form);
            }
        }

        /// <summary>
        /// 位置を設定に反映する
        /// </summary>
        private static void UpdateLocation(Form form, SettingsBase settings, string locationPropertyName)
        {
            // Only normal-state bounds are kept, so a maximized or minimized window does not
            // overwrite the restorable location.
            if (form.WindowState == FormWindowState.Normal)
            {
                settings.SetValue(locationPropertyName, form.Location);
            }
        }

        /// <summary>
        /// 大きさを設定に反映する
        /// </summary>
        private static void UpdateSize(Form form, SettingsBase settings, string sizePropertyName)
        {
            if (form.WindowState == FormWindowState.Normal)
            {
                settings.SetValue(sizePropertyName, form.Size);
            }
        }

        /// <summary>
        /// テキストだけのセルを持つ行を生成する
        /// </summary>
        public static DataGridViewRow CreateDataGridViewRow(params object[] values)
        {
            // Null values become empty strings first, so ToString never sees null; the original
            // value stays in Tag while the text and tooltip show its string form.
            var cells = values.Select(e => e ?? string.Empty).Select(e =>
            {
                return new DataGridViewTextBoxCell()
                {
                    Tag = e,
                    Value = e.ToString(),
                    ToolTipText = e.ToString()
                };
            });
            var row = new DataGridViewRow()
            {
                ReadOnly = true
            };
            // ToArray runs the lazy Select, so each cell is created once.
            row.Cells.AddRange(cells.ToArray());
            return row;
        }

        /// <summary>
        /// アスペクト比
        /// </summary>
        public static void ResizeAspectRatio(ref System.Windows.Forms.Message m, double aspect, double extraW, double extraH)
        {
            // lParam points at the proposed window rectangle, and wParam holds the code of the
            // edge being dragged.
            var rect = (ViewUtil.RECT)Marshal.PtrToStructure(m.LParam, typeof(ViewUtil.RECT));
            var direction = m.WParam.ToInt32();

            // For these codes height follows width. Example: width 800, extraW 16, extraH 39 and
            // aspect 1.5 give 784 / 1.5 = 522.67, plus 39 is 561.67, truncated to 561, so Bottom =
            // Top + 561.
            if (direction == WMSZ_LEFT || direction == WMSZ_RIGHT ||
                direction == 7 || direction == 8)
            {
                double w = rect.Right - rect.Left - extraW;
                int h = (int)(extraH + (w / aspect));
                rect.Bottom = rect.Top + h;
            }
            else if (direction == 4 || direction == 5)
            {
                double w = rect.Right - rect.Left - extraW;
                int h = (int)(extraH + (w / aspect));
                // For these codes the top edge moves instead, so the bottom edge stays fixed.
                rect.Top = rect.Bottom - h;
            }
            else if (direction == WMSZ_TOP || direction == WMSZ_BOTTOM)
            {
                // When the top or bottom edge is dragged, height leads and width is recomputed
                // with the left edge anchored; any other code leaves the rectangle unchanged.
                double h = rect.Bottom - rect.Top - extraH;
                int w = (int)(extraW + (h * aspect));
                rect.Right = rect.Left + w;
            }

            // Writing the rectangle back into lParam is what makes the system use the adjusted
            // bounds.
            Marshal.StructureToPtr(rect, m.LParam, true);
        }
    }
}
