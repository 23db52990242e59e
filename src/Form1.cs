/*
 * Shows one image in a top-most window whose opacity can be lowered so what lies behind shows
 * through, and lets the user resize, rotate, tint and scroll the image with mouse-wheel buttons.
 * Files arrive by command-line argument, drag-and-drop or the open dialog, and every path goes
 * through RtnImgRead. RtnImgRead first tries to decode the file as an image and, if that fails,
 * parses it as a tab-separated settings file in RtnConfRead. RtnImgDraw rebuilds the displayed
 * bitmap from Img_Base whenever the tint, width offset or angle changes, using the fields below as
 * shared state. SubConfWrite saves that state in the same format RtnConfRead reads back.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Drawing.Drawing2D;

namespace valleFen
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shown as the window title when no image is loaded, and written into the header line of
        /// every saved settings file.
        /// </summary>
        const string VERSION = "valleFen_20250627";
        /// <summary>
        /// Compared in lower case, so a settings file with this name in the working folder is
        /// loaded at startup when no file argument is given.
        /// </summary>
        const string ConfigFn = "config.iwmiv";

        /// <summary>
        /// Line ending for saved settings; RtnConfRead splits on '\n' and trims each line, so the
        /// '\r' is dropped again on reading.
        /// </summary>
        const string NL = "\r\n";

        // 起動時に指定されたファイル名
        public static string InputFn = "";

        // マウスポイント（左クリック＋ドラッグ時の移動）は、クラス内共有
        Point MousePoint;
        // 左クリック＋ドラッグ、on / off は、クラス内共有
        bool PictureBox_DragOn = false;
        // 画像の横幅の増減値は、クラス内共有
        int Gbl_Img_WidthAddZoomPx = 0;

        // 元画像は、クラス内共有とする
        Bitmap Img_Base = null;
        // 画像の横幅の増減値は、クラス内共有
        int Img_WidthAddZoomPx = 0;

        // 以下、config用
        // ファイル名
        string Gbl_fn = "";
        // 透明度
        double Gbl_transparent = 0;
        // 横幅
        int Gbl_width = 0;
        // 回転角
        int Gbl_degree = 0;
        // 色調
        int Gbl_color_balance = 0;
        // スクロール位置 x
        int Gbl_panel_x = 0;
        // スクロール位置 y
        int Gbl_panel_y = 0;
        // ウィンドウ位置・サイズ
        int Gbl_window_left = -1;
        /// <summary>
        /// Window bounds read from a settings file and applied in RtnConfRead; they stay -1 until a
        /// settings file supplies them.
        /// </summary>
        int Gbl_window_top = -1;
        int Gbl_window_width = -1;
        int Gbl_window_height = -1;

        /// <summary>
        /// Wires the per-button wheel handlers here, because the designer setup does not attach
        /// MouseWheel events.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            Btn_Opacity.MouseWheel += new MouseEventHandler(Btn_Opacity_MouseWheel);
            Btn_Zoom.MouseWheel += new MouseEventHandler(Btn_Zoom_MouseWheel);
            Btn_Rotate.MouseWheel += new MouseEventHandler(Btn_Rotate_MouseWheel);
            Btn_MoveLR.MouseWheel += new MouseEventHandler(Btn_MoveLR_MouseWheel);
            Btn_MoveUD.MouseWheel += new MouseEventHandler(Btn_MoveUD_MouseWheel);
        }

        // -------------- フォーム --------------

        // フォームのロードイベント
        private void Form1_Load(object sender, EventArgs e)
        {
            // Centres the window by default; RtnConfRead switches to manual placement when a
            // settings file supplies saved bounds.
            StartPosition = FormStartPosition.CenterScreen;

            Lbl_Help.Text = "画像ファイル or 設定ファイル を、\nドラッグ＆ドロップしてください。";
            Lbl_Exp.Visible = false;

            Panel.AutoSize = false;
            Panel.AutoScroll = true;
            // コントローラをドラッグ&ドロップできるようにする
            Panel.AllowDrop = true;
            // Makes the panel one scroll-bar width wider and taller than the client area, so its
            // scroll bars sit outside the visible area until the context menu toggles them back.
            Panel.Width = ClientSize.Width + SystemInformation.VerticalScrollBarWidth;
            Panel.Height = ClientSize.Height + SystemInformation.HorizontalScrollBarHeight;

            PictureBox.SizeMode = PictureBoxSizeMode.AutoSize;

            // A file named on the command line takes priority; the default settings file is read
            // only when no argument was given.
            if (InputFn.Length > 0)
            {
                if (RtnImgRead(InputFn))
                {
                    // After a successful load the working folder becomes the file's folder, so the
                    // open and save dialogs start there and the default settings file is looked up
                    // there.
                    Directory.SetCurrentDirectory(Path.GetDirectoryName(Path.GetFullPath(InputFn)));
                }
            }
            else if (File.Exists(ConfigFn))
            {
                // ファイル指定がない場合、カレントフォルダに、
                // config.iwmivがあれば、読み込む。
                RtnImgRead(ConfigFn);
            }

            // 最後に、リサイズして終了する
            Form1_Resize(sender, e);
        }

        // フォームのリサイズイベント
        private void Form1_Resize(object sender, EventArgs e)
        {
            // Stretches the picture box over the whole panel, including the hidden scroll-bar
            // strip.
            PictureBox.Width = Panel.Width;
            PictureBox.Height = Panel.Height;

            // The drop hint is shown only while no image is displayed, and is centred horizontally
            // in the client area.
            Lbl_Help.Visible = (PictureBox.Image == null);
            Lbl_Help.Left = (ClientSize.Width - Lbl_Help.Width) / 2;

            SubTitleUpdate();
        }

        // サブタイトルを更新する
        private void SubTitleUpdate()
        {
            // Without an image the title is just the version string; with one it lists
            // transparency, height, width, angle and file name, e.g. Opacity 0.8 gives "透過20%".
            if (PictureBox.Image == null)
            {
                Text = VERSION;
            }
            else
            {
                // 情報をサブタイトルに用いる
                Text = "透過" + ((1.0 - Opacity) * 100.0).ToString("0") +
                    "%  高" + PictureBox.Image.Height.ToString() +
                    "px 幅" + PictureBox.Image.Width.ToString() +
                    "px  回転" + Gbl_degree.ToString() + "°  " +
                    Path.GetFileName(Gbl_fn);
            }
        }

        // 説明文をリサイズする
        private void SubExpResize(string s)
        {
            // Sets the text first because the label auto-sizes, so its new width is known before
            // centring it.
            Lbl_Exp.Text = s;
            Lbl_Exp.Left = (ClientSize.Width - Lbl_Exp.Width) / 2;
            // Places the explanation 15 px below the help label when that label is visible,
            // otherwise at the same height so it takes its place.
            Lbl_Exp.Top = (Lbl_Help.Visible) ? Lbl_Help.Top + Lbl_Help.Height + 15 : Lbl_Help.Top;
            Lbl_Exp.Visible = true;
        }

        // ---------------- 共通サイト -----------------

        // Panel     ドラッグ動作内容
        private void Panel_DragEnter(object sender, DragEventArgs e)
        {
            // ドラッグされたデータが Files（ファイルのドラッグ最もこれでマッチングをとる）
            // なら、ドロップ可能とする
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.All : DragDropEffects.None;
        }

        // Panel     ドロップ動作内容
        private void Panel_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used; any others are ignored.
            string[] f = (string[])e.Data.GetData(DataFormats.FileDrop);

            if (RtnImgRead(f[0]))
            {
                // The working folder changes only if RtnImgRead reports success.
                Directory.SetCurrentDirectory(Path.GetDirectoryName(f[0]));
            }
        }

        // PictureBox    マウスダブルクリックイベント
        private void PictureBox_DoubleClick(object sender, EventArgs e)
        {
            // Remembers the current window state so it can be restored after the pause.
            FormWindowState state = WindowState;
            // Top-most is switched off while minimised, so other windows can come to the front
            // during the pause.
            TopMost = false;
            WindowState = FormWindowState.Minimized;

            // Counts down 2 and 1 in the title, sleeping one second each time; the UI thread is
            // blocked, so no other events are handled during the roughly 2.5-second pause.
            for (int i = 2; i > 0; i--)
            {
                Text = string.Format("残り {0}秒", i);
                Thread.Sleep(1000);
            }

            Text = VERSION;

            Thread.Sleep(500);

            TopMost = true;
            WindowState = state;
        }

        // PictureBox    マウスを押すと移動開始
        private void PictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Right button is left to the context menu; any other button starts a drag.
            if (e.Button == MouseButtons.Right) return;

            // 左クリック＋ドラッグOn
            PictureBox_DragOn = true;

            // Drag origin; MouseMove measures each offset from this point. The form's own mouse
            // events share these handlers, so the point is relative to whichever control raised
            // the event.
            MousePoint = e.Location;
        }

        // PictureBox    マウスを離すと移動終了
        private void PictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // 左クリック＋ドラッグOff
            PictureBox_DragOn = false;
        }

        // PictureBox    マウスを動かすと移動
        private void PictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (PictureBox_DragOn)
            {
                // Cursor offset from the drag origin; subtracting it from the scroll position
                // makes the image follow the mouse.
                Point iPt = new Point(e.Location.X - MousePoint.X, e.Location.Y - MousePoint.Y);
                // The AutoScrollPosition getter returns negative offsets while the setter expects
                // positive ones, so the current values are negated before the offset is applied.
                Panel.AutoScrollPosition = new Point(-Panel.AutoScrollPosition.X - iPt.X, -Panel.AutoScrollPosition.Y - iPt.Y);
            }

            // The five control buttons are shown only while the cursor is within the top 40 px of
            // the client area, checked on every mouse move, drag or not.
            Point xPt = PointToClient(Cursor.Position);
            Btn_MoveUD.Visible = Btn_MoveLR.Visible = Btn_Rotate.Visible = Btn_Zoom.Visible = Btn_Opacity.Visible = (xPt.Y < 40);
        }

        // -------------- ボタン --------------

        // 透過     クリック
        private void Btn_Opacity_Click(object sender, EventArgs e)
        {
            // A click toggles the explanation: hides it when shown, otherwise shows this button's
            // help text.
            if (Lbl_Exp.Visible)
            {
                Lbl_Exp.Visible = false;
                Lbl_Exp.Text = "";
            }
            else
            {
                SubExpResize("ボタン上でマウスホイールを操作すると、\n画像を透過します。\n\n・Wheelのみ 1%\n・[Shift]＋Wheel 5%\n・[Ctrl]＋Wheel 10%\n・[Ctrl]＋[Shift]＋Wheel 50%");
                Lbl_Exp.Visible = true;
            }
        }

        // 透過     マウスを乗せた
        private void Btn_Opacity_MouseHover(object sender, EventArgs e)
        {
            // Focus is taken on hover so that wheel events reach this button's MouseWheel handler.
            Btn_Opacity.Focus();
        }

        // 透過     マウスを離した
        private void Btn_Opacity_MouseLeave(object sender, EventArgs e)
        {
            Lbl_Exp.Visible = false;
            Lbl_Exp.Text = "";
        }

        // 透過     マウスホイールを回転させた
        private void Btn_Opacity_MouseWheel(object sender, MouseEventArgs e)
        {
            // Does nothing until a file has been loaded.
            if (Gbl_fn.Length == 0) return;

            // Ctrl with Shift is tested first, because it would otherwise be caught by the
            // Ctrl-only or Shift-only branches. Steps are 50%, 10%, 5% and 1%.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    // Wheel up lowers Opacity, i.e. makes the window more transparent; wheel down
                    // raises it.
                    SubBgBlindDown(0.5);
                    return;
                }
                else if (e.Delta < 0)
                {
                    SubBgBlindUp(0.5);
                    return;
                }
            }
            else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    SubBgBlindDown(0.10);
                    return;
                }
                else if (e.Delta < 0)
                {
                    SubBgBlindUp(0.10);
                    return;
                }
            }
            else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    SubBgBlindDown(0.05);
                    return;
                }
                else if (e.Delta < 0)
                {
                    SubBgBlindUp(0.05);
                    return;
                }
            }
            else
            {
                if (e.Delta > 0)
                {
                    SubBgBlindDown();
                    return;
                }
                else if (e.Delta < 0)
                {
                    SubBgBlindUp();
                    return;
                }
            }
        }

        // 拡大・縮小     クリック
        private void Btn_Zoom_Click(object sender, EventArgs e)
        {
            if (Lbl_Exp.Visible)
            {
                Lbl_Exp.Visible = false;
                Lbl_Exp.Text = "";
            }
            else
            {
                SubExpResize("ボタン上でマウスホイールを操作すると、\n画像を拡大・縮小します。\n\n・Wheelのみ 約2px\n・[Shift]＋Wheel 約20px\n・[Ctrl]＋Wheel 約100px\n・[Ctrl]＋[Shift]＋Wheel 約500px\n\n※増減は元画像に対する値のため、\n　表示値とは多少異なります。");
                Lbl_Exp.Visible = true;
            }
        }

        // 拡大・縮小     マウスを乗せた
        private void Btn_Zoom_MouseHover(object sender, EventArgs e)
        {
            Btn_Zoom.Focus();
        }

        // 拡大・縮小     マウスを離した
        private void Btn_Zoom_MouseLeave(object sender, EventArgs e)
        {
            Lbl_Exp.Visible = false;
            Lbl_Exp.Text = "";
        }

        // 拡大・縮小     マウスホイールを回転させた
        private void Btn_Zoom_MouseWheel(object sender, MouseEventArgs e)
        {
            // Does nothing until a file has been loaded.
            if (Gbl_fn.Length == 0) return;

            // Steps are 500, 100, 20 and 2 px added to the base image width; RtnImgDraw clamps the
            // result so the width never drops below 1 px.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    Img_WidthAddZoomPx += 500;
                }
                else if (e.Delta < 0)
                {
                    Img_WidthAddZoomPx -= 500;
                }
            }
            else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    Img_WidthAddZoomPx += 100;
                }
                else if (e.Delta < 0)
                {
                    Img_WidthAddZoomPx -= 100;
                }
            }
            else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    Img_WidthAddZoomPx += 20;
                }
                else if (e.Delta < 0)
                {
                    Img_WidthAddZoomPx -= 20;
                }
            }
            else
            {
                if (e.Delta > 0)
                {
                    Img_WidthAddZoomPx += 2;
                }
                else if (e.Delta < 0)
                {
                    Img_WidthAddZoomPx -= 2;
                }
            }

            // Redraws with the new offset; RtnImgDraw writes the clamped offset back into
            // Img_WidthAddZoomPx.
            RtnImgDraw(Img_WidthAddZoomPx, Gbl_degree, Gbl_color_balance, false);
        }

        // 回転     クリック
        private void Btn_Rotate_Click(object sender, EventArgs e)
        {
            if (Lbl_Exp.Visible)
            {
                Lbl_Exp.Visible = false;
                Lbl_Exp.Text = "";
            }
            else
            {
                SubExpResize("ボタン上でマウスホイールを操作すると、\n画像を回転します。\n\n・Wheelのみ 1°\n・[Shift]＋Wheel 10°\n・[Ctrl]＋Wheel 45°\n・[Ctrl]＋[Shift]＋Wheel 90°");
                Lbl_Exp.Visible = true;
            }
        }

        // 回転     マウスを乗せた
        private void Btn_Rotate_MouseHover(object sender, EventArgs e)
        {
            Btn_Rotate.Focus();
        }

        // 回転     マウスを離した
        private void Btn_Rotate_MouseLeave(object sender, EventArgs e)
        {
            Lbl_Exp.Visible = false;
            Lbl_Exp.Text = "";
        }

        // 回転     マウスホイールを回転させた
        private void Btn_Rotate_MouseWheel(object sender, MouseEventArgs e)
        {
            // Does nothing until a file has been loaded.
            if (Gbl_fn.Length == 0) return;

            // Steps are 90, 45, 10 and 1 degrees, chosen by the same modifier-key order as the
            // other wheel handlers.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    Gbl_degree += 90;
                }
                else if (e.Delta < 0)
                {
                    Gbl_degree -= 90;
                }
            }
            else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    Gbl_degree += 45;
                }
                else if (e.Delta < 0)
                {
                    Gbl_degree -= 45;
                }
            }
            else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    Gbl_degree += 10;
                }
                else if (e.Delta < 0)
                {
                    Gbl_degree -= 10;
                }
            }
            else
            {
                if (e.Delta > 0)
                {
                    Gbl_degree += 1;
                }
                else if (e.Delta < 0)
                {
                    Gbl_degree -= 1;
                }
            }

            // 0-359°に調整する
            if (Gbl_degree < 0) Gbl_degree += 360;
            // Adding 360 to a negative angle and then taking the remainder keeps the angle in
            // 0-359, e.g. 5 - 10 = -5 becomes 355, and 355 + 10 = 365 becomes 5.
            Gbl_degree %= 360;

            RtnImgDraw(Img_WidthAddZoomPx, Gbl_degree, Gbl_color_balance, false);
        }

        // 上下移動     クリック
        private void Btn_MoveUD_Click(object sender, EventArgs e)
        {
            if (Lbl_Exp.Visible)
            {
                Lbl_Exp.Visible = false;
                Lbl_Exp.Text = "";
            }
            else
            {
                SubExpResize("ボタン上でマウスホイールを操作すると、\n画像を上下に移動します。\n\n・Wheelのみ 1px\n・[Shift]＋Wheel 10px\n・[Ctrl]＋Wheel 50px\n・[Ctrl]＋[Shift]＋Wheel 250px");
                Lbl_Exp.Visible = true;
            }
        }

        // 上下移動     マウスを乗せた
        private void Btn_MoveUD_MouseHover(object sender, EventArgs e)
        {
            Btn_MoveUD.Focus();
        }

        // 上下移動     マウスを離した
        private void Btn_MoveUD_MouseLeave(object sender, EventArgs e)
        {
            Lbl_Exp.Visible = false;
            Lbl_Exp.Text = "";
        }

        // 上下移動     マウスホイールを回転させた
        private void Btn_MoveUD_MouseWheel(object sender, MouseEventArgs e)
        {
            // Does nothing until a file has been loaded.
            if (Gbl_fn.Length == 0) return;

            // Scroll step in pixels; stays 0 when Delta is 0, so the scroll position is only
            // re-applied.
            int n = 0;

            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    n = 250;
                }
                else if (e.Delta < 0)
                {
                    n = -250;
                }
            }
            else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    n = 50;
                }
                else if (e.Delta < 0)
                {
                    n = -50;
                }
            }
            else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    n = 10;
                }
                else if (e.Delta < 0)
                {
                    n = -10;
                }
            }
            else
            {
                if (e.Delta > 0)
                {
                    n = 1;
                }
                else if (e.Delta < 0)
                {
                    n = -1;
                }
            }

            // Negates the getter's values as the setter expects; a positive step scrolls further
            // down, so the image moves up.
            Panel.AutoScrollPosition = new Point(-Panel.AutoScrollPosition.X, -Panel.AutoScrollPosition.Y + n);
        }

        // 左右移動     クリック
        private void Btn_MoveLR_Click(object sender, EventArgs e)
        {
            if (Lbl_Exp.Visible)
            {
                Lbl_Exp.Visible = false;
                Lbl_Exp.Text = "";
            }
            else
            {
                SubExpResize("ボタン上でマウスホイールを操作すると、\n画像を左右に移動します。\n\n・Wheelのみ 1px\n・[Shift]＋Wheel 10px\n・[Ctrl]＋Wheel 50px\n・[Ctrl]＋[Shift]＋Wheel 250px");
                Lbl_Exp.Visible = true;
            }
        }

        // 左右移動     マウスを乗せた
        private void Btn_MoveLR_MouseHover(object sender, EventArgs e)
        {
            Btn_MoveLR.Focus();
        }

        // 左右移動     マウスを離した
        private void Btn_MoveLR_MouseLeave(object sender, EventArgs e)
        {
            Lbl_Exp.Visible = false;
            Lbl_Exp.Text = "";
        }

        // 左右移動     マウスホイールを回転させた
        private void Btn_MoveLR_MouseWheel(object sender, MouseEventArgs e)
        {
            // Does nothing until a file has been loaded.
            if (Gbl_fn.Length == 0) return;

            int n = 0;

            if ((Control.ModifierKeys & Keys.Control) == Keys.Control && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    n = 250;
                }
                else if (e.Delta < 0)
                {
                    n = -250;
                }
            }
            else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    n = 50;
                }
                else if (e.Delta < 0)
                {
                    n = -50;
                }
            }
            else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if (e.Delta > 0)
                {
                    n = 10;
                }
                else if (e.Delta < 0)
                {
                    n = -10;
                }
            }
            else
            {
                if (e.Delta > 0)
                {
                    n = 1;
                }
                else if (e.Delta < 0)
                {
                    n = -1;
                }
            }

            // A positive wheel step subtracts from the horizontal scroll, so the view moves left
            // and the image moves right.
            Panel.AutoScrollPosition = new Point(-Panel.AutoScrollPosition.X - n, -Panel.AutoScrollPosition.Y);
        }

        // ヘルプ     マウスを乗せた
        private void Btn_Help_MouseHover(object sender, EventArgs e)
        {
            // Unlike the other buttons, help appears on hover alone and needs no click.
            SubExpResize("[ダブルクリック]\n  ２秒間、背景を表示します。\n\n[右クリック]\n  メニューを表示します");
            Lbl_Exp.Visible = true;
        }

        // ヘルプ     マウスを離した
        private void Btn_Help_MouseLeave(object sender, EventArgs e)
        {
            Lbl_Exp.Visible = false;
            Lbl_Exp.Text = "";
        }

        // ------------ 右クリックメニュー ---------------

        // スクロールバーの表示・非表示
        private void Cms_PictureBox_スクロールバー_Click(object sender, EventArgs e)
        {
            // Ignored until a file has been loaded.
            if (Gbl_fn.Length == 0) return;

            // A panel wider than the client area means the scroll bars are hidden; shrinking it to
            // the client size brings them into view. The help button is moved by the scroll-bar
            // width each way, so it stays clear of the vertical bar.
            if (Panel.Width > ClientSize.Width)
            {
                Panel.Width = ClientSize.Width;
                Panel.Height = ClientSize.Height;

                Btn_Help.Left -= SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                Panel.Width = ClientSize.Width + SystemInformation.VerticalScrollBarWidth;
                Panel.Height = ClientSize.Height + SystemInformation.HorizontalScrollBarHeight;

                Btn_Help.Left += SystemInformation.VerticalScrollBarWidth;
            }
        }

        // 元のサイズ
        private void Cms_PictureBox_元のサイズ_Click(object sender, EventArgs e)
        {
            // Toggles between the original size and the last width offset. With an offset of 120,
            // the first click saves 120 and draws at 0; the next click restores 120. If both
            // values are 0 there is nothing to do.
            if (Img_WidthAddZoomPx == 0)
            {
                if (Img_WidthAddZoomPx == Gbl_Img_WidthAddZoomPx) return;

                Img_WidthAddZoomPx = Gbl_Img_WidthAddZoomPx;
            }
            else
            {
                Gbl_Img_WidthAddZoomPx = Img_WidthAddZoomPx;
                Img_WidthAddZoomPx = 0;
            }

            RtnImgDraw(Img_WidthAddZoomPx, Gbl_degree, Gbl_color_balance, false);
        }

        // 色調 → 元の色
        private void Cms_PictureBox_色調_元の色_Click(object sender, EventArgs e)
        {
            // Each tint item stores its code (0 original, 1 red, 2 green, 3 blue, 4 grey) in
            // Gbl_color_balance and redraws with that code.
            RtnImgDraw(Img_WidthAddZoomPx, Gbl_degree, Gbl_color_balance = 0, false);
        }
        // 色調 → 赤色
        private void Cms_PictureBox_色調_赤色_Click(object sender, EventArgs e)
        {
            RtnImgDraw(Img_WidthAddZoomPx, Gbl_degree, Gbl_color_balance = 1, false);
        }
        // 色調 → 緑色
        private void Cms_PictureBox_色調_緑色_Click(object sender, EventArgs e)
        {
            RtnImgDraw(Img_WidthAddZoomPx, Gbl_degree, Gbl_color_balance = 2, false);
        }
        // 色調 → 青色
        private void Cms_PictureBox_色調_青色_Click(object sender, EventArgs e)
        {
            RtnImgDraw(Img_WidthAddZoomPx, Gbl_degree, Gbl_color_balance = 3, false);
        }
        // 色調 → 灰色
        private void Cms_PictureBox_色調_灰色_Click(object sender, EventArgs e)
        {
            RtnImgDraw(Img_WidthAddZoomPx, Gbl_degree, Gbl_color_balance = 4, false);
        }

        // ファイルを開く
        private void Cms_PictureBox_ファイルを開く_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog()
            {
                Filter = "すべてのファイル(*.*)|*.*",
                InitialDirectory = Environment.CurrentDirectory
            };

            // The working folder moves to the chosen file's folder only when the user confirms and
            // the file loads.
            if (dlg.ShowDialog() == DialogResult.OK && RtnImgRead(dlg.FileName))
            {
                Directory.SetCurrentDirectory(Path.GetDirectoryName(dlg.FileName));
            }
        }

        // 設定保存
        private void Cms_PictureBox_設定保存_Click(object sender, EventArgs e)
        {
            SubConfWrite();
        }

        // ---------------- サブ関数 ---------------------

        // 背景の暗さを変更する
        private void SubBgBlind(double level = 0.01)
        {
            // Clamps opacity to 0.10-1.00, so the window never becomes fully invisible; e.g. 0.12
            // lowered by 0.05 gives 0.07, which is raised to 0.10.
            if (level > 1.01)
            {
                level = 1.00;
            }
            else if (level < 0.10)
            {
                level = 0.10;
            }

            if (Opacity != level) Opacity = level;

            SubTitleUpdate();
        }

        /// <summary>
        /// Raises opacity by the step, i.e. makes the window less transparent.
        /// </summary>
        private void SubBgBlindUp(double level = 0.01)
        {
            SubBgBlind(Opacity + level);
        }

        /// <summary>
        /// Lowers opacity by the step, i.e. makes the window more transparent.
        /// </summary>
        private void SubBgBlindDown(double level = 0.01)
        {
            SubBgBlind(Opacity - level);
        }

        // 画像を読み込む
        private bool RtnImgRead(string IFn)
        {
            // Clears the cached base image, so RtnImgDraw decodes the file anew; a missing file
            // ends the program here.
            SubImgInit(IFn);

            // Resets size, angle and tint, so a newly opened image starts unscaled, upright and in
            // its original colours.
            Img_WidthAddZoomPx = Gbl_degree = Gbl_color_balance = 0;

            // Draws the file as an image centred in the panel; only if decoding fails is it read
            // as a settings file.
            return RtnImgDraw(0, 0, 0, true) || RtnConfRead();
        }

        private void SubImgInit(string IFn, Image img=null)
        {
            // A null, empty or missing path shows a message and ends the process through
            // SubExitNoFn.
            if (IFn==null || IFn.Length==0 || !File.Exists(IFn))
            {
                SubExitNoFn(IFn);
            }
            else
            {
                Gbl_fn = IFn;
                // Disposes the previous base image before replacing it; passing an image stores a
                // copy, so the caller may dispose its own.
                if (Img_Base != null) Img_Base.Dispose();
                Img_Base = (img == null) ? null : new Bitmap(img);
            }

            // Forces a collection after a possibly large bitmap has been released.
            GC.Collect();
        }

        // 画像を書く
        private bool RtnImgDraw(int addZoomPx, int degree, int color, bool centering)
        {
            // Shows the wait cursor during the redraw; every return path restores the saved
            // cursor.
            Cursor cs = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Decodes the file only when no base image is cached; a file that is not an image
            // clears the display and returns false, so RtnImgRead falls back to reading it as
            // settings.
            if (Img_Base == null && Gbl_fn.Length > 0)
            {
                try
                {
                    Img_Base = new Bitmap(Gbl_fn);
                }
                catch
                {
                    PictureBox.Image = null;
                    Form1_Resize(null, null);

                    Cursor.Current = cs;
                    return false;  // 余計な情報が混入したとき
                }
            }

            // 画像が無いときは描かない
            if (Img_Base == null)
            {
                Cursor.Current = cs;
                return false;
            }

            // 元画像を取得する
            Bitmap iImg;

            // ①色調を変える処理 -----

            if (color == 0)
            {
                // 元の色
                iImg = Img_Base;
            }
            else
            {
                // Five rows of a 5x5 colour matrix: rows 0-2 weight the red, green and blue
                // inputs, row 3 carries alpha, and row 4 adds a constant to each channel.
                float[] mx = new float[5], my = new float[5], mz = new float[5];

                float[] ma = new float[] { 0.0f, 0.0f, 0.0f, 1.0f, 0.0f };
                float[] mb = new float[] { 0.0f, 0.0f, 0.0f, 0.0f, 1.0f };

                switch (color)
                {
                    // Red tint scales each channel to 70% and adds 0.3 to red; a grey pixel at 100
                    // becomes red 70 + 76.5 = 146.5, green 70 and blue 70.
                    case 1:
                        // 赤色
                        mx = new float[] { 0.7f, 0.0f, 0.0f, 0.0f, 0.0f };
                        my = new float[] { 0.0f, 0.7f, 0.0f, 0.0f, 0.0f };
                        mz = new float[] { 0.0f, 0.0f, 0.7f, 0.0f, 0.0f };
                        mb = new float[] { 0.3f, 0.0f, 0.0f, 0.0f, 1.0f };
                        break;
                    case 2:
                        // 緑色
                        mx = new float[] { 0.7f, 0.0f, 0.0f, 0.0f, 0.0f };
                        my = new float[] { 0.0f, 0.7f, 0.0f, 0.0f, 0.0f };
                        mz = new float[] { 0.0f, 0.0f, 0.7f, 0.0f, 0.0f };
                        mb = new float[] { 0.0f, 0.3f, 0.0f, 0.0f, 1.0f };
                        break;
                    case 3:
                        // 青色
                        mx = new float[] { 0.7f, 0.0f, 0.0f, 0.0f, 0.0f };
                        my = new float[] { 0.0f, 0.7f, 0.0f, 0.0f, 0.0f };
                        mz = new float[] { 0.0f, 0.0f, 0.7f, 0.0f, 0.0f };
                        mb = new float[] { 0.0f, 0.0f, 0.3f, 0.0f, 1.0f };
                        break;
                    // Grey sets every output channel to 0.3086 R + 0.6094 G + 0.0820 B; the
                    // weights add up to 1, so white stays white. Alpha and the zero offset row are
                    // kept.
                    case 4:
                        // 白黒
                        mx = new float[] { 0.3086f, 0.3086f, 0.3086f, 0.0f, 0.0f };
                        my = new float[] { 0.6094f, 0.6094f, 0.6094f, 0.0f, 0.0f };
                        mz = new float[] { 0.0820f, 0.0820f, 0.0820f, 0.0f, 0.0f };
                        break;
                    case 0:
                    default:
                        break;
                }

                // Draws the base image through the matrix onto a copy, leaving Img_Base itself
                // unchanged for later redraws.
                Bitmap mImg = new Bitmap(Img_Base);
                Graphics mG = Graphics.FromImage(mImg);

                ColorMatrix cm = new ColorMatrix(new float[][] { mx, my, mz, ma, mb });
                ImageAttributes iA = new ImageAttributes();

                iA.SetColorMatrix(cm);

                mG.DrawImage(Img_Base, new Rectangle(0, 0, mImg.Width, mImg.Height), 0, 0, mImg.Width, mImg.Height, GraphicsUnit.Pixel, iA);
                mG.Dispose();
                iA.Dispose();

                iImg = mImg;
            }

            // ② 画像を拡大・縮小した処理

            // 幅が 1px 未満にならないようにする
            if (iImg.Width + addZoomPx < 1) addZoomPx = 1 - iImg.Width;

            // 値をクラス変数に入れる
            Img_WidthAddZoomPx = addZoomPx;

            // 指定回転を配置する画像サイズを計算する

            int img_w, img_h;

            // 取得した画像をもとに、拡大・縮小する
            if (addZoomPx == 0)
            {
                // 変更しない
                img_w = iImg.Width;
                img_h = iImg.Height;
            }
            else
            {
                // 変更したものに指定する
                img_w = iImg.Width + addZoomPx;
                // Height scales by the same ratio as width; for a 400x300 base with an offset of
                // +100, the width is 500 and the height (int)(300 * 1.25) = 375. An offset of -500
                // on that base is first clamped to -399, giving a width of 1.
                img_h = (int)(iImg.Height * ((double)img_w / iImg.Width));
            }

            // 現在のWindowsに応じた横幅を取得する
            Gbl_window_left = img_w;

            // 回転する際の画像サイズは、対角線の長さを一辺とする正方形とする。
            int mng = (int)Math.Sqrt(Math.Pow(img_w, 2) + Math.Pow(img_h, 2));
            // The canvas is a square whose side is the image diagonal, so any rotation fits;
            // 500x375 gives sqrt(390625) = 625, with a half side of 312.
            int mng_h = mng / 2;

            try
            {
                // A failure here, such as when the canvas is too large to allocate, ends the
                // process through SubExitNoMemory.
                Bitmap mImg = new Bitmap(mng, mng);
                Graphics mG = Graphics.FromImage(mImg);

                // Uncovered corners of the canvas are black.
                mG.Clear(Color.Black);
                mG.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // 回転中心を移動
                mG.TranslateTransform(-mng_h, -mng_h);

                // 回転
                if (degree != 0) mG.RotateTransform(degree, MatrixOrder.Append);

                // 回転中心を元に戻す
                mG.TranslateTransform(mng_h, mng_h, MatrixOrder.Append);

                // 拡大・収縮（＆画像補完）
                mG.DrawImage(iImg, (mng - img_w) / 2, (mng - img_h) / 2, img_w, img_h);

                // Moving the origin to the canvas centre, rotating, and moving it back makes the
                // rotation pivot on the centre. The image is then drawn centred, e.g. at (62, 125)
                // for 500x375 on a 625 canvas.
                mG.Dispose();

                // 色調を変えた途中の画像を解放する
                if (iImg != Img_Base) iImg.Dispose();
                // The tinted copy is disposed only if it is not Img_Base, so the cached base image
                // is never freed here.
                iImg = mImg;
            }
            catch
            {
                SubExitNoMemory();
            }

            // 描画画像（前の画像は解放する）
            Image old = PictureBox.Image;
            // The new bitmap is shown before the old one is disposed.
            PictureBox.Image = iImg;
            if (old != null) old.Dispose();

            if (centering)
            {
                // Scrolls so the middle of the image is in the middle of the panel; used only for
                // a fresh load.
                Panel.AutoScrollPosition = new Point(
                    (PictureBox.Image.Width - Panel.Width) / 2,
                    (PictureBox.Image.Height - Panel.Height) / 2);
            }

            Cursor.Current = cs;

            // 位置、タイトルなどの表示調整をする
            Form1_Resize(null, null);

            // Returning true tells RtnImgRead that the file was an image.
            return true;
        }

        // configを読み込み、該当項目を変更する
        private bool RtnConfRead()
        {
            // config を読み込む
            string[] lines = File.ReadAllText(Gbl_fn, Encoding.Default).Split('\n');

            // Lines are "key<TAB>value" with case-insensitive keys; blank lines, comment lines and
            // lines without a tab are skipped, and unknown keys are ignored.
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (line.Length == 0) continue;

                string[] items = line.Trim().Split('\t');
                if (items.Length <= 1) continue;

                switch (items[0].ToLower())
                {
                    case "fn":
                        Gbl_fn = items[1].Trim();
                        break;
                    case "color_balance":
                        // A value that fails to parse leaves the field at 0.
                        int.TryParse(items[1], out Gbl_color_balance);
                        break;
                    case "transparent":
                        double.TryParse(items[1], out Gbl_transparent);
                        break;
                    case "width":
                        int.TryParse(items[1], out Gbl_width);
                        break;
                    case "degree":
                        int.TryParse(items[1], out Gbl_degree);
                        break;
                    case "window_left":
                        int.TryParse(items[1], out Gbl_window_left);
                        break;
                    case "window_top":
                        int.TryParse(items[1], out Gbl_window_top);
                        break;
                    case "window_width":
                        int.TryParse(items[1], out Gbl_window_width);
                        break;
                    case "window_height":
                        int.TryParse(items[1], out Gbl_window_height);
                        break;
                    case "panel_x":
                        int.TryParse(items[1], out Gbl_panel_x);
                        break;
                    case "panel_y":
                        int.TryParse(items[1], out Gbl_panel_y);
                        break;
                    default: 
                        break;
                }
            }

            // An fn entry naming a missing file ends the program.
            if (Gbl_fn.Length > 0 && !File.Exists(Gbl_fn)) SubExitNoFn(Gbl_fn);

            // 描くので、非表示にする
            Visible = false;

            // 起動時の中央寄せで、読み込んだ位置が上書きされないようにする
            StartPosition = FormStartPosition.Manual;
            // Applies the saved window bounds while the form is hidden.
            Left = Gbl_window_left;
            Top = Gbl_window_top;
            Width = Gbl_window_width;
            Height = Gbl_window_height;

            // The file stores transparency; opacity is its complement, e.g. 0.35 becomes 0.65.
            SubBgBlind(1.0 - Gbl_transparent);

            // Without an fn entry Gbl_fn still names the settings file itself; for the default
            // settings file it is cleared, so no image is shown.
            if (Path.GetExtension(Gbl_fn).ToLower() == ".iwmiv")
            {
                if (Path.GetFileName(Gbl_fn).ToLower() == ConfigFn) Gbl_fn = "";
            }
            else
            {
                try
                {
                    // Loads the image, then passes a copy to SubImgInit, so the using block can
                    // dispose the decoded bitmap.
                    using (Bitmap img = new Bitmap(Gbl_fn)) SubImgInit(Gbl_fn, img);
                   
                    // Redraws with the saved width offset, angle and tint, then restores the saved
                    // scroll position as positive offsets.
                    RtnImgDraw(Img_WidthAddZoomPx = Gbl_width, Gbl_degree, Gbl_color_balance, false);
                    Panel.AutoScrollPosition = new Point(Gbl_panel_x, Gbl_panel_y);
                }
                catch
                {
                    // A file that cannot be decoded as an image ends the program.
                    SubExitNgFn(Gbl_fn);
                }
            }

            Visible = true;

            // Always reports success once the settings have been read.
            return true;
        }

        // configを保存する
        private void SubConfWrite()
        {
            // Base image width, used to turn the last drawn width back into an offset.
            int img_w = 0;
            if (Img_Base != null) img_w = Img_Base.Width;

            string txt =
                "// このファイルは " + VERSION + " の設定ファイルです。" + NL;

            // Usage notes about auto-loading are added only when no image file is set.
            if (Gbl_fn.Length == 0)
            {
                txt += "// 作業フォルダに置くと、起動時、自動的に読み込まれます。" + NL +
                    "// 自動的に読み込ませたくないときは、ファイル名を config 以外にしてください。" + NL +
                    "// ※ファイル名は大文字・小文字を区別しません。" + NL;
            }

            // width is the last drawn width, kept in Gbl_window_left by RtnImgDraw, minus the base
            // width, e.g. 500 - 400 = 100, which RtnConfRead feeds back as the width offset.
            // Scroll offsets are negated, so they are stored as the positive values the setter
            // takes.
            txt +=
                "fn\t" + Gbl_fn + NL +
                "color_balance\t" + Gbl_color_balance.ToString() + NL +
                "transparent\t" + (1.0 - Opacity).ToString("0.00") + NL +
                "width\t" + (Gbl_window_left - img_w).ToString("0") + NL +
                "degree\t" + Gbl_degree.ToString("0") + NL +
                "window_left\t" + this.Left.ToString("0") + NL +
                "window_top\t" + this.Top.ToString("0") + NL +
                "window_width\t" + this.Width.ToString("0") + NL +
                "window_height\t" + this.Height.ToString("0") + NL +
                "panel_x\t" + (-Panel.AutoScrollPosition.X).ToString("0") + NL +
                "panel_y\t" + (-Panel.AutoScrollPosition.Y).ToString("0") + NL;

            // Proposes the default settings file name when no image is set, otherwise the image
            // name with ".iwmiv" appended.
            SaveFileDialog dlg = new SaveFileDialog()
            {
                FileName = (Gbl_fn.Length == 0) ? ConfigFn : Path.GetFileName(Gbl_fn) + ".iwmiv",
                Filter = "iwmivファイル(*.iwmiv)|*.iwmiv|すべてのファイル(*.*)|*.*",
                FilterIndex = 1,
                InitialDirectory = Environment.CurrentDirectory
            };

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Overwrites any existing file, using the same encoding that RtnConfRead reads
                // with.
                using (StreamWriter sw = new StreamWriter(dlg.FileName, false, Encoding.Default))
                {
                    sw.Write(txt);
                }
            }
        }


        // -----------------

        // ファイル無しで終了する
        void SubExitNoFn(string fn)
        {
            MessageBox.Show("ファイルが存在しません。\nアプリケーションを終了します。\n\n" + fn, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Ends the process immediately after the message, so callers never continue past this
            // call.
            Environment.Exit(0);
        }

        // メモリ不足で終了する
        void SubExitNoMemory()
        {
            MessageBox.Show("メモリ不足が解消されませんでした。\nアプリケーションを終了します。", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Ends the process after the message.
            Environment.Exit(0);
        }

        // 画像ファイル or 設定ファイルでないので終了する
        void SubExitNgFn(string fn)
        {
            MessageBox.Show("画像ファイル or 設定ファイル ではありません。\n\n" + fn, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Ends the process after the message.
            Environment.Exit(0);
        }
    }
}
