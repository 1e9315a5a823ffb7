/*
 * Exercises the list control and the main form. Each test builds the list either detached or
 * hosted on a shown form, drives it through AddFile and RemoveFile, simulated mouse-up and drag
 * events, and checks row text, Tag objects, raised events and IsAllFinished. Click tests go
 * through ShownList, because the click points are computed from row Bounds and column widths,
 * which are only valid once the control is shown and messages have been pumped. The class is in
 * the "app" collection, so xUnit runs these tests one after another with the other window tests.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ListControls;
using Xunit;

namespace LANRONOR.Tests
{
    [Collection("app")]
    public class ListAndMainInfoTests
    {
        /// <summary>
        /// Shows the form before adding rows, then pumps messages once so item bounds are valid for
        /// the caller; row i gets the path "/tmp/file{i}.doc" and the size "{i}B", so three rows
        /// give file0 to file2.
        /// </summary>
        private static ListViewPlus ShownList(Form form, int rows)
        {
            ListViewPlus list = new ListViewPlus { View = View.Details, Size = new Size(800, 300) };
            form.Controls.Add(list);
            form.Show();
            for (int i = 0; i < rows; i++)
            {
                list.AddFile(new ItemInfomation("/tmp/file" + i + ".doc") { FileSize = i + "B" });
            }
            Application.DoEvents();
            return list;
        }

        [Fact]
        public void AddAndRemoveKeepRowsAndTagsInStep()
        {
            ListViewPlus list = new ListViewPlus();
            ItemInfomation[] items = { new ItemInfomation("/a/one.doc"), new ItemInfomation("/a/two.doc"), new ItemInfomation("/a/three.doc") };
            foreach (ItemInfomation item in items)
            {
                list.AddFile(item);
            }

            // Removing index 1 has to drop the row and its Tag together; the rows after it shift
            // down, so "three.doc" moves from row 2 to row 1.
            list.RemoveFile(1);

            Assert.Equal(new[] { items[0], items[2] }, list.Items.Cast<ListViewItem>().Select(i => i.Tag));
            Assert.Equal("three.doc", list.Items[1].Text);
            // A shifted row must still have exactly one cell per column.
            Assert.Equal(list.Columns.Count, list.Items[1].SubItems.Count);
        }

        [Fact]
        public void ClicksOnButtonCellsRaiseTheirRowIndex()
        {
            using (Form form = new Form())
            {
                ListViewPlus list = ShownList(form, 3);
                string raised = "";
                list.OnDeleteButtonClicked += i => raised += "delete " + i + ";";
                list.OnOpenFileButtonClicked += i => raised += "open " + i + ";";
                list.OnStatusButtonClicked += (i, s) => raised += "status " + i + " " + s + ";";
                // Two pixels below the row's top keeps every click inside row 1.
                int y = list.Items[1].Bounds.Top + 2;
                int x = 0;
                foreach (int column in new[] { 0, 5, 6, 7 })
                {
                    // The click lands 5 pixels into the column, after the summed widths of the
                    // columns before it; for column 5 that is the widths of columns 0 to 4, plus
                    // 5. Column 0 raises nothing, so only columns 5, 6 and 7 appear in the
                    // expected string, in click order.
                    x = list.Columns.Cast<ColumnHeader>().Take(column).Sum(c => c.Width) + 5;
                    App.Call(list, "OnMouseUp", App.LeftClick(x, y));
                }

                Assert.Equal("status 1 Wait;delete 1;open 1;", raised);
            }
        }

        [Fact]
        public void AllFinishedOnlyWhenEveryRowIsFinished()
        {
            ListViewPlus list = new ListViewPlus();
            // A list with no rows counts as all finished.
            Assert.True(list.IsAllFinished);
            ItemInfomation done = new ItemInfomation("/a/done.doc") { Status = StatusType.Finish };
            ItemInfomation waiting = new ItemInfomation("/a/wait.doc");
            list.AddFile(done);
            list.AddFile(waiting);
            Assert.False(list.IsAllFinished);

            // The flag has to follow a Status change made on the item object after it was added.
            waiting.Status = StatusType.Finish;
            Assert.True(list.IsAllFinished);
        }

        [Fact]
        public void FileManagerDropReachesTheListAsStringArray()
        {
            using (Form form = new Form())
            {
                ListViewPlus list = ShownList(form, 0);
                // The handler is not kept in a variable; the test relies on what its constructor
                // attaches to the list.
                new FileDropHandler(list);
                string[] received = null;
                // The drop carries FileDrop data, but the listener reads the "System.String[]"
                // format, so the paths must come back under that name.
                list.DragDrop += (s, e) => received = (string[])e.Data.GetData("System.String[]");
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { "/tmp/a.doc", "/tmp/b.doc" });
                DragEventArgs drag = new DragEventArgs(data, 0, 10, 10, DragDropEffects.Copy, DragDropEffects.Copy);

                // Enter is raised before drop, in the same order as a real drag.
                App.Call(list, "OnDragEnter", drag);
                App.Call(list, "OnDragDrop", drag);

                Assert.Equal(new[] { "/tmp/a.doc", "/tmp/b.doc" }, received);
            }
        }

        [Fact]
        public void MainInfoOpensLoggedOut()
        {
            App.Keeping(() =>
            {
                using (MainInfo main = new MainInfo())
                {
                    main.Show();
                    Application.DoEvents();

                    Assert.True(main.Visible);
                    // The form is expected to open logged out: the activate button shown, the buy
                    // button hidden, and the tray icon holding an icon after Show.
                    Assert.Equal(new Size(800, 560), main.ClientSize);
                    Assert.True(main.btnActivate.Visible);
                    Assert.False(main.btnBuy.Visible);
                    Assert.NotNull(((NotifyIcon)App.Get(main, "notifyIcon")).Icon);
                }
            });
        }
    }
}
