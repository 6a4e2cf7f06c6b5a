using System.Net.Sockets;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// <para>Description: This is a "util for manipulating the socket" 
    /// implements operation of socket.</para>
    /// </summary>
    public class SocketUtil
    {
        /// <summary>
        /// The socket is expected to send data withing the required 
        /// length. Otherwise, thread will be blocked.
        /// </summary>
        /// <param name="socket">The socket created.</param>
        /// <param name="length">The length of the data.</param>
        /// <returns></returns>
        public static byte[] ReceiveData(Socket socket, int length)
        {
            return ReceiveData(socket, length, true);
        }

        /// <summary>
        /// Socket通信时，异常情况下，会发生请求数据据比规定的数据短的情况。
        /// 即使是没事的情况下，也有可能发生。于是才有的这种方式，循环读取。
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="length"></param>
        /// <param name="isCareLength">是否长度需要相同，如果为true，表示接收的数据长度与指定长度可以小于，但一定不能大于。</param>
        /// <returns></returns>
        public static byte[] ReceiveData(Socket socket, int length, bool isCareLength)
        {
            int fullReceivedCount = 0;

            int receivedCount = 0;

            // The result buffer is always allocated at the full length. When isCareLength is
            // false, unfilled trailing bytes stay zero.
            byte[] result = new byte[length];

            do
            {
                // Each read is sized to the bytes still missing, so a Receive never takes more
                // than length in total. Anything beyond is left on the socket for the next call.
                byte[] data = new byte[length - fullReceivedCount];

                // Receive blocks until data arrives and returns 0 only when the peer has closed
                // the connection.
                int readCount = socket.Receive(data);

                if (readCount != 0)
                {
                    fullReceivedCount += readCount;

                    for (int i = receivedCount; i < fullReceivedCount; i++)
                    {
                        result[i] = data[i - receivedCount];
                    }

                    receivedCount = fullReceivedCount;

                    // With isCareLength false, the first non-empty read is returned even if it is
                    // shorter than length.
                    if (!isCareLength)
                    {
                        break;
                    }
                }
                else
                {
                    if (fullReceivedCount != length)
                    {
                        Log.WriteLine(LogSeverityType.WARN, Consts.LOG_TAG.FRAMEWORK, "Socket Receive Data's length is 0!");
                        // When the connection closes before length bytes arrive, the bytes already
                        // received are discarded and an empty array is returned.
                        return new byte[0];
                    }
                }
            } while (fullReceivedCount != length);

            return result;
        }

        /// <summary>
        /// Sends the data.
        /// </summary>
        /// <param name="socket">The socket.</param>
        /// <param name="data">The send data.</param>
        public static void SendData(Socket socket, string data)
        {
            // Sent as UTF-8 with no length prefix or terminator, so the receiver must know the
            // byte count in advance.
            byte[] sendBytes = StringUtil.StringToBytes(data);

            socket.Send(sendBytes, sendBytes.Length, SocketFlags.None);
        }
    }
}
