/*
 * Holds the parts of an HTTP request being edited and turns them into request text. ReqLine, the
 * header classes and ReqBody each store one part, and the shared set of them lives in the static
 * fields of MyInstance. ReqMessage reads those shared objects, reformats the part named by a
 * KeyWordCollection string, and joins its cached parts into the request line, CRLF-separated
 * headers, a blank line and the body. Callers change a part through MyInstance first, then ask
 * ReqMessage to rebuild that part.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HttpSender
{
    /// <summary>
    /// Base for every request part; keyword holds the KeyWordCollection string naming the part, set
    /// by each subclass constructor.
    /// </summary>
    class Base
    {
        public string keyword = "";
    }

    class Header:Base
    {
        /// <summary>
        /// Protected so ExHeader can write the same dictionary; GetHeaders hands out this same
        /// object, so edits made through it change the stored headers.
        /// </summary>
        protected Dictionary<string, string> headers = new Dictionary<string, string>();
        public Header()
        {
            keyword = KeyWordCollection.requestHeader;
        }
        /// <summary>
        /// Dictionary.Add throws ArgumentException when the name is already present, so a duplicate
        /// name is rejected here.
        /// </summary>
        public void Add(string name, string value)
        {
            headers.Add(name, value);
        }
        public void Remove(string name)
        {
            headers.Remove(name);
        }
        /// <summary>
        /// Changes only names already present; an unknown name is ignored rather than added.
        /// </summary>
        public void Update(string name, string value)
        {
            if (headers.ContainsKey(name))
            {
                headers[name] = value;
            }
        }
        public Dictionary<string, string> GetHeaders()
        {
            return headers;
        }
    }

    class StdHeader : Header
    {
        public StdHeader()
        {
            keyword = KeyWordCollection.requestStdHeader;
        }
    }

    class ExHeader : Header
    {
        public ExHeader()
        {
            keyword = KeyWordCollection.requestExHeader;
        }
        /// <summary>
        /// Hides Header.Add with new instead of overriding it, so this overwrite-or-insert applies
        /// only when the call goes through an ExHeader-typed reference; through a Header reference
        /// the base Add runs and rejects duplicates.
        /// </summary>
        public new void Add(string name, string value)
        {
            if (headers.ContainsKey(name))
            {
                headers[name] = value;
            }
            else
            {
                headers.Add(name, value);
            }
        }
    }

    /// <summary>
    /// ReqMessage joins these three fields with single spaces, so "GET", "/" and "HTTP/1.1" become
    /// "GET / HTTP/1.1".
    /// </summary>
    class ReqLine : Base
    {
        private String method = "";
        private String reqURI = "";
        private String httpVersion = "";

        public ReqLine()
        {
            keyword = KeyWordCollection.requestLine;
        }
        public void SetMethod(String newMethod)
        {
            method = newMethod;
        }
        public void SetReqURI(String newReqURI) {
            reqURI = newReqURI;
        }
        public void SetHttpVersion(String newHttpVersion)
        {
            httpVersion = newHttpVersion;
        }
        public String GetMethod()
        {
            return method;
        }
        public String GetReqURI() {
            return reqURI;
        }
        public String GetHttpVersion()
        {
            return httpVersion;
        }
    }

    class ReqBody : Base
    {
        private String body = "";
        public ReqBody()
        {
            keyword = KeyWordCollection.requestBody;
        }
        public void SetRequestBody(String newBody)
        {
            body = newBody;
        }
        public String GetRequestBody() {
            return body;
        }
    }

    /// <summary>
    /// Create new Messages
    /// </summary>
    class ReqMessage
    {   
        /// <summary>
        /// Each string caches the last formatted form of one part and starts empty; a part not yet
        /// rebuilt adds an empty string to the message.
        /// </summary>
        private String requestMessage = "";
        private String requestLine = "";
        private String requestHeader = "";
        private String requestStdHeader = "";
        private String requestExHeader = "";
        private String requestBody = "";

        /// <summary>
        /// Refreshes only the cache named by keyword, then reassembles the whole message.
        /// Rebuilding the standard or extension half rejoins the header with the other half's older
        /// cache, while the requestHeader keyword refreshes both. An unknown keyword throws before
        /// any cache changes.
        /// </summary>
        public String GetNewRequestMessage(String keyword)
        {
            if (keyword.Equals(KeyWordCollection.requestLine))
            {
                requestLine = GetNewReqLineString();
            }
            else if (keyword.Equals(KeyWordCollection.requestHeader))
            {
                requestStdHeader = GetNewStdHeaderString();
                requestExHeader = GetNewExHeaderString();
                requestHeader = GetRequestHeader(requestStdHeader, requestExHeader);
            }
            else if (keyword.Equals(KeyWordCollection.requestStdHeader))
            {
                requestStdHeader = GetNewStdHeaderString();
                requestHeader = GetRequestHeader(requestStdHeader, requestExHeader);
            }
            else if (keyword.Equals(KeyWordCollection.requestExHeader))
            {
                requestExHeader = GetNewExHeaderString();
                requestHeader = GetRequestHeader(requestStdHeader, requestExHeader);
            }
            else if (keyword.Equals(KeyWordCollection.requestBody))
            {
                requestBody = GetNewMessageBodyString();
            }
            else
            {
                throw new Exception("Unknown keyword");
            }
            requestMessage = GetRequestMessage(requestLine, requestHeader, requestBody);
            return requestMessage;
        }

        private String GetNewReqLineString()
        {
            return MyInstance.requestLine.GetMethod() + " " + 
                MyInstance.requestLine.GetReqURI() + " " +
                MyInstance.requestLine.GetHttpVersion();
        }

        private String GetNewStdHeaderString() {
            return GetHeaderString(MyInstance.requestStdHeader.GetHeaders());
        }

        private String GetNewExHeaderString()
        {
            return GetHeaderString(MyInstance.requestExHeader.GetHeaders());
        }

        private String GetHeaderString(Dictionary<String, String> headers)
        {

            String headerStr = "";
            foreach (KeyValuePair<String, String> pair in headers)
            {
                if (headerStr.Equals(""))
                {
                    headerStr = pair.Key + ": " + pair.Value;
                }
                else
                {
                    headerStr = headerStr + "\r\n" + pair.Key + ": " + pair.Value;
                }
            }
            return headerStr;
        }

        private String GetNewMessageBodyString()
        {
            return MyInstance.requestBody.GetRequestBody();
        }

        /// <summary>
        /// With an empty header the request line is followed directly by the blank line; otherwise
        /// the order is line, CRLF, headers, CRLF, CRLF, body.
        /// </summary>
        private String GetRequestMessage(String reqLine, String reqHead, String reqBody)
        {
            if (reqHead.Equals(""))
            {
                return reqLine + "\r\n\r\n" + reqBody;
            }
            else
            {
                return reqLine + "\r\n" + 
                    reqHead + "\r\n\r\n" + 
                    reqBody;
            }
        }

        /// <summary>
        /// Standard headers come first, and the CRLF is added only when both halves are non-empty,
        /// so an empty half leaves no stray blank line that would end the header block early.
        /// </summary>
        private String GetRequestHeader(String stdHeader, String exHeader)
        {
            if (stdHeader.Equals("") && exHeader.Equals(""))
            {
                return "";
            }
            else if (stdHeader.Equals(""))
            {
                return exHeader;
            }
            else if (exHeader.Equals(""))
            {
                return stdHeader;
            }
            else
            {
                return stdHeader + "\r\n" + exHeader;
            }
        }
    }

    class KeyWordCollection
    {
        public static String requestLine = "Request Line";
        public static String requestHeader = "Request Header";
        public static String requestStdHeader = "Request Standard Header";
        public static String requestExHeader = "Request Extension Header";
        public static String requestBody = "Request Body";
    }

    /// <summary>
    /// Process-wide store of request parts; ReqMessage and SendMessage both read these same objects
    /// rather than receiving them as arguments.
    /// </summary>
    class MyInstance
    {
        public static ReqLine requestLine = new ReqLine();
        public static Header requestHeader = new Header();
        public static StdHeader requestStdHeader = new StdHeader();
        public static ExHeader requestExHeader = new ExHeader();
        public static ReqBody requestBody = new ReqBody();
    }
}
