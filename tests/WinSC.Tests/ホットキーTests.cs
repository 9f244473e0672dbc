/*
 * Checks hotkeys and the settings files through the running forms. A changed hotkey is saved and
 * registered again, and a repeated key keeps FSetting open and unsaved. A key that cannot be
 * registered is reported at start, an exported zip brings the settings back on import, and a
 * broken or incomplete zip is reported. Files are read from the relative folder 設定情報, so the tests
 * run in the program's working directory.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

using WinSC.Forms;
using Xunit;

namespace WinSC.Tests
{
    public class ホットキーTests
    {
        [Fact]
        public void 正常に閉じると設定ファイルを書き_新しいキーで登録し直す()
        {
            // With the action set to 画像ファイル, the test expects each capture to leave a .jpg in the
            // folder 作業.
            var 作業 = 画面.作業フォルダー("K_画面取得後_アクション", "画像ファイル");
            画面.起動(main =>
            {
                画面.表示時(f => f is FSetting, f =>
                {
                    // Index 2 of the active-window list is expected to be "Ctrl + PrintScreen", as
                    // the assertion below checks.
                    画面.部品<ComboBox>(f, "cboホットキー_アクティブウィンドウ_キーリスト").SelectedIndex = 2;
                    画面.部品<Button>(f, "btn閉じる").PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();
                Assert.Equal("Ctrl + PrintScreen", 画面.保存された設定()["K_ホットキー_アクティブウィンドウ"]);

                画面.マウスを置く(main);
                // The old key first: were it still registered, its capture would come before the new one's.
                画面.キー("alt+Print");
                画面.キー("ctrl+Print");
                画面.待つ(() => Directory.GetFiles(作業, "*.jpg").Length != 0);
                // After the first .jpg appears, half a second and a message pump give a second
                // capture from either key time to land before exactly one file is required.
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                Assert.Single(Directory.GetFiles(作業, "*.jpg"));
            });
        }

        [Fact]
        public void 同じキーを二つ選ぶと閉じられず_保存もしない()
        {
            画面.作業フォルダー("K_画面取得後_アクション", "画像ファイル");
            画面.起動(main =>
            {
                画面.表示時(f => f is FSetting, f =>
                {
                    String 見出し = null;
                    画面.メッセージを閉じる("「ホット・キー」タブ エラー", m => 見出し = m);
                    // Index 1 is expected to repeat the key of the other hotkey. Closing is
                    // therefore refused with the tab error, the form stays visible, and nothing is
                    // saved for this key.
                    画面.部品<ComboBox>(f, "cboホットキー_デスクトップ全体_キーリスト").SelectedIndex = 1;
                    画面.部品<Button>(f, "btn閉じる").PerformClick();
                    Assert.NotNull(見出し);
                    Assert.True(f.Visible);
                    Assert.False(画面.保存された設定().ContainsKey("K_ホットキー_デスクトップ全体"));

                    // Index 0, "PrintScreen", clears the clash, so this close goes through. The
                    // value is checked once the program has ended.
                    画面.部品<ComboBox>(f, "cboホットキー_デスクトップ全体_キーリスト").SelectedIndex = 0;
                    画面.部品<Button>(f, "btn閉じる").PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();
            });
            Assert.Equal("PrintScreen", 画面.保存された設定()["K_ホットキー_デスクトップ全体"]);
        }

        [Fact]
        public void 登録できないキーは起動時にそれを知らせる()
        {
            // Both hotkeys get the same key. The active-window key registers first at load, so
            // RegisterHotKey refuses the second one, ホットキー登録 shows ホット・キー エラー, and hotKeyデスクトップ全体
            // is left null.
            画面.作業フォルダー("K_ホットキー_アクティブウィンドウ", "PrintScreen", "K_ホットキー_デスクトップ全体", "PrintScreen");
            String 見出し = null;
            画面.メッセージを閉じる("ホット・キー エラー", m => 見出し = m);
            画面.起動(main =>
            {
                Assert.NotNull(見出し);
                Assert.NotNull(FMain.hotKeyアクティブウィンドウ);
                Assert.Null(FMain.hotKeyデスクトップ全体);
            });
        }

        [Fact]
        public void エクスポートしたzipをインポートすると設定が戻る()
        {
            var 作業 = 画面.作業フォルダー(null);
            var 出力先 = Directory.CreateDirectory(Path.Combine(作業, "出力先")).FullName;
            画面.起動(main =>
            {
                Assert.True(Directory.Exists("設定情報"));
                画面.表示時(f => f is FSetting, f =>
                {
                    画面.部品<RadioButton>(f, "radio画面取得後_画像ファイル").Checked = true;
                    画面.部品<TextBox>(f, "txt画面取得後_画像ファイル_保存場所").Text = 作業;
                    画面.部品<Button>(f, "btn閉じる").PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();

                画面.表示時(f => f is FSetting, f =>
                {
                    // Tab index 2 holds the export and import buttons.
                    画面.部品<TabControl>(f, "tab環境設定").SelectedIndex = 2;
                    画面.表示時(d => d.Text == "Browse For Folder", d => 画面.フォルダーを選ぶ(d, 出力先));
                    画面.メッセージを閉じる("");
                    画面.部品<Button>(f, "btn詳細設定_エクスポート").PerformClick();
                    Assert.True(File.Exists(Path.Combine(出力先, "Winスク設定情報.zip")));

                    // Changing the radio button is expected to update FMain.Settings at once,
                    // before closing, so the import below has something to undo.
                    画面.部品<RadioButton>(f, "radio画面取得後_プリンター印刷_向き_縦").Checked = true;
                    Assert.Equal("縦", FMain.Settings["K_画面取得後_プリンター印刷_向き"]);

                    画面.メッセージを閉じる("Winスク");
                    画面.表示時(d => d.Text == "Open", d => 画面.ファイルを開く(d, Path.Combine(出力先, "Winスク設定情報.zip")));
                    String 完了 = null;
                    画面.メッセージを閉じる("", m => 完了 = m);
                    画面.部品<Button>(f, "btn詳細設定_インポート").PerformClick();
                    Assert.NotNull(完了);
                    // The exported zip held 横, the default orientation, so the import must bring
                    // back both the Settings value and the radio button.
                    Assert.Equal("横", FMain.Settings["K_画面取得後_プリンター印刷_向き"]);
                    Assert.True(画面.部品<RadioButton>(f, "radio画面取得後_プリンター印刷_向き_横").Checked);
                    画面.部品<Button>(f, "btn閉じる").PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();
            });
        }

        [Fact]
        public void 壊れたzipのインポートは知らせて_元の設定ファイルを残す()
        {
            var 作業 = 画面.作業フォルダー("K_画面取得後_アクション", "画像ファイル");
            // The settings file and a printer .dat are kept as they are before start, so the
            // failed import can be shown to have left both untouched.
            var 設定 = File.ReadAllText(Path.Combine("設定情報", "Winスク環境設定.json"));
            File.WriteAllText(Path.Combine("設定情報", "Winスク-PDF.dat"), "{}");
            // A .zip file whose content is plain text, so opening it as an archive fails.
            File.WriteAllText(Path.Combine(作業, "壊れた.zip"), "zipではない");
            画面.起動(main =>
            {
                画面.表示時(f => f is FSetting, f =>
                {
                    画面.部品<TabControl>(f, "tab環境設定").SelectedIndex = 2;
                    画面.メッセージを閉じる("Winスク");
                    画面.表示時(d => d.Text == "Open", d => 画面.ファイルを開く(d, Path.Combine(作業, "壊れた.zip")));
                    String 見出し = null;
                    画面.メッセージを閉じる("エラー", m => 見出し = m);
                    画面.部品<Button>(f, "btn詳細設定_インポート").PerformClick();
                    Assert.NotNull(見出し);
                    Assert.Equal(設定, File.ReadAllText(Path.Combine("設定情報", "Winスク環境設定.json")));
                    Assert.Equal("{}", File.ReadAllText(Path.Combine("設定情報", "Winスク-PDF.dat")));
                    画面.部品<Button>(f, "btn閉じる").PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();
            });
        }

        [Fact]
        public void 直すべき欄のあるzipをインポートすると知らせて画面取得後タブを開く()
        {
            var 作業 = 画面.作業フォルダー("K_画面取得後_アクション", "画像ファイル", "K_画面取得後_画像ファイル_保存場所", "/存在しない");
            // The zip holds a save location that does not exist. Deleting the settings file
            // afterwards makes the program start from defaults, so only the import brings the bad
            // value in.
            ZipFile.CreateFromDirectory("設定情報", Path.Combine(作業, "設定.zip"));
            File.Delete(Path.Combine("設定情報", "Winスク環境設定.json"));
            画面.起動(main =>
            {
                画面.表示時(f => f is FSetting, f =>
                {
                    画面.部品<TabControl>(f, "tab環境設定").SelectedIndex = 2;
                    画面.表示時(d => d.Text == "Open", d => 画面.ファイルを開く(d, Path.Combine(作業, "設定.zip")));
                    String 見出し = null;
                    画面.メッセージを閉じる("修正", m => 見出し = m);
                    画面.部品<Button>(f, "btn詳細設定_インポート").PerformClick();
                    Assert.NotNull(見出し);
                    // Tab index 1 is the after-capture tab, which holds the bad folder field.
                    Assert.Equal(1, 画面.部品<TabControl>(f, "tab環境設定").SelectedIndex);
                    // A folder that exists replaces the bad one, so the dialog can close.
                    画面.部品<TextBox>(f, "txt画面取得後_画像ファイル_保存場所").Text = 作業;
                    画面.部品<Button>(f, "btn閉じる").PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();
            });
        }
    }
}
