/*
 * Runs a small local HTTP server for the tests. It records the method, headers and body of the
 * last request and answers with settings the test can change between sends. The public fields are
 * written by the test thread and read by the serving thread, so a change takes effect on the next
 * request.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace HttpSender.Tests
{
    /// <summary>
    /// HttpListener on 127.0.0.1: keeps what the last request brought, answers with Answer
    /// </summary>
    class Server : IDisposable
    {
        private HttpListener listener = new HttpListener();
        public String Uri;
        public String Method;
        public NameValueCollection Headers;
        public byte[] Body;
        public int Status = 200;
        public String ContentEncoding;
        public String ContentType;
        public Encoding AnswerEncoding = Encoding.UTF8;
        public String Answer = "pong";

        public Server()
        {
            // Binding to port 0 makes the system pick a free port; that port is then given to the
            // HttpListener.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Uri = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            listener.Prefixes.Add(Uri);
            listener.Start();
            // A background thread does not keep the test process alive after the tests finish.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    // Once Dispose closes the listener, GetContext throws, which ends the loop and
                    // the thread.
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                Method = context.Request.HttpMethod;
                Headers = context.Request.Headers;
                MemoryStream body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                Body = body.ToArray();
                context.Response.StatusCode = Status;
                if (ContentEncoding != null)
                {
                    context.Response.AddHeader("Content-Encoding", ContentEncoding);
                }
                byte[] answer = AnswerEncoding.GetBytes(Answer);
                if (ContentEncoding == "gzip")
                {
                    MemoryStream zipped = new MemoryStream();
                    // The GZipStream must be disposed before ToArray so that all compressed data
                    // has been written to the buffer.
                    using (GZipStream zip = new GZipStream(zipped, CompressionMode.Compress))
                    {
                        zip.Write(answer, 0, answer.Length);
                    }
                    answer = zipped.ToArray();
                }
                context.Response.ContentType = ContentType;
                // The length is set before the write because it goes out in the response headers,
                // which are sent before the body.
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
