using System;
using System.Reflection;
using System.Windows.Forms;

namespace WinSC.Forms
{
    /// <summary>
    /// Information dialog, opened from the copyright link of the settings dialog. Name, version and
    /// copyright are read from the assembly.
    /// </summary>
    public class FInfo : Form
    {
        #region Windowsフォーム デザイナー生成

        private System.Windows.Forms.Label lbl名称;
        private System.Windows.Forms.Label lblバージョン;
        private System.Windows.Forms.Label lblCopyright;
        internal System.Windows.Forms.Button btnOK;

        #endregion Windowsフォーム デザイナー生成

        #region コンストラクタ

        public FInfo()
        {
            //この呼び出しはデザイナで必要です。
            InitializeComponent();
        }

        #endregion コンストラクタ

        #region メソッド

        private void FInfo_Load(Object sender, EventArgs e)
        {
            // The assembly that holds this form, so the attributes read are this program's own.
            var assembly = Assembly.GetExecutingAssembly();
            this.lbl名称.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            this.lblバージョン.Text = "バージョン " + assembly.GetName().Version.ToString(3);
            this.lblCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
        }

        #region 自動生成

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl名称 = new System.Windows.Forms.Label();
            this.lblバージョン = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl名称
            // 
            this.lbl名称.Location = new System.Drawing.Point(12, 15);
            this.lbl名称.Name = "lbl名称";
            this.lbl名称.Size = new System.Drawing.Size(256, 20);
            this.lbl名称.TabIndex = 0;
            // 
            // lblバージョン
            // 
            this.lblバージョン.Location = new System.Drawing.Point(12, 40);
            this.lblバージョン.Name = "lblバージョン";
            this.lblバージョン.Size = new System.Drawing.Size(256, 20);
            this.lblバージョン.TabIndex = 1;
            // 
            // lblCopyright
            // 
            this.lblCopyright.Location = new System.Drawing.Point(12, 65);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(256, 20);
            this.lblCopyright.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(193, 95);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            // 
            // FInfo
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(280, 133);
            this.Controls.Add(this.lbl名称);
            this.Controls.Add(this.lblバージョン);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Winスク の情報";
            this.Load += new System.EventHandler(this.FInfo_Load);
            this.ResumeLayout(false);

        }

        #endregion 自動生成

        #endregion メソッド
    }
}
