/*
 * Drives the whole splitter application through xUnit by invoking its real entry point and
 * scripting frmMain's controls from a WinForms timer that fires inside that message loop.
 * RunProgram starts the loop and runs one job on the open main window. Click presses a button and,
 * from a second timer, records and answers each window that opens while the button's handler
 * blocks. Split and Combine fill the relevant fields before calling Click, and each test checks
 * the shown boxes plus the files left under the per-test root. Tests share the process current
 * directory, so parallel runs are disabled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileSplitter.Tests
{
    /// <summary>
    /// Runs each job through the program as Program.Main starts it. The current directory is a
    /// fresh folder holding a folder "C:", so with MONO_IOMAP=all the typed path C:/w/a.bin is
    /// Real("a.bin").
    /// </summary>
    public class FileSplitterTests : IDisposable
    {
        /// <summary>
        /// Unique per test, since xUnit builds a new instance for each test; Dispose removes it.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "filesplitter-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so Dispose can restore the process-wide current directory that the constructor
        /// replaces.
        /// </summary>
        private readonly string _oldDirectory = Environment.CurrentDirectory;

        public FileSplitterTests()
        {
            // One call creates _root, its C: folder and w, because CreateDirectory builds missing
            // parents.
            Directory.CreateDirectory(Real(""));
            // Must follow the creation above, since a directory has to exist before it can become
            // current.
            Environment.CurrentDirectory = _root;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _oldDirectory;
            // Recursive, so pieces, joined files and the symlink folder go with it.
            Directory.Delete(_root, true);
        }

        [Fact]
        public void Start_ShowsThreeTabsAndTheAboutPage()
        {
            RunProgram(form =>
            {
                Assert.Equal(new[] { "分割文件", "合并文件", "关于" }, Find<TabControl>(form, "tabMain").TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("版本：1.0.0.0", Find<Label>(form, "lblVersion").Text);
                Assert.StartsWith("作者：", Find<Label>(form, "lblAuthor").Text);
                // The picture's pixel size checks that the expected image resource loaded.
                Assert.Equal(new System.Drawing.Size(233, 48), Find<PictureBox>(form, "picFenreRiasBlog").Image.Size);
                Assert.NotNull(form.Icon);
            });
        }

        /// <summary>
        /// 1.44 MB is 1.44 * 1048576 = 1509949.44, truncated to 1509949 bytes, and 3700000 - 2 *
        /// 1509949 = 680102 remains for the last piece; with 1 MB, 3700000 - 3 * 1048576 = 554272.
        /// </summary>
        [Theory]
        [InlineData("1.44", new[] { 1509949, 1509949, 680102 })]
        [InlineData("1", new[] { 1048576, 1048576, 1048576, 554272 })]
        public void Split_CutsIntoNumberedPiecesInAFolderMadeOnRequest(string size, int[] pieceSizes)
        {
            byte[] data = WriteSource("a.bin", 3700000);
            RunProgram(form =>
            {
                // The out folder does not exist yet, so the first box asks to create it and
                // Click's default Yes reply agrees.
                List<string> boxes = Split(form, "C:/w/a.bin", "C:/w/out", size);
                Assert.Equal(new[] { "询问: \"存放路径\"不存在，是否建立该路径？", ": 文件分割完毕！" }, boxes);
            });
            // Ordering by path puts the zero-padded numbers in piece order, which the
            // concatenation check relies on.
            string[] pieces = Directory.GetFiles(Real("out")).OrderBy(p => p).ToArray();
            Assert.Equal(pieceSizes.Select((n, i) => "a[" + (i + 1).ToString("000") + "].bin.spt"), pieces.Select(Path.GetFileName));
            Assert.Equal(pieceSizes, pieces.Select(p => (int)new FileInfo(p).Length));
            // Joining the pieces in that order must give back the source bytes exactly.
            Assert.Equal(data, pieces.SelectMany(File.ReadAllBytes));
        }

        [Fact]
        public void Split_ShowsRemindersForBadFieldsAndErrorsForAMissingSourceOrSaveFolder()
        {
            WriteSource("a.bin", 1000);
            RunProgram(form =>
            {
                Label reminder = Find<Label>(form, "lblSptReminder");

                // Empty fields fail all three checks at once, and the reminder lists each failing
                // field on its own CRLF-terminated line.
                Split(form, "", "", "");
                Assert.Equal("\"目标文件\"不正确\r\n\"存放路径\"不正确\r\n\"分割大小\"不正确\r\n", reminder.Text);

                // w/a.bin fails the source check while C:/w passes as the save folder, and 1.5.5
                // is not a number.
                Split(form, "w/a.bin", "C:/w", "1.5.5");
                Assert.Equal("\"目标文件\"不正确\r\n\"分割大小\"不正确\r\n", reminder.Text);

                // 0.0000001 MB is well formed but truncates to 0 bytes.
                Split(form, "C:/w/a.bin", "C:/w", "0.0000001");
                Assert.Equal("\"分割大小\"不正确\r\n", reminder.Text);

                // A well-formed path to a missing file passes the field checks and clears the
                // reminder, then fails later with a single error box.
                List<string> boxes = Split(form, "C:/w/none.bin", "C:/w", "1");
                Assert.Equal("", reminder.Text);
                Assert.StartsWith("错误: ", Assert.Single(boxes));

                // Declining to make the save folder ends in an error box too.
                boxes = Split(form, "C:/w/a.bin", "C:/w/out", "1", DialogResult.No);
                Assert.Equal(2, boxes.Count);
                Assert.StartsWith("错误: ", boxes[1]);
            });
            // Only the source may remain: no pieces and no out folder after the declined prompt.
            Assert.Equal(new[] { "a.bin" }, Directory.GetFileSystemEntries(Real("")).Select(Path.GetFileName));
        }

        /// <summary>
        /// Pieces land beside a.bin, so with the original name the join targets a.bin itself, while
        /// a typed name keeps the source's extension, turning joined into joined.bin.
        /// </summary>
        [Theory]
        [InlineData(true, "", "a.bin")]
        [InlineData(false, "joined", "joined.bin")]
        public void Combine_JoinsTheOnlySetAndDeletesItsPieces(bool useOriginalName, string typedName, string expectedName)
        {
            byte[] data = WriteSource("a.bin", 3700000);
            RunProgram(form =>
            {
                Split(form, "C:/w/a.bin", "C:/w", "1.44");
                // With only one set in the folder no choice dialog opens, so the success box is
                // the only window.
                Assert.Equal(new[] { ": 成功合并！" }, Combine(form, "C:/w", useOriginalName, typedName));
            });
            Assert.Equal(data, File.ReadAllBytes(Real(expectedName)));
            // A successful join deletes its pieces.
            Assert.Empty(Directory.GetFiles(Real(""), "*.spt"));
        }

        [Fact]
        public void Combine_ReportsMissingPiecesAndBadFieldsAndJoinsNothing()
        {
            WriteSource("a.bin", 3700000);
            RunProgram(form =>
            {
                // At 1 MB the 3700000-byte source gives four pieces, numbered 001 to 004.
                Split(form, "C:/w/a.bin", "C:/w/out", "1");
                // A piece that another program holds open ends in an error box.
                using (File.Open(Real("out/a[002].bin.spt"), FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // FileShare.None stops the join from opening piece 002, which must surface as
                    // one error box, not an exception.
                    Assert.StartsWith("错误: ", Assert.Single(Combine(form, "C:/w/out", true, "")));
                }
                // Removes any output the failed join left, so the final directory check sees only
                // pieces.
                File.Delete(Real("out/a.bin"));

                File.Delete(Real("out/a[002].bin.spt"));
                File.Delete(Real("out/a[003].bin.spt"));
                // With 002 and 003 gone but 001 and 004 present, both gaps are listed in one box
                // and nothing is joined.
                Assert.Equal(new[] { "缺失文件: 缺失文件\"a[002].bin.spt\"\r\n缺失文件\"a[003].bin.spt\"\r\n" }, Combine(form, "C:/w/out", true, ""));

                File.Delete(Real("out/a[001].bin.spt"));
                // Without piece 001 no set is recognized, even though 004 remains.
                Assert.Equal(new[] { "错误: 未找到可供合并的文件！" }, Combine(form, "C:/w/out", true, ""));

                Label reminder = Find<Label>(form, "lblCbnReminder");
                // Field errors show only in the reminder label, so no window opens; the pipe
                // character makes the name invalid.
                Assert.Empty(Combine(form, "C:/w/none", false, "bad|name"));
                Assert.Equal("\"目标路径\"不正确\r\n\"合并后的文件名\"非法\r\n", reminder.Text);

                // With the original name checked the name box is off and not validated.
                TextBox name = Find<TextBox>(form, "txtCbnFinishedName");
                // The returned boxes are ignored here; only the reminder and the name box's state
                // are checked.
                Combine(form, "C:/w/none", true, "bad|name");
                Assert.Equal("\"目标路径\"不正确\r\n", reminder.Text);
                Assert.False(name.Enabled);
                // Unchecking re-enables the name box by itself, with no button click.
                Find<CheckBox>(form, "ckbUseOriginalName").Checked = false;
                Assert.True(name.Enabled);
            });
            // Only the untouched 004 piece remains.
            Assert.Equal(new[] { "a[004].bin.spt" }, Directory.GetFiles(Real("out")).Select(Path.GetFileName));
        }

        [Fact]
        public void Combine_WithTwoSetsJoinsTheOneChosenInTheDialog()
        {
            // WriteSource seeds Random with the length, so the two sources differ and joining the
            // wrong set would fail the byte comparison.
            var data = new Dictionary<string, byte[]> { { "a.bin", WriteSource("a.bin", 3000000) }, { "b.txt", WriteSource("b.txt", 1500000) } };
            RunProgram(form =>
            {
                Split(form, "C:/w/a.bin", "C:/w/out", "1");
                Split(form, "C:/w/b.txt", "C:/w/out", "1");
                string[] listed = null;
                // Two sets open frmCombineConfirm, which has no msgbox_text field, so Click hands
                // it to this callback instead of setting a reply.
                List<string> boxes = Combine(form, "C:/w/out", true, "", dialog =>
                {
                    Assert.Equal("目标路径：C:/w/out", Find<Label>(dialog, "lblSourcePath").Text);
                    ListBox list = Find<ListBox>(dialog, "lstFiles");
                    listed = list.Items.Cast<string>().ToArray();
                    list.SelectedIndex = 1;
                    Find<Button>(dialog, "btnConfirm").PerformClick();
                });
                // Sorted before comparing, since the dialog lists sets in the order its caller
                // passes them.
                Assert.Equal(new[] { "a[001].bin.spt", "b[001].txt.spt" }, listed.OrderBy(s => s));
                // The choice dialog is recorded with empty text because it is not a message box.
                Assert.Equal(new[] { "确认合并文件: ", ": 成功合并！" }, boxes);

                // The second entry names the set that is joined; the other set stays in pieces.
                string chosen = listed[1].Replace("[001]", "").Replace(".spt", "");
                string other = listed[0].Replace("[001]", "").Replace(".spt", "");
                Assert.Equal(data[chosen], File.ReadAllBytes(Real("out/" + chosen)));
                Assert.False(File.Exists(Real("out/" + other)));
                string[] left = Directory.GetFiles(Real("out"), "*.spt");
                // At 1 MB, a.bin (3000000 bytes) has three pieces and b.txt (1500000 bytes) has
                // two, so the unjoined set leaves that many.
                Assert.Equal(other == "a.bin" ? 3 : 2, left.Length);
                // The prefix is the name before the first dot plus "[", so every remaining piece
                // must belong to the unjoined set.
                Assert.All(left, f => Assert.StartsWith(other.Split('.')[0] + "[", Path.GetFileName(f)));
            });
        }

        [Fact]
        public void Combine_WithTwoSetsDoesNothingWhenTheDialogIsClosedWithoutAChoice()
        {
            WriteSource("a.bin", 3000000);
            WriteSource("b.txt", 1500000);
            RunProgram(form =>
            {
                Split(form, "C:/w/a.bin", "C:/w/out", "1");
                Split(form, "C:/w/b.txt", "C:/w/out", "1");
                // Closing the dialog without confirming raises no choice callback, so no join runs
                // and no further box appears.
                Assert.Equal(new[] { "确认合并文件: " }, Combine(form, "C:/w/out", true, "", dialog => dialog.Close()));
            });
            // Three pieces of a plus two of b, and no joined file.
            Assert.Equal(5, Directory.GetFiles(Real("out")).Length);
        }

        [Fact]
        public void BrowseButtons_FillTheirBoxesFromTheDialogs()
        {
            WriteSource("a.bin", 10);
            RunProgram(form =>
            {
                // Mono's dialog opens in the folder it used last; a user who starts in the work
                // folder types the file's name there.
                Dialog<OpenFileDialog>(form, "openFileDialog").InitialDirectory = Real("");
                // Types the name into the dialog's editable file-name combo and presses its Open
                // button.
                Click(form, "btnSptSourceFile", dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = "a.bin";
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                });
                // The box receives the full path the dialog resolved, not the typed name.
                Assert.Equal(Real("a.bin"), Find<TextBox>(form, "txtSptSourceFile").Text);

                FolderBrowserDialog folderDialog = Dialog<FolderBrowserDialog>(form, "folderBrowserDialog");
                // Pressing OK accepts whatever SelectedPath was set before the click.
                Action<Form> chooseFolder = dialog => dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                folderDialog.SelectedPath = _root;
                Click(form, "btnSavePath", chooseFolder);
                Assert.Equal(_root, Find<TextBox>(form, "txtSptSavePath").Text);

                folderDialog.SelectedPath = Real("");
                Click(form, "btnCbnSourcePath", chooseFolder);
                Assert.Equal(Real(""), Find<TextBox>(form, "txtCbnSourcePath").Text);
            });
        }

        [Fact]
        public void About_PictureClickOpensTheAuthorsPageInTheBrowserStandIn()
        {
            // Climbs five levels from the test output folder to reach the stubs folder.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/browser.sh"));
            string log = Path.Combine(_root, "browser.log");
            Directory.CreateDirectory(Path.Combine(_root, "http:"));
            // The symlink sits where the page address, read as a relative path under _root,
            // points, so opening the page runs the script.
            Process.Start("ln", "-s \"" + script + "\" \"" + Path.Combine(_root, "http:", "www.author-site.example") + "\"").WaitForExit();
            // Passed through the environment to the launched script, whose log file is checked
            // below.
            Environment.SetEnvironmentVariable("FILESPLITTER_BROWSER_LOG", log);
            try
            {
                // OnClick is protected, so reflection raises the picture's Click as a user click
                // would.
                RunProgram(form => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<PictureBox>(form, "picFenreRiasBlog"), new object[] { EventArgs.Empty }));
                // The launched process runs separately, so the log is polled up to 100 times at
                // 100 ms, about 10 seconds.
                for (int i = 0; i < 100 && !File.Exists(log); i++)
                {
                    Thread.Sleep(100);
                }
                Assert.Equal("http://www.author-site.example\n", File.ReadAllText(log));
            }
            finally
            {
                // Cleared in finally so later tests do not inherit it.
                Environment.SetEnvironmentVariable("FILESPLITTER_BROWSER_LOG", null);
            }
        }

        #region helpers

        /// <summary>
        /// Maps a name to the file the program reaches as C:/w/name from the current directory.
        /// </summary>
        private string Real(string name)
        {
            return Path.Combine(_root, "C:", "w", name);
        }

        private byte[] WriteSource(string name, int length)
        {
            var data = new byte[length];
            new Random(length).NextBytes(data);
            File.WriteAllBytes(Real(name), data);
            return data;
        }

        private static T Dialog<T>(frmMain form, string name)
        {
            // The dialogs are private fields of frmMain, so they are read by reflection.
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches nested controls too; Single throws unless exactly one control has the name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Runs Program.Main; once its window is open, runs job on it, then closes it.
        /// </summary>
        private static void RunProgram(Action<frmMain> job)
        {
            Exception error = null;
            // A WinForms timer ticks on the UI thread only once Main's message loop runs, so the
            // job sees a shown window.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Stopped first so a job that pumps messages, as Click does, cannot re-enter this
                // handler.
                timer.Stop();
                frmMain form = Application.OpenForms.OfType<frmMain>().Single();
                try
                {
                    job(form);
                }
                catch (Exception ex)
                {
                    // Held rather than thrown so the form still closes and Main returns.
                    error = ex;
                }
                // Closing the main form ends Application.Run, which lets the Invoke below return.
                form.Close();
            };
            timer.Start();
            // Blocks for Main's whole run, timer ticks included.
            typeof(frmMain).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            if (error != null)
            {
                // Rethrows on the test thread with the original stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Clicks a button of frmMain. Each window that opens meanwhile is listed as "caption: text"
        /// and handed to answer when that is given, else answered with reply (a message box) or closed.
        /// </summary>
        private static List<string> Click(frmMain form, string button, Action<Form> answer = null, DialogResult reply = DialogResult.Yes)
        {
            var shown = new List<string>();
            Exception error = null;
            // Keeps ticking while the handler shows modal windows, since their modal loops still
            // dispatch timer messages.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Copied with ToList because answering a window closes it and changes
                // Application.OpenForms.
                foreach (Form window in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                {
                    // Message box forms hold their text in a private msgbox_text field; other
                    // windows lack it and are recorded with empty text.
                    FieldInfo text = window.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown.Add(window.Text + ": " + (text == null ? "" : text.GetValue(window)));
                    try
                    {
                        if (text == null && answer != null)
                        {
                            answer(window);
                        }
                        else
                        {
                            // Setting DialogResult on a modal form closes it and returns reply to
                            // the code that showed it.
                            window.DialogResult = reply;
                        }
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        // Cancel still closes the window so the blocked click returns and the
                        // error can be rethrown.
                        window.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            Button target = Find<Button>(form, button);
            // PerformClick does nothing for a button that cannot be selected, so the tab page
            // holding it is brought to front first.
            Find<TabControl>(form, "tabMain").SelectedTab = (TabPage)target.Parent;
            timer.Start();
            // Returns only after the handler and every window it opened have finished.
            target.PerformClick();
            timer.Dispose();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return shown;
        }

        private static List<string> Split(frmMain form, string source, string folder, string size, DialogResult reply = DialogResult.Yes)
        {
            Find<TextBox>(form, "txtSptSourceFile").Text = source;
            Find<TextBox>(form, "txtSptSavePath").Text = folder;
            Find<ComboBox>(form, "cboSplitSize").Text = size;
            // Passes reply through so a test can decline the create-folder prompt.
            return Click(form, "btnSptExecute", null, reply);
        }

        private static List<string> Combine(frmMain form, string folder, bool useOriginalName, string name, Action<Form> answer = null)
        {
            Find<TextBox>(form, "txtCbnSourcePath").Text = folder;
            Find<CheckBox>(form, "ckbUseOriginalName").Checked = useOriginalName;
            Find<TextBox>(form, "txtCbnFinishedName").Text = name;
            // Message boxes get Click's default Yes reply, while answer handles the choice dialog.
            return Click(form, "btnCbnExecute", answer);
        }

        #endregion helpers
    }
}
