/*
 * Shows a one-button information message box through Windows Forms, with a fixed caption, to
 * report text to the user.
 */
using System.Web;
using System.Windows.Forms;

namespace TorvoTra.Lib
{
    internal class Helper
    {
        /// <summary>
        /// 简单的弹出信息提示框
        /// </summary>
        /// <param name="strInfo">提示信息</param>
        public static void MsgBox(string strInfo)
        {
            MessageBox.Show(strInfo, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

    }
}
