using System.Windows.Forms;

namespace toolbox
{
    internal class CustomMessageBoxDlg
    {
        public static void Show(string strMessage)
        {
            CustomMessageBox ds = new CustomMessageBox();
            ds.StrMessage = strMessage;
            // ShowDialog blocks until the dialog closes; the form is disposed after it.
            ds.ShowDialog();
            ds.Dispose();
        }
    }
}
