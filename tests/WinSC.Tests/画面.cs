using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

using Newtonsoft.Json;
using WinSC.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinSC.Tests
{
    /// <summary>
    /// Runs FMain as the program does, in a working folder of its own, and drives the modal
    /// dialogs from timers while their message loops run.
    /// </summary>
    internal static class 画面
    {
        private static Exception s_失敗;

        /// <summary>
        /// A new working folder with 設定情報/Winスク環境設定.json holding 設定 (保存場所 is the
        /// folder itself when 設定 names none), or with no 設定情報 when 設定 is null.
        /// </summary>
        public static String 作業フォルダー(params String[] 設定)
        {
            var フォルダー = Path.Combine(Path.GetTempPath(), "WinSC.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(フォルダー);
            Environment.CurrentDirectory = フォルダー;
            if (設定 == null)
                return フォルダー;

            var 辞書 = new Dictionary<String, String>() { { "K_画面取得後_画像ファイル_保存場所", フォルダー } };
            for (var i = 0; i < 設定.Length; i += 2)
                辞書[設定[i]] = 設定[i + 1];
            Directory.CreateDirectory("設定情報");
            File.WriteAllText(Path.Combine("設定情報", "Winスク環境設定.json"), JsonConvert.SerializeObject(辞書));
            return フォルダー;
        }

        public static Dictionary<String, String> 保存された設定()
        {
            return JsonConvert.DeserializeObject<Dictionary<String, String>>(File.ReadAllText(Path.Combine("設定情報", "Winスク環境設定.json")));
        }

        /// <summary>
        /// Starts FMain and runs 手順 once it is shown; FMain is closed after it.
        /// </summary>
        public static void 起動(Action<FMain> 手順, [CallerMemberName] String テスト = null)
        {
            s_失敗 = null;
            var main = new FMain();
            main.Shown += (s, e) => 後で(() => { try { 手順(main); } finally { main.Close(); } });
            // A dialog that nothing closes would hold the run; end it with the test's name instead.
            using (new System.Threading.Timer(_ => { Console.Error.WriteLine(テスト + ": did not end within two minutes"); Environment.Exit(1); }, null, 120000, Timeout.Infinite))
            {
                Application.Run(main);
            }
            if (s_失敗 != null)
                ExceptionDispatchInfo.Capture(s_失敗).Throw();
        }

        /// <summary>
        /// Runs 処理 on the first open form that 条件 accepts, once it appears.
        /// </summary>
        public static void 表示時(Func<Form, Boolean> 条件, Action<Form> 処理)
        {
            var 期限 = DateTime.Now.AddSeconds(20);
            var timer = new System.Windows.Forms.Timer() { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && 条件(f));
                if (form == null && DateTime.Now < 期限)
                    return;
                timer.Dispose();
                実行(() =>
                {
                    Assert.True(form != null, "the form did not open");
                    処理(form);
                });
            };
            timer.Start();
        }

        /// <summary>
        /// Presses OK on the message box with this caption when it opens, keeping its caption in
        /// 記録.
        /// </summary>
        public static void メッセージを閉じる(String 見出し, Action<String> 記録 = null)
        {
            表示時(f => f.GetType().Name == "MessageBoxForm" && f.Text == 見出し, f =>
            {
                記録?.Invoke(f.Text);
                ボタン(f, "OK").PerformClick();
            });
        }

        public static T 部品<T>(Control 親, String 名前) where T : Control
        {
            return (T)親.Controls.Find(名前, true).Single();
        }

        public static Button ボタン(Form form, String 文字)
        {
            return Descendants(form).OfType<Button>().First(b => b.Text == 文字);
        }

        public static IEnumerable<Control> Descendants(Control 親)
        {
            return 親.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>
        /// Picks the folder in Mono's folder dialog (VistaFolderBrowserDialog hands on to it) and
        /// presses OK.
        /// </summary>
        public static void フォルダーを選ぶ(Form dialog, String パス)
        {
            Func<TreeNode, String> 実パス = n => n.GetType().GetProperty("RealPath")?.GetValue(n) as String;
            var tree = dialog.Controls.OfType<TreeView>().Single();
            var node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "My Computer");
            while (実パス(node) != パス)
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => 実パス(n) != null && (パス + "/").StartsWith(実パス(n).TrimEnd('/') + "/"));
            }
            tree.SelectedNode = node;
            ボタン(dialog, "OK").PerformClick();
        }

        /// <summary>
        /// Types the file's path into Mono's open-file dialog and presses Open.
        /// </summary>
        public static void ファイルを開く(Form dialog, String パス)
        {
            Descendants(dialog).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = パス;
            ボタン(dialog, "Open").PerformClick();
        }

        /// <summary>
        /// Pumps messages until 条件 holds, for what arrives from outside (a hotkey, a print job).
        /// </summary>
        public static void 待つ(Func<Boolean> 条件)
        {
            var 期限 = DateTime.Now.AddSeconds(30);
            while (!条件())
            {
                Assert.True(DateTime.Now < 期限, "timed out");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        public static String コマンド(String 名前, String 引数)
        {
            var info = new ProcessStartInfo(名前, 引数) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info))
            {
                var 出力 = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return 出力;
            }
        }

        public static void キー(String キー)
        {
            コマンド("xdotool", "key " + キー);
        }

        /// <summary>
        /// Puts the pointer on the control. With no window manager, X keeps the keyboard focus on
        /// the window under the pointer, so that window is the one in front.
        /// </summary>
        public static void マウスを置く(Control 部品)
        {
            var 範囲 = 部品.RectangleToScreen(部品.ClientRectangle);
            コマンド("xdotool", "mousemove " + (範囲.X + 範囲.Width / 2) + " " + (範囲.Y + 範囲.Height / 2));
        }

        private static void 後で(Action 処理)
        {
            var timer = new System.Windows.Forms.Timer() { Interval = 10 };
            timer.Tick += (s, e) =>
            {
                timer.Dispose();
                実行(処理);
            };
            timer.Start();
        }

        /// <summary>
        /// A failure is kept for 起動 to throw, and the dialogs are disposed so that the test ends.
        /// </summary>
        private static void 実行(Action 処理)
        {
            try
            {
                処理();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                s_失敗 = s_失敗 ?? ex;
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => !(f is FMain)).ToList())
                    form.Dispose();
            }
        }
    }
}
