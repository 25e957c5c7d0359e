/*
 * Checks whether a URL is reachable by requesting it and reading the first byte of the response
 * body. Success requires a body, and each failure reports its reason through the ref message. The
 * message is left untouched when the check succeeds.
 */
using System;
using System.Net;
using System.IO;

namespace LORMETO.Basic
{
    /// <summary>
    /// 网络操作帮助类
    /// </summary>
    public class LORMETONetHelper
    {
        /// <summary>
        /// Test whether the url can be open.
        /// </summary>
        /// <param name="url">the website url</param>
        /// <param name="message">some messages if any exception occurs.</param>
        /// <returns>return success or not.</returns>
        public static bool TestUrl(string url, ref string message)
        {
            bool result = false;
            if (string.IsNullOrEmpty(url))
            {
                message = "Url can not be null or empty.";
            }
            else
            {
                WebRequest request = null;
                WebResponse response = null;
                Stream stream = null;
                try
                {
                    request = WebRequest.Create(url);
                    response = request.GetResponse();
                    stream = response.GetResponseStream();

                    // ReadByte returns -1 at end of stream, so an empty body fails. Because the
                    // test is > 0, a first byte with value 0 is also reported as unreadable.
                    if (stream.CanRead && stream.ReadByte() > 0)
                        result = true;
                    else
                        message = "Can not read/load the web data of this url.";
                }
                catch (Exception ex)
                {
                    // Any exception is turned into a false result that carries its message. This
                    // includes the WebException that GetResponse throws for HTTP error statuses.
                    message = ex.Message;
                }
                finally
                {
                    // Cleanup runs on every path and releases the stream, then the response, then
                    // the request, each only if it was created.
                    if (stream != null)
                    {
                        stream.Close();
                        stream.Dispose();
                    }

                    if (response != null)
                    {
                        response.Close();
                    }

                    if (request != null)
                    { request.Abort(); }
                }
            }
            return result;
        }
    }
}
