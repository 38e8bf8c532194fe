/*
 * Sends the request held in MyInstance through HttpWebRequest and returns the response as text.
 * Send builds the request in a fixed order, line, headers, body, because the later steps use the
 * HttpWebRequest that the first one creates, and headers must be set before the body stream is
 * opened. The response comes back as a status line, the header block and the decoded body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.IO.Compression;

namespace HttpSender
{
    class SendMessage
    {
        HttpWebRequest request;
        HttpWebResponse response;

        private String method = "";
        private String uri = "";
        private String version = "";
        private Dictionary<String, String> stdHeaders;
        private Dictionary<String, String> exHeaders;
        private String body = "";

        /// <summary>
        /// The request-line strings and the body are captured now, so later edits to them are not
        /// seen by Send; the header dictionaries are the live objects from MyInstance, so header
        /// edits made before Send are used.
        /// </summary>
        public SendMessage()
        {
            method = MyInstance.requestLine.GetMethod();
            uri = MyInstance.requestLine.GetReqURI();
            version = MyInstance.requestLine.GetHttpVersion();
            stdHeaders = MyInstance.requestStdHeader.GetHeaders();
            exHeaders = MyInstance.requestExHeader.GetHeaders();
            body = MyInstance.requestBody.GetRequestBody();
        }

        /// <summary>
        /// Send method
        /// </summary>
        public String Send()
        {
            InitRequestLine();
            InitRequestHeaders();
            InitRequestBody();
            // GetResponse throws WebException for error statuses such as 404 as well as for
            // network failures, so in those cases Send throws instead of returning text.
            response = (HttpWebResponse)request.GetResponse();
            return GetResponseMessage();
        }

        /// <summary>
        /// The status line reads like "1.1 OK OK": protocol version, then the StatusCode enum name,
        /// then the server's description. The response is closed only after the body has been read.
        /// </summary>
        private String GetResponseMessage()
        {
            String responseLine = "" + response.ProtocolVersion 
                + " " + response.StatusCode + " " + response.StatusDescription;
            String responseHeader = response.Headers.ToString();
            String body = GetStreamReader().ReadToEnd();
            response.Close();
            return responseLine + "\r\n"
                                + responseHeader + "\r\n"
                                + body;
        }

        /// <summary>
        /// Chooses the reader in layers: gzip decompression when the content encoding is gzip,
        /// UTF-8 by default, the declared charset when Content-Type carries one, then a reader
        /// chosen by the Content-Encoding header value. Any exception inside the try is caught, and
        /// the last reader assigned is returned. For a gzip response, "gzip" matches none of the
        /// listed names, so the throw is caught and the reader over the decompressing stream is
        /// kept.
        /// </summary>
        private StreamReader GetStreamReader()
        {
            Stream responseStream = response.GetResponseStream();
            if (response.ContentEncoding.ToLower().Equals("gzip"))
            {
                responseStream = new GZipStream(responseStream, CompressionMode.Decompress);
            }
            StreamReader stm = new StreamReader(responseStream, Encoding.UTF8);
            try
            {
                if (response.ContentType.ToLower().Contains("charset="))
                {
                    stm = new StreamReader(responseStream, Encoding.GetEncoding(response.CharacterSet));
                }
                String encoding = response.Headers["Content-Encoding"];
                // A value of utf8 keeps the reader from the charset step; the value is lowercased
                // first, so the names are matched without regard to case.
                if (!encoding.ToLower().Equals("utf8")) {
                    if (encoding.ToLower().Equals("utf7"))
                    {
                        stm = new StreamReader(response.GetResponseStream(), Encoding.UTF7);
                    }
                    else if (encoding.ToLower().Equals("utf32"))
                    {
                        stm = new StreamReader(response.GetResponseStream(), Encoding.UTF32);
                    }
                    else if (encoding.ToLower().Equals("ascii"))
                    {
                        stm = new StreamReader(response.GetResponseStream(), Encoding.ASCII);
                    }
                    else if (encoding.ToLower().Equals("unicode"))
                    {
                        stm = new StreamReader(response.GetResponseStream(), Encoding.Unicode);
                    }
                    else if (encoding.ToLower().Equals("bigendianunicode"))
                    {
                        stm = new StreamReader(response.GetResponseStream(), Encoding.BigEndianUnicode);
                    }
                    else
                    {
                        throw new Exception("Context-Encoding unknown!");
                    }
                }
            }
            catch (Exception) {}
            return stm;
        }

        /// <summary>
        /// Init requestLine 
        /// </summary>
        public void InitRequestLine()
        {
            request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Timeout = 50000;
            if (version.Equals("HTTP/1.0"))
            {
                request.ProtocolVersion = HttpVersion.Version10;
            }
            else if (version.Equals("HTTP/1.1"))
            {
                request.ProtocolVersion = HttpVersion.Version11;
            }
            else
            {
                throw new Exception("Unknown Http-Version");
            }
        }

        /// <summary>
        /// Init headers
        /// </summary>
        public void InitRequestHeaders()
        {
            InitRequestStdHeaders();
            InitRequestExHeaders();
        }

        private void InitRequestStdHeaders()
        {
            // Headers that HttpWebRequest controls through properties are sent to those
            // properties, because Headers.Add throws for such restricted names. Date and Host are
            // skipped, which leaves them to the framework; every other name goes to Headers.Add.
            foreach (KeyValuePair<String, String> pair in stdHeaders)
            {
                switch (pair.Key)
                {
                    case "Connection":
                        // Only close or keep-alive, in any case, are accepted and mapped to
                        // KeepAlive; any other value throws.
                        if (pair.Value.ToLower().Equals("close"))
                        {
                            request.KeepAlive = false;
                        }
                        else if (pair.Value.ToLower().Equals("keep-alive"))
                        {
                            request.KeepAlive = true;
                        }
                        else
                        {
                            throw new Exception("Header Error : Connection value exception.");
                        }
                        break;
                    case "Transfer-Encoding":
                        request.TransferEncoding = pair.Value;
                        break;
                    case "Accept":
                        request.Accept = pair.Value;
                        break;
                    case "Expect":
                        request.Expect = pair.Value;
                        break;
                    case "If-Modified-Since":
                        // Expects numeric year-month-day, a space, then hour:minute:second. A
                        // value missing either part throws IndexOutOfRangeException, and a
                        // non-numeric field throws FormatException.
                        int dateYear = Convert.ToInt32(pair.Value.Split(' ')[0].Split('-')[0]);
                        int dateMonth = Convert.ToInt32(pair.Value.Split(' ')[0].Split('-')[1]);
                        int dateDay = Convert.ToInt32(pair.Value.Split(' ')[0].Split('-')[2]);
                        int dateHour = Convert.ToInt32(pair.Value.Split(' ')[1].Split(':')[0]);
                        int dateMin = Convert.ToInt32(pair.Value.Split(' ')[1].Split(':')[1]);
                        int dateSec = Convert.ToInt32(pair.Value.Split(' ')[1].Split(':')[2]);
                        request.IfModifiedSince = new DateTime(dateYear, dateMonth, dateDay, dateHour, dateMin, dateSec);
                        break;
                    case "Range":
                        // For "bytes=100-200", trimming trailing dashes leaves "100-200", which
                        // still holds a dash, so AddRange("bytes", 100, 200) is called. For
                        // "bytes=100-" the trim leaves "100", so AddRange("bytes", 100) asks for
                        // everything from byte 100 on.
                        String unit = pair.Value.Split('=')[0];
                        if (pair.Value.Split('=')[1].TrimEnd('-').Contains("-"))
                        {
                            int rangeFrom = Convert.ToInt32(pair.Value.Split('=')[1].Split('-')[0]);
                            int rangeTo = Convert.ToInt32(pair.Value.Split('=')[1].Split('-')[1]);
                            request.AddRange(unit, rangeFrom, rangeTo);
                        }
                        else
                        {
                            int rangeFrom = Convert.ToInt32(pair.Value.Split('=')[1].TrimEnd('-'));
                            request.AddRange(unit, rangeFrom);
                        }
                        break;
                    case "Referer":
                        request.Referer = pair.Value;
                        break;
                    case "User-Agent":
                        request.UserAgent = pair.Value;
                        break;
                    case "Content-Length":
                        request.ContentLength = Convert.ToInt32(pair.Value);
                        break;
                    case "Content-Type":
                        request.ContentType = pair.Value;
                        break;
                    case "Date":
                        //default is current time
                        break;
                    case "Host":
                        break;
                    default:
                        request.Headers.Add(pair.Key, pair.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Every extension header goes straight to Headers.Add, without being sent to properties,
        /// so restricted names such as Accept make it throw.
        /// </summary>
        private void InitRequestExHeaders()
        {
            foreach (KeyValuePair<String, String> pair in exHeaders)
            {
                request.Headers.Add(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// Init body
        /// </summary>
        public void InitRequestBody()
        {
            if (!body.Equals("") && !body.Equals(null))
            {
                byte[] encodedBody;
                if (stdHeaders.ContainsKey("Content-Encoding"))
                {
                    if (stdHeaders["Content-Encoding"].ToLower().Equals("utf8"))
                    {
                        encodedBody = Encoding.UTF8.GetBytes(body);
                    }
                    else if (stdHeaders["Content-Encoding"].ToLower().Equals("utf7"))
                    {
                        encodedBody = Encoding.UTF7.GetBytes(body);  
                    }
                    else if (stdHeaders["Content-Encoding"].ToLower().Equals("utf32"))
                    {
                        encodedBody = Encoding.UTF32.GetBytes(body);
                    }
                    else if (stdHeaders["Content-Encoding"].ToLower().Equals("ascii"))
                    {
                        encodedBody = Encoding.ASCII.GetBytes(body);
                    }
                    else if (stdHeaders["Content-Encoding"].ToLower().Equals("unicode"))
                    {
                        encodedBody = Encoding.Unicode.GetBytes(body);
                    }
                    else if (stdHeaders["Content-Encoding"].ToLower().Equals("bigendianunicode"))
                    {
                        encodedBody = Encoding.BigEndianUnicode.GetBytes(body);
                    }
                    else
                    {
                        throw new Exception("Context-Encoding unknown!");
                    }
                }
                else
                {
                    encodedBody = Encoding.UTF8.GetBytes(body);
                }
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(encodedBody, 0, encodedBody.Length);
                requestStream.Close();
            }
        }
    }
}
