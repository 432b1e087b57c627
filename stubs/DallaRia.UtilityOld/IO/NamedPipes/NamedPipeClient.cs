// Stand-in for the DallaRia utility library's named pipe client, on System.IO.Pipes.
using System;
using System.IO.Pipes;
using System.Text;

namespace DallaRia.UtilityOld.IO.NamedPipes
{
    /// <summary>
    /// Sends one text to a NamedPipeServer of the same pipe name.
    /// </summary>
    public class NamedPipeClient : IDisposable
    {
        private readonly NamedPipeClientStream stream;

        public NamedPipeClient(string pipeName)
        {
            stream = new NamedPipeClientStream(".", pipeName, PipeDirection.Out);
        }

        /// <summary>
        /// Throws TimeoutException when no server accepts the connection within the timeout.
        /// </summary>
        public void Send(string text, TimeSpan timeout)
        {
            stream.Connect((int)timeout.TotalMilliseconds);
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        public void Dispose()
        {
            stream.Dispose();
        }
    }
}
