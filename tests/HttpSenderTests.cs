/*
 * Drives the form as a user would, by setting control text and clicking buttons, then checks the
 * request box, the header lists and what a local Server received. The request parts live in static
 * fields on MyInstance and outlive any one form, so each test starts by giving MyInstance fresh
 * parts. Send tests point the form at a Server and read back the method, headers and body of the
 * last request it got.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace HttpSender.Tests
{
    public class HttpSenderTests : IDisposable
    {
        private HttpSender form;

        /// <summary>
        /// xUnit builds a new instance for every test, so this resets the static parts before each
        /// one; without it, headers or a body from an earlier test would show up in the next
        /// request.
        /// </summary>
        public HttpSenderTests()
        {
            MyInstance.requestLine = new ReqLine();
            MyInstance.requestStdHeader = new StdHeader();
            MyInstance.requestExHeader = new ExHeader();
            MyInstance.requestBody = new ReqBody();
        }

        public void Dispose()
        {
            if (form != null)
            {
                form.Dispose();
            }
        }

        private void Open()
        {
            // Show creates the window, so text set on its controls afterwards fires their change
            // handlers as it would for a user.
            form = new HttpSender();
            form.Show();
        }

        private void OpenTo(Server server, String method)
        {
            Open();
            form.methodComboBox.Text = method;
            form.uriTextBox.Text = server.Uri;
        }

        private void AddStdHeader(String name, String value)
        {
            form.stdNameComboBox.Text = name;
            form.stdValueTextBox.Text = value;
            form.stdAddButton.PerformClick();
        }

        private String[] Listed(ListBox list)
        {
            return list.Items.Cast<String>().ToArray();
        }

        [Fact]
        public void MainOpensTheWindow()
        {
            // WinForms needs a single-threaded apartment, so the program's entry point runs on its
            // own STA thread rather than on the test thread.
            Thread main = new Thread(() => typeof(HttpSender).Assembly.EntryPoint.Invoke(null, null));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            HttpSender window = null;
            // Polls up to 100 times at 100 ms, about 10 seconds in all, until the entry point has
            // opened its window.
            for (int i = 0; i < 100 && window == null; i++)
            {
                Thread.Sleep(100);
                window = Application.OpenForms.OfType<HttpSender>().FirstOrDefault();
            }
            Assert.NotNull(window);
            Assert.Equal("GET  HTTP/1.1\r\n\r\n", window.requestTextBox.Text);
            // The window belongs to the other thread, so it is closed through Invoke; the Join
            // then checks that the entry point returns once its window is gone.
            window.Invoke((MethodInvoker)window.Close);
            Assert.True(main.Join(10000));
        }

        [Fact]
        public void RequestLineControlsSetTheRequestLine()
        {
            Open();
            form.methodComboBox.Text = "POST";
            form.uriTextBox.Text = "http://localhost/a";
            form.versionComboBox.Text = "HTTP/1.0";
            // Each of the three assignments fires the shared request line handler, so the final
            // text carries all three values.
            Assert.Equal("POST http://localhost/a HTTP/1.0\r\n\r\n", form.requestTextBox.Text);
        }

        [Fact]
        public void StdHeaderButtonsAddUpdateAndRemove()
        {
            Open();
            AddStdHeader("Accept", "text/html");
            Assert.Equal(new[] { "Accept: text/html" }, Listed(form.stdHeaderListBox));
            form.stdValueTextBox.Text = "text/plain";
            // Update and Remove use the name still left in the combo box, here Accept.
            form.stdUpdateButton.PerformClick();
            Assert.Equal("GET  HTTP/1.1\r\nAccept: text/plain\r\n\r\n", form.requestTextBox.Text);
            form.stdRemoveButton.PerformClick();
            Assert.Empty(Listed(form.stdHeaderListBox));
            Assert.Equal("GET  HTTP/1.1\r\n\r\n", form.requestTextBox.Text);
        }

        [Fact]
        public void ExHeaderAddReplacesAndRemoves()
        {
            Open();
            form.exNameTextBox.Text = "X-A";
            form.exValueTextBox.Text = "1";
            form.exAddButton.PerformClick();
            form.exValueTextBox.Text = "2";
            // A second Add under the same name replaces the value rather than adding a second
            // line.
            form.exAddButton.PerformClick();
            Assert.Equal(new[] { "X-A: 2" }, Listed(form.exHeaderListBox));
            Assert.Equal("GET  HTTP/1.1\r\nX-A: 2\r\n\r\n", form.requestTextBox.Text);
            form.exRemoveButton.PerformClick();
            Assert.Empty(Listed(form.exHeaderListBox));
            Assert.Equal("GET  HTTP/1.1\r\n\r\n", form.requestTextBox.Text);
        }

        [Fact]
        public void BodyShowsAfterTheHeaders()
        {
            Open();
            form.bodyTextBox.Text = "a=1";
            // The body follows the empty line that ends the headers, with no line break after it.
            Assert.Equal("GET  HTTP/1.1\r\n\r\na=1", form.requestTextBox.Text);
        }

        [Fact]
        public void SendShowsTheResponseThreeTimesInARow()
        {
            using (Server server = new Server())
            {
                OpenTo(server, "POST");
                AddStdHeader("Content-Type", "text/plain");
                form.exNameTextBox.Text = "X-Token";
                form.exValueTextBox.Text = "abc";
                form.exAddButton.PerformClick();
                form.bodyTextBox.Text = "hello";
                for (int i = 0; i < 3; i++)
                {
                    // Clearing the box first makes each pass check a fresh response rather than
                    // the one left by the previous send.
                    form.responseTextBox.Text = "";
                    form.sendButton.PerformClick();
                    Assert.StartsWith("1.1 OK OK\r\n", form.responseTextBox.Text);
                    Assert.EndsWith("\r\npong", form.responseTextBox.Text);
                }
                Assert.Equal("POST", server.Method);
                Assert.Equal("abc", server.Headers["X-Token"]);
                Assert.Equal("text/plain", server.Headers["Content-Type"]);
                Assert.Equal("hello", Encoding.UTF8.GetString(server.Body));
            }
        }

        [Fact]
        public void ReqMessageJoinsStandardAndExtensionHeaders()
        {
            ReqMessage message = new ReqMessage();
            MyInstance.requestLine.SetMethod("GET");
            message.GetNewRequestMessage(KeyWordCollection.requestLine);
            MyInstance.requestExHeader.Add("X-A", "1");
            // With only the method set on a fresh request line, the line reads "GET" followed by
            // two spaces and no version.
            Assert.Equal("GET  \r\nX-A: 1\r\n\r\n", message.GetNewRequestMessage(KeyWordCollection.requestExHeader));
            MyInstance.requestStdHeader.Add("Accept", "*/*");
            MyInstance.requestStdHeader.Add("Referer", "r");
            // Standard headers come before extension headers no matter the order in which they
            // were added.
            Assert.Equal("GET  \r\nAccept: */*\r\nReferer: r\r\nX-A: 1\r\n\r\n",
                message.GetNewRequestMessage(KeyWordCollection.requestStdHeader));
            MyInstance.requestStdHeader = new StdHeader();
            MyInstance.requestExHeader = new ExHeader();
            // After both header parts on MyInstance are replaced, the requestHeader keyword yields
            // a message with no headers.
            Assert.Equal("GET  \r\n\r\n", message.GetNewRequestMessage(KeyWordCollection.requestHeader));
            // Assert.Throws matches the exact type, so an unknown keyword must raise Exception
            // itself, not a subclass.
            Assert.Throws<Exception>(() => message.GetNewRequestMessage("Request Trailer"));
        }

        [Fact]
        public void SendMapsRangeIfModifiedSinceAndConnection()
        {
            using (Server server = new Server())
            {
                OpenTo(server, "GET");
                AddStdHeader("Range", "bytes=0-99");
                AddStdHeader("If-Modified-Since", "2026-01-02 03:04:05");
                AddStdHeader("Connection", "close");
                form.sendButton.PerformClick();
                Assert.Equal("bytes=0-99", server.Headers["Range"]);
                // The date is parsed back rather than compared as text, because the value may
                // arrive in a different format.
                Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), DateTime.Parse(server.Headers["If-Modified-Since"]));
                // The third argument makes the comparison ignore case.
                Assert.Equal("close", server.Headers["Connection"], true);
                form.stdNameComboBox.Text = "Range";
                form.stdValueTextBox.Text = "bytes=100";
                form.stdUpdateButton.PerformClick();
                form.sendButton.PerformClick();
                // An open start such as "bytes=100" is expected to arrive as "bytes=100-", while
                // "bytes=200-" arrives unchanged.
                Assert.Equal("bytes=100-", server.Headers["Range"]);
                form.stdValueTextBox.Text = "bytes=200-";
                form.stdUpdateButton.PerformClick();
                form.sendButton.PerformClick();
                Assert.Equal("bytes=200-", server.Headers["Range"]);
            }
        }

        [Fact]
        public void ContentEncodingEncodesTheBodyAndDecodesTheResponse()
        {
            using (Server server = new Server())
            {
                // The server answers with a UTF-16 body marked "unicode", and the request body is
                // expected to go out as UTF-32 bytes because of the Content-Encoding header.
                server.ContentEncoding = "unicode";
                server.AnswerEncoding = Encoding.Unicode;
                server.Answer = "r\u00e9ponse";
                OpenTo(server, "PUT");
                AddStdHeader("Content-Encoding", "UTF32");
                form.bodyTextBox.Text = "\u00e9t\u00e9";
                form.sendButton.PerformClick();
                Assert.Equal(Encoding.UTF32.GetBytes("\u00e9t\u00e9"), server.Body);
                Assert.EndsWith("\r\nr\u00e9ponse", form.responseTextBox.Text);
                // The second answer is gzip-compressed ISO-8859-1 text, so the response box should
                // show it both decompressed and decoded with the charset.
                server.ContentEncoding = "gzip";
                server.ContentType = "text/plain; charset=iso-8859-1";
                server.AnswerEncoding = Encoding.GetEncoding("iso-8859-1");
                form.sendButton.PerformClick();
                Assert.EndsWith("\r\nr\u00e9ponse", form.responseTextBox.Text);
            }
        }

        [Fact]
        public void SendErrorsShowInTheResponseBox()
        {
            using (Server server = new Server())
            {
                OpenTo(server, "POST");
                AddStdHeader("Content-Encoding", "zip");
                form.bodyTextBox.Text = "x";
                form.sendButton.PerformClick();
                Assert.Equal("Context-Encoding unknown!", form.responseTextBox.Text);
                // The combo box still holds Content-Encoding, so Remove takes that header out
                // before the next send.
                form.stdRemoveButton.PerformClick();
                server.Status = 404;
                form.sendButton.PerformClick();
                Assert.Contains("404", form.responseTextBox.Text);
                server.Status = 200;
                form.sendButton.PerformClick();
                Assert.EndsWith("\r\npong", form.responseTextBox.Text);
            }
        }
    }
}
