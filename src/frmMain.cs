/*
 * Splits a file into numbered ".spt" pieces and joins such pieces back into one file. The split
 * handler checks its inputs with the static regexes, works out the piece count by rounding up, and
 * copies bytes in `_bufferSize` chunks into files named like "name[001].ext.spt". The combine
 * handler looks in a folder for pieces numbered "001". When more than one set is found, it lets
 * frmCombineConfirm pick a set through the GetChoiceResult callback, which writes `_choiceResult`.
 * It then collects every piece with that name and extension, stops if any number is missing, and
 * otherwise joins the pieces in order and deletes them. Both handlers treat a non-empty reminder
 * label as "validation failed".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Linq;

namespace FileSplitter
{
    /// <summary>
    /// C# File Splitter
    /// </summary>
    public partial class frmMain : Form
    {
        #region 全局变量

        /// <summary>
        /// 从匹配的完整的合并文件路径中获取文件名等信息的正则表达式
        /// 匹配组1：文件名
        /// 匹配组2：文件序号
        /// 匹配组3：文件拓展名
        /// </summary>
        private static readonly Regex _rgxCbnSourcePath = new Regex(@"[\\\/]([^\\\/]+)\[([0-9]{3,})\]\.([^\.]+)\.spt$", RegexOptions.Compiled);

        /// <summary>
        /// 用于验证要分割的源文件路径的正则表达式（支持中文）
        /// </summary>
        private static readonly Regex _rgxSptSourceFile = new Regex(@"^\w:[\\\/](([^\\\/\:\*\?\""\<\>\| ]+[^\\\/\:\*\?\""\<\>\|]*)[\\\/])*([^\\\/\:\*\?\""\<\>\| ]+[^\\\/\:\*\?\""\<\>\|]*)\.\w+$", RegexOptions.Compiled);

        /// <summary>
        /// 用于验证分割后文件存放的目录路径的正则表达式（支持中文）
        /// </summary>
        private static readonly Regex _rgxSptSavePath = new Regex(@"^\w:[\\\/](([^\\\/\:\*\?\""\<\>\| ]+[^\\\/\:\*\?\""\<\>\|]*)[\\\/]?)*$", RegexOptions.Compiled);

        /// <summary>
        /// 用于验证分割的目标文件大小数值框中的文本合法性的正则表达式
        /// 只允许大于零的数字
        /// </summary>
        private static readonly Regex _rgxCboSplitSize = new Regex(@"^\d{1,6}(\.\d{1,6})?$", RegexOptions.Compiled);

        /// <summary>
        /// 用于验证合并后的文件名的正则表达式（支持中文）
        /// </summary>
        private static readonly Regex _rgxCbnFinishedName = new Regex(@"^[^\\\/\:\*\?\""\<\>\| ]+[^\\\/\:\*\?\""\<\>\|]*$", RegexOptions.Compiled);

        /// <summary>
        /// 用于存储确认合并文件窗口中选中的文件的索引
        /// 以满足多个文件时的合并需求
        /// </summary>
        private int _choiceResult = -1;

        /// <summary>
        /// 用于确定文件操作时的缓存大小
        /// </summary>
        private int _bufferSize = 512 * 1024;

        #endregion 全局变量

        #region 构造函数

        public frmMain()
        {
            // Builds the tabs and controls and attaches the click and check-changed handlers
            // defined below.
            InitializeComponent();
        }

        #endregion 构造函数

        #region 关于

        private void picFenreRiasBlog_Click(object sender, EventArgs e)
        {
            // Clicking the picture on the about tab passes a web address to Process.Start.
            Process.Start("http://www.author-site.example");
        }

        #endregion 关于

        #region 分割文件

        /// <summary>
        /// 选择要分割的文件
        /// </summary>
        private void btnSptSourceFile_Click(object sender, EventArgs e)
        {
            this.openFileDialog.Title = "请选择要分割的文件";
            DialogResult dr = this.openFileDialog.ShowDialog();

            // The text box changes only on OK with a non-empty name, so cancelling keeps whatever
            // was already typed.
            if (dr == DialogResult.OK && this.openFileDialog.FileName != string.Empty)
            {
                this.txtSptSourceFile.Text = this.openFileDialog.FileName;
            }
        }

        /// <summary>
        /// 选择存放分割后文件的目录
        /// </summary>
        private void btnSavePath_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog.Description = "请选择存放分割后文件的目录";
            DialogResult dr = this.folderBrowserDialog.ShowDialog(this);

            // The text box changes only on OK with a selected folder, so cancelling keeps the
            // current path.
            if (dr == DialogResult.OK && this.folderBrowserDialog.SelectedPath != string.Empty)
            {
                this.txtSptSavePath.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// 执行文件分割的操作
        /// </summary>
        private void btnSptExecute_Click(object sender, EventArgs e)
        {
            // The reminder label collects every validation message, and the check at 568 reads it,
            // so it must be cleared first.
            this.lblSptReminder.Text = "";
            this.prgSpt.Value = 0;

            // Requires a drive letter, folders that don't start with a space, and a file name with
            // an extension. For example, "C:\data\movie.avi" passes but "C:\data\README" fails.
            if (!_rgxSptSourceFile.IsMatch(this.txtSptSourceFile.Text))
            {
                this.lblSptReminder.Text += "\"目标文件\"不正确\r\n";
            }

            // The existence check runs only for a path that passes the regex. If the user declines
            // to create the folder, no message is added, and the missing folder surfaces as an
            // IOException when the first piece is created.
            if (!_rgxSptSavePath.IsMatch(this.txtSptSavePath.Text))
            {
                this.lblSptReminder.Text += "\"存放路径\"不正确\r\n";
            }
            else if (!Directory.Exists(this.txtSptSavePath.Text) && MessageBox.Show("\"存放路径\"不存在，是否建立该路径？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Directory.CreateDirectory(this.txtSptSavePath.Text);
            }

            // Allows up to six digits, optionally followed by a dot and up to six more. "1.44"
            // passes, while "-1" and ".5" fail; "0" passes here but is rejected at 578.
            if (!_rgxCboSplitSize.IsMatch(this.cboSplitSize.Text))
            {
                this.lblSptReminder.Text += "\"分割大小\"不正确\r\n";
            }

            if (this.lblSptReminder.Text != string.Empty)
            {
                return;
            }

            #region 执行分割操作

            double splitMegabytes = double.Parse(this.cboSplitSize.Text);
            // Converts megabytes to bytes, dropping the fraction. For example, 1.44 gives
            // 1509949.44, which becomes 1509949, and 0.5 gives 524288.
            int splitBytes = (int)(splitMegabytes * 1024 * 1024);

            // The range check uses the double product, so the result of the cast does not matter.
            // For example, "4096" gives 4294967296, which is above int.MaxValue and is rejected.
            if (splitMegabytes * 1024 * 1024 > int.MaxValue || splitBytes <= 0)
            {
                this.lblSptReminder.Text += "\"分割大小\"不正确\r\n";
                return;
            }

            FileStream fsRead = null;
            FileStream fsWrite = null;
            try
            {
                // FileShare.None keeps other programs from opening the source while it is being
                // split.
                fsRead = new FileStream(this.txtSptSourceFile.Text, FileMode.Open, FileAccess.Read, FileShare.None);
                BinaryReader br = new BinaryReader(fsRead);

                // Rounds up. For example, 3,000,000 bytes in 1,048,576-byte pieces gives 2 full
                // pieces plus a remainder, so 3 pieces. An empty file gives 0 pieces, the loop
                // never runs, and the completion message still appears.
                int splitedFilesCount = (int)(fsRead.Length / splitBytes);
                if (fsRead.Length % splitBytes != 0)
                {
                    splitedFilesCount++;
                }

                this.prgSpt.Maximum = splitedFilesCount;

                string sourceName = Path.GetFileNameWithoutExtension(this.txtSptSourceFile.Text);
                // The extension is kept without its dot. For example, "movie.avi" gives "movie"
                // and "avi".
                string sourceExtension = Path.GetExtension(this.txtSptSourceFile.Text).TrimStart('.');


                for (int i = 1; i <= splitedFilesCount; i++)
                {
                    StringBuilder savePath = new StringBuilder();
                    savePath.Append(this.txtSptSavePath.Text);
                    savePath.Append(@"\");
                    savePath.Append(sourceName);
                    savePath.Append("[");
                    // Numbers are padded to at least three digits (001, 002, …; 1000 stays four
                    // digits). This matches the "{3,}" group in `_rgxCbnSourcePath`, so the
                    // combine handler can find the pieces.
                    savePath.Append(i.ToString().PadLeft(3, '0'));
                    savePath.Append("].");
                    savePath.Append(sourceExtension);
                    savePath.Append(".spt");
                    string finalSavePath = savePath.ToString();

                    // FileMode.Create overwrites a piece left by an earlier split with the same
                    // name.
                    fsWrite = new FileStream(finalSavePath, FileMode.Create);
                    BinaryWriter bw = new BinaryWriter(fsWrite);

                    // Pieces larger than the buffer are copied in chunks. With 1509949 bytes and a
                    // 524288-byte buffer, `x` becomes 985661, then 461373, then -62915. That
                    // writes 524288 twice, then the remaining 461373, for 1509949 bytes in total.
                    // ReadBytes returns fewer bytes at the end of the file, so the last piece is
                    // shorter.
                    if (_bufferSize >= splitBytes)
                    {
                        bw.Write(br.ReadBytes(splitBytes));
                    }
                    else
                    {
                        int x = splitBytes - _bufferSize;
                        do
                        {
                            bw.Write(br.ReadBytes(_bufferSize));
                            x -= _bufferSize;
                        }
                        while (x >= 0);
                        // When the piece size is an exact multiple of the buffer, `x +
                        // _bufferSize` reaches 0 and nothing extra is written.
                        if (x + _bufferSize > 0)
                        {
                            bw.Write(br.ReadBytes(x + _bufferSize));
                        }
                    }

                    // Closing the writer also closes `fsWrite`. The later Close calls here and in
                    // the finally block do nothing on a stream that is already closed.
                    bw.Close();

                    fsWrite.Close();

                    this.prgSpt.Value = i;
                }

                br.Close();

                fsRead.Close();

                MessageBox.Show("文件分割完毕！");
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                // A missing source or save folder, a locked file, a full disk or a folder that may
                // not be written to is reported here.
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes what an exception left open, so the source is not kept locked.
                if (fsWrite != null)
                {
                    fsWrite.Close();
                }
                if (fsRead != null)
                {
                    fsRead.Close();
                }
            }

            #endregion
        }

        #endregion 分割文件

        #region 合并文件

        /// <summary>
        /// 用于选择需要合并的文件所在路径
        /// </summary>
        private void btnCbnSourcePath_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog.Description = "请选择要合并的文件所在目录（将以编号为001的spt文件作为标准）";
            DialogResult dr = this.folderBrowserDialog.ShowDialog();

            if (dr == DialogResult.OK && this.folderBrowserDialog.SelectedPath != string.Empty)
            {
                this.txtCbnSourcePath.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// 用于执行合并操作
        /// </summary>
        private void btnCbnExecute_Click(object sender, EventArgs e)
        {
            this.lblCbnReminder.Text = "";
            // Unless the confirm window reports a choice through GetChoiceResult, the value stays
            // -1 and the check at 746 ends the combine.
            this._choiceResult = -1;
            this.prgCbn.Value = 0;

            if (!Directory.Exists(this.txtCbnSourcePath.Text))
            {
                this.lblCbnReminder.Text += "\"目标路径\"不正确\r\n";
            }

            // The name is checked only when it will be used. It is entered without an extension,
            // because the pieces' extension is appended at 808–812.
            if(!ckbUseOriginalName.Checked && !_rgxCbnFinishedName.IsMatch(this.txtCbnFinishedName.Text))
            {
                this.lblCbnReminder.Text += "\"合并后的文件名\"非法\r\n";
            }

            if (this.lblCbnReminder.Text != string.Empty)
            {
                return;
            }

            #region 执行合并操作

            // GetFiles returns full paths from this folder only. `_rgxCbnSourcePath` needs the
            // separator in front of the name, which full paths supply.
            string[] filePaths = Directory.GetFiles(this.txtCbnSourcePath.Text);

            // Keyed by position in `filePaths`, so entries stay in GetFiles order. `_choiceResult`
            // is later used as a position in this list through GetByIndex, not as an index into
            // `filePaths`.
            SortedList optimalResults = new SortedList();
            for (int i = 0; i < filePaths.Length; i++)
            {
                Match m = _rgxCbnSourcePath.Match(filePaths[i]);
                // Only the literal number "001" marks the start of a set; "0001" does not.
                if (m.Success && m.Groups[2].ToString().Equals("001"))
                {
                    optimalResults.Add(i, m);
                }
            }

            if (optimalResults.Count == 0)
            {
                MessageBox.Show("未找到可供合并的文件！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (optimalResults.Count > 1)
            {
                frmCombineConfirm objCombineConfirm = new frmCombineConfirm(optimalResults, this.txtCbnSourcePath.Text);
                // ShowDialog blocks until the window closes, so any choice reported through the
                // callback is already stored when 746 runs.
                objCombineConfirm.onGetChoiceResult += new GetChoiceResultHandler(GetChoiceResult);
                objCombineConfirm.ShowDialog();
            }
            else
            {
                this._choiceResult = 0;
            }
            
            if (this._choiceResult == -1)
            {
                return;
            }

            // Finds the highest number among pieces whose name and extension match the chosen set.
            // For example, pieces 001, 002 and 004 give 4.
            int totalNumber = 1;
            foreach (string str in filePaths)
            {
                Match m = _rgxCbnSourcePath.Match(str);
                if (m.Success && m.Groups[1].ToString().Equals((optimalResults.GetByIndex(this._choiceResult) as Match).Groups[1].ToString()) && m.Groups[3].ToString().Equals((optimalResults.GetByIndex(this._choiceResult) as Match).Groups[3].ToString()))
                {
                    int n = int.Parse(m.Groups[2].ToString());
                    if (n > totalNumber)
                    {
                        totalNumber = n;
                    }
                }
            }

            // Each slot starts as null. A slot that is still null after the next loop marks a
            // missing piece.
            string[] finalPaths = new string[totalNumber];
            for (int i = 0; i < totalNumber; i++)
            {
                finalPaths[i] = null;
            }

            foreach (string str in filePaths)
            {
                Match m = _rgxCbnSourcePath.Match(str);
                if (m.Success && m.Groups[1].ToString().Equals((optimalResults.GetByIndex(this._choiceResult) as Match).Groups[1].ToString()) && m.Groups[3].ToString().Equals((optimalResults.GetByIndex(this._choiceResult) as Match).Groups[3].ToString()))
                {
                    int n = int.Parse(m.Groups[2].ToString());
                    // Numbers are 1-based. If two files parse to the same number, such as "001"
                    // and "0001", the one later in `filePaths` is kept.
                    finalPaths[n - 1] = str;
                }
            }

            StringBuilder omittedMessage = new StringBuilder();
            for (int i = 0; i < totalNumber; i++)
            {
                if (finalPaths[i] == null)
                {
                    omittedMessage.Append("缺失文件\"");
                    omittedMessage.Append((optimalResults.GetByIndex(this._choiceResult) as Match).Groups[1].ToString());
                    omittedMessage.Append("[");
                    omittedMessage.Append((i + 1).ToString().PadLeft(3, '0'));
                    omittedMessage.Append("].");
                    omittedMessage.Append((optimalResults.GetByIndex(this._choiceResult) as Match).Groups[3].ToString());
                    omittedMessage.Append(".spt\"\r\n");
                }
            }
            // With pieces 001, 002 and 004, slot 3 is null, so "movie[003].avi.spt" is reported
            // and nothing is written.
            if (omittedMessage.ToString() != string.Empty)
            {
                MessageBox.Show(omittedMessage.ToString(), "缺失文件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int levels = finalPaths.Length;

            this.prgCbn.Maximum = levels;

            string combinedSavePath = null;
            if (ckbUseOriginalName.Checked)
            {
                // Strips one trailing separator before adding "\". For example, "D:\out\" with
                // piece set "movie"/"avi" gives "D:\out\movie.avi". A custom name "film" gives
                // "D:\out\film.avi".
                combinedSavePath = new Regex(@"[\\\/]$").Replace(this.txtCbnSourcePath.Text, "") + @"\" + (optimalResults.GetByIndex(this._choiceResult) as Match).Groups[1].ToString() + "." + (optimalResults.GetByIndex(this._choiceResult) as Match).Groups[3].ToString();
            }
            else
            {
                combinedSavePath = new Regex(@"[\\\/]$").Replace(this.txtCbnSourcePath.Text, "") + @"\" + this.txtCbnFinishedName.Text + "." + (optimalResults.GetByIndex(this._choiceResult) as Match).Groups[3].ToString();
            }
            FileStream fsWrite = null;
            FileStream fsRead = null;
            try
            {
                // FileMode.Create overwrites an existing file with the same output name.
                fsWrite = new FileStream(combinedSavePath, FileMode.Create, FileAccess.Write, FileShare.None);
                BinaryWriter bw = new BinaryWriter(fsWrite);
                for (int i = 0; i < levels; i++)
                {
                    // The two-argument FileStream constructor asks for read and write access. A
                    // piece that cannot be opened for writing therefore raises
                    // UnauthorizedAccessException, which is reported by the catch.
                    fsRead = new FileStream(finalPaths[i], FileMode.Open);
                    BinaryReader br = new BinaryReader(fsRead);

                    // Pieces made by the split handler are at most int.MaxValue bytes, because 578
                    // rejects larger sizes.
                    int length = (int)fsRead.Length;

                    if (_bufferSize >= length)
                    {
                        bw.Write(br.ReadBytes(length));
                    }
                    else
                    {
                        int x = length - _bufferSize;
                        do
                        {
                            bw.Write(br.ReadBytes(_bufferSize));
                            x -= _bufferSize;
                        }
                        while (x >= 0);
                        if (x + _bufferSize > 0)
                        {
                            bw.Write(br.ReadBytes(_bufferSize + x));
                        }
                    }

                    // Each piece is closed before the next one is opened. `fsRead` still refers to
                    // the last piece, so the finally block closes it again, which does nothing.
                    br.Close();

                    fsRead.Close();

                    this.prgCbn.Value = i + 1;
                }
                bw.Close();
                fsWrite.Close();

                // Pieces are deleted only after the joined file is fully written and closed. If a
                // delete fails, the catch reports it, and any pieces deleted before that stay
                // deleted.
                foreach (string piecePath in finalPaths)
                {
                    File.Delete(piecePath);
                }

                MessageBox.Show("成功合并！");
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes what an exception left open, so the output is not kept locked.
                if (fsWrite != null)
                {
                    fsWrite.Close();
                }
                if (fsRead != null)
                {
                    fsRead.Close();
                }
            }

            #endregion
        }

        /// <summary>
        /// 用于回调确认合并文件窗口中选中的文件的索引给主窗口
        /// </summary>
        private void GetChoiceResult(int choiceResult)
        {
            // Called by frmCombineConfirm while its dialog is open. The value is a position in
            // `optimalResults`.
            this._choiceResult = choiceResult;
        }

        private void ckbUseOriginalName_CheckedChanged(object sender, EventArgs e)
        {
            // When the original name is used, the custom name box is disabled, and 705 skips its
            // check.
            if (this.ckbUseOriginalName.Checked)
            {
                this.txtCbnFinishedName.Enabled = false;
            }
            else
            {
                this.txtCbnFinishedName.Enabled = true;
            }
        }

        #endregion 合并文件
    }
}
