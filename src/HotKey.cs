using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WinSC
{
    /// <summary>
    /// One system-wide hotkey, registered with user32's RegisterHotKey on the window handle of a
    /// hidden control of its own. Dispose unregisters it.
    /// </summary>
    public class HotKey : Control
    {
        #region フィールド

        private const Int32 WM_HOTKEY = 0x0312;
        private const Int32 MOD_ALT = 0x0001;
        private const Int32 MOD_CONTROL = 0x0002;
        private const Int32 MOD_SHIFT = 0x0004;

        /// <summary>
        /// Raised when the key is pressed, on the thread that created the hotkey.
        /// </summary>
        public event EventHandler Pressed;

        /// <summary>
        /// False when RegisterHotKey refused the key, for example because it is already taken.
        /// </summary>
        public Boolean Registered { get; private set; }

        #endregion フィールド

        #region コンストラクタ

        /// <param name="キー">A key with its modifiers, such as Keys.Alt | Keys.PrintScreen.</param>
        public HotKey(Keys キー)
        {
            this.CreateHandle();

            var 修飾 = ((キー & Keys.Alt) != 0 ? MOD_ALT : 0) | ((キー & Keys.Control) != 0 ? MOD_CONTROL : 0) | ((キー & Keys.Shift) != 0 ? MOD_SHIFT : 0);
            this.Registered = RegisterHotKey(this.Handle, 1, 修飾, (Int32)(キー & Keys.KeyCode));
        }

        #endregion コンストラクタ

        #region メソッド

        [DllImport("user32.dll")]
        private static extern Boolean RegisterHotKey(IntPtr hWnd, Int32 id, Int32 fsModifiers, Int32 vk);

        [DllImport("user32.dll")]
        private static extern Boolean UnregisterHotKey(IntPtr hWnd, Int32 id);

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY)
                this.Pressed?.Invoke(this, EventArgs.Empty);
            base.WndProc(ref m);
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && this.Registered)
                UnregisterHotKey(this.Handle, 1);
            this.Registered = false;
            base.Dispose(disposing);
        }

        #endregion メソッド
    }
}
