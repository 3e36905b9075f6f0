namespace toolbox
{
    /// <summary>
    /// The printing progress window. Its one caller only creates it.
    /// </summary>
    public class PrintProcessDlg : System.Windows.Forms.Form
    {
    }
}
