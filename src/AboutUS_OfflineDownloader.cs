/*
 * Builds a fixed-size About dialog with no maximize or minimize box, whose only control is a label
 * showing the program name and version.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OfflineDownloader
{
    /// <summary>
    /// 关于窗口: 显示程序名称与版本号(与主窗口标题一致)
    /// </summary>
    public class AboutUS_OfflineDownloader : Form
    {
        public AboutUS_OfflineDownloader()
        {
            Label lb_NameAndVersion = new Label();
            // Fill makes the label span the whole 320 by 100 client area, so MiddleCenter centres
            // the text in the dialog.
            lb_NameAndVersion.Dock = DockStyle.Fill;
            lb_NameAndVersion.TextAlign = ContentAlignment.MiddleCenter;
            lb_NameAndVersion.Text = "OfflineDowner - V4.0.6_2020.02.12";
            this.Controls.Add(lb_NameAndVersion);
            this.ClientSize = new Size(320, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "关于我们";
        }
    }
}
