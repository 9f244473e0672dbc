using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using WinSC.Forms;
using Xunit;

namespace WinSC.Tests
{
    public class 起動Tests
    {
        [Fact]
        public void 設定画面は保存された値と著作権とバージョンを示し_リンクで情報画面を開く()
        {
            var 作業 = 画面.作業フォルダー("K_画面取得後_アクション", "画像ファイル");
            String 情報 = null;
            画面.起動(main =>
            {
                画面.表示時(f => f is FSetting, f =>
                {
                    Assert.Equal(作業, 画面.部品<TextBox>(f, "txt画面取得後_画像ファイル_保存場所").Text);
                    Assert.Equal(3, 画面.部品<TabControl>(f, "tab環境設定").TabCount);
                    var link = 画面.部品<LinkLabel>(f, "linkCopyright");
                    Assert.Equal("Copyright © 2026  Winスク v1.0.0", link.Text);

                    画面.表示時(i => i is FInfo, i =>
                    {
                        情報 = String.Join("|", i.Controls.Cast<Control>().Select(c => c.Text));
                        i.Close();
                    });
                    // The protected OnLinkClicked is invoked by reflection with the first link,
                    // raising LinkClicked as a click would. FInfo is closed by the handler
                    // registered above before btn閉じる runs.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new Object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                    画面.部品<Button>(f, "btn閉じる").PerformClick();
                });
                画面.部品<Button>(main, "btn環境設定").PerformClick();
            });
            Assert.Equal("Winスク|バージョン 1.0.0|Copyright © 2026|OK", 情報);
        }

        [Fact]
        public void 起動は保存された設定を読み_欠けたキーを既定値で補う()
        {
            画面.作業フォルダー("K_ホットキー_アクティブウィンドウ", "Shift + PrintScreen", "K_画面取得後_プリンター印刷_向き", "縦");
            画面.起動(main =>
            {
                Assert.Equal("Shift + PrintScreen", FMain.Settings["K_ホットキー_アクティブウィンドウ"]);
                Assert.Equal("縦", FMain.Settings["K_画面取得後_プリンター印刷_向き"]);
                // These two keys were absent from the written file, so their values must come from
                // the defaults.
                Assert.Equal("PrintScreen", FMain.Settings["K_ホットキー_デスクトップ全体"]);
                Assert.Equal("True", FMain.Settings["K_詳細設定_ヘッダー印刷_有効"]);
            });
        }
    }
}
