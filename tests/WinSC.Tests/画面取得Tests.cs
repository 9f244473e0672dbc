/*
 * Checks that FMain's hotkeys save screenshots as JPEG files into the working folder, which
 * 作業フォルダー sets as the save location with the image-file action. Each test sends the key through
 * xdotool, pumps messages until a .jpg appears, and checks the image only after FMain has closed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace WinSC.Tests
{
    public class 画面取得Tests
    {
        [Fact]
        public void デスクトップ全体のキーで画面全体をJPEGに保存する()
        {
            var 作業 = 画面.作業フォルダー("K_画面取得後_アクション", "画像ファイル");
            画面.起動(main =>
            {
                画面.キー("Print");
                画面.待つ(() => Directory.GetFiles(作業, "*.jpg").Length != 0);
            });
            using (var 画像 = Image.FromFile(Directory.GetFiles(作業, "*.jpg").Single()))
            {
                // The whole-desktop capture must match the virtual screen, which spans every
                // monitor.
                Assert.Equal(SystemInformation.VirtualScreen.Size, 画像.Size);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg, 画像.RawFormat);
            }
        }

        [Fact]
        public void アクティブウィンドウのキーで手前のウィンドウだけをJPEGに保存する()
        {
            var 作業 = 画面.作業フォルダー("K_画面取得後_アクション", "画像ファイル");
            画面.起動(main =>
            {
                using (var 手前 = new Form() { StartPosition = FormStartPosition.Manual, Location = new Point(400, 300), ClientSize = new Size(321, 123) })
                {
                    手前.Show();
                    Application.DoEvents();
                    // With no window manager, X gives focus to the window under the pointer, so
                    // alt+Print captures this form and not FMain.
                    画面.マウスを置く(手前);
                    画面.キー("alt+Print");
                    画面.待つ(() => Directory.GetFiles(作業, "*.jpg").Length != 0);
                }
            });
            using (var 画像 = Image.FromFile(Directory.GetFiles(作業, "*.jpg").Single()))
            {
                Assert.Equal(new Size(321, 123), 画像.Size);
            }
        }
    }
}
