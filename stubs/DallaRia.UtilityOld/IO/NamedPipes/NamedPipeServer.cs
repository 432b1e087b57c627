// Stand-in for the DallaRia utility library's named pipe server, on System.IO.Pipes.
using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace DallaRia.UtilityOld.IO.NamedPipes
{
    /// <summary>
    /// Receives texts sent by NamedPipeClient, one per connection, one client after another, on a
    /// background thread.
    /// </summary>
    public class NamedPipeServer : IDisposable
    {
        private readonly object gate = new object();
        private readonly string pipeName;
        private NamedPipeServerStream stream;
        private bool disposed;

        /// <summary>
        /// Only keeps the name; nothing listens until Start.
        /// </summary>
        public NamedPipeServer(string pipeName)
        {
            this.pipeName = pipeName;
        }

        /// <summary>
        /// Raised on the listening thread with each text received.
        /// </summary>
        public event EventHandler<NamedPipeDataEventArgs> DataReceived;

        public void Start()
        {
            new Thread(Listen) { IsBackground = true, Name = "NamedPipeServer " + pipeName }.Start();
        }

        public void Dispose()
        {
            lock (gate)
            {
                disposed = true;
                stream?.Dispose();
            }
        }

        private void Listen()
        {
            for (var pipe = CreatePipe(); pipe != null;)
            {
                NamedPipeServerStream next = null;
                string text = null;
                try
                {
                    pipe.WaitForConnection();

                    // The next pipe already listens while this client is read, so clients that
                    // arrive meanwhile wait for it instead of being dropped.
                    next = CreatePipe();
                    text = new StreamReader(pipe, Encoding.UTF8).ReadToEnd();
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                {
                    // Dispose closed the pipe, or the client broke off.
                }

                pipe.Dispose();
                pipe = next ?? CreatePipe();
                if (text != null)
                {
                    DataReceived?.Invoke(this, new NamedPipeDataEventArgs(text));
                }
            }
        }

        /// <summary>
        /// A new listening pipe, or null once disposed.
        /// </summary>
        private NamedPipeServerStream CreatePipe()
        {
            lock (gate)
            {
                return stream = disposed ? null : new NamedPipeServerStream(pipeName, PipeDirection.In, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            }
        }

        public class NamedPipeDataEventArgs : EventArgs
        {
            public NamedPipeDataEventArgs(string text)
            {
                Text = text;
            }

            public string Text { get; }
        }
    }
}
