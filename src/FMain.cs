/*
 * Starts the program, keeps the settings dictionary and one shared PrintDocument in static fields,
 * and turns hotkey presses into screen captures. On load it makes the 設定情報 folder, reads the JSON
 * settings with defaults for missing keys, and then registers the two hotkeys from those settings.
 * A press captures the foreground window or the whole virtual screen into a bitmap. That bitmap is
 * either saved as a JPEG or handed to printDoc through m_印刷画像 for one printed page. Per-printer
 * choices are kept in .dat files that SavePrinterSetting writes and LoadPrinterSetting reads
 * before each print.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using LorralorExtensions;
using Newtonsoft.Json;

namespace WinSC.Forms
{
    /// <summary>
    /// Main window and the program's start. It holds the settings, the printer and both hotkeys,
    /// and captures the screen when a hotkey is pressed.
    /// </summary>
    public class FMain : Form
    {
        #region フィールド

        /// <summary>
        /// 設定情報/Winスク環境設定.json の内容。FSetting が直接書き換える。
        /// </summary>
        public static Dictionary<String, String> Settings = new Dictionary<String, String>();

        /// <summary>
        /// 印刷に使う PrintDocument。プリンタ設定ボタンの結果もここに入る。
        /// </summary>
        public static PrintDocument printDoc = new PrintDocument();

        /// <summary>
        /// Null when the key in Settings could not be registered. Both are released when the main
        /// form closes.
        /// </summary>
        public static HotKey hotKeyアクティブウィンドウ;
        public static HotKey hotKeyデスクトップ全体;

        /// <summary>
        /// printDoc が印刷中の画像。
        /// </summary>
        private static Bitmap m_印刷画像;

        /// <summary>
        /// Laid out in the order of the user32 RECT so that GetWindowRect can fill it. Right and
        /// Bottom are the far edges, so width is Right minus Left.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public Int32 Left, Top, Right, Bottom;
        }

        #endregion フィールド

        #region Windowsフォーム デザイナー生成

        internal System.Windows.Forms.Button btn環境設定;

        #endregion Windowsフォーム デザイナー生成

        #region コンストラクタ

        /// <summary>
        /// printDoc is static, so the page handler is attached once here. Attaching it in the
        /// instance constructor would add another handler, and draw each page again, for every
        /// FMain created.
        /// </summary>
        static FMain()
        {
            FMain.printDoc.PrintPage += new PrintPageEventHandler(FMain.printDoc_PrintPage);
        }

        public FMain()
        {
            //この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region メソッド

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FMain());
        }

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern Boolean GetWindowRect(IntPtr hWnd, out RECT lpRect);

        /// <summary>
        /// Settings must be read before the hotkeys, which take their keys from it. CreateDirectory
        /// does nothing when the folder already exists.
        /// </summary>
        private void FMain_Load(Object sender, EventArgs e)
        {
            Directory.CreateDirectory("設定情報");
            FMain.設定読込();
            FMain.ホットキー設定_アクティブウィンドウ();
            FMain.ホットキー設定_デスクトップ全体();
        }

        private void FMain_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // The null checks cover a key that failed to register, which leaves its field null.
            FMain.hotKeyアクティブウィンドウ?.Dispose();
            FMain.hotKeyデスクトップ全体?.Dispose();
        }

        private void btn環境設定_Click(Object sender, EventArgs e)
        {
            // Modal, so the main form waits. The using block disposes the dialog once it closes.
            using (var f = new FSetting())
            {
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads 設定情報/Winスク環境設定.json into Settings and fills each missing key with its
        /// default. Used on start and by import.
        /// </summary>
        public static void 設定読込()
        {
            if (File.Exists(Path.Combine("設定情報", "Winスク環境設定.json")))
                FMain.Settings = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(Path.Combine("設定情報", "Winスク環境設定.json")));
            else
                FMain.Settings = new Dictionary<string, string>();

            // Each default is added only for a missing key, so values from the file are kept. A
            // file holding only K_画面取得後_アクション still ends up with all fourteen of these keys.
            if (!FMain.Settings.ContainsKey("K_ホットキー_アクティブウィンドウ")) FMain.Settings.Add("K_ホットキー_アクティブウィンドウ", "Alt + PrintScreen");
            if (!FMain.Settings.ContainsKey("K_ホットキー_デスクトップ全体")) FMain.Settings.Add("K_ホットキー_デスクトップ全体", "PrintScreen");

            if (!FMain.Settings.ContainsKey("K_画面取得後_アクション")) FMain.Settings.Add("K_画面取得後_アクション", "プリンター印刷");
            if (!FMain.Settings.ContainsKey("K_画面取得後_画像ファイル_保存場所")) FMain.Settings.Add("K_画面取得後_画像ファイル_保存場所", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
            // The default printer is whichever one printDoc names at this call: the system default
            // until a print, a dialog or an import changes it.
            if (!FMain.Settings.ContainsKey("K_画面取得後_プリンター印刷_プリンター")) FMain.Settings.Add("K_画面取得後_プリンター印刷_プリンター", FMain.printDoc.PrinterSettings.PrinterName);
            if (!FMain.Settings.ContainsKey("K_画面取得後_プリンター印刷_向き")) FMain.Settings.Add("K_画面取得後_プリンター印刷_向き", "横");
            if (!FMain.Settings.ContainsKey("K_画面取得後_プリンター印刷_プレビュー")) FMain.Settings.Add("K_画面取得後_プリンター印刷_プレビュー", "直接印刷");

            if (!FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_有効")) FMain.Settings.Add("K_詳細設定_ヘッダー印刷_有効", "True");
            if (!FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_日付")) FMain.Settings.Add("K_詳細設定_ヘッダー印刷_日付", "True");
            if (!FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_時刻")) FMain.Settings.Add("K_詳細設定_ヘッダー印刷_時刻", "True");
            if (!FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_コンピューター名")) FMain.Settings.Add("K_詳細設定_ヘッダー印刷_コンピューター名", "True");
            if (!FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_ユーザー名")) FMain.Settings.Add("K_詳細設定_ヘッダー印刷_ユーザー名", "True");
            if (!FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_固定名称")) FMain.Settings.Add("K_詳細設定_ヘッダー印刷_固定名称", "False");
            if (!FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_固定名称_文字")) FMain.Settings.Add("K_詳細設定_ヘッダー印刷_固定名称_文字", string.Empty);
        }

        /// <summary>
        /// Returns whether registration worked. On failure the field is set to null, and the user
        /// has already been told.
        /// </summary>
        public static Boolean ホットキー設定_アクティブウィンドウ()
        {
            FMain.hotKeyアクティブウィンドウ = FMain.ホットキー登録(FMain.Settings.S("K_ホットキー_アクティブウィンドウ"), "アクティブウィンドウのみ取得", FMain.アクティブウィンドウ取得);
            return FMain.hotKeyアクティブウィンドウ != null;
        }

        public static Boolean ホットキー設定_デスクトップ全体()
        {
            FMain.hotKeyデスクトップ全体 = FMain.ホットキー登録(FMain.Settings.S("K_ホットキー_デスクトップ全体"), "デスクトップ全体を取得", FMain.デスクトップ全体取得);
            return FMain.hotKeyデスクトップ全体 != null;
        }

        /// <summary>
        /// キー is one of the texts that FSetting lists, such as "Alt + PrintScreen". Returns null,
        /// after telling the user, when the key can't be registered.
        /// </summary>
        private static HotKey ホットキー登録(String キー, String 名称, EventHandler 処理)
        {
            try
            {
                // The text is turned into a Keys flag value. "Alt + PrintScreen" becomes "Alt,
                // PrintScreen", which Enum.Parse reads as Keys.Alt | Keys.PrintScreen, and "Ctrl +
                // PrintScreen" becomes "Control, PrintScreen". A name that Keys does not have
                // throws ArgumentException, which is caught below.
                var hotKey = new HotKey((Keys)Enum.Parse(typeof(Keys), キー.Replace("Ctrl", "Control").Replace(" + ", ", ")));
                if (hotKey.Registered)
                {
                    hotKey.Pressed += 処理;
                    return hotKey;
                }
                // RegisterHotKey refused the key, for example one already taken, so the unused
                // control is disposed and the error message follows.
                hotKey.Dispose();
            }
            catch (ArgumentException)
            { }
            MessageBox.Show("「" + 名称 + "」のホット・キー「" + キー + "」を登録できませんでした。\n他のキーを指定してください。", "ホット・キー エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return null;
        }

        private static void アクティブウィンドウ取得(Object sender, EventArgs e)
        {
            RECT rect;
            // If GetWindowRect fails, nothing is captured.
            if (GetWindowRect(GetForegroundWindow(), out rect))
                FMain.画面取得(Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom));
        }

        private static void デスクトップ全体取得(Object sender, EventArgs e)
        {
            // VirtualScreen spans all monitors, and its origin can be negative when a monitor sits
            // left of or above the primary one. CopyFromScreen takes that origin as it is.
            FMain.画面取得(SystemInformation.VirtualScreen);
        }

        /// <summary>
        /// Captures the area of the screen, then saves or prints it as K_画面取得後_アクション says.
        /// </summary>
        private static void 画面取得(Rectangle 範囲)
        {
            // The bitmap lives only for this block, so saving or printing must finish here. Print
            // runs its pages before returning and the preview dialog is modal, so PrintPage still
            // reaches the bitmap through m_印刷画像.
            using (var 画像 = new Bitmap(範囲.Width, 範囲.Height))
            {
                using (var g = Graphics.FromImage(画像))
                {
                    g.CopyFromScreen(範囲.Location, Point.Empty, 範囲.Size);
                }

                // Any other action value captures the screen and discards the image.
                switch (FMain.Settings.S("K_画面取得後_アクション"))
                {
                    case "画像ファイル":
                        // 日時をファイル名にして、前の画像を上書きしない。
                        画像.Save(Path.Combine(FMain.Settings.S("K_画面取得後_画像ファイル_保存場所"), DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".jpg"), ImageFormat.Jpeg);
                        break;
                    case "プリンター印刷":
                        FMain.印刷(画像);
                        break;
                }
            }
        }

        /// <summary>
        /// Prints the image on the chosen printer, with its Winスク-&lt;name&gt;.dat applied when
        /// there is one, as a preview or at once.
        /// </summary>
        private static void 印刷(Bitmap 画像)
        {
            var プリンター = FMain.Settings.S("K_画面取得後_プリンター印刷_プリンター");
            // For printer "PDF" this is 設定情報/Winスク-PDF.dat. Characters not allowed in a file name
            // become "_".
            var 設定ファイル = Path.Combine("設定情報", "Winスク-" + FMain.ReplaceInvalidFileChar(プリンター, '_') + ".dat");
            FMain.printDoc.PrinterSettings.PrinterName = プリンター;
            if (File.Exists(設定ファイル))
                FMain.LoadPrinterSetting(プリンター, 設定ファイル);
            // Orientation is set after the .dat file is applied, since that file carries no
            // orientation. It is read from Settings on every print: "横" gives landscape, and
            // anything else gives portrait.
            FMain.printDoc.DefaultPageSettings.Landscape = FMain.Settings.S("K_画面取得後_プリンター印刷_向き") == "横";

            // PrintPage draws from this field, so it must be set before printing starts.
            FMain.m_印刷画像 = 画像;
            // Mono's print preview leaves its own controller on printDoc and uses it again, so each
            // print starts from a plain one.
            FMain.printDoc.PrintController = new StandardPrintController();
            if (FMain.Settings.S("K_画面取得後_プリンター印刷_プレビュー") == "プレビュー表示")
            {
                using (var dialog = new PrintPreviewDialog())
                {
                    dialog.Document = FMain.printDoc;
                    dialog.ShowDialog();
                }
            }
            else
            {
                FMain.printDoc.Print();
            }
        }

        /// <summary>
        /// One page: the header line when K_詳細設定_ヘッダー印刷_有効, then the image fitted into
        /// the rest of the margins.
        /// </summary>
        private static void printDoc_PrintPage(Object sender, PrintPageEventArgs e)
        {
            // Everything is drawn inside the page margins. The header, when printed, takes its
            // strip from the top of this area.
            var 範囲 = e.MarginBounds;
            if (FMain.Settings.B("K_詳細設定_ヘッダー印刷_有効"))
            {
                var ヘッダー = new List<String>();
                if (FMain.Settings.B("K_詳細設定_ヘッダー印刷_日付")) ヘッダー.Add(DateTime.Now.ToString("yyyy/MM/dd"));
                if (FMain.Settings.B("K_詳細設定_ヘッダー印刷_時刻")) ヘッダー.Add(DateTime.Now.ToString("HH:mm:ss"));
                if (FMain.Settings.B("K_詳細設定_ヘッダー印刷_コンピューター名")) ヘッダー.Add(Environment.MachineName);
                if (FMain.Settings.B("K_詳細設定_ヘッダー印刷_ユーザー名")) ヘッダー.Add(Environment.UserName);
                if (FMain.Settings.B("K_詳細設定_ヘッダー印刷_固定名称")) ヘッダー.Add(FMain.Settings.S("K_詳細設定_ヘッダー印刷_固定名称_文字"));

                using (var font = new Font("Meiryo UI", 10F))
                {
                    // Only the enabled parts are joined, two spaces apart. With none enabled, the
                    // header line is empty but still takes its height.
                    e.Graphics.DrawString(String.Join("  ", ヘッダー), font, Brushes.Black, 範囲.Location);
                    // The image starts one font line plus 5 units below the top margin, and the
                    // area loses the same height at its bottom.
                    var 高さ = (Int32)font.GetHeight(e.Graphics) + 5;
                    範囲 = new Rectangle(範囲.X, 範囲.Y + 高さ, 範囲.Width, 範囲.Height - 高さ);
                }
            }

            // One scale for both sides keeps the aspect ratio, and taking the smaller ratio makes
            // the image fit. For example, a 1920×1080 capture in a 1000×700 area gives min(0.52,
            // 0.65) = 0.52, so it is drawn about 1000×563 from the area's top-left corner.
            var 倍率 = Math.Min((Single)範囲.Width / FMain.m_印刷画像.Width, (Single)範囲.Height / FMain.m_印刷画像.Height);
            e.Graphics.DrawImage(FMain.m_印刷画像, 範囲.X, 範囲.Y, FMain.m_印刷画像.Width * 倍率, FMain.m_印刷画像.Height * 倍率);
            // Each capture prints on exactly one page.
            e.HasMorePages = false;
        }

        /// <summary>
        /// Writes what the printer dialog changes in printDoc for the printer to the file, as plain
        /// values: Mono can neither copy a DEVMODE nor serialize PrinterSettings.
        /// </summary>
        public static void SavePrinterSetting(String printer, String file)
        {
            // The printer is switched first so that the values read below belong to it.
            FMain.printDoc.PrinterSettings.PrinterName = printer;
            var ps = FMain.printDoc.PrinterSettings;
            var page = FMain.printDoc.DefaultPageSettings;
            var 設定 = new Dictionary<String, String>()
            {
                { "Copies", ps.Copies.ToString() },
                { "Collate", ps.Collate.ToString() },
                { "Duplex", ps.Duplex.ToString() },
                { "PaperSize", page.PaperSize.PaperName },
                { "PaperSource", page.PaperSource.SourceName },
                { "Color", page.Color.ToString() },
            };
            // Overwrites any earlier file for this printer.
            File.WriteAllText(file, JsonConvert.SerializeObject(設定, Formatting.Indented));
        }

        /// <summary>
        /// Puts the values written by SavePrinterSetting back into printDoc. A paper size or source
        /// that the printer no longer has is left as it is.
        /// </summary>
        public static void LoadPrinterSetting(String printer, String file)
        {
            var 設定 = JsonConvert.DeserializeObject<Dictionary<String, String>>(File.ReadAllText(file));
            FMain.printDoc.PrinterSettings.PrinterName = printer;
            var ps = FMain.printDoc.PrinterSettings;
            var page = FMain.printDoc.DefaultPageSettings;
            // Values come from the stored strings: Copies as a short, Collate and Color as "True"
            // or not, and Duplex by enum name.
            ps.Copies = Int16.Parse(設定.S("Copies"));
            ps.Collate = 設定.B("Collate");
            ps.Duplex = (Duplex)Enum.Parse(typeof(Duplex), 設定.S("Duplex"));
            page.Color = 設定.B("Color");
            // Sizes and sources are matched by name. When more than one matches, the last one
            // found is used.
            foreach (PaperSize size in ps.PaperSizes)
                if (size.PaperName == 設定.S("PaperSize"))
                    page.PaperSize = size;
            foreach (PaperSource source in ps.PaperSources)
                if (source.SourceName == 設定.S("PaperSource"))
                    page.PaperSource = source;
        }

        /// <summary>
        /// The printer dialog on printDoc for the printer. What the user chooses stays in printDoc.
        /// </summary>
        public static void ShowPrinterDialog(String printer)
        {
            // Whatever is chosen changes the shared printDoc that later prints use, until another
            // printer or .dat file sets it again.
            FMain.printDoc.PrinterSettings.PrinterName = printer;
            using (var dialog = new PrintDialog())
            {
                dialog.Document = FMain.printDoc;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Text with each character that a file name may not hold replaced by c.
        /// </summary>
        public static String ReplaceInvalidFileChar(String text, Char c)
        {
            // Splitting on the invalid characters and joining with c replaces each one: "a/b" with
            // '_' gives "a_b", since '/' is never allowed in a file name.
            return String.Join(c.ToString(), text.Split(Path.GetInvalidFileNameChars()));
        }

        #region 自動生成

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn環境設定 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn環境設定
            // 
            this.btn環境設定.Location = new System.Drawing.Point(12, 12);
            this.btn環境設定.Name = "btn環境設定";
            this.btn環境設定.Size = new System.Drawing.Size(176, 30);
            this.btn環境設定.TabIndex = 0;
            this.btn環境設定.Text = "環境設定";
            this.btn環境設定.UseVisualStyleBackColor = true;
            this.btn環境設定.Click += new System.EventHandler(this.btn環境設定_Click);
            // 
            // FMain
            // 
            this.ClientSize = new System.Drawing.Size(200, 54);
            this.Controls.Add(this.btn環境設定);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FMain";
            this.Text = "Winスク";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FMain_FormClosed);
            this.Load += new System.EventHandler(this.FMain_Load);
            this.ResumeLayout(false);

        }

        #endregion 自動生成

        #endregion メソッド
    }
}
