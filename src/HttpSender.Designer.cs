namespace HttpSender
{
    partial class HttpSender
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.methodLabel = new System.Windows.Forms.Label();
            this.methodComboBox = new System.Windows.Forms.ComboBox();
            this.uriLabel = new System.Windows.Forms.Label();
            this.uriTextBox = new System.Windows.Forms.TextBox();
            this.versionLabel = new System.Windows.Forms.Label();
            this.versionComboBox = new System.Windows.Forms.ComboBox();
            this.stdHeaderLabel = new System.Windows.Forms.Label();
            this.stdNameComboBox = new System.Windows.Forms.ComboBox();
            this.stdValueTextBox = new System.Windows.Forms.TextBox();
            this.stdAddButton = new System.Windows.Forms.Button();
            this.stdUpdateButton = new System.Windows.Forms.Button();
            this.stdRemoveButton = new System.Windows.Forms.Button();
            this.stdHeaderListBox = new System.Windows.Forms.ListBox();
            this.exHeaderLabel = new System.Windows.Forms.Label();
            this.exNameTextBox = new System.Windows.Forms.TextBox();
            this.exValueTextBox = new System.Windows.Forms.TextBox();
            this.exAddButton = new System.Windows.Forms.Button();
            this.exRemoveButton = new System.Windows.Forms.Button();
            this.exHeaderListBox = new System.Windows.Forms.ListBox();
            this.bodyLabel = new System.Windows.Forms.Label();
            this.bodyTextBox = new System.Windows.Forms.TextBox();
            this.requestLabel = new System.Windows.Forms.Label();
            this.requestTextBox = new System.Windows.Forms.TextBox();
            this.sendButton = new System.Windows.Forms.Button();
            this.responseLabel = new System.Windows.Forms.Label();
            this.responseTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // methodLabel
            // 
            this.methodLabel.AutoSize = true;
            this.methodLabel.Location = new System.Drawing.Point(12, 9);
            this.methodLabel.Name = "methodLabel";
            this.methodLabel.Size = new System.Drawing.Size(43, 13);
            this.methodLabel.TabIndex = 0;
            this.methodLabel.Text = "Method";
            // 
            // methodComboBox
            // 
            this.methodComboBox.Items.AddRange(new object[] {
            "GET",
            "POST",
            "PUT",
            "DELETE",
            "HEAD",
            "OPTIONS"});
            this.methodComboBox.Location = new System.Drawing.Point(12, 25);
            this.methodComboBox.Name = "methodComboBox";
            this.methodComboBox.Size = new System.Drawing.Size(90, 21);
            this.methodComboBox.TabIndex = 1;
            this.methodComboBox.Text = "GET";
            this.methodComboBox.TextChanged += new System.EventHandler(this.RequestLineChanged);
            // 
            // uriLabel
            // 
            this.uriLabel.AutoSize = true;
            this.uriLabel.Location = new System.Drawing.Point(108, 9);
            this.uriLabel.Name = "uriLabel";
            this.uriLabel.Size = new System.Drawing.Size(26, 13);
            this.uriLabel.TabIndex = 2;
            this.uriLabel.Text = "URI";
            // 
            // uriTextBox
            // 
            this.uriTextBox.Location = new System.Drawing.Point(108, 25);
            this.uriTextBox.Name = "uriTextBox";
            this.uriTextBox.Size = new System.Drawing.Size(560, 20);
            this.uriTextBox.TabIndex = 3;
            this.uriTextBox.TextChanged += new System.EventHandler(this.RequestLineChanged);
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(674, 9);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(42, 13);
            this.versionLabel.TabIndex = 4;
            this.versionLabel.Text = "Version";
            // 
            // versionComboBox
            // 
            this.versionComboBox.Items.AddRange(new object[] {
            "HTTP/1.0",
            "HTTP/1.1"});
            this.versionComboBox.Location = new System.Drawing.Point(674, 25);
            this.versionComboBox.Name = "versionComboBox";
            this.versionComboBox.Size = new System.Drawing.Size(110, 21);
            this.versionComboBox.TabIndex = 5;
            this.versionComboBox.Text = "HTTP/1.1";
            this.versionComboBox.TextChanged += new System.EventHandler(this.RequestLineChanged);
            // 
            // stdHeaderLabel
            // 
            this.stdHeaderLabel.AutoSize = true;
            this.stdHeaderLabel.Location = new System.Drawing.Point(12, 55);
            this.stdHeaderLabel.Name = "stdHeaderLabel";
            this.stdHeaderLabel.Size = new System.Drawing.Size(160, 13);
            this.stdHeaderLabel.TabIndex = 6;
            this.stdHeaderLabel.Text = "Standard headers (name, value)";
            // 
            // stdNameComboBox
            // 
            this.stdNameComboBox.Items.AddRange(new object[] {
            "Accept",
            "Connection",
            "Content-Encoding",
            "Content-Length",
            "Content-Type",
            "Date",
            "Expect",
            "Host",
            "If-Modified-Since",
            "Range",
            "Referer",
            "Transfer-Encoding",
            "User-Agent"});
            this.stdNameComboBox.Location = new System.Drawing.Point(12, 71);
            this.stdNameComboBox.Name = "stdNameComboBox";
            this.stdNameComboBox.Size = new System.Drawing.Size(150, 21);
            this.stdNameComboBox.TabIndex = 7;
            // 
            // stdValueTextBox
            // 
            this.stdValueTextBox.Location = new System.Drawing.Point(168, 71);
            this.stdValueTextBox.Name = "stdValueTextBox";
            this.stdValueTextBox.Size = new System.Drawing.Size(224, 20);
            this.stdValueTextBox.TabIndex = 8;
            // 
            // stdAddButton
            // 
            this.stdAddButton.Location = new System.Drawing.Point(12, 98);
            this.stdAddButton.Name = "stdAddButton";
            this.stdAddButton.Size = new System.Drawing.Size(75, 23);
            this.stdAddButton.TabIndex = 9;
            this.stdAddButton.Text = "Add";
            this.stdAddButton.UseVisualStyleBackColor = true;
            this.stdAddButton.Click += new System.EventHandler(this.StdAddButton_Click);
            // 
            // stdUpdateButton
            // 
            this.stdUpdateButton.Location = new System.Drawing.Point(93, 98);
            this.stdUpdateButton.Name = "stdUpdateButton";
            this.stdUpdateButton.Size = new System.Drawing.Size(75, 23);
            this.stdUpdateButton.TabIndex = 10;
            this.stdUpdateButton.Text = "Update";
            this.stdUpdateButton.UseVisualStyleBackColor = true;
            this.stdUpdateButton.Click += new System.EventHandler(this.StdUpdateButton_Click);
            // 
            // stdRemoveButton
            // 
            this.stdRemoveButton.Location = new System.Drawing.Point(174, 98);
            this.stdRemoveButton.Name = "stdRemoveButton";
            this.stdRemoveButton.Size = new System.Drawing.Size(75, 23);
            this.stdRemoveButton.TabIndex = 11;
            this.stdRemoveButton.Text = "Remove";
            this.stdRemoveButton.UseVisualStyleBackColor = true;
            this.stdRemoveButton.Click += new System.EventHandler(this.StdRemoveButton_Click);
            // 
            // stdHeaderListBox
            // 
            this.stdHeaderListBox.Location = new System.Drawing.Point(12, 127);
            this.stdHeaderListBox.Name = "stdHeaderListBox";
            this.stdHeaderListBox.Size = new System.Drawing.Size(380, 82);
            this.stdHeaderListBox.TabIndex = 12;
            // 
            // exHeaderLabel
            // 
            this.exHeaderLabel.AutoSize = true;
            this.exHeaderLabel.Location = new System.Drawing.Point(12, 215);
            this.exHeaderLabel.Name = "exHeaderLabel";
            this.exHeaderLabel.Size = new System.Drawing.Size(162, 13);
            this.exHeaderLabel.TabIndex = 13;
            this.exHeaderLabel.Text = "Extension headers (name, value)";
            // 
            // exNameTextBox
            // 
            this.exNameTextBox.Location = new System.Drawing.Point(12, 231);
            this.exNameTextBox.Name = "exNameTextBox";
            this.exNameTextBox.Size = new System.Drawing.Size(150, 20);
            this.exNameTextBox.TabIndex = 14;
            // 
            // exValueTextBox
            // 
            this.exValueTextBox.Location = new System.Drawing.Point(168, 231);
            this.exValueTextBox.Name = "exValueTextBox";
            this.exValueTextBox.Size = new System.Drawing.Size(224, 20);
            this.exValueTextBox.TabIndex = 15;
            // 
            // exAddButton
            // 
            this.exAddButton.Location = new System.Drawing.Point(12, 258);
            this.exAddButton.Name = "exAddButton";
            this.exAddButton.Size = new System.Drawing.Size(75, 23);
            this.exAddButton.TabIndex = 16;
            this.exAddButton.Text = "Add";
            this.exAddButton.UseVisualStyleBackColor = true;
            this.exAddButton.Click += new System.EventHandler(this.ExAddButton_Click);
            // 
            // exRemoveButton
            // 
            this.exRemoveButton.Location = new System.Drawing.Point(93, 258);
            this.exRemoveButton.Name = "exRemoveButton";
            this.exRemoveButton.Size = new System.Drawing.Size(75, 23);
            this.exRemoveButton.TabIndex = 17;
            this.exRemoveButton.Text = "Remove";
            this.exRemoveButton.UseVisualStyleBackColor = true;
            this.exRemoveButton.Click += new System.EventHandler(this.ExRemoveButton_Click);
            // 
            // exHeaderListBox
            // 
            this.exHeaderListBox.Location = new System.Drawing.Point(12, 287);
            this.exHeaderListBox.Name = "exHeaderListBox";
            this.exHeaderListBox.Size = new System.Drawing.Size(380, 82);
            this.exHeaderListBox.TabIndex = 18;
            // 
            // bodyLabel
            // 
            this.bodyLabel.AutoSize = true;
            this.bodyLabel.Location = new System.Drawing.Point(12, 375);
            this.bodyLabel.Name = "bodyLabel";
            this.bodyLabel.Size = new System.Drawing.Size(31, 13);
            this.bodyLabel.TabIndex = 19;
            this.bodyLabel.Text = "Body";
            // 
            // bodyTextBox
            // 
            this.bodyTextBox.Location = new System.Drawing.Point(12, 391);
            this.bodyTextBox.Multiline = true;
            this.bodyTextBox.Name = "bodyTextBox";
            this.bodyTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.bodyTextBox.Size = new System.Drawing.Size(380, 150);
            this.bodyTextBox.TabIndex = 20;
            this.bodyTextBox.TextChanged += new System.EventHandler(this.BodyTextBox_TextChanged);
            // 
            // requestLabel
            // 
            this.requestLabel.AutoSize = true;
            this.requestLabel.Location = new System.Drawing.Point(404, 55);
            this.requestLabel.Name = "requestLabel";
            this.requestLabel.Size = new System.Drawing.Size(47, 13);
            this.requestLabel.TabIndex = 21;
            this.requestLabel.Text = "Request";
            // 
            // requestTextBox
            // 
            this.requestTextBox.Location = new System.Drawing.Point(404, 71);
            this.requestTextBox.Multiline = true;
            this.requestTextBox.Name = "requestTextBox";
            this.requestTextBox.ReadOnly = true;
            this.requestTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.requestTextBox.Size = new System.Drawing.Size(380, 210);
            this.requestTextBox.TabIndex = 22;
            // 
            // sendButton
            // 
            this.sendButton.Location = new System.Drawing.Point(404, 287);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(75, 23);
            this.sendButton.TabIndex = 23;
            this.sendButton.Text = "Send";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.SendButton_Click);
            // 
            // responseLabel
            // 
            this.responseLabel.AutoSize = true;
            this.responseLabel.Location = new System.Drawing.Point(404, 316);
            this.responseLabel.Name = "responseLabel";
            this.responseLabel.Size = new System.Drawing.Size(55, 13);
            this.responseLabel.TabIndex = 24;
            this.responseLabel.Text = "Response";
            // 
            // responseTextBox
            // 
            this.responseTextBox.Location = new System.Drawing.Point(404, 332);
            this.responseTextBox.Multiline = true;
            this.responseTextBox.Name = "responseTextBox";
            this.responseTextBox.ReadOnly = true;
            this.responseTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.responseTextBox.Size = new System.Drawing.Size(380, 209);
            this.responseTextBox.TabIndex = 25;
            // 
            // HttpSender
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 553);
            this.Controls.Add(this.methodLabel);
            this.Controls.Add(this.methodComboBox);
            this.Controls.Add(this.uriLabel);
            this.Controls.Add(this.uriTextBox);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.versionComboBox);
            this.Controls.Add(this.stdHeaderLabel);
            this.Controls.Add(this.stdNameComboBox);
            this.Controls.Add(this.stdValueTextBox);
            this.Controls.Add(this.stdAddButton);
            this.Controls.Add(this.stdUpdateButton);
            this.Controls.Add(this.stdRemoveButton);
            this.Controls.Add(this.stdHeaderListBox);
            this.Controls.Add(this.exHeaderLabel);
            this.Controls.Add(this.exNameTextBox);
            this.Controls.Add(this.exValueTextBox);
            this.Controls.Add(this.exAddButton);
            this.Controls.Add(this.exRemoveButton);
            this.Controls.Add(this.exHeaderListBox);
            this.Controls.Add(this.bodyLabel);
            this.Controls.Add(this.bodyTextBox);
            this.Controls.Add(this.requestLabel);
            this.Controls.Add(this.requestTextBox);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.responseLabel);
            this.Controls.Add(this.responseTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "HttpSender";
            this.Text = "HttpSender";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label methodLabel;
        internal System.Windows.Forms.ComboBox methodComboBox;
        private System.Windows.Forms.Label uriLabel;
        internal System.Windows.Forms.TextBox uriTextBox;
        private System.Windows.Forms.Label versionLabel;
        internal System.Windows.Forms.ComboBox versionComboBox;
        private System.Windows.Forms.Label stdHeaderLabel;
        internal System.Windows.Forms.ComboBox stdNameComboBox;
        internal System.Windows.Forms.TextBox stdValueTextBox;
        internal System.Windows.Forms.Button stdAddButton;
        internal System.Windows.Forms.Button stdUpdateButton;
        internal System.Windows.Forms.Button stdRemoveButton;
        internal System.Windows.Forms.ListBox stdHeaderListBox;
        private System.Windows.Forms.Label exHeaderLabel;
        internal System.Windows.Forms.TextBox exNameTextBox;
        internal System.Windows.Forms.TextBox exValueTextBox;
        internal System.Windows.Forms.Button exAddButton;
        internal System.Windows.Forms.Button exRemoveButton;
        internal System.Windows.Forms.ListBox exHeaderListBox;
        private System.Windows.Forms.Label bodyLabel;
        internal System.Windows.Forms.TextBox bodyTextBox;
        private System.Windows.Forms.Label requestLabel;
        internal System.Windows.Forms.TextBox requestTextBox;
        internal System.Windows.Forms.Button sendButton;
        private System.Windows.Forms.Label responseLabel;
        internal System.Windows.Forms.TextBox responseTextBox;
    }
}
