/*
 * Exercises the valleFen Form1 window without a user, calling its private event handlers by
 * reflection with the same argument types a click, wheel or drag would supply. Each test builds a
 * form through Open, which sets the static Form1.InputFn first. It then checks the title, bounds,
 * opacity, sampled pixels and child controls. The constructor gives every test its own scratch
 * directory as the current directory, where Picture and Conf write inputs, and Dispose releases
 * every opened form and deletes that directory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using valleFen;
using Xunit;

// フォームを２つ同時に作ると libgdiplus が落ちるため、並列実行しない
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Program と同じく Form1.InputFn を設定してフォームを作り、
// デザイナが結び付けるハンドラを、ユーザー操作と同じ引数で呼ぶ
public class Form1Tests : IDisposable
{
    /// <summary>
    /// Title shown when no image is loaded; the start test, the empty-fn settings test and the end
    /// of the double-click countdown compare against it.
    /// </summary>
    const string VERSION = "valleFen_20250627";

    /// <summary>
    /// xUnit builds a new instance per test, so each test gets a fresh scratch directory and files
    /// never carry over.
    /// </summary>
    readonly string dir;
    /// <summary>
    /// Every form made by Open is kept here so Dispose can release it even when an assertion fails
    /// midway.
    /// </summary>
    readonly List<Form1> forms = new List<Form1>();

    public Form1Tests()
    {
        dir = Path.Combine(Path.GetTempPath(), "valleFen_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // A config.iwmiv written here is what ConfigAtStart_IsLoaded and the empty-fn test expect
        // the form to pick up, and directory-change assertions get a known baseline.
        Directory.SetCurrentDirectory(dir);
    }

    public void Dispose()
    {
        foreach (Form1 f in forms) f.Dispose();
        // Leave the directory before the recursive delete so it is not the process's current
        // directory.
        Directory.SetCurrentDirectory(Path.GetTempPath());
        Directory.Delete(dir, true);
    }

    // 上半分が赤、下半分が青の画像を作る
    string Picture(string name, int w = 200, int h = 120)
    {
        string fn = Path.Combine(dir, name);
        using (Bitmap b = new Bitmap(w, h))
        using (Graphics g = Graphics.FromImage(b))
        {
            // Blue background with the top h/2 rows painted red, so with h=120 rows 0..59 are red
            // and 60..119 blue; tests sample these halves after transforms.
            g.Clear(Color.Blue);
            g.FillRectangle(Brushes.Red, 0, 0, w, h / 2);
            b.Save(fn, ImageFormat.Png);
        }
        return fn;
    }

    string Conf(string name, string body)
    {
        string fn = Path.Combine(dir, name);
        // The CRLF line ends match what the form writes, as the save test's "width\t10\r\n" check
        // shows.
        File.WriteAllText(fn, body.Replace("\n", "\r\n"));
        return fn;
    }

    Form1 Open(string inputFn = "")
    {
        // InputFn is static and must be set before construction; an empty string opens with no
        // file.
        Form1.InputFn = inputFn;
        Form1 f = new Form1();
        forms.Add(f);
        f.Show();
        // Showing and then pumping messages lets load and layout run before the test inspects the
        // form.
        Application.DoEvents();
        return f;
    }

    static object Call(Form1 f, string name, params object[] args)
    {
        // A renamed handler makes GetMethod return null and this line throw; exceptions inside the
        // handler arrive wrapped in TargetInvocationException.
        return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
    }

    static T Get<T>(Form1 f, string name)
    {
        return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
    }

    static void Wheel(Form1 f, string handler, int delta, int times = 1)
    {
        // One call is one wheel notch: delta 120 is up and -120 down, so times=30 means thirty
        // notches. Sender is null.
        for (int i = 0; i < times; i++) Call(f, handler, null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
    }

    static void Click(Form1 f, string handler)
    {
        Call(f, handler, null, EventArgs.Empty);
    }

    static Color Pixel(Form1 f, int x, int y)
    {
        // Reads the bitmap the PictureBox displays, already transformed, in that bitmap's
        // coordinates rather than the window's.
        return ((Bitmap)Get<PictureBox>(f, "PictureBox").Image).GetPixel(x, y);
    }

    // 開く・保存ダイアログに、ファイル名を入れて AcceptButton を押す
    static void AnswerDialog(string fn)
    {
        // A Windows Forms timer ticks on the UI message loop, which the modal dialog keeps
        // pumping, so this runs while the click handler is still blocked in the dialog.
        Timer t = new Timer { Interval = 200 };
        t.Tick += (s, e) =>
        {
            // The dialog is any open non-Form1 form with an AcceptButton; until one appears the
            // tick returns and retries 200 ms later.
            Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.AcceptButton != null && !(x is Form1));
            if (d == null) return;
            // Stopped before answering so the dialog is answered only once.
            t.Stop();
            // The file-name box is the first editable drop-down combo anywhere in the dialog. With
            // null the proposed name is kept, which the save test relies on to get pic.png.iwmiv.
            if (fn != null) Controls(d).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fn;
            ((Button)d.AcceptButton).PerformClick();
        };
        t.Start();
    }

    static IEnumerable<Control> Controls(Control c)
    {
        // Depth-first walk yielding each control before its descendants, so nested containers are
        // searched too.
        return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));
    }

    // ---------------- 各ジョブ ----------------

    [Fact]
    public void Start_ShowsDropHintAndVersion()
    {
        Form1 f = Open();

        // With no argument and no config.iwmiv, the form shows only the version title, the drop
        // hint, black background and no image.
        Assert.Equal(VERSION, f.Text);
        Assert.True(Get<Label>(f, "Lbl_Help").Visible);
        Assert.Equal(Color.Black, f.BackColor);
        Assert.Null(Get<PictureBox>(f, "PictureBox").Image);
    }

    [Fact]
    public void OpenImage_ByArgumentAndByDrop()
    {
        string fn = Picture("pic.png");
        string sub = Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName;
        string fn2 = Path.Combine(sub, "wide.png");
        File.Move(Picture("wide.png", 300, 100), fn2);
        // Moving into sub first lets the next assertion prove that opening by argument switches
        // the current directory to the image's folder.
        Directory.SetCurrentDirectory(sub);

        Form1 f = Open(fn);
        // Title reads transparency, height, width, rotation and file name; 200x120 has diagonal
        // sqrt(200²+120²)≈233.2, hence 233px on each side.
        Assert.Equal("透過0%  高233px 幅233px  回転0°  pic.png", f.Text);
        Assert.False(Get<Label>(f, "Lbl_Help").Visible);
        Assert.Equal(dir, Directory.GetCurrentDirectory());

        DataObject data = new DataObject(DataFormats.FileDrop, new[] { fn2 });
        // Built as a drop would deliver it: a FileDrop array holding one path.
        Call(f, "Panel_DragDrop", null, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        // 300x100 gives sqrt(90000+10000)≈316.2, so 316px; the drop also moves the current
        // directory to sub.
        Assert.Equal("透過0%  高316px 幅316px  回転0°  wide.png", f.Text);
        Assert.Equal(sub, Directory.GetCurrentDirectory());
    }

    [Fact]
    public void OpenSettings_ByDialog_RebuildsView()
    {
        string fn = Picture("pic.png");
        // Settings are key, tab, value lines; width 20 turns 200x120 into 220x132 for the size
        // check below.
        string conf = Conf("pic.png.iwmiv",
            "fn\t" + fn + "\ncolor_balance\t4\ntransparent\t0.30\nwidth\t20\ndegree\t90\n" +
            "window_left\t30\nwindow_top\t40\nwindow_width\t640\nwindow_height\t480\npanel_x\t0\npanel_y\t0\n");
        Form1 f = Open();

        // Armed before the click, since the handler waits in the open dialog until the timer
        // answers.
        AnswerDialog(conf);
        Click(f, "Cms_PictureBox_ファイルを開く_Click");

        // 220x132 を 90°回転：対角線 256px の正方形
        Assert.Equal("透過30%  高256px 幅256px  回転90°  pic.png", f.Text);
        Assert.Equal(new Rectangle(30, 40, 640, 480), f.Bounds);
        // Samples 60px above the centre of the 256px canvas; it only needs a grey (equal R, G, B)
        // that is not black.
        Color c = Pixel(f, 128, 128 - 60);
        Assert.True(c.R == c.G && c.G == c.B && c.R > 0);
    }

    [Fact]
    public void ConfigAtStart_IsLoaded()
    {
        string fn = Picture("pic.png");
        Conf("config.iwmiv", "fn\t" + fn + "\ndegree\t45\ntransparent\t0.10\n");

        Form1 f = Open();

        Assert.Equal("透過10%  高233px 幅233px  回転45°  pic.png", f.Text);
    }

    [Fact]
    public void SaveSettings_ReadBackGivesSameView()
    {
        string fn = Picture("pic.png");
        Form1 f = Open(fn);
        // Five zoom notches of two pixels each are what the saved file records as width 10.
        Wheel(f, "Btn_Zoom_MouseWheel", 120, 5);
        Wheel(f, "Btn_Rotate_MouseWheel", 120, 30);
        Wheel(f, "Btn_Opacity_MouseWheel", 120, 25);
        Click(f, "Cms_PictureBox_色調_青色_Click");
        f.Bounds = new Rectangle(20, 30, 600, 400);
        string view = f.Text;

        AnswerDialog(null);
        Click(f, "Cms_PictureBox_設定保存_Click");
        string conf = Path.Combine(dir, "pic.png.iwmiv");
        Assert.Contains("width\t10\r\n", File.ReadAllText(conf));

        // Reopening with the settings file as input must restore the same title, bounds and pixel
        // colour.
        Form1 g = Open(conf);
        Assert.Equal(view, g.Text);
        Assert.Equal(new Rectangle(20, 30, 600, 400), g.Bounds);
        Assert.Equal(Pixel(f, 120, 60), Pixel(g, 120, 60));
    }

    [Fact]
    public void Transparency_OnePercentANotchWithinTenToHundred()
    {
        Form1 f = Open(Picture("pic.png"));

        Wheel(f, "Btn_Opacity_MouseWheel", 120, 3);
        // Three up-notches from opaque give 0.97, and the title shows transparency as (1 -
        // Opacity) in percent.
        Assert.Equal(0.97, f.Opacity, 2);
        Assert.StartsWith("透過3%", f.Text);

        Wheel(f, "Btn_Opacity_MouseWheel", -120);
        Assert.Equal(0.98, f.Opacity, 2);

        // 透過は 10%..100% の範囲に留まる
        Wheel(f, "Btn_Opacity_MouseWheel", 120, 95);
        // 95 notches would go past 90% transparency but opacity stops at 0.10, and 95 down-notches
        // return exactly to 1.0.
        Assert.Equal(0.10, f.Opacity, 2);
        Assert.StartsWith("透過90%", f.Text);
        Wheel(f, "Btn_Opacity_MouseWheel", -120, 95);
        Assert.Equal(1.0, f.Opacity, 2);
    }

    [Fact]
    public void Zoom_TwoPixelsANotch()
    {
        Form1 f = Open(Picture("pic.png"));

        // 202x121 → 対角線 235px
        Wheel(f, "Btn_Zoom_MouseWheel", 120);
        Assert.Equal(235, Get<PictureBox>(f, "PictureBox").Image.Width);

        // 198x118 → 対角線 230px
        Wheel(f, "Btn_Zoom_MouseWheel", -120, 2);
        Assert.Equal(230, Get<PictureBox>(f, "PictureBox").Image.Width);

        // 5x3 は幅 1px で止まり、1 ノッチ戻すと 3x1 → 対角線 3px
        Form1 g = Open(Picture("small.png", 5, 3));
        // The third down-notch is absorbed by the 1px floor, which is why one up-notch lands on 3
        // and not 5.
        Wheel(g, "Btn_Zoom_MouseWheel", -120, 3);
        Wheel(g, "Btn_Zoom_MouseWheel", 120);
        Assert.Equal(3, Get<PictureBox>(g, "PictureBox").Image.Width);
    }

    [Fact]
    public void Rotate_TurnsAboutCentreWithoutSmear()
    {
        Form1 f = Open(Picture("pic.png"));

        // One degree a notch, so 90 notches reach 90°.
        Wheel(f, "Btn_Rotate_MouseWheel", 120, 90);

        Assert.Contains("回転90°", f.Text);
        // 233px 四方：回転前の画像は x 16..215 / y 56..175、回転後は x 56..175 / y 16..215
        Assert.Equal(Color.Black.ToArgb(), Pixel(f, 196, 116).ToArgb());
        // Left and right of centre were image before and must be black now, while above and below
        // must be filled, so nothing of the unrotated picture remains.
        Assert.Equal(Color.Black.ToArgb(), Pixel(f, 36, 116).ToArgb());
        Assert.NotEqual(Color.Black.ToArgb(), Pixel(f, 116, 30).ToArgb());
        Assert.NotEqual(Color.Black.ToArgb(), Pixel(f, 116, 200).ToArgb());
    }

    [Fact]
    public void Move_OnePixelANotch()
    {
        // At 1000x800 the image is larger than the window, so the panel can scroll.
        Form1 f = Open(Picture("big.png", 1000, 800));
        Panel p = Get<Panel>(f, "Panel");
        Point before = p.AutoScrollPosition;

        Wheel(f, "Btn_MoveUD_MouseWheel", 120);
        Wheel(f, "Btn_MoveLR_MouseWheel", 120);

        // One up-notch moves AutoScrollPosition Y by -1 and X by +1. WinForms reports these
        // coordinates as negative offsets.
        Assert.Equal(new Point(before.X + 1, before.Y - 1), p.AutoScrollPosition);
    }

    [Fact]
    public void Pan_FollowsLeftDrag()
    {
        Form1 f = Open(Picture("big.png", 1000, 800));
        Panel p = Get<Panel>(f, "Panel");
        Point before = p.AutoScrollPosition;

        Call(f, "PictureBox_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
        Call(f, "PictureBox_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 90, 95, 0));
        Call(f, "PictureBox_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 90, 95, 0));
        // Dragging from (100,100) to (90,95) shifts the scroll by (-10,-5); this buttonless move
        // after MouseUp must not pan further.
        Call(f, "PictureBox_MouseMove", null, new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0));

        Assert.Equal(new Point(before.X - 10, before.Y - 5), p.AutoScrollPosition);
    }

    [Fact]
    public void OriginalSize_TogglesZoom()
    {
        Form1 f = Open(Picture("pic.png"));
        PictureBox pb = Get<PictureBox>(f, "PictureBox");
        Wheel(f, "Btn_Zoom_MouseWheel", 120);

        // The first click shows the unzoomed 233px canvas and the second brings back 235px, so the
        // zoom is kept across the toggle.
        Click(f, "Cms_PictureBox_元のサイズ_Click");
        Assert.Equal(233, pb.Image.Width);

        Click(f, "Cms_PictureBox_元のサイズ_Click");
        Assert.Equal(235, pb.Image.Width);
    }

    [Fact]
    public void ColourTone_RedrawsInEachTone()
    {
        Form1 f = Open(Picture("pic.png"));
        // 赤い部分 (255, 0, 0) の画素
        var tones = new[]
        {
            Tuple.Create("Cms_PictureBox_色調_赤色_Click", 254, 0, 0),
            Tuple.Create("Cms_PictureBox_色調_緑色_Click", 178, 76, 0),
            Tuple.Create("Cms_PictureBox_色調_青色_Click", 178, 0, 76),
            Tuple.Create("Cms_PictureBox_色調_灰色_Click", 78, 78, 78),
            Tuple.Create("Cms_PictureBox_色調_元の色_Click", 255, 0, 0),
        };

        // Point 36,66 lies in the red half of the image drawn at x 16..215, y 56..175 on the 233px
        // canvas; each channel may be off by 2, and the last tone must give back pure red.
        foreach (var t in tones)
        {
            Click(f, t.Item1);
            Color c = Pixel(f, 36, 66);
            Assert.InRange(c.R, t.Item2 - 2, t.Item2 + 2);
            Assert.InRange(c.G, t.Item3 - 2, t.Item3 + 2);
            Assert.InRange(c.B, t.Item4 - 2, t.Item4 + 2);
        }
    }

    [Fact]
    public void ScrollBars_HideAndShow()
    {
        Form1 f = Open(Picture("pic.png"));
        Panel p = Get<Panel>(f, "Panel");
        Button help = Get<Button>(f, "Btn_Help");
        // Hiding the bars makes the panel exactly the client width and moves the help button left
        // by one scrollbar width; showing restores both.
        int left = help.Left;

        Click(f, "Cms_PictureBox_スクロールバー_Click");
        Assert.Equal(f.ClientSize.Width, p.Width);
        Assert.Equal(left - SystemInformation.VerticalScrollBarWidth, help.Left);

        Click(f, "Cms_PictureBox_スクロールバー_Click");
        Assert.Equal(f.ClientSize.Width + SystemInformation.VerticalScrollBarWidth, p.Width);
        Assert.Equal(left, help.Left);
    }

    [Fact]
    public void DoubleClick_CountsDownBehindOtherWindows()
    {
        Form1 f = Open(Picture("pic.png"));
        // 最前面のまま題名が変わると「 最前面」が付き、下の比較で落ちる
        List<string> titles = new List<string>();
        f.TextChanged += (s, e) => titles.Add(f.Text + (f.TopMost ? " 最前面" : ""));

        // The countdown finishes inside this call, since the titles are checked right after it
        // returns.
        Call(f, "PictureBox_DoubleClick", null, EventArgs.Empty);

        // 最小化はウィンドウマネージャが行うので、Xvfb だけでは見えない
        Assert.Equal(new[] { "残り 2秒", "残り 1秒", VERSION }, titles.Take(3));
        Assert.Equal(FormWindowState.Normal, f.WindowState);
        // After the countdown the window is back in Normal state and topmost.
        Assert.True(f.TopMost);
    }

    [Fact]
    public void HelpTexts_ShowAndHide()
    {
        Form1 f = Open(Picture("pic.png"));
        Label exp = Get<Label>(f, "Lbl_Exp");

        // Each click toggles the rotate explanation.
        Click(f, "Btn_Rotate_Click");
        Assert.True(exp.Visible);
        Assert.Contains("画像を回転します", exp.Text);
        Click(f, "Btn_Rotate_Click");
        Assert.False(exp.Visible);

        Click(f, "Btn_Help_MouseHover");
        Assert.Contains("ダブルクリック", exp.Text);
        Click(f, "Btn_Help_MouseLeave");
        Assert.False(exp.Visible);

        // ボタンは、マウスが上端近くにあるときだけ表示する
        Button zoom = Get<Button>(f, "Btn_Zoom");
        MouseEventArgs move = new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0);
        // The event args are identical both times, so button visibility follows the real cursor:
        // hidden at y=150, shown at y=10.
        Cursor.Position = f.PointToScreen(new Point(100, 150));
        Call(f, "PictureBox_MouseMove", null, move);
        Assert.False(zoom.Visible);
        Cursor.Position = f.PointToScreen(new Point(100, 10));
        Call(f, "PictureBox_MouseMove", null, move);
        Assert.True(zoom.Visible);
    }

    // ---------------- ジョブを支える規則 ----------------

    [Fact]
    public void Rotate_WrapsBelowZeroAndPast359()
    {
        Form1 f = Open(Picture("pic.png"));

        // One down-notch from 0° wraps to 359° and one up-notch wraps back to 0°.
        Wheel(f, "Btn_Rotate_MouseWheel", -120);
        Assert.Contains("回転359°", f.Text);

        Wheel(f, "Btn_Rotate_MouseWheel", 120);
        Assert.Contains("回転0°", f.Text);
    }

    [Fact]
    public void SettingsWithEmptyFn_RestoresWindowAlone()
    {
        Conf("config.iwmiv", "fn\t\ntransparent\t0.20\nwindow_left\t30\nwindow_top\t40\nwindow_width\t600\nwindow_height\t400\n");

        Form1 f = Open();

        // No image loads and the version title stays, yet the window bounds apply and 20%
        // transparency becomes opacity 0.80.
        Assert.Null(Get<PictureBox>(f, "PictureBox").Image);
        Assert.Equal(VERSION, f.Text);
        Assert.Equal(new Rectangle(30, 40, 600, 400), f.Bounds);
        Assert.Equal(0.80, f.Opacity, 2);
    }
}
