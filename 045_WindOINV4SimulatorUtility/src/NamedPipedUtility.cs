/*
 * Passes one block of bytes over a local named pipe. This side creates a single-instance,
 * message-mode server, blocks until a client connects, reads or writes once, and then disposes the
 * server. Because WaitForConnection blocks with no timeout, TerminatePipeSever can be called from
 * another thread: it connects to the same pipe name as a client and sends one byte, which lets a
 * waiting server finish. Errors in the read and write paths are logged, not rethrown.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Pipes;

namespace WindOINV4.SimulatorUtility
{
    public class NamedPipedUtility
    {
        /// <summary>
        /// The timeout in milliseconds that the self-connect waits for a server before giving up.
        /// </summary>
        private const int CONNECT_WAITING_TIME = 1000;

        /// <summary>
        /// Wakes a server that is blocked in WaitForConnection under this pipe name, so that its
        /// using block ends and the pipe closes.
        /// </summary>
        public static void TerminatePipeSever(string pipeServerName)
        {
            ConnectSelfToReleaseLock(pipeServerName);
        }

        /// <summary>
        /// The one-argument client constructor targets a pipe on the local machine. Every exception
        /// is swallowed, so when no server exists within 1000 ms the call simply returns.
        /// </summary>
        private static void ConnectSelfToReleaseLock(string pipeServerName)
        {
            try
            {
                using (NamedPipeClientStream client = new NamedPipeClientStream(pipeServerName))
                {
                    client.Connect(CONNECT_WAITING_TIME);
                    // Writing a single byte satisfies a server that is waiting in Read. A
                    // ReadMessageFromClient server woken this way returns a buffer that holds only
                    // zero bytes.
                    client.WriteByte(0);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 開啟 NamedPipeServer ， 並接收 Message 後即關閉 Server。
        /// </summary>
        /// <param name="pipeName"></param>
        /// <param name="message"></param>
        public static void ReadMessageFromClient(string pipeName, ref List<byte> message, int bufferSize)
        {
            try
            {
                // maxNumberOfServerInstances is 1, so a second server with the same name cannot be
                // created while this one is still open. bufferSize is used as both the in buffer
                // and the out buffer.
                using (NamedPipeServerStream server = new NamedPipeServerStream(pipeName,
                                                                                PipeDirection.InOut,
                                                                                1,
                                                                                PipeTransmissionMode.Message,
                                                                                PipeOptions.None,
                                                                                bufferSize,
                                                                                bufferSize))
                {
                    // Blocks with no timeout until a client connects. TerminatePipeSever is the
                    // way to release it.
                    server.WaitForConnection();

                    byte[] messageBuffer = new byte[bufferSize];
                    // One Read call takes at most bufferSize bytes of the message. The count it
                    // returns is not used.
                    server.Read(messageBuffer, 0, bufferSize);

                    // All bufferSize bytes are appended to the caller's list, which is not cleared
                    // first. Bytes past the received data stay zero. For example, a 10-byte
                    // message with bufferSize 64 adds 64 bytes.
                    message.AddRange(messageBuffer.ToList());
                }
            }
            catch(Exception ex)
            {
                // Failures such as a name clash, a broken pipe or a closed connection are only
                // logged. message keeps whatever it held before.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                                                             ex.StackTrace,
                                                             WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }

        /// <summary>
        /// 開啟 NamedPipeServer ， 並發送 Message 後即關閉 Server。
        /// </summary>
        /// <param name="pipeName"></param>
        /// <param name="message"></param>
        public static void WriteMessageToClient(string pipeName, List<byte> message, int bufferSize)
        {
            try
            {
                // Configured the same way as the read server, so a client must connect before
                // anything is written.
                using (NamedPipeServerStream server = new NamedPipeServerStream(pipeName,
                                                                                PipeDirection.InOut,
                                                                                1,
                                                                                PipeTransmissionMode.Message,
                                                                                PipeOptions.None,
                                                                                bufferSize,
                                                                                bufferSize))
                {
                    server.WaitForConnection();
                    // The whole list is written as one message in message mode, and the client
                    // reads it as one unit.
                    server.Write(message.ToArray(), 0, message.Count());
                    // The flush runs before the using block disposes the server, so the data is
                    // sent before the pipe closes.
                    server.Flush();
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message,
                                                             ex.StackTrace,
                                                             WindLDR.Globals.Enums.ErrorType.Exception));
            }
        }
    }
}
