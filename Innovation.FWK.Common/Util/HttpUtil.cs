/*
 * Sends HTTP requests using settings held in static fields: a shared cookie container, a per-host
 * connection limit, and Accept, User-Agent and Content-Type values. SendRequest builds the request
 * from those fields, writes optional form data, and sorts an OK response by content type:
 * JavaScript bodies are decoded into a string, and anything else is saved to a temporary file
 * whose path is returned. Failures are printed to the console and reported as InternalServerError
 * rather than thrown. The Initialize and Reset methods replace shared state, so they affect every
 * later request from any caller.
 */
using System;
using System.Net;
using System.Text;
using System.IO;

using Innovation.FWK.Common.CoreType;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    public static class HttpUtil
    {
        /// <summary>
        /// Shared by all requests, so cookies from one response are sent on later requests to
        /// matching hosts; GetCookieValue reads this same container.
        /// </summary>
        private static CookieContainer __cookies = new CookieContainer();

        private static int __connectionLimit = 50;

        private static string __accept = "application/x-ms-application, image/jpeg, application/xaml+xml, image/gif, image/pjpeg, application/x-ms-xbap, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";
        private static string __userAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0)";
        private static string __contentType = "application/x-www-form-urlencoded";

        /// <summary>
        /// Init http utility when not use cookies
        /// </summary>
        /// <param name="connectionLimit">most connections open at once to one host</param>
        /// <param name="accept">client accepted format</param>
        /// <param name="userAgent">client type</param>
        /// <param name="contentType">content type</param>
        public static void InitializeUtil(int connectionLimit, string accept, string userAgent, string contentType)
        {
            // Cookies are cleared too, so calling this after InitializeCookie discards the
            // container supplied there.
            __cookies = new CookieContainer();
            
            __connectionLimit = connectionLimit;
            __accept = accept;
            __userAgent = userAgent;
            __contentType = contentType;
        }

        /// <summary>
        /// The caller's container is used directly, so later requests read and add cookies in that
        /// same object.
        /// </summary>
        public static void InitializeCookie(CookieContainer cookies)
        {
            __cookies = cookies;
        }

        public static void ResetCookie()
        {
            __cookies = new CookieContainer();
        }

        public static HttpRequestResult SendRequest(string method, string url, Encoding encoding, string args = null)
        {
            HttpRequestResult result = new HttpRequestResult();

            HttpWebRequest request = null;
            HttpWebResponse response = null;

            Stream requestStream = null;
            Stream responseStream = null;

            BinaryReader binaryReader = null;
            StreamReader streamReader = null;
            FileStream fileStream = null;
            try
            {
                Print("SendRequest: {0}", url);

                // Set request
                request = (HttpWebRequest)WebRequest.Create(url);
                {
                    request.Method = method;
                    // The Referer header is always the request's own URL.
                    request.Referer = url;
                    request.CookieContainer = __cookies;
                    // ServicePoint settings apply to all requests to that host, so the most recent
                    // limit governs them.
                    request.ServicePoint.ConnectionLimit = __connectionLimit;
                    request.Accept = __accept;
                    request.UserAgent = __userAgent;
                    
                    // Allows 5 seconds for each read or write on the request and response streams;
                    // the overall Timeout keeps its default.
                    request.ReadWriteTimeout = 1000 * 5;

                    // Only POST gets the configured Content-Type; a body sent with any other
                    // method gets no Content-Type here.
                    if (method == "POST") { request.ContentType = __contentType; }
                }

                //..............................................................
                // Write data into request buffer
                //..............................................................
                if (args != null && args.Length > 0)
                {
                    Print("\tdata: {0}", args);

                    // The body is encoded with Encoding.Default; the encoding parameter is used
                    // only to decode a JavaScript response.
                    byte[] data = Encoding.Default.GetBytes(args);
                    request.ContentLength = data.Length;
                    requestStream = request.GetRequestStream();

                    requestStream.Write(data, 0, data.Length);
                }

                response = (HttpWebResponse)request.GetResponse();
                result.StatusCode = response.StatusCode; Print("RecieveResponse: {0}", result.StatusCode);

                // Other success codes such as 204 leave only StatusCode set; error statuses make
                // GetResponse throw a WebException, which the catch block reports.
                if (result.StatusCode == HttpStatusCode.OK)
                {
                    //..............................................................
                    // Once recieved
                    // 1. if data is text, return it's value
                    // 2. if data is not text, then we write it's value into a temporary file
                    //..............................................................
                    result.ContentType = response.ContentType; Print("\tContentType: {0}", result.ContentType);
                    responseStream = response.GetResponseStream();
                    if (result.ContentType.Contains("application/x-javascript")
                        || result.ContentType.Contains("application/javascript"))
                    {
                        // Response cookies are added to the shared container explicitly only on
                        // this branch.
                        __cookies.Add(response.Cookies);

                        // For "application/javascript; charset=utf-8" the second part, "
                        // charset=utf-8", split on '=' yields "utf-8", which replaces the encoding
                        // passed in; with no parameter the passed encoding is kept.
                        string[] parts = result.ContentType.Trim(' ').Split(';');
                        if (parts.Length > 1) { encoding = Encoding.GetEncoding(parts[1].Split('=')[1]); }
                        streamReader = new StreamReader(responseStream, encoding);

                        // A random id keys a MeasureUtil timer around ReadToEnd so its cost in
                        // milliseconds can be printed.
                        int id = new Random().Next(1, 999999999); MeasureUtil.Begin(id);
                        Console.WriteLine("SendRequest streamReader.ReadToEnd:");
                        result.Data = streamReader.ReadToEnd();
                        Console.WriteLine("cost: {0}ms", MeasureUtil.End(id));
                    }
                    else
                    {
                        // Other bodies go to Cache/<guid>.tmp under the application base
                        // directory, which is created if missing.
                        string cachePath = PathUtil.GenerateAbsPath("Cache"); PathUtil.PrepareDirectory(cachePath);
                        string fileName = string.Format("{0}/{1}.tmp", cachePath, Guid.NewGuid().ToString("D"));

                        int length = (int)response.ContentLength;
                        // With no Content-Length header ContentLength is -1, so for that or an
                        // empty body no file is written and Data stays unset.
                        if (length > 0)
                        {
                            binaryReader = new BinaryReader(responseStream);
                            fileStream = new FileStream(fileName, FileMode.Create);
                            fileStream.Write(binaryReader.ReadBytes(length), 0, length);
                            fileStream.Flush();
                            result.Data = fileName; Print("\tFileName: {0}", result.Data);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);

                // Any exception, including a WebException carrying an HTTP error status, is
                // reported as InternalServerError; the server's status code is not kept.
                result.StatusCode = HttpStatusCode.InternalServerError;
            }
            finally
            {
                // Readers are closed before the streams they wrap, and the response and request
                // last, through the reflective GCUtil.Close.
                GCUtil.CloseStream(fileStream);
                GCUtil.CloseStream(binaryReader);
                GCUtil.CloseStream(streamReader);
                GCUtil.CloseStream(responseStream);
                GCUtil.CloseStream(requestStream);

                GCUtil.Close(response); GCUtil.Close(request);
            }

            return result;
        }

        public static HttpRequestResult SendRequest(string method, string url, string args = null)
        {
            // Response decoding defaults to UTF-8, though a charset in a JavaScript Content-Type
            // still replaces it.
            return SendRequest(method, url, Encoding.GetEncoding("UTF-8"), args);
        }

        public static string GetCookieValue(Uri uri, string cookieName)
        {
            string value = null;

            // GetCookies returns only cookies whose domain and path match uri; the first cookie
            // with the given name wins, and null means none matched.
            CookieCollection cookies = __cookies.GetCookies(uri);
            foreach (Cookie cookie in cookies)
            {
                if (cookie.Name == cookieName) { value = cookie.Value; break; }
            }

            return value;
        }

        #region Debug
        private static void Print(string format, params object[] args)
        {
            // Two inserts at index 0 put the time of day, to six decimal places of a second, ahead
            // of the "@HttpUtil# " prefix before args are formatted in.
            format = format.Insert(0, "@HttpUtil# ");
            format = format.Insert(0, DateTime.Now.ToString("HH:mm:ss.ffffff"));
            Console.WriteLine(format, args);
        }
        #endregion

    }


}
