/*
 * Moves files between a local path and an FTP server, copying them in fixed-size chunks and
 * reporting running byte counts to optional progress callbacks. Every transfer builds its request
 * through CreateRequest, copies data in a read/write loop, and turns any exception into an error
 * code from Consts.ERROR_CODE after logging it through Log. Streams and responses are released in
 * finally blocks through GCUtil, so cleanup runs whether the copy succeeded or failed. When an
 * initialize callback is supplied, a download first sends a separate size request to learn the
 * total to report.
 */
using System;
using System.IO;
using System.Net;

using Innovation.FWK.Common.CoreType;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    public class FtpUtil
    {
        /// <summary>
        /// Bytes per read/write in every copy loop; a 10,000-byte file moves as reads of 4096,
        /// 4096, 1808 and then 0.
        /// </summary>
        private const int BUFFER_LENGTH = 4096;

        #region Upload File
        public static int UploadFile(string uri,
            string userName, string password, 
            string remoteDirName, string remoteFileName, string localFileName,
            Action<int> initializeProgressProcedure, Action<int> updateProgressProcedure)
        {
            int result = Consts.ERROR_CODE.TF_DEFAULT;
            FtpWebRequest request = null;
            Stream reader = null; Stream writer = null;
            try
            {
                uri = string.Format("ftp://{0}/{1}/{2}", uri, remoteDirName, remoteFileName);
                FileInfo file = new FileInfo(localFileName);

                request = CreateRequest(uri, WebRequestMethods.Ftp.UploadFile, userName, password);
                // ContentLength is taken from the local file before the request stream is opened,
                // and the initialize callback receives the same size narrowed to int.
                request.ContentLength = file.Length;
                if (initializeProgressProcedure != null) { initializeProgressProcedure((int)file.Length); }

                reader = file.OpenRead();
                writer = request.GetRequestStream();
                byte[] buffer = new byte[BUFFER_LENGTH]; int size = 0; int intProgress = 0;
                do
                {
                    // Read returns 0 at end of file; that zero-length chunk is still written and
                    // reported before the loop test ends it, so the update callback runs at least
                    // once, with 0 for an empty file.
                    size = reader.Read(buffer, 0, BUFFER_LENGTH);
                    writer.Write(buffer, 0, size);
                    intProgress += size;
                    if (updateProgressProcedure != null) { updateProgressProcedure(intProgress); }
                }
                while (size > 0);
                // Success is recorded only after Flush; an exception thrown by a progress callback
                // is caught below and also counts as an upload failure.
                writer.Flush(); result = Consts.ERROR_CODE.TF_SUCCESS;
            }
            catch (Exception ex)
            {
                result = Consts.ERROR_CODE.TF_UPLOAD_FAILURE; Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, ex);
            }
            finally
            {
                GCUtil.CloseStream(writer);
                GCUtil.CloseStream(reader);
            }
            return result;
        }

        /// <summary>
        /// Same copy as the overload above, but the server and login are fixed inside the method
        /// and a wwwroot segment is inserted before the directory.
        /// </summary>
        public static int UploadFile(string remoteDirName, string remoteFileName, string localFileName,
            Action<int> initializeProgressProcedure, Action<int> updateProgressProcedure)
        {
            int result = Consts.ERROR_CODE.TF_DEFAULT;
            FtpWebRequest request = null;
            Stream reader = null; Stream writer = null;
            try
            {
                string uri = "ftp.files.example";

                string userName = "ftpuser";
                string password = "<ftp-password>";

                uri = string.Format("ftp://{0}/wwwroot/{1}/{2}", uri, remoteDirName, remoteFileName);
                FileInfo file = new FileInfo(localFileName);

                request = CreateRequest(uri, WebRequestMethods.Ftp.UploadFile, userName, password);
                request.ContentLength = file.Length;
                if (initializeProgressProcedure != null) { initializeProgressProcedure((int)file.Length); }

                reader = file.OpenRead();
                writer = request.GetRequestStream();
                byte[] buffer = new byte[BUFFER_LENGTH]; int size = 0; int intProgress = 0;
                do
                {
                    size = reader.Read(buffer, 0, BUFFER_LENGTH); 
                    writer.Write(buffer, 0, size);
                    intProgress += size;
                    if (updateProgressProcedure != null) { updateProgressProcedure(intProgress); }
                }
                while (size > 0);
                writer.Flush(); result = Consts.ERROR_CODE.TF_SUCCESS;
            }
            catch (Exception ex)
            {
                result = Consts.ERROR_CODE.TF_UPLOAD_FAILURE; Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, ex);
            }
            finally
            {
                GCUtil.CloseStream(writer);
                GCUtil.CloseStream(reader);
            }
            return result;
        }

        /// <summary>
        /// Upload a local file to the default server
        /// </summary>
        /// <param name="remoteDirName">remote directory</param>
        /// <param name="remoteFileName">remote file name</param>
        /// <param name="localFileName">filename contained full path</param>
        /// <returns></returns>
        public static int UploadFile(string remoteDirName, string remoteFileName, string localFileName)
        {
            // Both callbacks are null, and the copy loop checks each for null before calling it.
            return UploadFile(remoteDirName, remoteFileName, localFileName, null, null);
        }
        #endregion


        #region Download File
        /// <summary>
        /// For dowload, we first need to get the file size, and then calculate the percent of the downloading
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static int GetFileSize(string uri, string userName, string password)
        {
            // The result is either the size the server reports, narrowed to int, or
            // TF_GET_FILE_SIZE_FAILURE if creating the request or getting the response throws.
            int size = -1;

            FtpWebRequest request = null;
            FtpWebResponse response = null;
            try
            {
                request = CreateRequest(uri, WebRequestMethods.Ftp.GetFileSize, userName, password);
                response = (FtpWebResponse)request.GetResponse();

                size = (int)response.ContentLength;
            }
            catch (Exception ex)
            {
                size = Consts.ERROR_CODE.TF_GET_FILE_SIZE_FAILURE; Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, ex);
            }
            finally
            {
                // GCUtil.Close calls whichever of Close, Dispose and Abort the response exposes.
                GCUtil.Close(response);
            }
            return size;
        }

        /// <summary>
        /// Download a file
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="fileName">absolute filename</param>
        public static int DownloadFile(string uri, 
            string userName, string password, string fileName, 
            Action<int> initializeProgressProcedure, Action<int> updateProgressProcedure)
        {
            // Returns TF_SUCCESS or TF_DOWNLOAD_FAILURE; fileName is opened only after the server
            // has answered the download request, so an early failure leaves any existing local
            // file untouched.
            int result = Consts.ERROR_CODE.TF_DEFAULT;
            FtpWebRequest request = null;
            FtpWebResponse response = null;
            Stream reader = null; Stream writer = null;
            try
            {
                // GetFileSize catches its own errors, so if the size request fails the callback
                // receives TF_GET_FILE_SIZE_FAILURE instead of a size and the download still goes
                // ahead.
                if (initializeProgressProcedure != null) { initializeProgressProcedure(GetFileSize(uri, userName, password)); }

                request = CreateRequest(uri, WebRequestMethods.Ftp.DownloadFile, userName, password);
                response = (FtpWebResponse)request.GetResponse();

                reader = response.GetResponseStream();
                // FileMode.Create truncates an existing file at this path or creates a new one.
                writer = new FileStream(fileName, FileMode.Create);
                byte[] buffer = new byte[BUFFER_LENGTH]; int size = 0; int intProgress = 0;
                do
                {
                    // Same chunk loop as the uploads: the final zero-length read is written and
                    // reported before the loop ends.
                    size = reader.Read(buffer, 0, BUFFER_LENGTH);
                    writer.Write(buffer, 0, size); 
                    intProgress += size;
                    if (updateProgressProcedure != null) { updateProgressProcedure(intProgress); }
                }
                while (size > 0);
                writer.Flush(); result = Consts.ERROR_CODE.TF_SUCCESS;
            }
            catch (Exception ex)
            {
                result = Consts.ERROR_CODE.TF_DOWNLOAD_FAILURE; Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, ex);
            }
            finally
            {
                // Both streams are closed before GCUtil releases the response they were obtained
                // from.
                GCUtil.CloseStream(reader);
                GCUtil.CloseStream(writer);
                GCUtil.Close(response);
            }
            return result;
        }

        public static int DownloadFile(string uri, string userName, string password, string fileName)
        {
            // With both callbacks null, no separate size request is sent.
            return DownloadFile(uri, userName, password, fileName, null, null);
        }
        #endregion


        /// <summary>
        /// Builds every FTP request in this class: KeepAlive false closes the control connection
        /// once the request completes, and UseBinary transfers file bytes unchanged rather than in
        /// text mode.
        /// </summary>
        private static FtpWebRequest CreateRequest(string uri, string method, string userName, string password)
        {
            // new Uri throws on a malformed address, which each caller's catch block turns into
            // its failure code.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(uri));
            
            request.Credentials = new NetworkCredential(userName, password);
            request.Method = method;
            request.KeepAlive = false;
            request.UseBinary = true;

            return request;
        }
    }
}
