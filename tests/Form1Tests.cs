using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using 磁力搜索;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 磁力搜索.Tests
{
    /// <summary>
    /// Runs the search site's stand-in (stubs/btdigg) and sends the program's requests to it as its proxy.
    /// </summary>
    public sealed class SearchSite : IDisposable
    {
        private readonly Process server;

        public SearchSite()
        {
            // Binding port 0 lets the system pick a free port. The listener is stopped at once, so
            // the server can bind that same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder to the first folder that holds stubs, because
            // the server's script path is relative to that root.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }
            server = Process.Start(new ProcessStartInfo("python3", "stubs/btdigg/server.py " + port)
            {
                WorkingDirectory = root,
                UseShellExecute = false,
            });
            // Polls until a connection succeeds. Up to 100 failures are absorbed, 100 ms apart
            // (about 10 s). On the 101st failure the filter is false, the SocketException
            // propagates, and the fixture fails.
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException) when (tries < 100)
                {
                    Thread.Sleep(100);
                }
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            // The class fixture is disposed once, after all tests in the class, so the same server
            // serves every test.
            server.Kill();
        }
    }

    public class Form1Tests : IClassFixture<SearchSite>, IDisposable
    {
        private readonly Form1 form = new Form1();

        /// <summary>
        /// The fixture is taken only so xUnit creates it, and with it the proxy, before any form
        /// exists.
        /// </summary>
        public Form1Tests(SearchSite site)
        {
            // Showing the form creates the control handles and makes the Visible checks below
            // reflect real visibility.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Single throws unless exactly one control in the whole tree has the name, so a
            // missing or duplicated name fails the test.
            return (T)form.Controls.Find(name, true).Single();
        }

        private ListView Results
        {
            get { return Find<ListView>("listView1"); }
        }

        private static IEnumerable<Control> All(Control control)
        {
            // Flattens the tree depth-first, each control before its descendants. This reaches
            // TabPages, which live in their TabControl's Controls.
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }

        private void Search(string query)
        {
            Find<TextBox>("textSeach").Text = query;
            Find<Button>("Search").PerformClick();
        }

        private List<string> Column(int column)
        {
            return Results.Items.Cast<ListViewItem>().Select(row => row.SubItems[column].Text).ToList();
        }

        private void Select(int row)
        {
            Results.Items[row].Focused = true;
            Results.Items[row].Selected = true;
        }

        private void ClickHeader(int column)
        {
            // OnColumnClick is protected, so reflection raises ColumnClick as a header click
            // would, with no mouse input.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Results, new object[] { new ColumnClickEventArgs(column) });
        }

        [Fact]
        public void MainWindowShowsSearchBoxButtonsAndResultsList()
        {
            Assert.Equal("磁力搜索", form.Text);
            Assert.True(Find<TextBox>("textSeach").Visible);
            // Only visible buttons are kept, in this order. A hidden button shortens the sequence
            // and fails the check.
            Assert.Equal(new[] { "搜索", "播放", "复制", "下载" },
                new[] { "Search", "Play", "Copy", "Down" }.Select(name => Find<Button>(name)).Where(b => b.Visible).Select(b => b.Text));
            TabPage page = (TabPage)Results.Parent.Parent;
            Assert.Equal("今日推荐", page.Text);
            Assert.Same(page, ((TabControl)page.Parent).SelectedTab);
            Assert.True(Results.Visible);
            Assert.Equal(new[] { "名称", "磁力链接", "云帆下载", "大小", "文件数量", "下载人数", "发布时间", "发现时间" },
                Results.Columns.Cast<ColumnHeader>().Select(header => header.Text));
        }

        [Fact]
        public void SearchListsBothResultPagesAndAddsATabForTheQuery()
        {
            Search("ubuntu");

            Assert.Equal(new[] { "Ubuntu 22.04.4 Desktop amd64", "Ubuntu 22.04.4 Server amd64", "Ubuntu 24.04 Desktop amd64",
                "Ubuntu Studio 24.04 dvd", "Ubuntu MATE 24.04 Desktop", "Ubuntu 20.04.6 Server amd64", "Ubuntu Wallpapers Collection" },
                Column(0));
            // Only the first eight cells are compared, one per column header, in column order.
            Assert.Equal(new[] { "Ubuntu 22.04.4 Desktop amd64", "magnet:?xt=urn:btih:E34D79D488703FFBFA331C6E32D3E9B272350453",
                "http://btdigg.org/download/E34D79D488703FFBFA331C6E32D3E9B272350453", "4.6 GB", "1", "120", "30天以前", "1天以前" },
                Results.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(8).Select(cell => cell.Text));
            Assert.Contains(All(form), control => control is TabPage && control.Text == "ubuntu");
        }

        [Fact]
        public void SearchDecodesNonAsciiAndStillAddsATabWhenNothingMatches()
        {
            Search("开源");
            Assert.Equal(new[] { "开源软件合集 2024" }, Column(0));

            Search("nothing matches this");
            // Even with no match, the list ends up holding exactly one row.
            Assert.Single(Results.Items);
            Assert.Contains(All(form), control => control is TabPage && control.Text == "nothing matches this");
        }

        [Fact]
        public void FailedRequestGivesItsMessageInsteadOfAPage()
        {
            // A failed request yields the exception message, and for an HTTP 404 that text
            // includes the status code.
            Assert.Contains("404", form.Gethtml("http://btdigg.org/no-such-page"));
        }

        [Fact]
        public void CopyAndDoubleClickPutTheSelectedLinkOnTheClipboard()
        {
            Search("ubuntu");
            // Copy with no row selected must leave this text on the clipboard.
            Clipboard.SetText("before");
            Find<Button>("Copy").PerformClick();
            Assert.Equal("before", Clipboard.GetText());

            Select(1);
            Find<Button>("Copy").PerformClick();
            Assert.Equal(Results.Items[1].SubItems[1].Text, Clipboard.GetText());

            Select(2);
            // OnMouseDoubleClick is protected, so reflection raises a left double-click (two
            // clicks at 10,10) on the list.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Results, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
            Assert.Equal(Results.Items[2].SubItems[1].Text, Clipboard.GetText());
        }

        [Fact]
        public void SelectingARowPublishesItsLink()
        {
            Search("ubuntu");
            Select(3);
            Assert.Equal("magnet:?xt=urn:btih:C8F7DA550B58A011134603E1EA2CA7FE2458342D", DotNet.Utilities.SharedValues.MagnetLink);
        }

        [Fact]
        public void PlayOpensThePlayDialogWithTheSelectedLink()
        {
            Search("ubuntu");
            // Play with no row selected comes first. It must not throw, and only the later dialog
            // is checked.
            Find<Button>("Play").PerformClick();
            Select(4);
            string title = null, shown = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            // Tick runs through this thread's message loop. It polls every 100 ms for a visible
            // Play window, records its title and link, then stops and closes it.
            timer.Tick += delegate
            {
                Play play = Application.OpenForms.OfType<Play>().FirstOrDefault();
                if (play != null && play.Visible)
                {
                    timer.Stop();
                    title = play.Text;
                    shown = play.Controls.Find("link", true).Single().Text;
                    play.Close();
                }
            };
            timer.Start();
            Find<Button>("Play").PerformClick();

            Assert.Equal("播放", title);
            Assert.Equal(Results.Items[4].SubItems[1].Text, shown);
        }

        [Fact]
        public void DownloadHandsTheSelectedLinkOnAndNeedsARow()
        {
            Search("ubuntu");
            // Down with no row selected must return without error.
            Find<Button>("Down").PerformClick();

            Select(0);
            // No program is registered for magnet links here, so the hand-off itself fails.
            Assert.Throws<System.ComponentModel.Win32Exception>(() => Find<Button>("Down").PerformClick());
        }

        [Fact]
        public void ClickingAColumnHeaderSortsByItAndAgainReverses()
        {
            Search("ubuntu");

            ClickHeader(5);
            // Numeric comparison puts "10" after "9". As text, "10" and "1500" would come before
            // "4".
            Assert.Equal(new[] { "4", "9", "10", "35", "77", "120", "1500" }, Column(5));
            // A second click on the same column turns ascending into descending.
            ClickHeader(5);
            Assert.Equal(new[] { "1500", "120", "77", "35", "10", "9", "4" }, Column(5));
            ClickHeader(0);
            // A new column starts ascending. Names don't parse as numbers, so they compare as
            // current-culture text, which matches this OrderBy.
            Assert.Equal(Column(0).OrderBy(name => name, StringComparer.CurrentCulture), Column(0));
        }
    }
}
