/*
 * Shows and edits the application's settings in a borderless dialog with three tabs: hot keys, the
 * action after a capture, and header printing plus import/export. Values live in the shared
 * FMain.Settings dictionary. Load copies them into the controls, and most control events write
 * each change straight back, so the dictionary already holds the edits before the form closes.
 * FormClosing validates, writes the dictionary as indented JSON to 設定情報/Winスク環境設定.json, and
 * re-registers both hot keys through FMain, cancelling the close when a check or a registration
 * fails. Import and export move the whole 設定情報 folder as a zip; import reloads the settings and
 * reruns Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Windows.Forms;

using LorralorExtensions;
using Newtonsoft.Json;
using Ookii.Dialogs.WinForms;

namespace WinSC.Forms
{
    public class FSetting : Form
    {
        #region フィールド

        /// <summary>
        /// 画面表示時の各項目のイベントを無視する場合は真。
        /// </summary>
        private Boolean m_isIgnore = false;

        #endregion フィールド

        #region Windowsフォーム デザイナー生成

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel pnlBase;
        internal System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.TabControl tab環境設定;
        private System.Windows.Forms.TabPage tabpgホットキー;
        private System.Windows.Forms.TabPage tabpg画面取得後;
        private System.Windows.Forms.Label lblTitle;
        private TabPage tabpg詳細設定;
        private RadioButton radio画面取得後_プリンター印刷_向き_縦;
        private RadioButton radio画面取得後_プリンター印刷_向き_横;
        private ComboBox cbo画面取得後_プリンター印刷_プリンター;
        private Button btn画面取得後_画像ファイル_保存場所;
        private TextBox txt画面取得後_画像ファイル_保存場所;
        private Label lbl画面取得後_プリンター印刷_プリンター;
        private Label lblCaption画面取得後_画像ファイル;
        private RadioButton radio画面取得後_メール;
        private RadioButton radio画面取得後_プリンター印刷;
        private RadioButton radio画面取得後_画像ファイル;
        private ComboBox cboホットキー_アクティブウィンドウ_キーリスト;
        private ComboBox cboホットキー_デスクトップ全体_キーリスト;
        private ComboBox cbo画面取得後_メール_ポート;
        private Label lblCaption画面取得後_メール_ポート;
        private TextBox txt画面取得後_メール_送信先メールアドレス;
        private TextBox txt画面取得後_メール_送信元メールアドレス;
        private Label lblCaption画面取得後_メール_送信先メールアドレス;
        private TextBox txt画面取得後_メール_SMTPサーバ;
        private Label lblCaption画面取得後_メール_送信元メールアドレス;
        private Label lblCaption画面取得後_メール_SMTPサーバ;
        private GroupBox group画面取得後_プリンター印刷;
        private GroupBox group画面取得後_画像ファイル;
        private GroupBox group画面取得後_メール;
        internal Button btn閉じる;
        private GroupBox groupホットキー_アクティブウィンドウ;
        private GroupBox groupホットキー_デスクトップ全体;
        private CheckBox chk詳細設定_ヘッダー印刷_有効;
        private GroupBox group詳細設定_ヘッダー印刷;
        private TextBox txt詳細設定_ヘッダー印刷_固定名称;
        private CheckBox chk詳細設定_ヘッダー印刷_固定名称;
        private CheckBox chk詳細設定_ヘッダー印刷_ユーザー名;
        private CheckBox chk詳細設定_ヘッダー印刷_コンピューター名;
        private CheckBox chk詳細設定_ヘッダー印刷_時刻;
        private CheckBox chk詳細設定_ヘッダー印刷_日付;

        private Label lblCaptionホットキー_アクティブウィンドウ;
        private Label lblCaptionホットキー_デスクトップ全体;
        private LinkLabel linkCopyright;
        private RadioButton radio画面取得後_プリンター印刷_プレビュー_直接印刷;
        private RadioButton radio画面取得後_プリンター印刷_プレビュー_プレビュー表示;
        private GroupBox group画面取得後_プリンター印刷_向き;
        private GroupBox group画面取得後_プリンター印刷_プレビュー;
        private Button btn詳細設定_エクスポート;
        private Button btn詳細設定_インポート;
        private Label lblCaption詳細設定_インポートエクスポート;
        private Button btnプリンタ設定;

        #endregion Windowsフォーム デザイナー生成

        #region コンストラクタ

        public FSetting()
        {
            //この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region メソッド

        /// <summary>
        /// Fills the combo lists, then sets every control from FMain.Settings. FindStringExact
        /// returns -1 for a value that is not in the list, which leaves that combo with no
        /// selection. FormClosing and the import check use that -1 to detect a missing printer or
        /// clashing hot keys.
        /// </summary>
        private void FSetting_Load(Object sender, EventArgs e)
        {
            // Only the two hot key combo handlers and the printer combo handler test this flag.
            // The radio, check box and text box handlers still write to FMain.Settings while Load
            // fills them.
            this.m_isIgnore = true;

            // Both hot key lists get the same four entries in the same order, so FormClosing can
            // compare their SelectedIndex values to detect one key chosen for both.
            this.cboホットキー_アクティブウィンドウ_キーリスト.Items.Clear();
            this.cboホットキー_アクティブウィンドウ_キーリスト.Items.Add("PrintScreen");
            this.cboホットキー_アクティブウィンドウ_キーリスト.Items.Add("Alt + PrintScreen");
            this.cboホットキー_アクティブウィンドウ_キーリスト.Items.Add("Ctrl + PrintScreen");
            this.cboホットキー_アクティブウィンドウ_キーリスト.Items.Add("Shift + PrintScreen");

            this.cboホットキー_デスクトップ全体_キーリスト.Items.Clear();
            this.cboホットキー_デスクトップ全体_キーリスト.Items.Add("PrintScreen");
            this.cboホットキー_デスクトップ全体_キーリスト.Items.Add("Alt + PrintScreen");
            this.cboホットキー_デスクトップ全体_キーリスト.Items.Add("Ctrl + PrintScreen");
            this.cboホットキー_デスクトップ全体_キーリスト.Items.Add("Shift + PrintScreen");

            // The printer list is rebuilt from the installed printers on each load, so a saved
            // name of a printer that is no longer installed matches nothing below.
            this.cbo画面取得後_プリンター印刷_プリンター.Items.Clear();
            foreach (String プリンター名 in PrinterSettings.InstalledPrinters)
            {
                this.cbo画面取得後_プリンター印刷_プリンター.Items.Add(プリンター名);
            }

            this.cboホットキー_アクティブウィンドウ_キーリスト.SelectedIndex = this.cboホットキー_アクティブウィンドウ_キーリスト.FindStringExact(FMain.Settings.S("K_ホットキー_アクティブウィンドウ"));
            this.cboホットキー_デスクトップ全体_キーリスト.SelectedIndex = this.cboホットキー_デスクトップ全体_キーリスト.FindStringExact(FMain.Settings.S("K_ホットキー_デスクトップ全体"));

            // A missing or unknown action falls back to 画像ファイル. The designer starts with the
            // hidden メール radio checked, and each branch here checks one radio, which replaces that
            // start state.
            switch (FMain.Settings.S("K_画面取得後_アクション"))
            {
                case "画像ファイル":
                    this.radio画面取得後_画像ファイル.Checked = true;
                    break;
                case "プリンター印刷":
                    this.radio画面取得後_プリンター印刷.Checked = true;
                    break;
                case "メール":
                    this.radio画面取得後_メール.Checked = true;
                    break;
                default:
                    this.radio画面取得後_画像ファイル.Checked = true;
                    break;
            }
            // Only the group of the chosen action is enabled; the same three lines run in
            // radio画面取得後_画像ファイル_CheckedChanged.
            this.group画面取得後_画像ファイル.Enabled = this.radio画面取得後_画像ファイル.Checked;
            this.group画面取得後_プリンター印刷.Enabled = this.radio画面取得後_プリンター印刷.Checked;
            this.group画面取得後_メール.Enabled = this.radio画面取得後_メール.Checked;

            this.txt画面取得後_画像ファイル_保存場所.Text = FMain.Settings.S("K_画面取得後_画像ファイル_保存場所");

            this.cbo画面取得後_プリンター印刷_プリンター.SelectedIndex = this.cbo画面取得後_プリンター印刷_プリンター.FindStringExact(FMain.Settings.S("K_画面取得後_プリンター印刷_プリンター"));
            // Orientation falls back to 横, and preview falls back to 直接印刷, when the stored value
            // is neither option.
            switch (FMain.Settings.S("K_画面取得後_プリンター印刷_向き"))
            {
                case "縦":
                    this.radio画面取得後_プリンター印刷_向き_縦.Checked = true;
                    break;
                case "横":
                    this.radio画面取得後_プリンター印刷_向き_横.Checked = true;
                    break;
                default:
                    this.radio画面取得後_プリンター印刷_向き_横.Checked = true;
                    break;
            }
            switch (FMain.Settings.S("K_画面取得後_プリンター印刷_プレビュー"))
            {
                case "プレビュー表示":
                    this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.Checked = true;
                    break;
                case "直接印刷":
                    this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.Checked = true;
                    break;
                default:
                    this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.Checked = true;
                    break;
            }

            this.chk詳細設定_ヘッダー印刷_有効.Checked = FMain.Settings.B("K_詳細設定_ヘッダー印刷_有効");
            // The header group follows the master check box, as in
            // chk詳細設定_ヘッダー印刷_有効_CheckedChanged.
            this.group詳細設定_ヘッダー印刷.Enabled = this.chk詳細設定_ヘッダー印刷_有効.Checked;
            this.chk詳細設定_ヘッダー印刷_日付.Checked = FMain.Settings.B("K_詳細設定_ヘッダー印刷_日付");
            this.chk詳細設定_ヘッダー印刷_時刻.Checked = FMain.Settings.B("K_詳細設定_ヘッダー印刷_時刻");
            this.chk詳細設定_ヘッダー印刷_コンピューター名.Checked = FMain.Settings.B("K_詳細設定_ヘッダー印刷_コンピューター名");
            this.chk詳細設定_ヘッダー印刷_ユーザー名.Checked = FMain.Settings.B("K_詳細設定_ヘッダー印刷_ユーザー名");
            this.chk詳細設定_ヘッダー印刷_固定名称.Checked = FMain.Settings.B("K_詳細設定_ヘッダー印刷_固定名称");
            this.txt詳細設定_ヘッダー印刷_固定名称.Text = FMain.Settings.S("K_詳細設定_ヘッダー印刷_固定名称_文字");

            // Restores the tab that was selected when the form last closed; FormClosing stores it.
            this.tab環境設定.SelectedIndex = FMain.Settings.I("K_設定画面_選択タブ");

            var assembly = Assembly.GetExecutingAssembly();
            this.linkCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright + "  Winスク v" + assembly.GetName().Version.Major.ToString() + "." + assembly.GetName().Version.Minor.ToString() + "." + assembly.GetName().Version.Build.ToString();
            // Cleared only after every control is set, so later user changes in the combos are
            // written back.
            this.m_isIgnore = false;
        }

        /// <summary>
        /// Runs for every close, including the × button. The hot key check reads the combos, and
        /// the remaining checks read FMain.Settings, which the change handlers have already
        /// updated. The first failing check shows a message, cancels the close and returns before
        /// anything is saved.
        /// </summary>
        private void FSetting_FormClosing(Object sender, FormClosingEventArgs e)
        {
            //ホットキー設定_アクティブウィンドウと、ホットキー設定_デスクトップ全体 は別のキーを指定されていることを確認する。
            if (this.cboホットキー_アクティブウィンドウ_キーリスト.SelectedIndex == this.cboホットキー_デスクトップ全体_キーリスト.SelectedIndex)
            {
                // This also trips when both combos are at -1, as when neither stored key matched
                // the list.
                MessageBox.Show("「アクティブウィンドウのみ取得」と「デスクトップ全体を取得」は別のキーを指定してください。", "「ホット・キー」タブ エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
                return;
            }

            //画面取得後_画像ファイル_保存場所 が指定されていることを確認する。
            if (FMain.Settings.S("K_画面取得後_アクション") == "画像ファイル" && FMain.Settings.S("K_画面取得後_画像ファイル_保存場所").Length == 0)
            {
                MessageBox.Show("「画像ファイルとして指定の場所へ保存」 - 「保存場所」を指定してください。", "「画面取得後」タブ エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
                return;
            }
            //画面取得後_画像ファイル_保存場所 が指定されていても、存在しない場合はエラー
            if (FMain.Settings.S("K_画面取得後_アクション") == "画像ファイル" && FMain.Settings.S("K_画面取得後_画像ファイル_保存場所").Length != 0)
                if (!Directory.Exists(FMain.Settings.S("K_画面取得後_画像ファイル_保存場所")))
                {
                    // Directory.Exists also returns false for a path that names a file or cannot
                    // be reached.
                    MessageBox.Show("「画像ファイルとして指定の場所へ保存」 - 「保存場所」に正しいパスを指定してください。", "「画面取得後」タブ エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    e.Cancel = true;
                    return;
                }

            //画面取得後_プリンター印刷_プリンター が指定されていることを確認する。
            if (FMain.Settings.S("K_画面取得後_アクション") == "プリンター印刷" && FMain.Settings.S("K_画面取得後_プリンター印刷_プリンター").Length == 0)
            {
                MessageBox.Show("「プリンターへ直接印刷」 - 「プリンター」を指定してください。", "「画面取得後」タブ エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
                return;
            }
            // With no printers installed the list is empty, so this check is skipped and only the
            // empty-name check above applies.
            if (FMain.Settings.S("K_画面取得後_アクション") == "プリンター印刷" && cbo画面取得後_プリンター印刷_プリンター.Items.Count != 0 && this.cbo画面取得後_プリンター印刷_プリンター.SelectedIndex == -1)
            {
                MessageBox.Show("「プリンターへ直接印刷」 - 「プリンター」を指定してください。", "「画面取得後」タブ エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
                return;
            }

            // The tab index is stored as a string, like every other value this form writes to
            // FMain.Settings.
            if (FMain.Settings.ContainsKey("K_設定画面_選択タブ"))
                FMain.Settings["K_設定画面_選択タブ"] = this.tab環境設定.SelectedIndex.ToString();
            else
                FMain.Settings.Add("K_設定画面_選択タブ", this.tab環境設定.SelectedIndex.ToString());

            //設定ファイルに保存。
            File.WriteAllText(Path.Combine("設定情報", "Winスク環境設定.json"), JsonConvert.SerializeObject(FMain.Settings, Formatting.Indented));

            // The JSON file is written before the hot keys are re-registered, so it stays saved
            // even when registration fails below and the close is cancelled. The path is relative
            // and resolves against the current directory. A failing Dispose is swallowed so that
            // the second one still runs.
            try
            { FMain.hotKeyアクティブウィンドウ.Dispose(); }
            catch (Exception)
            { }
            try
            { FMain.hotKeyデスクトップ全体.Dispose(); }
            catch (Exception)
            { }
            // The non-short-circuit | calls both registration methods even when the first returns
            // false. If either fails, the form stays open.
            if (!FMain.ホットキー設定_アクティブウィンドウ() | !FMain.ホットキー設定_デスクトップ全体())
                e.Cancel = true;
        }

        /// <summary>
        /// Cursor position at the last left-button press, in the coordinates of the pressed
        /// control; MouseMove moves the form by the offset from this point.
        /// </summary>
        private Point m_MousePoint = new Point(0, 0);

        /// <summary>
        /// Wired to both the form and lblTitle, so dragging either one moves the borderless form.
        /// </summary>
        private void FSetting_MouseDown(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.m_MousePoint = new Point(e.X, e.Y);
            }
        }

        private void FSetting_MouseMove(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Example: pressed at (10,5), now at (15,8), so the form moves 5 right and 3 down.
                // The control moves with the form, so the cursor sits at (10,5) again and the
                // stored point stays valid for the next event.
                this.Location = new Point(this.Location.X + e.X - this.m_MousePoint.X, this.Location.Y + e.Y - this.m_MousePoint.Y);
            }
        }

        /// <summary>
        /// DialogResult becomes Cancel, but Close still runs FormClosing, which validates and saves
        /// the edits already in FMain.Settings.
        /// </summary>
        private void btnExit_Click(Object sender, EventArgs e)
        {
            // キャンセルで閉じる。
            this.DialogResult = DialogResult.Cancel;

            this.Cursor = Cursors.Default;
            this.Close();
        }

        private void btnExit_MouseEnter(Object sender, EventArgs e)
        {
            this.btnExit.BackColor = Color.Crimson;
        }

        private void btnExit_MouseLeave(Object sender, EventArgs e)
        {
            // Restores the color the designer gives btnExit, undoing the hover color from
            // MouseEnter.
            this.btnExit.BackColor = Color.FromArgb(53, 109, 165);
        }

        private void cboホットキー_アクティブウィンドウ_キーリスト_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Skipped during Load, where setting SelectedIndex from the stored value raises this
            // event.
            if (this.m_isIgnore)
                return;

            // An existing key is overwritten and a missing one is added; every handler in this
            // form writes settings this way.
            if (FMain.Settings.ContainsKey("K_ホットキー_アクティブウィンドウ"))
                FMain.Settings["K_ホットキー_アクティブウィンドウ"] = this.cboホットキー_アクティブウィンドウ_キーリスト.Text;
            else
                FMain.Settings.Add("K_ホットキー_アクティブウィンドウ", this.cboホットキー_アクティブウィンドウ_キーリスト.Text);
        }

        private void cboホットキー_デスクトップ全体_キーリスト_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (this.m_isIgnore)
                return;

            if (FMain.Settings.ContainsKey("K_ホットキー_デスクトップ全体"))
                FMain.Settings["K_ホットキー_デスクトップ全体"] = this.cboホットキー_デスクトップ全体_キーリスト.Text;
            else
                FMain.Settings.Add("K_ホットキー_デスクトップ全体", this.cboホットキー_デスクトップ全体_キーリスト.Text);
        }

        /// <summary>
        /// Shared by all three action radios, because the other two handlers call it.
        /// CheckedChanged fires for the radio losing its check as well as for the one gaining it.
        /// Each run re-derives the enabled groups and the action from all three radios, so after
        /// the last event the stored action matches the checked radio.
        /// </summary>
        private void radio画面取得後_画像ファイル_CheckedChanged(Object sender, EventArgs e)
        {
            this.group画面取得後_画像ファイル.Enabled = this.radio画面取得後_画像ファイル.Checked;
            this.group画面取得後_プリンター印刷.Enabled = this.radio画面取得後_プリンター印刷.Checked;
            this.group画面取得後_メール.Enabled = this.radio画面取得後_メール.Checked;

            // Anything other than 画像ファイル or プリンター印刷 is stored as メール, including any moment when
            // neither of the first two radios is checked.
            var K_画面取得後_アクション = this.radio画面取得後_画像ファイル.Checked ? "画像ファイル" : (this.radio画面取得後_プリンター印刷.Checked ? "プリンター印刷" : "メール");

            if (FMain.Settings.ContainsKey("K_画面取得後_アクション"))
                FMain.Settings["K_画面取得後_アクション"] = K_画面取得後_アクション;
            else
                FMain.Settings.Add("K_画面取得後_アクション", K_画面取得後_アクション);
        }

        private void txt画面取得後_画像ファイル_保存場所_TextChanged(Object sender, EventArgs e)
        {
            // Writes on every keystroke and does not test m_isIgnore, so Load's assignment of the
            // stored path also passes through here.
            if (FMain.Settings.ContainsKey("K_画面取得後_画像ファイル_保存場所"))
                FMain.Settings["K_画面取得後_画像ファイル_保存場所"] = this.txt画面取得後_画像ファイル_保存場所.Text;
            else
                FMain.Settings.Add("K_画面取得後_画像ファイル_保存場所", this.txt画面取得後_画像ファイル_保存場所.Text);
        }

        private void btn画面取得後_画像ファイル_保存場所_Click(Object sender, EventArgs e)
        {
            using (var fbd = new VistaFolderBrowserDialog())
            {
                fbd.RootFolder = Environment.SpecialFolder.Desktop;
                fbd.Description = "画像ファイルを保存するフォルダーを指定してください。";

                // On OK, the text change has already stored the path through TextChanged. The
                // write below runs whether or not a folder was chosen.
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    this.txt画面取得後_画像ファイル_保存場所.Text = fbd.SelectedPath;
                }
            }

            if (FMain.Settings.ContainsKey("K_画面取得後_画像ファイル_保存場所"))
                FMain.Settings["K_画面取得後_画像ファイル_保存場所"] = this.txt画面取得後_画像ファイル_保存場所.Text;
            else
                FMain.Settings.Add("K_画面取得後_画像ファイル_保存場所", this.txt画面取得後_画像ファイル_保存場所.Text);
        }

        private void radio画面取得後_プリンター印刷_CheckedChanged(Object sender, EventArgs e)
        {
            // Forwards to the 画像ファイル handler so that all three radios share one update.
            radio画面取得後_画像ファイル_CheckedChanged(sender, e);
        }

        private void cbo画面取得後_プリンター印刷_プリンター_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (m_isIgnore)
                return;

            // The wait cursor covers only the settings write. m_isIgnore skips this handler while
            // Load selects the stored printer.
            Cursor.Current = Cursors.WaitCursor;
            if (FMain.Settings.ContainsKey("K_画面取得後_プリンター印刷_プリンター"))
                FMain.Settings["K_画面取得後_プリンター印刷_プリンター"] = cbo画面取得後_プリンター印刷_プリンター.Text;
            else
                FMain.Settings.Add("K_画面取得後_プリンター印刷_プリンター", cbo画面取得後_プリンター印刷_プリンター.Text);

            Cursor.Current = Cursors.Default;
        }

        private void btnプリンタ設定_Click(System.Object sender, System.EventArgs e)
        {
            // Nothing is configured when no printer name is selected.
            if (string.IsNullOrWhiteSpace(this.cbo画面取得後_プリンター印刷_プリンター.Text))
                return;

            Cursor.Current = Cursors.WaitCursor;
            // File names come from the printer name passed through FMain.ReplaceInvalidFileChar
            // with '_'. The order is: save the current state as Default-, load a stored Winスク-
            // file if one exists, show the printer dialog, save the result as Winスク-, then reload
            // Default-. The Winスク- file keeps the dialog's result for next time, and the Default-
            // state saved first is loaded back at the end.
            FMain.SavePrinterSetting(this.cbo画面取得後_プリンター印刷_プリンター.Text, Path.Combine("設定情報", "Default-" + FMain.ReplaceInvalidFileChar(this.cbo画面取得後_プリンター印刷_プリンター.Text, '_') + ".dat"));
            if (System.IO.File.Exists(Path.Combine("設定情報", "Winスク-" + FMain.ReplaceInvalidFileChar(this.cbo画面取得後_プリンター印刷_プリンター.Text, '_') + ".dat")))
                FMain.LoadPrinterSetting(this.cbo画面取得後_プリンター印刷_プリンター.Text, Path.Combine("設定情報", "Winスク-" + FMain.ReplaceInvalidFileChar(this.cbo画面取得後_プリンター印刷_プリンター.Text, '_') + ".dat"));
            // The cursor is reset before the dialog opens so it is not shown with a wait cursor.
            Cursor.Current = Cursors.Default;

            FMain.ShowPrinterDialog(cbo画面取得後_プリンター印刷_プリンター.Text);

            Cursor.Current = Cursors.WaitCursor;
            FMain.SavePrinterSetting(this.cbo画面取得後_プリンター印刷_プリンター.Text, Path.Combine("設定情報", "Winスク-" + FMain.ReplaceInvalidFileChar(this.cbo画面取得後_プリンター印刷_プリンター.Text, '_') + ".dat"));
            if (File.Exists(Path.Combine("設定情報", "Default-" + FMain.ReplaceInvalidFileChar(this.cbo画面取得後_プリンター印刷_プリンター.Text, '_') + ".dat")))
                FMain.LoadPrinterSetting(this.cbo画面取得後_プリンター印刷_プリンター.Text, Path.Combine("設定情報", "Default-" + FMain.ReplaceInvalidFileChar(this.cbo画面取得後_プリンター印刷_プリンター.Text, '_') + ".dat"));
            Cursor.Current = Cursors.Default;
        }

        private void radio画面取得後_プリンター印刷_向き_CheckedChanged(Object sender, EventArgs e)
        {
            // Only 横 is tested, so any state with 横 unchecked stores 縦. Both orientation radios
            // share this handler.
            var 向き = this.radio画面取得後_プリンター印刷_向き_横.Checked ? "横" : "縦";
            if (FMain.Settings.ContainsKey("K_画面取得後_プリンター印刷_向き"))
                FMain.Settings["K_画面取得後_プリンター印刷_向き"] = 向き;
            else
                FMain.Settings.Add("K_画面取得後_プリンター印刷_向き", 向き);
        }

        private void radio画面取得後_プリンター印刷_プレビュー_CheckedChanged(Object sender, EventArgs e)
        {
            // Only プレビュー表示 is tested, so any other state stores 直接印刷. Both preview radios share
            // this handler.
            var プレビュー = this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.Checked ? "プレビュー表示" : "直接印刷";
            if (FMain.Settings.ContainsKey("K_画面取得後_プリンター印刷_プレビュー"))
                FMain.Settings["K_画面取得後_プリンター印刷_プレビュー"] = プレビュー;
            else
                FMain.Settings.Add("K_画面取得後_プリンター印刷_プレビュー", プレビュー);
        }

        private void radio画面取得後_メール_CheckedChanged(Object sender, EventArgs e)
        {
            radio画面取得後_画像ファイル_CheckedChanged(sender, e);
        }

        private void chk詳細設定_ヘッダー印刷_有効_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            this.group詳細設定_ヘッダー印刷.Enabled = this.chk詳細設定_ヘッダー印刷_有効.Checked;
            // The check state is stored as Boolean.ToString, "True" or "False"; the other header
            // check boxes store theirs the same way.
            if (FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_有効"))
                FMain.Settings["K_詳細設定_ヘッダー印刷_有効"] = this.chk詳細設定_ヘッダー印刷_有効.Checked.ToString();
            else
                FMain.Settings.Add("K_詳細設定_ヘッダー印刷_有効", this.chk詳細設定_ヘッダー印刷_有効.Checked.ToString());
        }

        private void chk詳細設定_ヘッダー印刷_日付_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_日付"))
                FMain.Settings["K_詳細設定_ヘッダー印刷_日付"] = this.chk詳細設定_ヘッダー印刷_日付.Checked.ToString();
            else
                FMain.Settings.Add("K_詳細設定_ヘッダー印刷_日付", this.chk詳細設定_ヘッダー印刷_日付.Checked.ToString());
        }

        private void chk詳細設定_ヘッダー印刷_時刻_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_時刻"))
                FMain.Settings["K_詳細設定_ヘッダー印刷_時刻"] = this.chk詳細設定_ヘッダー印刷_時刻.Checked.ToString();
            else
                FMain.Settings.Add("K_詳細設定_ヘッダー印刷_時刻", this.chk詳細設定_ヘッダー印刷_時刻.Checked.ToString());
        }

        private void chk詳細設定_ヘッダー印刷_コンピューター名_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_コンピューター名"))
                FMain.Settings["K_詳細設定_ヘッダー印刷_コンピューター名"] = this.chk詳細設定_ヘッダー印刷_コンピューター名.Checked.ToString();
            else
                FMain.Settings.Add("K_詳細設定_ヘッダー印刷_コンピューター名", this.chk詳細設定_ヘッダー印刷_コンピューター名.Checked.ToString());
        }

        private void chk詳細設定_ヘッダー印刷_ユーザー名_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_ユーザー名"))
                FMain.Settings["K_詳細設定_ヘッダー印刷_ユーザー名"] = this.chk詳細設定_ヘッダー印刷_ユーザー名.Checked.ToString();
            else
                FMain.Settings.Add("K_詳細設定_ヘッダー印刷_ユーザー名", this.chk詳細設定_ヘッダー印刷_ユーザー名.Checked.ToString());
        }

        private void chk詳細設定_ヘッダー印刷_固定名称_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_固定名称"))
                FMain.Settings["K_詳細設定_ヘッダー印刷_固定名称"] = this.chk詳細設定_ヘッダー印刷_固定名称.Checked.ToString();
            else
                FMain.Settings.Add("K_詳細設定_ヘッダー印刷_固定名称", this.chk詳細設定_ヘッダー印刷_固定名称.Checked.ToString());
        }

        private void txt詳細設定_ヘッダー印刷_固定名称_TextChanged(System.Object sender, System.EventArgs e)
        {
            // The text box has MaxLength 10, matching the 10-character limit shown in the check
            // box label.
            if (FMain.Settings.ContainsKey("K_詳細設定_ヘッダー印刷_固定名称_文字"))
                FMain.Settings["K_詳細設定_ヘッダー印刷_固定名称_文字"] = this.txt詳細設定_ヘッダー印刷_固定名称.Text;
            else
                FMain.Settings.Add("K_詳細設定_ヘッダー印刷_固定名称_文字", this.txt詳細設定_ヘッダー印刷_固定名称.Text);
        }

        /// <summary>
        /// Replaces the files at the top level of 設定情報 with the contents of a chosen zip, puts the
        /// old files back if extraction fails, then reloads the settings and refreshes every
        /// control.
        /// </summary>
        private void btn詳細設定_インポート_Click(System.Object sender, System.EventArgs e)
        {
            // Confirmation is asked only when a settings JSON already exists; otherwise the import
            // goes ahead without asking.
            if (File.Exists(Path.Combine("設定情報", "Winスク環境設定.json")))
                if (MessageBox.Show("インポートを実行すると、現在の環境設定が上書きされます。\nよろしいですか？", "Winスク", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return;

            string インポート前ファイル名 = string.Empty;
            using (var dialog = new OpenFileDialog())
            {
                dialog.FileName = "Winスク設定情報.zip";
                dialog.Filter = "ZIPファイル(*.zip)|*.zip";
                dialog.FilterIndex = 1;
                // With CheckFileExists and CheckPathExists set, the dialog does not return a name
                // that does not exist.
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;
                if (dialog.ShowDialog() == DialogResult.Cancel)
                    return;

                インポート前ファイル名 = dialog.FileName;
            }

            // All top-level files are deleted first because ZipFile.ExtractToDirectory throws
            // when a target file already exists. Subfolders are left alone. A copy of each is kept
            // in 退避フォルダ and put back when the extraction fails.
            var 退避フォルダ = new DirectoryInfo(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            try
            {
                退避フォルダ.Create();
                var di = new DirectoryInfo("設定情報");
                foreach (var fi in di.GetFiles())
                {
                    // Each file is copied before it is deleted, so a file whose copy fails stays
                    // in place.
                    fi.CopyTo(Path.Combine(退避フォルダ.FullName, fi.Name));
                    fi.Delete();
                }
            }
            catch (Exception ex)
            {
                // A failed backup ends the import before any extraction.
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            try
            {
                // Extracts into 設定情報, whose top-level files were just removed; each entry lands
                // relative to that folder.
                ZipFile.ExtractToDirectory(インポート前ファイル名, "設定情報");
            }
            catch (Exception ex)
            {
                // Restore step: files written by the failed extraction are removed, then the
                // backed-up copies are copied back.
                foreach (var fi in new DirectoryInfo("設定情報").GetFiles())
                    fi.Delete();
                foreach (var fi in 退避フォルダ.GetFiles())
                    fi.CopyTo(Path.Combine("設定情報", fi.Name));
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                // Runs after success and after the restore, deleting the temporary folder and
                // everything in it.
                退避フォルダ.Delete(true);
            }

            // If the zip holds no settings JSON, the dictionary starts empty and is built only
            // from the defaults in FMain.設定読込. These defaults apply only to keys missing after
            // import. Some differ from the fallbacks in FSetting_Load: the action defaults to
            // printing in FMain.設定読込 but to image file in FSetting_Load.
            FMain.設定読込();

            // Rerunning Load refreshes every control from the reloaded settings; the handler uses
            // neither argument, so null is passed for both.
            FSetting_Load(null, null);

            // These are the same checks as in FormClosing, but here they only report what needs
            // fixing; the imported files stay in place.
            bool 修正必要_保存場所 = false;
            if (FMain.Settings.S("K_画面取得後_アクション") == "画像ファイル" && FMain.Settings.S("K_画面取得後_画像ファイル_保存場所").Length != 0)
                if (!Directory.Exists(FMain.Settings.S("K_画面取得後_画像ファイル_保存場所")))
                {
                    修正必要_保存場所 = true;
                }

            bool 修正必要_プリンター = false;
            if (FMain.Settings.S("K_画面取得後_アクション") == "プリンター印刷" && FMain.Settings.S("K_画面取得後_プリンター印刷_プリンター").Length == 0)
                修正必要_プリンター = true;
            if (FMain.Settings.S("K_画面取得後_アクション") == "プリンター印刷" && cbo画面取得後_プリンター印刷_プリンター.Items.Count != 0 && this.cbo画面取得後_プリンター印刷_プリンター.SelectedIndex == -1)
                修正必要_プリンター = true;

            if (修正必要_保存場所 || 修正必要_プリンター)
            {
                var メッセージ = "正常にインポート完了しましたが、以下の箇所で修正が必要です。";
                if (修正必要_保存場所) メッセージ += "\n\n「画面取得後」タブ - 「画像ファイルとして指定の場所へ保存」 - 「保存場所」";
                if (修正必要_プリンター) メッセージ += "\n\n「画面取得後」タブ - 「プリンターへ直接印刷」 - 「プリンター」";
                MessageBox.Show(メッセージ, "修正", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Index 1 is the 画面取得後 tab, which holds both fields that may need fixing.
                this.tab環境設定.SelectedIndex = 1;
            }
            else
            {
                MessageBox.Show("正常にインポート完了しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Zips the top-level contents of 設定情報 and copies the zip into a folder the user chooses.
        /// </summary>
        private void btn詳細設定_エクスポート_Click(System.Object sender, System.EventArgs e)
        {
            string フォルダー指定 = string.Empty;
            using (var fbd = new VistaFolderBrowserDialog())
            {
                fbd.RootFolder = Environment.SpecialFolder.Desktop;
                fbd.Description = "エクスポート先フォルダーを指定してください。";

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    フォルダー指定 = fbd.SelectedPath;
                }
            }
            // A cancelled dialog leaves the folder path empty and ends the export.
            if (string.IsNullOrWhiteSpace(フォルダー指定))
                return;

            try
            {
                // File.Delete does not throw when the file is absent. Clearing an earlier zip is
                // needed because ZipFile.CreateFromDirectory fails when the destination already
                // exists.
                File.Delete("Winスク設定情報.zip");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            try
            {
                // With includeBaseDirectory false, the files sit at the zip root, the layout that
                // import extracts straight into 設定情報. The zip is built in the current directory,
                // outside 設定情報, so it does not pack itself.
                ZipFile.CreateFromDirectory("設定情報", "Winスク設定情報.zip", CompressionLevel.Optimal, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            try
            {
                // The copy overwrites any zip of the same name in the chosen folder, and the local
                // copy is then removed.
                File.Copy("Winスク設定情報.zip", Path.Combine(フォルダー指定, "Winスク設定情報.zip"), true);
                File.Delete("Winスク設定情報.zip");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            MessageBox.Show("正常にエクスポート完了しました。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void linkCopyright_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            using (var f = new FInfo())
            {
                // 情報表示Formはタスクバーに表示しない。
                f.ShowInTaskbar = false;
                // The dialog is modal, so the settings form waits until FInfo closes; the using
                // block disposes FInfo afterwards.
                f.ShowDialog();
            }
        }

        private void btn閉じる_Click(Object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
            // DialogResult is left unchanged, and closing runs FormClosing just as the × button
            // does.
            this.Close();
        }

        #region 自動生成

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Designer components are disposed only when disposing is true, that is, from
            // Dispose() and not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FSetting));
            this.pnlBase = new System.Windows.Forms.Panel();
            this.linkCopyright = new System.Windows.Forms.LinkLabel();
            this.btn閉じる = new System.Windows.Forms.Button();
            this.tab環境設定 = new System.Windows.Forms.TabControl();
            this.tabpgホットキー = new System.Windows.Forms.TabPage();
            this.lblCaptionホットキー_デスクトップ全体 = new System.Windows.Forms.Label();
            this.lblCaptionホットキー_アクティブウィンドウ = new System.Windows.Forms.Label();
            this.groupホットキー_デスクトップ全体 = new System.Windows.Forms.GroupBox();
            this.cboホットキー_デスクトップ全体_キーリスト = new System.Windows.Forms.ComboBox();
            this.groupホットキー_アクティブウィンドウ = new System.Windows.Forms.GroupBox();
            this.cboホットキー_アクティブウィンドウ_キーリスト = new System.Windows.Forms.ComboBox();
            this.tabpg画面取得後 = new System.Windows.Forms.TabPage();
            this.group画面取得後_メール = new System.Windows.Forms.GroupBox();
            this.lblCaption画面取得後_メール_SMTPサーバ = new System.Windows.Forms.Label();
            this.lblCaption画面取得後_メール_送信元メールアドレス = new System.Windows.Forms.Label();
            this.txt画面取得後_メール_SMTPサーバ = new System.Windows.Forms.TextBox();
            this.cbo画面取得後_メール_ポート = new System.Windows.Forms.ComboBox();
            this.lblCaption画面取得後_メール_送信先メールアドレス = new System.Windows.Forms.Label();
            this.lblCaption画面取得後_メール_ポート = new System.Windows.Forms.Label();
            this.txt画面取得後_メール_送信元メールアドレス = new System.Windows.Forms.TextBox();
            this.txt画面取得後_メール_送信先メールアドレス = new System.Windows.Forms.TextBox();
            this.group画面取得後_プリンター印刷 = new System.Windows.Forms.GroupBox();
            this.btnプリンタ設定 = new System.Windows.Forms.Button();
            this.group画面取得後_プリンター印刷_向き = new System.Windows.Forms.GroupBox();
            this.radio画面取得後_プリンター印刷_向き_横 = new System.Windows.Forms.RadioButton();
            this.radio画面取得後_プリンター印刷_向き_縦 = new System.Windows.Forms.RadioButton();
            this.group画面取得後_プリンター印刷_プレビュー = new System.Windows.Forms.GroupBox();
            this.radio画面取得後_プリンター印刷_プレビュー_直接印刷 = new System.Windows.Forms.RadioButton();
            this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示 = new System.Windows.Forms.RadioButton();
            this.lbl画面取得後_プリンター印刷_プリンター = new System.Windows.Forms.Label();
            this.cbo画面取得後_プリンター印刷_プリンター = new System.Windows.Forms.ComboBox();
            this.group画面取得後_画像ファイル = new System.Windows.Forms.GroupBox();
            this.lblCaption画面取得後_画像ファイル = new System.Windows.Forms.Label();
            this.txt画面取得後_画像ファイル_保存場所 = new System.Windows.Forms.TextBox();
            this.btn画面取得後_画像ファイル_保存場所 = new System.Windows.Forms.Button();
            this.radio画面取得後_メール = new System.Windows.Forms.RadioButton();
            this.radio画面取得後_プリンター印刷 = new System.Windows.Forms.RadioButton();
            this.radio画面取得後_画像ファイル = new System.Windows.Forms.RadioButton();
            this.tabpg詳細設定 = new System.Windows.Forms.TabPage();
            this.btn詳細設定_エクスポート = new System.Windows.Forms.Button();
            this.btn詳細設定_インポート = new System.Windows.Forms.Button();
            this.lblCaption詳細設定_インポートエクスポート = new System.Windows.Forms.Label();
            this.chk詳細設定_ヘッダー印刷_有効 = new System.Windows.Forms.CheckBox();
            this.group詳細設定_ヘッダー印刷 = new System.Windows.Forms.GroupBox();
            this.txt詳細設定_ヘッダー印刷_固定名称 = new System.Windows.Forms.TextBox();
            this.chk詳細設定_ヘッダー印刷_固定名称 = new System.Windows.Forms.CheckBox();
            this.chk詳細設定_ヘッダー印刷_ユーザー名 = new System.Windows.Forms.CheckBox();
            this.chk詳細設定_ヘッダー印刷_コンピューター名 = new System.Windows.Forms.CheckBox();
            this.chk詳細設定_ヘッダー印刷_時刻 = new System.Windows.Forms.CheckBox();
            this.chk詳細設定_ヘッダー印刷_日付 = new System.Windows.Forms.CheckBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBase.SuspendLayout();
            this.tab環境設定.SuspendLayout();
            this.tabpgホットキー.SuspendLayout();
            this.groupホットキー_デスクトップ全体.SuspendLayout();
            this.groupホットキー_アクティブウィンドウ.SuspendLayout();
            this.tabpg画面取得後.SuspendLayout();
            this.group画面取得後_メール.SuspendLayout();
            this.group画面取得後_プリンター印刷.SuspendLayout();
            this.group画面取得後_プリンター印刷_向き.SuspendLayout();
            this.group画面取得後_プリンター印刷_プレビュー.SuspendLayout();
            this.group画面取得後_画像ファイル.SuspendLayout();
            this.tabpg詳細設定.SuspendLayout();
            this.group詳細設定_ヘッダー印刷.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBase
            // 
            this.pnlBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBase.BackColor = System.Drawing.Color.White;
            this.pnlBase.Controls.Add(this.linkCopyright);
            this.pnlBase.Controls.Add(this.btn閉じる);
            this.pnlBase.Controls.Add(this.tab環境設定);
            this.pnlBase.Controls.Add(this.btnExit);
            this.pnlBase.Controls.Add(this.lblTitle);
            this.pnlBase.Location = new System.Drawing.Point(1, 1);
            this.pnlBase.Name = "pnlBase";
            this.pnlBase.Size = new System.Drawing.Size(398, 398);
            this.pnlBase.TabIndex = 0;
            // 
            // linkCopyright
            // 
            this.linkCopyright.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.linkCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkCopyright.AutoSize = true;
            this.linkCopyright.LinkColor = System.Drawing.Color.Gray;
            this.linkCopyright.Location = new System.Drawing.Point(11, 366);
            this.linkCopyright.Name = "linkCopyright";
            this.linkCopyright.Size = new System.Drawing.Size(69, 17);
            this.linkCopyright.TabIndex = 5;
            this.linkCopyright.TabStop = true;
            this.linkCopyright.Text = "Copyright";
            this.linkCopyright.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCopyright_LinkClicked);
            // 
            // btn閉じる
            // 
            this.btn閉じる.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn閉じる.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(109)))), ((int)(((byte)(165)))));
            this.btn閉じる.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn閉じる.ForeColor = System.Drawing.Color.White;
            this.btn閉じる.Location = new System.Drawing.Point(307, 360);
            this.btn閉じる.Name = "btn閉じる";
            this.btn閉じる.Size = new System.Drawing.Size(80, 28);
            this.btn閉じる.TabIndex = 3;
            this.btn閉じる.TabStop = false;
            this.btn閉じる.Text = "閉じる";
            this.btn閉じる.UseVisualStyleBackColor = false;
            this.btn閉じる.Click += new System.EventHandler(this.btn閉じる_Click);
            // 
            // tab環境設定
            // 
            this.tab環境設定.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tab環境設定.Controls.Add(this.tabpgホットキー);
            this.tab環境設定.Controls.Add(this.tabpg画面取得後);
            this.tab環境設定.Controls.Add(this.tabpg詳細設定);
            this.tab環境設定.Location = new System.Drawing.Point(1, 30);
            this.tab環境設定.Name = "tab環境設定";
            this.tab環境設定.SelectedIndex = 0;
            this.tab環境設定.Size = new System.Drawing.Size(396, 323);
            this.tab環境設定.TabIndex = 2;
            // 
            // tabpgホットキー
            // 
            this.tabpgホットキー.Controls.Add(this.lblCaptionホットキー_デスクトップ全体);
            this.tabpgホットキー.Controls.Add(this.lblCaptionホットキー_アクティブウィンドウ);
            this.tabpgホットキー.Controls.Add(this.groupホットキー_デスクトップ全体);
            this.tabpgホットキー.Controls.Add(this.groupホットキー_アクティブウィンドウ);
            this.tabpgホットキー.Location = new System.Drawing.Point(4, 26);
            this.tabpgホットキー.Name = "tabpgホットキー";
            this.tabpgホットキー.Padding = new System.Windows.Forms.Padding(3);
            this.tabpgホットキー.Size = new System.Drawing.Size(388, 293);
            this.tabpgホットキー.TabIndex = 0;
            this.tabpgホットキー.Text = "ホット・キー";
            this.tabpgホットキー.UseVisualStyleBackColor = true;
            // 
            // lblCaptionホットキー_デスクトップ全体
            // 
            this.lblCaptionホットキー_デスクトップ全体.AutoSize = true;
            this.lblCaptionホットキー_デスクトップ全体.Location = new System.Drawing.Point(3, 115);
            this.lblCaptionホットキー_デスクトップ全体.Name = "lblCaptionホットキー_デスクトップ全体";
            this.lblCaptionホットキー_デスクトップ全体.Size = new System.Drawing.Size(127, 17);
            this.lblCaptionホットキー_デスクトップ全体.TabIndex = 2;
            this.lblCaptionホットキー_デスクトップ全体.Text = "デスクトップ全体を取得";
            // 
            // lblCaptionホットキー_アクティブウィンドウ
            // 
            this.lblCaptionホットキー_アクティブウィンドウ.AutoSize = true;
            this.lblCaptionホットキー_アクティブウィンドウ.Location = new System.Drawing.Point(3, 15);
            this.lblCaptionホットキー_アクティブウィンドウ.Name = "lblCaptionホットキー_アクティブウィンドウ";
            this.lblCaptionホットキー_アクティブウィンドウ.Size = new System.Drawing.Size(149, 17);
            this.lblCaptionホットキー_アクティブウィンドウ.TabIndex = 0;
            this.lblCaptionホットキー_アクティブウィンドウ.Text = "アクティブウィンドウのみ取得";
            // 
            // groupホットキー_デスクトップ全体
            // 
            this.groupホットキー_デスクトップ全体.Controls.Add(this.cboホットキー_デスクトップ全体_キーリスト);
            this.groupホットキー_デスクトップ全体.Location = new System.Drawing.Point(22, 135);
            this.groupホットキー_デスクトップ全体.Name = "groupホットキー_デスクトップ全体";
            this.groupホットキー_デスクトップ全体.Size = new System.Drawing.Size(200, 54);
            this.groupホットキー_デスクトップ全体.TabIndex = 3;
            this.groupホットキー_デスクトップ全体.TabStop = false;
            // 
            // cboホットキー_デスクトップ全体_キーリスト
            // 
            this.cboホットキー_デスクトップ全体_キーリスト.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboホットキー_デスクトップ全体_キーリスト.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboホットキー_デスクトップ全体_キーリスト.FormattingEnabled = true;
            this.cboホットキー_デスクトップ全体_キーリスト.Location = new System.Drawing.Point(6, 18);
            this.cboホットキー_デスクトップ全体_キーリスト.Name = "cboホットキー_デスクトップ全体_キーリスト";
            this.cboホットキー_デスクトップ全体_キーリスト.Size = new System.Drawing.Size(188, 25);
            this.cboホットキー_デスクトップ全体_キーリスト.TabIndex = 0;
            this.cboホットキー_デスクトップ全体_キーリスト.SelectedIndexChanged += new System.EventHandler(this.cboホットキー_デスクトップ全体_キーリスト_SelectedIndexChanged);
            // 
            // groupホットキー_アクティブウィンドウ
            // 
            this.groupホットキー_アクティブウィンドウ.Controls.Add(this.cboホットキー_アクティブウィンドウ_キーリスト);
            this.groupホットキー_アクティブウィンドウ.Location = new System.Drawing.Point(22, 35);
            this.groupホットキー_アクティブウィンドウ.Name = "groupホットキー_アクティブウィンドウ";
            this.groupホットキー_アクティブウィンドウ.Size = new System.Drawing.Size(200, 54);
            this.groupホットキー_アクティブウィンドウ.TabIndex = 1;
            this.groupホットキー_アクティブウィンドウ.TabStop = false;
            // 
            // cboホットキー_アクティブウィンドウ_キーリスト
            // 
            this.cboホットキー_アクティブウィンドウ_キーリスト.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cboホットキー_アクティブウィンドウ_キーリスト.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboホットキー_アクティブウィンドウ_キーリスト.FormattingEnabled = true;
            this.cboホットキー_アクティブウィンドウ_キーリスト.Location = new System.Drawing.Point(6, 18);
            this.cboホットキー_アクティブウィンドウ_キーリスト.Name = "cboホットキー_アクティブウィンドウ_キーリスト";
            this.cboホットキー_アクティブウィンドウ_キーリスト.Size = new System.Drawing.Size(188, 25);
            this.cboホットキー_アクティブウィンドウ_キーリスト.TabIndex = 0;
            this.cboホットキー_アクティブウィンドウ_キーリスト.SelectedIndexChanged += new System.EventHandler(this.cboホットキー_アクティブウィンドウ_キーリスト_SelectedIndexChanged);
            // 
            // tabpg画面取得後
            // 
            this.tabpg画面取得後.Controls.Add(this.group画面取得後_メール);
            this.tabpg画面取得後.Controls.Add(this.group画面取得後_プリンター印刷);
            this.tabpg画面取得後.Controls.Add(this.group画面取得後_画像ファイル);
            this.tabpg画面取得後.Controls.Add(this.radio画面取得後_メール);
            this.tabpg画面取得後.Controls.Add(this.radio画面取得後_プリンター印刷);
            this.tabpg画面取得後.Controls.Add(this.radio画面取得後_画像ファイル);
            this.tabpg画面取得後.Location = new System.Drawing.Point(4, 26);
            this.tabpg画面取得後.Name = "tabpg画面取得後";
            this.tabpg画面取得後.Padding = new System.Windows.Forms.Padding(3);
            this.tabpg画面取得後.Size = new System.Drawing.Size(388, 293);
            this.tabpg画面取得後.TabIndex = 1;
            this.tabpg画面取得後.Text = "画面取得後";
            this.tabpg画面取得後.UseVisualStyleBackColor = true;
            // 
            // group画面取得後_メール
            // 
            this.group画面取得後_メール.Controls.Add(this.lblCaption画面取得後_メール_SMTPサーバ);
            this.group画面取得後_メール.Controls.Add(this.lblCaption画面取得後_メール_送信元メールアドレス);
            this.group画面取得後_メール.Controls.Add(this.txt画面取得後_メール_SMTPサーバ);
            this.group画面取得後_メール.Controls.Add(this.cbo画面取得後_メール_ポート);
            this.group画面取得後_メール.Controls.Add(this.lblCaption画面取得後_メール_送信先メールアドレス);
            this.group画面取得後_メール.Controls.Add(this.lblCaption画面取得後_メール_ポート);
            this.group画面取得後_メール.Controls.Add(this.txt画面取得後_メール_送信元メールアドレス);
            this.group画面取得後_メール.Controls.Add(this.txt画面取得後_メール_送信先メールアドレス);
            this.group画面取得後_メール.Location = new System.Drawing.Point(22, 369);
            this.group画面取得後_メール.Name = "group画面取得後_メール";
            this.group画面取得後_メール.Size = new System.Drawing.Size(360, 136);
            this.group画面取得後_メール.TabIndex = 21;
            this.group画面取得後_メール.TabStop = false;
            this.group画面取得後_メール.Visible = false;
            // 
            // lblCaption画面取得後_メール_SMTPサーバ
            // 
            this.lblCaption画面取得後_メール_SMTPサーバ.AutoSize = true;
            this.lblCaption画面取得後_メール_SMTPサーバ.Location = new System.Drawing.Point(6, 12);
            this.lblCaption画面取得後_メール_SMTPサーバ.Name = "lblCaption画面取得後_メール_SMTPサーバ";
            this.lblCaption画面取得後_メール_SMTPサーバ.Size = new System.Drawing.Size(76, 17);
            this.lblCaption画面取得後_メール_SMTPサーバ.TabIndex = 12;
            this.lblCaption画面取得後_メール_SMTPサーバ.Text = "SMTPサーバ";
            // 
            // lblCaption画面取得後_メール_送信元メールアドレス
            // 
            this.lblCaption画面取得後_メール_送信元メールアドレス.AutoSize = true;
            this.lblCaption画面取得後_メール_送信元メールアドレス.Location = new System.Drawing.Point(6, 72);
            this.lblCaption画面取得後_メール_送信元メールアドレス.Name = "lblCaption画面取得後_メール_送信元メールアドレス";
            this.lblCaption画面取得後_メール_送信元メールアドレス.Size = new System.Drawing.Size(117, 17);
            this.lblCaption画面取得後_メール_送信元メールアドレス.TabIndex = 16;
            this.lblCaption画面取得後_メール_送信元メールアドレス.Text = "送信元メールアドレス";
            // 
            // txt画面取得後_メール_SMTPサーバ
            // 
            this.txt画面取得後_メール_SMTPサーバ.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt画面取得後_メール_SMTPサーバ.Location = new System.Drawing.Point(9, 32);
            this.txt画面取得後_メール_SMTPサーバ.Name = "txt画面取得後_メール_SMTPサーバ";
            this.txt画面取得後_メール_SMTPサーバ.Size = new System.Drawing.Size(220, 24);
            this.txt画面取得後_メール_SMTPサーバ.TabIndex = 13;
            // 
            // cbo画面取得後_メール_ポート
            // 
            this.cbo画面取得後_メール_ポート.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo画面取得後_メール_ポート.FormattingEnabled = true;
            this.cbo画面取得後_メール_ポート.Location = new System.Drawing.Point(256, 32);
            this.cbo画面取得後_メール_ポート.Name = "cbo画面取得後_メール_ポート";
            this.cbo画面取得後_メール_ポート.Size = new System.Drawing.Size(98, 25);
            this.cbo画面取得後_メール_ポート.TabIndex = 15;
            // 
            // lblCaption画面取得後_メール_送信先メールアドレス
            // 
            this.lblCaption画面取得後_メール_送信先メールアドレス.AutoSize = true;
            this.lblCaption画面取得後_メール_送信先メールアドレス.Location = new System.Drawing.Point(191, 72);
            this.lblCaption画面取得後_メール_送信先メールアドレス.Name = "lblCaption画面取得後_メール_送信先メールアドレス";
            this.lblCaption画面取得後_メール_送信先メールアドレス.Size = new System.Drawing.Size(117, 17);
            this.lblCaption画面取得後_メール_送信先メールアドレス.TabIndex = 18;
            this.lblCaption画面取得後_メール_送信先メールアドレス.Text = "送信先メールアドレス";
            // 
            // lblCaption画面取得後_メール_ポート
            // 
            this.lblCaption画面取得後_メール_ポート.AutoSize = true;
            this.lblCaption画面取得後_メール_ポート.Location = new System.Drawing.Point(253, 12);
            this.lblCaption画面取得後_メール_ポート.Name = "lblCaption画面取得後_メール_ポート";
            this.lblCaption画面取得後_メール_ポート.Size = new System.Drawing.Size(39, 17);
            this.lblCaption画面取得後_メール_ポート.TabIndex = 14;
            this.lblCaption画面取得後_メール_ポート.Text = "ポート";
            // 
            // txt画面取得後_メール_送信元メールアドレス
            // 
            this.txt画面取得後_メール_送信元メールアドレス.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt画面取得後_メール_送信元メールアドレス.Location = new System.Drawing.Point(9, 92);
            this.txt画面取得後_メール_送信元メールアドレス.Name = "txt画面取得後_メール_送信元メールアドレス";
            this.txt画面取得後_メール_送信元メールアドレス.Size = new System.Drawing.Size(160, 24);
            this.txt画面取得後_メール_送信元メールアドレス.TabIndex = 17;
            // 
            // txt画面取得後_メール_送信先メールアドレス
            // 
            this.txt画面取得後_メール_送信先メールアドレス.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txt画面取得後_メール_送信先メールアドレス.Location = new System.Drawing.Point(194, 92);
            this.txt画面取得後_メール_送信先メールアドレス.Name = "txt画面取得後_メール_送信先メールアドレス";
            this.txt画面取得後_メール_送信先メールアドレス.Size = new System.Drawing.Size(160, 24);
            this.txt画面取得後_メール_送信先メールアドレス.TabIndex = 19;
            // 
            // group画面取得後_プリンター印刷
            // 
            this.group画面取得後_プリンター印刷.Controls.Add(this.btnプリンタ設定);
            this.group画面取得後_プリンター印刷.Controls.Add(this.group画面取得後_プリンター印刷_向き);
            this.group画面取得後_プリンター印刷.Controls.Add(this.group画面取得後_プリンター印刷_プレビュー);
            this.group画面取得後_プリンター印刷.Controls.Add(this.lbl画面取得後_プリンター印刷_プリンター);
            this.group画面取得後_プリンター印刷.Controls.Add(this.cbo画面取得後_プリンター印刷_プリンター);
            this.group画面取得後_プリンター印刷.Location = new System.Drawing.Point(22, 140);
            this.group画面取得後_プリンター印刷.Name = "group画面取得後_プリンター印刷";
            this.group画面取得後_プリンター印刷.Size = new System.Drawing.Size(360, 132);
            this.group画面取得後_プリンター印刷.TabIndex = 3;
            this.group画面取得後_プリンター印刷.TabStop = false;
            // 
            // btnプリンタ設定
            // 
            this.btnプリンタ設定.Location = new System.Drawing.Point(274, 32);
            this.btnプリンタ設定.Name = "btnプリンタ設定";
            this.btnプリンタ設定.Size = new System.Drawing.Size(80, 26);
            this.btnプリンタ設定.TabIndex = 2;
            this.btnプリンタ設定.Text = "プリンタ設定";
            this.btnプリンタ設定.UseVisualStyleBackColor = true;
            this.btnプリンタ設定.Click += new System.EventHandler(this.btnプリンタ設定_Click);
            // 
            // group画面取得後_プリンター印刷_向き
            // 
            this.group画面取得後_プリンター印刷_向き.Controls.Add(this.radio画面取得後_プリンター印刷_向き_横);
            this.group画面取得後_プリンター印刷_向き.Controls.Add(this.radio画面取得後_プリンター印刷_向き_縦);
            this.group画面取得後_プリンター印刷_向き.Location = new System.Drawing.Point(234, 72);
            this.group画面取得後_プリンター印刷_向き.Name = "group画面取得後_プリンター印刷_向き";
            this.group画面取得後_プリンター印刷_向き.Size = new System.Drawing.Size(120, 48);
            this.group画面取得後_プリンター印刷_向き.TabIndex = 4;
            this.group画面取得後_プリンター印刷_向き.TabStop = false;
            this.group画面取得後_プリンター印刷_向き.Text = "向き";
            // 
            // radio画面取得後_プリンター印刷_向き_横
            // 
            this.radio画面取得後_プリンター印刷_向き_横.AutoSize = true;
            this.radio画面取得後_プリンター印刷_向き_横.Location = new System.Drawing.Point(68, 21);
            this.radio画面取得後_プリンター印刷_向き_横.Name = "radio画面取得後_プリンター印刷_向き_横";
            this.radio画面取得後_プリンター印刷_向き_横.Size = new System.Drawing.Size(39, 21);
            this.radio画面取得後_プリンター印刷_向き_横.TabIndex = 1;
            this.radio画面取得後_プリンター印刷_向き_横.TabStop = true;
            this.radio画面取得後_プリンター印刷_向き_横.Text = "横";
            this.radio画面取得後_プリンター印刷_向き_横.UseVisualStyleBackColor = true;
            this.radio画面取得後_プリンター印刷_向き_横.CheckedChanged += new System.EventHandler(this.radio画面取得後_プリンター印刷_向き_CheckedChanged);
            // 
            // radio画面取得後_プリンター印刷_向き_縦
            // 
            this.radio画面取得後_プリンター印刷_向き_縦.AutoSize = true;
            this.radio画面取得後_プリンター印刷_向き_縦.Location = new System.Drawing.Point(6, 21);
            this.radio画面取得後_プリンター印刷_向き_縦.Name = "radio画面取得後_プリンター印刷_向き_縦";
            this.radio画面取得後_プリンター印刷_向き_縦.Size = new System.Drawing.Size(39, 21);
            this.radio画面取得後_プリンター印刷_向き_縦.TabIndex = 0;
            this.radio画面取得後_プリンター印刷_向き_縦.TabStop = true;
            this.radio画面取得後_プリンター印刷_向き_縦.Text = "縦";
            this.radio画面取得後_プリンター印刷_向き_縦.UseVisualStyleBackColor = true;
            this.radio画面取得後_プリンター印刷_向き_縦.CheckedChanged += new System.EventHandler(this.radio画面取得後_プリンター印刷_向き_CheckedChanged);
            // 
            // group画面取得後_プリンター印刷_プレビュー
            // 
            this.group画面取得後_プリンター印刷_プレビュー.Controls.Add(this.radio画面取得後_プリンター印刷_プレビュー_直接印刷);
            this.group画面取得後_プリンター印刷_プレビュー.Controls.Add(this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示);
            this.group画面取得後_プリンター印刷_プレビュー.Location = new System.Drawing.Point(9, 72);
            this.group画面取得後_プリンター印刷_プレビュー.Name = "group画面取得後_プリンター印刷_プレビュー";
            this.group画面取得後_プリンター印刷_プレビュー.Size = new System.Drawing.Size(207, 48);
            this.group画面取得後_プリンター印刷_プレビュー.TabIndex = 5;
            this.group画面取得後_プリンター印刷_プレビュー.TabStop = false;
            this.group画面取得後_プリンター印刷_プレビュー.Text = "プレビュー";
            // 
            // radio画面取得後_プリンター印刷_プレビュー_直接印刷
            // 
            this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.AutoSize = true;
            this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.Location = new System.Drawing.Point(121, 21);
            this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.Name = "radio画面取得後_プリンター印刷_プレビュー_直接印刷";
            this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.Size = new System.Drawing.Size(78, 21);
            this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.TabIndex = 1;
            this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.TabStop = true;
            this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.Text = "直接印刷";
            this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.UseVisualStyleBackColor = true;
            this.radio画面取得後_プリンター印刷_プレビュー_直接印刷.CheckedChanged += new System.EventHandler(this.radio画面取得後_プリンター印刷_プレビュー_CheckedChanged);
            // 
            // radio画面取得後_プリンター印刷_プレビュー_プレビュー表示
            // 
            this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.AutoSize = true;
            this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.Location = new System.Drawing.Point(6, 21);
            this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.Name = "radio画面取得後_プリンター印刷_プレビュー_プレビュー表示";
            this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.Size = new System.Drawing.Size(101, 21);
            this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.TabIndex = 0;
            this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.TabStop = true;
            this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.Text = "プレビュー表示";
            this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.UseVisualStyleBackColor = true;
            this.radio画面取得後_プリンター印刷_プレビュー_プレビュー表示.CheckedChanged += new System.EventHandler(this.radio画面取得後_プリンター印刷_プレビュー_CheckedChanged);
            // 
            // lbl画面取得後_プリンター印刷_プリンター
            // 
            this.lbl画面取得後_プリンター印刷_プリンター.AutoSize = true;
            this.lbl画面取得後_プリンター印刷_プリンター.Location = new System.Drawing.Point(6, 12);
            this.lbl画面取得後_プリンター印刷_プリンター.Name = "lbl画面取得後_プリンター印刷_プリンター";
            this.lbl画面取得後_プリンター印刷_プリンター.Size = new System.Drawing.Size(56, 17);
            this.lbl画面取得後_プリンター印刷_プリンター.TabIndex = 0;
            this.lbl画面取得後_プリンター印刷_プリンター.Text = "プリンター";
            // 
            // cbo画面取得後_プリンター印刷_プリンター
            // 
            this.cbo画面取得後_プリンター印刷_プリンター.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbo画面取得後_プリンター印刷_プリンター.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo画面取得後_プリンター印刷_プリンター.FormattingEnabled = true;
            this.cbo画面取得後_プリンター印刷_プリンター.Location = new System.Drawing.Point(9, 32);
            this.cbo画面取得後_プリンター印刷_プリンター.Name = "cbo画面取得後_プリンター印刷_プリンター";
            this.cbo画面取得後_プリンター印刷_プリンター.Size = new System.Drawing.Size(259, 25);
            this.cbo画面取得後_プリンター印刷_プリンター.TabIndex = 1;
            this.cbo画面取得後_プリンター印刷_プリンター.SelectedIndexChanged += new System.EventHandler(this.cbo画面取得後_プリンター印刷_プリンター_SelectedIndexChanged);
            // 
            // group画面取得後_画像ファイル
            // 
            this.group画面取得後_画像ファイル.Controls.Add(this.lblCaption画面取得後_画像ファイル);
            this.group画面取得後_画像ファイル.Controls.Add(this.txt画面取得後_画像ファイル_保存場所);
            this.group画面取得後_画像ファイル.Controls.Add(this.btn画面取得後_画像ファイル_保存場所);
            this.group画面取得後_画像ファイル.Location = new System.Drawing.Point(22, 35);
            this.group画面取得後_画像ファイル.Name = "group画面取得後_画像ファイル";
            this.group画面取得後_画像ファイル.Size = new System.Drawing.Size(360, 70);
            this.group画面取得後_画像ファイル.TabIndex = 1;
            this.group画面取得後_画像ファイル.TabStop = false;
            // 
            // lblCaption画面取得後_画像ファイル
            // 
            this.lblCaption画面取得後_画像ファイル.AutoSize = true;
            this.lblCaption画面取得後_画像ファイル.Location = new System.Drawing.Point(6, 12);
            this.lblCaption画面取得後_画像ファイル.Name = "lblCaption画面取得後_画像ファイル";
            this.lblCaption画面取得後_画像ファイル.Size = new System.Drawing.Size(60, 17);
            this.lblCaption画面取得後_画像ファイル.TabIndex = 0;
            this.lblCaption画面取得後_画像ファイル.Text = "保存場所";
            // 
            // txt画面取得後_画像ファイル_保存場所
            // 
            this.txt画面取得後_画像ファイル_保存場所.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt画面取得後_画像ファイル_保存場所.Location = new System.Drawing.Point(9, 32);
            this.txt画面取得後_画像ファイル_保存場所.Name = "txt画面取得後_画像ファイル_保存場所";
            this.txt画面取得後_画像ファイル_保存場所.Size = new System.Drawing.Size(311, 24);
            this.txt画面取得後_画像ファイル_保存場所.TabIndex = 1;
            this.txt画面取得後_画像ファイル_保存場所.TextChanged += new System.EventHandler(this.txt画面取得後_画像ファイル_保存場所_TextChanged);
            // 
            // btn画面取得後_画像ファイル_保存場所
            // 
            this.btn画面取得後_画像ファイル_保存場所.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn画面取得後_画像ファイル_保存場所.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn画面取得後_画像ファイル_保存場所.Location = new System.Drawing.Point(326, 32);
            this.btn画面取得後_画像ファイル_保存場所.Name = "btn画面取得後_画像ファイル_保存場所";
            this.btn画面取得後_画像ファイル_保存場所.Size = new System.Drawing.Size(28, 24);
            this.btn画面取得後_画像ファイル_保存場所.TabIndex = 2;
            this.btn画面取得後_画像ファイル_保存場所.Text = "...";
            this.btn画面取得後_画像ファイル_保存場所.UseVisualStyleBackColor = true;
            this.btn画面取得後_画像ファイル_保存場所.Click += new System.EventHandler(this.btn画面取得後_画像ファイル_保存場所_Click);
            // 
            // radio画面取得後_メール
            // 
            this.radio画面取得後_メール.AutoSize = true;
            this.radio画面取得後_メール.Checked = true;
            this.radio画面取得後_メール.Location = new System.Drawing.Point(3, 349);
            this.radio画面取得後_メール.Name = "radio画面取得後_メール";
            this.radio画面取得後_メール.Size = new System.Drawing.Size(94, 21);
            this.radio画面取得後_メール.TabIndex = 11;
            this.radio画面取得後_メール.TabStop = true;
            this.radio画面取得後_メール.Text = "メールで送信";
            this.radio画面取得後_メール.UseVisualStyleBackColor = true;
            this.radio画面取得後_メール.Visible = false;
            this.radio画面取得後_メール.CheckedChanged += new System.EventHandler(this.radio画面取得後_メール_CheckedChanged);
            // 
            // radio画面取得後_プリンター印刷
            // 
            this.radio画面取得後_プリンター印刷.AutoSize = true;
            this.radio画面取得後_プリンター印刷.Location = new System.Drawing.Point(3, 120);
            this.radio画面取得後_プリンター印刷.Name = "radio画面取得後_プリンター印刷";
            this.radio画面取得後_プリンター印刷.Size = new System.Drawing.Size(137, 21);
            this.radio画面取得後_プリンター印刷.TabIndex = 2;
            this.radio画面取得後_プリンター印刷.Text = "プリンターへ直接印刷";
            this.radio画面取得後_プリンター印刷.UseVisualStyleBackColor = true;
            this.radio画面取得後_プリンター印刷.CheckedChanged += new System.EventHandler(this.radio画面取得後_プリンター印刷_CheckedChanged);
            // 
            // radio画面取得後_画像ファイル
            // 
            this.radio画面取得後_画像ファイル.AutoSize = true;
            this.radio画面取得後_画像ファイル.Location = new System.Drawing.Point(3, 15);
            this.radio画面取得後_画像ファイル.Name = "radio画面取得後_画像ファイル";
            this.radio画面取得後_画像ファイル.Size = new System.Drawing.Size(261, 21);
            this.radio画面取得後_画像ファイル.TabIndex = 0;
            this.radio画面取得後_画像ファイル.Text = "画像ファイルとして指定の場所へ保存 (jpeg)";
            this.radio画面取得後_画像ファイル.UseVisualStyleBackColor = true;
            this.radio画面取得後_画像ファイル.CheckedChanged += new System.EventHandler(this.radio画面取得後_画像ファイル_CheckedChanged);
            // 
            // tabpg詳細設定
            // 
            this.tabpg詳細設定.Controls.Add(this.btn詳細設定_エクスポート);
            this.tabpg詳細設定.Controls.Add(this.btn詳細設定_インポート);
            this.tabpg詳細設定.Controls.Add(this.lblCaption詳細設定_インポートエクスポート);
            this.tabpg詳細設定.Controls.Add(this.chk詳細設定_ヘッダー印刷_有効);
            this.tabpg詳細設定.Controls.Add(this.group詳細設定_ヘッダー印刷);
            this.tabpg詳細設定.Location = new System.Drawing.Point(4, 26);
            this.tabpg詳細設定.Name = "tabpg詳細設定";
            this.tabpg詳細設定.Size = new System.Drawing.Size(388, 293);
            this.tabpg詳細設定.TabIndex = 2;
            this.tabpg詳細設定.Text = "詳細設定";
            this.tabpg詳細設定.UseVisualStyleBackColor = true;
            // 
            // btn詳細設定_エクスポート
            // 
            this.btn詳細設定_エクスポート.Location = new System.Drawing.Point(148, 245);
            this.btn詳細設定_エクスポート.Name = "btn詳細設定_エクスポート";
            this.btn詳細設定_エクスポート.Size = new System.Drawing.Size(120, 28);
            this.btn詳細設定_エクスポート.TabIndex = 3;
            this.btn詳細設定_エクスポート.Text = "エクスポート";
            this.btn詳細設定_エクスポート.UseVisualStyleBackColor = true;
            this.btn詳細設定_エクスポート.Click += new System.EventHandler(this.btn詳細設定_エクスポート_Click);
            // 
            // btn詳細設定_インポート
            // 
            this.btn詳細設定_インポート.Location = new System.Drawing.Point(22, 245);
            this.btn詳細設定_インポート.Name = "btn詳細設定_インポート";
            this.btn詳細設定_インポート.Size = new System.Drawing.Size(120, 28);
            this.btn詳細設定_インポート.TabIndex = 3;
            this.btn詳細設定_インポート.Text = "インポート";
            this.btn詳細設定_インポート.UseVisualStyleBackColor = true;
            this.btn詳細設定_インポート.Click += new System.EventHandler(this.btn詳細設定_インポート_Click);
            // 
            // lblCaption詳細設定_インポートエクスポート
            // 
            this.lblCaption詳細設定_インポートエクスポート.AutoSize = true;
            this.lblCaption詳細設定_インポートエクスポート.Location = new System.Drawing.Point(3, 220);
            this.lblCaption詳細設定_インポートエクスポート.Name = "lblCaption詳細設定_インポートエクスポート";
            this.lblCaption詳細設定_インポートエクスポート.Size = new System.Drawing.Size(180, 17);
            this.lblCaption詳細設定_インポートエクスポート.TabIndex = 2;
            this.lblCaption詳細設定_インポートエクスポート.Text = "環境設定 インポート/エクスポート";
            // 
            // chk詳細設定_ヘッダー印刷_有効
            // 
            this.chk詳細設定_ヘッダー印刷_有効.AutoSize = true;
            this.chk詳細設定_ヘッダー印刷_有効.Location = new System.Drawing.Point(3, 15);
            this.chk詳細設定_ヘッダー印刷_有効.Name = "chk詳細設定_ヘッダー印刷_有効";
            this.chk詳細設定_ヘッダー印刷_有効.Size = new System.Drawing.Size(123, 21);
            this.chk詳細設定_ヘッダー印刷_有効.TabIndex = 0;
            this.chk詳細設定_ヘッダー印刷_有効.Text = "ヘッダーも印刷する";
            this.chk詳細設定_ヘッダー印刷_有効.UseVisualStyleBackColor = true;
            this.chk詳細設定_ヘッダー印刷_有効.CheckedChanged += new System.EventHandler(this.chk詳細設定_ヘッダー印刷_有効_CheckedChanged);
            // 
            // group詳細設定_ヘッダー印刷
            // 
            this.group詳細設定_ヘッダー印刷.Controls.Add(this.txt詳細設定_ヘッダー印刷_固定名称);
            this.group詳細設定_ヘッダー印刷.Controls.Add(this.chk詳細設定_ヘッダー印刷_固定名称);
            this.group詳細設定_ヘッダー印刷.Controls.Add(this.chk詳細設定_ヘッダー印刷_ユーザー名);
            this.group詳細設定_ヘッダー印刷.Controls.Add(this.chk詳細設定_ヘッダー印刷_コンピューター名);
            this.group詳細設定_ヘッダー印刷.Controls.Add(this.chk詳細設定_ヘッダー印刷_時刻);
            this.group詳細設定_ヘッダー印刷.Controls.Add(this.chk詳細設定_ヘッダー印刷_日付);
            this.group詳細設定_ヘッダー印刷.Location = new System.Drawing.Point(22, 35);
            this.group詳細設定_ヘッダー印刷.Name = "group詳細設定_ヘッダー印刷";
            this.group詳細設定_ヘッダー印刷.Size = new System.Drawing.Size(360, 160);
            this.group詳細設定_ヘッダー印刷.TabIndex = 1;
            this.group詳細設定_ヘッダー印刷.TabStop = false;
            // 
            // txt詳細設定_ヘッダー印刷_固定名称
            // 
            this.txt詳細設定_ヘッダー印刷_固定名称.Location = new System.Drawing.Point(188, 125);
            this.txt詳細設定_ヘッダー印刷_固定名称.MaxLength = 10;
            this.txt詳細設定_ヘッダー印刷_固定名称.Name = "txt詳細設定_ヘッダー印刷_固定名称";
            this.txt詳細設定_ヘッダー印刷_固定名称.Size = new System.Drawing.Size(166, 24);
            this.txt詳細設定_ヘッダー印刷_固定名称.TabIndex = 6;
            this.txt詳細設定_ヘッダー印刷_固定名称.TextChanged += new System.EventHandler(this.txt詳細設定_ヘッダー印刷_固定名称_TextChanged);
            // 
            // chk詳細設定_ヘッダー印刷_固定名称
            // 
            this.chk詳細設定_ヘッダー印刷_固定名称.AutoSize = true;
            this.chk詳細設定_ヘッダー印刷_固定名称.Location = new System.Drawing.Point(9, 127);
            this.chk詳細設定_ヘッダー印刷_固定名称.Name = "chk詳細設定_ヘッダー印刷_固定名称";
            this.chk詳細設定_ヘッダー印刷_固定名称.Size = new System.Drawing.Size(173, 21);
            this.chk詳細設定_ヘッダー印刷_固定名称.TabIndex = 5;
            this.chk詳細設定_ヘッダー印刷_固定名称.Text = "固定名称（10文字以内）";
            this.chk詳細設定_ヘッダー印刷_固定名称.UseVisualStyleBackColor = true;
            this.chk詳細設定_ヘッダー印刷_固定名称.CheckedChanged += new System.EventHandler(this.chk詳細設定_ヘッダー印刷_固定名称_CheckedChanged);
            // 
            // chk詳細設定_ヘッダー印刷_ユーザー名
            // 
            this.chk詳細設定_ヘッダー印刷_ユーザー名.AutoSize = true;
            this.chk詳細設定_ヘッダー印刷_ユーザー名.Location = new System.Drawing.Point(9, 100);
            this.chk詳細設定_ヘッダー印刷_ユーザー名.Name = "chk詳細設定_ヘッダー印刷_ユーザー名";
            this.chk詳細設定_ヘッダー印刷_ユーザー名.Size = new System.Drawing.Size(84, 21);
            this.chk詳細設定_ヘッダー印刷_ユーザー名.TabIndex = 4;
            this.chk詳細設定_ヘッダー印刷_ユーザー名.Text = "ユーザー名";
            this.chk詳細設定_ヘッダー印刷_ユーザー名.UseVisualStyleBackColor = true;
            this.chk詳細設定_ヘッダー印刷_ユーザー名.CheckedChanged += new System.EventHandler(this.chk詳細設定_ヘッダー印刷_ユーザー名_CheckedChanged);
            // 
            // chk詳細設定_ヘッダー印刷_コンピューター名
            // 
            this.chk詳細設定_ヘッダー印刷_コンピューター名.AutoSize = true;
            this.chk詳細設定_ヘッダー印刷_コンピューター名.Location = new System.Drawing.Point(9, 73);
            this.chk詳細設定_ヘッダー印刷_コンピューター名.Name = "chk詳細設定_ヘッダー印刷_コンピューター名";
            this.chk詳細設定_ヘッダー印刷_コンピューター名.Size = new System.Drawing.Size(109, 21);
            this.chk詳細設定_ヘッダー印刷_コンピューター名.TabIndex = 3;
            this.chk詳細設定_ヘッダー印刷_コンピューター名.Text = "コンピューター名";
            this.chk詳細設定_ヘッダー印刷_コンピューター名.UseVisualStyleBackColor = true;
            this.chk詳細設定_ヘッダー印刷_コンピューター名.CheckedChanged += new System.EventHandler(this.chk詳細設定_ヘッダー印刷_コンピューター名_CheckedChanged);
            // 
            // chk詳細設定_ヘッダー印刷_時刻
            // 
            this.chk詳細設定_ヘッダー印刷_時刻.AutoSize = true;
            this.chk詳細設定_ヘッダー印刷_時刻.Location = new System.Drawing.Point(9, 46);
            this.chk詳細設定_ヘッダー印刷_時刻.Name = "chk詳細設定_ヘッダー印刷_時刻";
            this.chk詳細設定_ヘッダー印刷_時刻.Size = new System.Drawing.Size(53, 21);
            this.chk詳細設定_ヘッダー印刷_時刻.TabIndex = 2;
            this.chk詳細設定_ヘッダー印刷_時刻.Text = "時刻";
            this.chk詳細設定_ヘッダー印刷_時刻.UseVisualStyleBackColor = true;
            this.chk詳細設定_ヘッダー印刷_時刻.CheckedChanged += new System.EventHandler(this.chk詳細設定_ヘッダー印刷_時刻_CheckedChanged);
            // 
            // chk詳細設定_ヘッダー印刷_日付
            // 
            this.chk詳細設定_ヘッダー印刷_日付.AutoSize = true;
            this.chk詳細設定_ヘッダー印刷_日付.Location = new System.Drawing.Point(9, 19);
            this.chk詳細設定_ヘッダー印刷_日付.Name = "chk詳細設定_ヘッダー印刷_日付";
            this.chk詳細設定_ヘッダー印刷_日付.Size = new System.Drawing.Size(53, 21);
            this.chk詳細設定_ヘッダー印刷_日付.TabIndex = 1;
            this.chk詳細設定_ヘッダー印刷_日付.Text = "日付";
            this.chk詳細設定_ヘッダー印刷_日付.UseVisualStyleBackColor = true;
            this.chk詳細設定_ヘッダー印刷_日付.CheckedChanged += new System.EventHandler(this.chk詳細設定_ヘッダー印刷_日付_CheckedChanged);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(109)))), ((int)(((byte)(165)))));
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(349, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(48, 28);
            this.btnExit.TabIndex = 1;
            this.btnExit.TabStop = false;
            this.btnExit.Text = "×";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnExit.MouseEnter += new System.EventHandler(this.btnExit_MouseEnter);
            this.btnExit.MouseLeave += new System.EventHandler(this.btnExit_MouseLeave);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(1, 1);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(396, 28);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Winスク\u3000環境設定";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FSetting_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FSetting_MouseMove);
            // 
            // FSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(109)))), ((int)(((byte)(165)))));
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.pnlBase);
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Winスク 環境設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FSetting_FormClosing);
            this.Load += new System.EventHandler(this.FSetting_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FSetting_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FSetting_MouseMove);
            this.pnlBase.ResumeLayout(false);
            this.pnlBase.PerformLayout();
            this.tab環境設定.ResumeLayout(false);
            this.tabpgホットキー.ResumeLayout(false);
            this.tabpgホットキー.PerformLayout();
            this.groupホットキー_デスクトップ全体.ResumeLayout(false);
            this.groupホットキー_アクティブウィンドウ.ResumeLayout(false);
            this.tabpg画面取得後.ResumeLayout(false);
            this.tabpg画面取得後.PerformLayout();
            this.group画面取得後_メール.ResumeLayout(false);
            this.group画面取得後_メール.PerformLayout();
            this.group画面取得後_プリンター印刷.ResumeLayout(false);
            this.group画面取得後_プリンター印刷.PerformLayout();
            this.group画面取得後_プリンター印刷_向き.ResumeLayout(false);
            this.group画面取得後_プリンター印刷_向き.PerformLayout();
            this.group画面取得後_プリンター印刷_プレビュー.ResumeLayout(false);
            this.group画面取得後_プリンター印刷_プレビュー.PerformLayout();
            this.group画面取得後_画像ファイル.ResumeLayout(false);
            this.group画面取得後_画像ファイル.PerformLayout();
            this.tabpg詳細設定.ResumeLayout(false);
            this.tabpg詳細設定.PerformLayout();
            this.group詳細設定_ヘッダー印刷.ResumeLayout(false);
            this.group詳細設定_ヘッダー印刷.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 自動生成

        #endregion メソッド
    }
}
