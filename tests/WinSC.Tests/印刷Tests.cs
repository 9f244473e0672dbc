/*
 * Prints through the printer PDF to check two things. First, the printer dialog's copy count is
 * kept per printer in 設定情報/Winスク-PDF.dat and shown again next time. Second, a PrintScreen capture
 * set for printing gives one landscape page carrying the header fields and the fixed text. The
 * second test finds the new PDF by comparing the output folder's files before and after, then
 * reads it with pdfinfo and pdftotext.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;
using WinSC.Forms;
using Xunit;

namespace WinSC.Tests
{
    /// <summary>
    /// Needs the CUPS printer "PDF" (cups-pdf), which writes each job into ~/PDF.
    /// </summary>
    public class 印刷Tests
    {
        [Fact]
        public void プリンタ設定ボタンは選んだ部数をプリンター別に残し_次に開くとそれを示す()
        {
            Assert.Contains("PDF", PrinterSettings.InstalledPrinters.Cast<String>());
            // Printing is the action and PDF is the printer, so btnプリンタ設定 works on the .dat file
            // named for PDF.
            画面.作業フォルダー("K_画面取得後_アクション", "プリンター印刷", "K_画面取得後_プリンター印刷_プリンター", "PDF");
            Decimal 次の部数 = 0;
            画面.起動(main =>
            {
                画面.表示時(f => f is FSetting, f =>
                {
                    // Tab index 1 holds btnプリンタ設定.
                    画面.部品<TabControl>(f, "tab環境設定").SelectedIndex = 1;
                    画面.表示時(d => d.Text == "Print", d =>
                    {
                        // The Print dialog is expected to have a single NumericUpDown, the copy
                        // count.
                        画面.Descendants(d).OfType<NumericUpDown>().Single().Value = 3;
                        画面.ボタン(d, "OK").PerformClick();
                    });
                    画面.部品<Button>(f, "btnプリンタ設定").PerformClick();

                    // SavePrinterSetting writes Copies as a string, so 3 is stored as "3".
                    var 保存 = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<String, String>>(File.ReadAllText(Path.Combine("設定情報", "Winスク-PDF.dat")));
                    Assert.Equal("3", 保存["Copies"]);
                    // The program's own printer state is put back from Default-PDF.dat.
                    Assert.Equal(1, FMain.printDoc.PrinterSettings.Copies);

                    画面.表示時(d => d.Text == "Print", d =>
                    {
                        // The second opening should start from the stored count. That count is
                        // checked after the program ends.
                        次の部数 = 画面.Descendants(d).OfType<NumericUpDown>().Single().Value;
                        画面.ボタン(d, "Cancel").PerformClick();
                    });
                    画面.部品<Button>(f, "btnプリンタ設定").PerformClick();
                    画面.部品<Button>(f, "btn閉じる").PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();
            });
            Assert.Equal(3, 次の部数);
        }

        [Fact]
        public void 印刷の設定で取得すると_横向き一枚にヘッダーと画像を印刷する()
        {
            Assert.Contains("PDF", PrinterSettings.InstalledPrinters.Cast<String>());
            var 出力先 = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(出力先);
            var 前 = Directory.GetFiles(出力先, "*.pdf");
            画面.作業フォルダー("K_画面取得後_アクション", "画像ファイル");
            画面.起動(main =>
            {
                画面.表示時(f => f is FSetting, f =>
                {
                    画面.部品<RadioButton>(f, "radio画面取得後_プリンター印刷").Checked = true;
                    画面.部品<ComboBox>(f, "cbo画面取得後_プリンター印刷_プリンター").SelectedItem = "PDF";
                    画面.部品<RadioButton>(f, "radio画面取得後_プリンター印刷_向き_横").Checked = true;
                    画面.部品<RadioButton>(f, "radio画面取得後_プリンター印刷_プレビュー_直接印刷").Checked = true;
                    画面.部品<CheckBox>(f, "chk詳細設定_ヘッダー印刷_有効").Checked = true;
                    画面.部品<CheckBox>(f, "chk詳細設定_ヘッダー印刷_固定名称").Checked = true;
                    画面.部品<TextBox>(f, "txt詳細設定_ヘッダー印刷_固定名称").Text = "Fixed42";
                    画面.部品<Button>(f, "btn閉じる").PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();

                // Print is the default desktop hotkey PrintScreen, so this captures the whole
                // virtual screen and prints it.
                画面.キー("Print");
                画面.待つ(() => Directory.GetFiles(出力先, "*.pdf").Except(前).Any());
            });

            var pdf = Directory.GetFiles(出力先, "*.pdf").Except(前).Single();
            System.Threading.Thread.Sleep(1000);
            var 情報 = 画面.コマンド("pdfinfo", "\"" + pdf + "\"");
            Assert.Contains("Pages:           1", 情報);
            // pdfinfo prints a line like "Page size:      842 x 595 pts". Splitting on spaces and
            // dropping empty words leaves the width at index 2 and the height at index 4, and
            // landscape means the width is greater.
            var 大きさ = 情報.Split('\n').Single(l => l.StartsWith("Page size:")).Split(' ').Where(w => w.Length != 0).ToArray();
            Assert.True(Double.Parse(大きさ[2]) > Double.Parse(大きさ[4]), 情報);

            var 文字 = 画面.コマンド("pdftotext", "\"" + pdf + "\" -");
            // These come from the header line that printDoc_PrintPage draws with 日付, コンピューター名,
            // ユーザー名 and 固定名称 turned on.
            Assert.Contains(DateTime.Now.ToString("yyyy/MM/dd"), 文字);
            Assert.Contains(Environment.MachineName, 文字);
            Assert.Contains(Environment.UserName, 文字);
            Assert.Contains("Fixed42", 文字);
        }
    }
}
