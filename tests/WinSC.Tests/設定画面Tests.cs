/*
 * Drives FSetting, opened from FMain's btn環境設定. The handler registered with 表示時 runs once the
 * dialog is visible, inside the modal loop that the button click starts. The first test checks
 * that the 画面取得後 tab refuses to close on a bad save location or a missing printer, and closes once
 * a folder is picked. The second drags the title label, changes a hotkey and closes with btnExit.
 * Results are read from the saved JSON after FMain has closed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using WinSC.Forms;
using Xunit;

namespace WinSC.Tests
{
    public class 設定画面Tests
    {
        [Fact]
        public void 保存場所が空か無いフォルダーか_プリンターが無いと閉じられず_フォルダー画面で選ぶと閉じる()
        {
            // An empty printer name is stored so that choosing printing later must be refused.
            var 作業 = 画面.作業フォルダー("K_画面取得後_アクション", "画像ファイル", "K_画面取得後_プリンター印刷_プリンター", "");
            var 選ぶフォルダー = Directory.CreateDirectory(Path.Combine(作業, "画像")).FullName;
            画面.起動(main =>
            {
                画面.表示時(f => f is FSetting, f =>
                {
                    画面.部品<TabControl>(f, "tab環境設定").SelectedIndex = 1;
                    var 保存場所 = 画面.部品<TextBox>(f, "txt画面取得後_画像ファイル_保存場所");
                    var 閉じる = 画面.部品<Button>(f, "btn閉じる");
                    // An empty path and a path to a folder that was never created must both raise
                    // the same error and leave the dialog open.
                    foreach (var 値 in new[] { "", Path.Combine(作業, "無い") })
                    {
                        保存場所.Text = 値;
                        var 見出し = "";
                        // The handler is registered before the click, since the message box is
                        // modal and PerformClick returns only after the handler has pressed OK.
                        画面.メッセージを閉じる("「画面取得後」タブ エラー", m => 見出し = m);
                        閉じる.PerformClick();
                        Assert.Equal("「画面取得後」タブ エラー", 見出し);
                        Assert.True(f.Visible);
                    }

                    画面.部品<RadioButton>(f, "radio画面取得後_プリンター印刷").Checked = true;
                    var 印刷の見出し = "";
                    画面.メッセージを閉じる("「画面取得後」タブ エラー", m => 印刷の見出し = m);
                    閉じる.PerformClick();
                    Assert.Equal("「画面取得後」タブ エラー", 印刷の見出し);
                    Assert.True(f.Visible);
                    // The refused close must not have rewritten the settings file, so the
                    // orientation key is still absent.
                    Assert.False(画面.保存された設定().ContainsKey("K_画面取得後_プリンター印刷_向き"));

                    画面.部品<RadioButton>(f, "radio画面取得後_画像ファイル").Checked = true;
                    画面.表示時(d => d.Text == "Browse For Folder", d => 画面.フォルダーを選ぶ(d, 選ぶフォルダー));
                    画面.部品<Button>(f, "btn画面取得後_画像ファイル_保存場所").PerformClick();
                    Assert.Equal(選ぶフォルダー, 保存場所.Text);
                    閉じる.PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();
            });
            Assert.Equal(選ぶフォルダー, 画面.保存された設定()["K_画面取得後_画像ファイル_保存場所"]);
        }

        [Fact]
        public void 見出しをドラッグすると動き_バツで同じ確認を経て閉じる()
        {
            画面.作業フォルダー("K_画面取得後_アクション", "画像ファイル");
            Point 動いた距離 = Point.Empty;
            画面.起動(main =>
            {
                画面.表示時(f => f is FSetting, f =>
                {
                    var 前 = f.Location;
                    var 見出し = 画面.部品<Label>(f, "lblTitle");
                    画面.マウスを置く(見出し);
                    画面.コマンド("xdotool", "mousedown 1 mousemove_relative 40 25 sleep 0.3 mouseup 1");
                    画面.待つ(() => f.Location != 前);
                    System.Threading.Thread.Sleep(300);
                    Application.DoEvents();
                    動いた距離 = new Point(f.Location.X - 前.X, f.Location.Y - 前.Y);

                    画面.部品<ComboBox>(f, "cboホットキー_デスクトップ全体_キーリスト").SelectedIndex = 3;
                    画面.部品<Button>(f, "btnExit").PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();
            });
            Assert.Equal(new Point(40, 25), 動いた距離);
            Assert.Equal("Shift + PrintScreen", 画面.保存された設定()["K_ホットキー_デスクトップ全体"]);
        }
    }
}
