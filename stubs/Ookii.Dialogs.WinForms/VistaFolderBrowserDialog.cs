// Stand-in for Ookii.Dialogs.WinForms, which NuGet does not serve here. It holds only the members
// that WinSC calls and hands them on to System.Windows.Forms.FolderBrowserDialog.
using System;
using System.Windows.Forms;

namespace Ookii.Dialogs.WinForms
{
    public class VistaFolderBrowserDialog : IDisposable
    {
        private readonly FolderBrowserDialog m_dialog = new FolderBrowserDialog();

        public Environment.SpecialFolder RootFolder
        {
            set { this.m_dialog.RootFolder = value; }
        }

        public String Description
        {
            set { this.m_dialog.Description = value; }
        }

        public String SelectedPath
        {
            get { return this.m_dialog.SelectedPath; }
        }

        public DialogResult ShowDialog()
        {
            return this.m_dialog.ShowDialog();
        }

        public void Dispose()
        {
            this.m_dialog.Dispose();
        }
    }
}
