/*
 * Exercises the shared message boxes, a grid with spanning column headers, the tabbed browser form
 * and a browser control's window-message handling. Dialog tests start a call that opens a modal
 * box through Dialogs.Closing. The callback reads the box's named controls through Ui.Field and
 * clicks a button so the blocked call can return. Values are captured in locals and asserted only
 * after the box has gone. Tests that need a user or a setting call TestDb.SignIn and
 * TestDb.Parameter first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Com.Obvivio.Common.Exceptions;
using DevComponents.DotNetBar;
using Medical.Common.MessageShow;
using Xunit;

namespace Medical.Common.Tests.Forms
{
    /// <summary>The message boxes, the grouped-header grid and the browser tab form.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Returns an exception that has really been thrown, so it carries a stack trace for the
        /// details pane; a merely constructed exception has none.
        /// </summary>
        private static Exception Thrown()
        {
            try { throw new InvalidOperationException("x"); }
            catch (Exception ex) { return ex; }
        }

        [Fact]
        public void AnOracleErrorIsShownByItsMessageWithTheStackBehindDetails()
        {
            TestDb.SignIn();
            string shown = null;
            bool detailsAtFirst = true, detailsAfter = false;
            Dialogs.Closing<MessageBoxLog>(() => Assert.Equal(DialogResult.OK, CustomerMessageBox.Show("ORA-20001: ORA-06512: 余额不足！ at line 3", "收费", Thrown(), "r")), f =>
            {
                shown = Ui.Field<Label>(f, "lblMsg").Text;
                Control details = Ui.Field<Control>(f, "txtInfo");
                // Read before btnInfo is clicked, so the test proves the details start hidden and
                // that the button reveals them.
                detailsAtFirst = details.Visible;
                Ui.Field<Button>(f, "btnInfo").PerformClick();
                detailsAfter = details.Visible;
                Ui.Field<Button>(f, "btnOk").PerformClick();
            });
            // Trim allows for spaces left around the extracted text.
            Assert.Equal("余额不足！", shown.Trim());
            Assert.False(detailsAtFirst);
            Assert.True(detailsAfter);
        }

        [Fact]
        public void AnIconErrorWithOnlyLowercaseOraIsShownAsItIs()
        {
            TestDb.SignIn();
            TestDb.Parameter("XT_HISXTDBB", "9.0");
            string shown = null;
            // "storage" contains lowercase "ora". The box must not treat that as an error code, so
            // the message has to come through unchanged.
            Dialogs.Closing<MessageBoxLog>(() => CustomerMessageBox.Show("storage full", "保存", Thrown(), "r", MessageBoxIconX.Info), f =>
            {
                shown = Ui.Field<Label>(f, "lblMsg").Text;
                Ui.Field<Button>(f, "btnOk").PerformClick();
            });
            Assert.Equal("storage full", shown);
        }

        [Fact]
        public void TheThreeButtonQuestionAnswersByButton()
        {
            string third = null;
            // The test expects clicking btnOk to make Show return DialogResult.No, and the third
            // caption to sit on btnExit.
            Dialogs.Closing<MessageBoxEx>(() => Assert.Equal(DialogResult.No, CustomerMessageBox.Show("同步病历？", "提示", MessageBoxIconX.Tips, "同步", "不同步", "取消")), f =>
            {
                Button cancel = Ui.Field<Button>(f, "btnExit");
                // Stays null while btnExit is hidden, so the assertion also fails when the third
                // button is not shown.
                third = cancel.Visible ? cancel.Text : null;
                Ui.Field<Button>(f, "btnOk").PerformClick();
            });
            Assert.Equal("取消", third);
        }

        [Fact]
        public void ThePlainMessageBoxShowsMessageAndDetails()
        {
            string shown = null;
            Dialogs.Closing<FrmMessageBox>(() => MessageBoxX.Show("保存失败", "磁盘已满", "提示", MessageBoxIconX.Warning),
                f => shown = Ui.Field<Label>(f, "lblMsg").Text + "|" + Ui.Field<Control>(f, "txtInfo").Text);
            Assert.Equal("保存失败|磁盘已满", shown);
        }

        [Fact]
        public void ASpanHeaderIsPaintedAcrossItsColumnsAndMayNotOverlapAnother()
        {
            using (Form form = new Form { Width = 600, Height = 200 })
            {
                // A fixed header height without resizing keeps the sampled points inside the
                // header at known offsets.
                DataGridViewNew grid = new DataGridViewNew { Dock = DockStyle.Fill, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing, ColumnHeadersHeight = 46, RowHeadersVisible = false };
                for (int i = 0; i < 5; i++) grid.Columns.Add("c" + i, "列" + i);
                form.Controls.Add(grid);
                // The span is added before the form is shown, so the first paint already includes
                // it.
                grid.AddSpanHeader(1, 3, "检验");
                Color upper = Color.Empty, lower = Color.Empty;
                // Drawing happens inside the shown dialog, where the grid has a handle and a
                // layout; form.Close then ends ShowDialog.
                Ui.ShowDialog(form, delegate
                {
                    using (Bitmap bmp = new Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(bmp, new Rectangle(0, 0, grid.Width, grid.Height));
                        // Row index -1 addresses the header cell of column 2, which lies inside
                        // the span.
                        Rectangle middle = grid.GetCellDisplayRectangle(2, -1, true);
                        // Points 3 pixels in from the left and 5 pixels in from the top and bottom
                        // avoid the cell borders.
                        upper = bmp.GetPixel(middle.Left + 3, middle.Top + 5);
                        lower = bmp.GetPixel(middle.Left + 3, middle.Bottom - 5);
                    }
                    form.Close();
                });
                // ToArgb compares only the colour components, because a Color built with FromArgb
                // is not equal to a named or system Color of the same value.
                Assert.Equal(Color.FromArgb(220, 229, 238).ToArgb(), upper.ToArgb());
                Assert.Equal(Color.FromArgb(220, 229, 238).ToArgb(), lower.ToArgb());
                // Column 3 is already inside the first span, so adding a span that starts there
                // must throw, with 重叠 in the message.
                Exception ex = Assert.ThrowsAny<Exception>(() => grid.AddSpanHeader_1(3, 2, "生化"));
                Assert.Contains("重叠", ex.Message);
            }
        }

        [Fact]
        public void TheBrowserFormAddsATabOnceAndOnlySelectsItAgain()
        {
            TestDb.SignIn();
            using (FrmBrower form = new FrmBrower())
            {
                SuperTabControl tabs = Ui.Field<SuperTabControl>(form, "tabControl");
                int before = tabs.Tabs.Count;
                // The second panel has the same Name and title. It must return false and add no
                // tab; the existing tab is only selected.
                Assert.True(form.AddTabPage(new Panel { Name = "ky" }, "科研管理", ""));
                Assert.False(form.AddTabPage(new Panel { Name = "ky" }, "科研管理", ""));
                Assert.Equal(before + 1, tabs.Tabs.Count);
                Assert.Equal("科研管理", tabs.SelectedTab.Text);
                // The control box must still be the last item after the insert, so new tabs go in
                // front of it.
                Assert.Same(tabs.ControlBox, tabs.Tabs[tabs.Tabs.Count - 1]);
            }
        }

        [Fact]
        public void TheResearchBrowserOpensItsTabOnceShownWithNoErrorBox()
        {
            TestDb.SignIn();
            // Sets the research-management address parameter that the form opens; the host is the
            // local loopback.
            TestDb.Parameter("ZS_KYGLDZ", "http://127.0.0.1/ky?ys=当前医生编号&ks=当前科室编码&MZZYBZ=1");
            List<string> boxes = new List<string>();
            using (FrmBrower form = new FrmBrower())
            {
                SuperTabControl tabs = Ui.Field<SuperTabControl>(form, "tabControl");
                int before = tabs.Tabs.Count;
                Dialogs.MessageBoxes(() =>
                {
                    form.Show("1");
                    // Pumps messages for up to 100 × 20 ms, about two seconds, and stops as soon
                    // as a tab has been added.
                    for (int i = 0; i < 100 && tabs.Tabs.Count == before; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                }, boxes.Add);

                // MessageBoxes passes the text of every box shown during the action to boxes.Add,
                // so an empty list means no error box appeared.
                Assert.Empty(boxes);
                Assert.Equal("科研管理", form.Text);
                Assert.Equal("科研管理", tabs.SelectedTab.Text);
                // The selected tab's panel must host the browser control as its first child.
                Assert.IsType<NbBlowserCon>(tabs.SelectedTab.AttachedControl.Controls[0]);
            }
        }

        [Fact]
        public void TheBrowserReportsOnlyTheClosingOfItsChildWindow()
        {
            using (WebBrowserEx browser = new WebBrowserEx())
            {
                int closed = 0;
                browser.WindowClosed += delegate { closed++; };
                // WndProc is protected, so it is called through reflection, without a real window.
                MethodInfo wndProc = typeof(WebBrowserEx).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                // For WM_PARENTNOTIFY, the low word of wParam is the child's event and the high
                // word its id. Low word 1 is WM_CREATE, which must not raise WindowClosed.
                wndProc.Invoke(browser, new object[] { Message.Create(IntPtr.Zero, 0x0210, (IntPtr)0x00010001, IntPtr.Zero) });   // WM_PARENTNOTIFY of WM_CREATE
                Assert.Equal(0, closed);
                // Low word 2 is WM_DESTROY, which must raise WindowClosed exactly once.
                wndProc.Invoke(browser, new object[] { Message.Create(IntPtr.Zero, 0x0210, (IntPtr)0x00010002, IntPtr.Zero) });   // of WM_DESTROY
                Assert.Equal(1, closed);
            }
        }
    }
}
