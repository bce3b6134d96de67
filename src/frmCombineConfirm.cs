/*
 * Lists one entry per set of numbered pieces found in a folder and lets the user pick one. Confirm
 * raises onGetChoiceResult with the selected list index, then closes; cancel closes without
 * raising it.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FileSplitter
{
    /// <summary>
    /// 用于回调确认合并文件窗口中选中的文件的索引
    /// </summary>
    public delegate void GetChoiceResultHandler(int choiceResult);

    /// <summary>
    /// 目录中有多组可合并的文件时，确认要合并哪一组
    /// </summary>
    public partial class frmCombineConfirm : Form
    {
        /// <summary>
        /// 确认时回调选中的文件在 optimalResults 中的位置
        /// </summary>
        public event GetChoiceResultHandler onGetChoiceResult;

        /// <param name="optimalResults">每组编号为001的文件的匹配结果（匹配组1：文件名，匹配组3：文件拓展名）</param>
        /// <param name="sourcePath">文件所在目录</param>
        public frmCombineConfirm(SortedList optimalResults, string sourcePath)
        {
            InitializeComponent();

            this.lblSourcePath.Text = "目标路径：" + sourcePath;
            foreach (Match m in optimalResults.Values)
            {
                // Rebuilds piece 001's name from regex groups 1 and 3, so name "a" and extension
                // "bin" give a[001].bin.spt.
                this.lstFiles.Items.Add(m.Groups[1].ToString() + "[001]." + m.Groups[3].ToString() + ".spt");
            }
            // Preselects the first entry so confirming without clicking still yields a valid
            // index.
            this.lstFiles.SelectedIndex = 0;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (this.onGetChoiceResult != null)
            {
                // The index equals the position in optimalResults.Values, since entries were added
                // in that order.
                this.onGetChoiceResult(this.lstFiles.SelectedIndex);
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
