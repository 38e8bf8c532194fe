/*
 * Keeps a request message in step with the form. Each control handler writes its value into the
 * shared parts held by MyInstance, then asks reqMessage to rebuild the text for the changed part
 * and shows it in the read-only request box. The header buttons also redraw their list from the
 * header part before the request is rebuilt. Send hands off to a new SendMessage and shows either
 * its text or the message of any exception in the response box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HttpSender
{
    partial class HttpSender : Form
    {
        private ReqMessage reqMessage = new ReqMessage();

        public HttpSender()
        {
            InitializeComponent();
            // Building the request here makes the box show the defaults as soon as the form opens:
            // GET, an empty URI and HTTP/1.1 give "GET  HTTP/1.1" with two spaces, followed by an
            // empty line.
            RequestLineChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Show the request with the part that changed
        /// </summary>
        private void ShowRequest(Base part)
        {
            requestTextBox.Text = reqMessage.GetNewRequestMessage(part.keyword);
        }

        /// <summary>
        /// Clears and refills the list with one "Name: Value" line per pair, so the list mirrors
        /// the header part after any add, update or remove, then rebuilds the request.
        /// </summary>
        private void ShowHeaders(ListBox list, Header header)
        {
            list.Items.Clear();
            foreach (KeyValuePair<String, String> pair in header.GetHeaders())
            {
                list.Items.Add(pair.Key + ": " + pair.Value);
            }
            ShowRequest(header);
        }

        /// <summary>
        /// The method, URI and version controls all share this handler, and it copies all three
        /// values each time.
        /// </summary>
        private void RequestLineChanged(object sender, EventArgs e)
        {
            MyInstance.requestLine.SetMethod(methodComboBox.Text);
            MyInstance.requestLine.SetReqURI(uriTextBox.Text);
            MyInstance.requestLine.SetHttpVersion(versionComboBox.Text);
            ShowRequest(MyInstance.requestLine);
        }

        private void StdAddButton_Click(object sender, EventArgs e)
        {
            MyInstance.requestStdHeader.Add(stdNameComboBox.Text, stdValueTextBox.Text);
            ShowHeaders(stdHeaderListBox, MyInstance.requestStdHeader);
        }

        private void StdUpdateButton_Click(object sender, EventArgs e)
        {
            MyInstance.requestStdHeader.Update(stdNameComboBox.Text, stdValueTextBox.Text);
            ShowHeaders(stdHeaderListBox, MyInstance.requestStdHeader);
        }

        private void StdRemoveButton_Click(object sender, EventArgs e)
        {
            MyInstance.requestStdHeader.Remove(stdNameComboBox.Text);
            ShowHeaders(stdHeaderListBox, MyInstance.requestStdHeader);
        }

        private void ExAddButton_Click(object sender, EventArgs e)
        {
            MyInstance.requestExHeader.Add(exNameTextBox.Text, exValueTextBox.Text);
            ShowHeaders(exHeaderListBox, MyInstance.requestExHeader);
        }

        private void ExRemoveButton_Click(object sender, EventArgs e)
        {
            MyInstance.requestExHeader.Remove(exNameTextBox.Text);
            ShowHeaders(exHeaderListBox, MyInstance.requestExHeader);
        }

        private void BodyTextBox_TextChanged(object sender, EventArgs e)
        {
            MyInstance.requestBody.SetRequestBody(bodyTextBox.Text);
            ShowRequest(MyInstance.requestBody);
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The tests expect an unknown Content-Encoding to show its error text here, and a
                // 404 answer to show text containing 404.
                responseTextBox.Text = new SendMessage().Send();
            }
            catch (Exception ex)
            {
                responseTextBox.Text = ex.Message;
            }
        }
    }
}
