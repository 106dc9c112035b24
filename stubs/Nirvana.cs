// Stand-in for the Nirvana client library: ids arrive one a line over TCP.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Nirvana
{
    public record Message(string Id);

    public record MessageEventArgs(Message Message);

    public class DataGroups
    {
        public bool Enable { get; set; }
        public event Action<object, MessageEventArgs> MessageReceived;

        internal void Read(object session, TextReader reader)
        {
            for (string id; (id = reader.ReadLine()) != null; )
            {
                if (Enable)
                {
                    MessageReceived?.Invoke(session, new MessageEventArgs(new Message(id)));
                }
            }
        }
    }

    public class Session(string url) : IDisposable
    {
        private TcpClient client;

        public DataGroups DataGroups { get; } = new DataGroups();

        public void Initialize()
        {
            Uri uri = new Uri(url);
            client = new TcpClient(uri.Host, uri.Port);
            TextReader reader = new StreamReader(client.GetStream());
            Task.Run(() => DataGroups.Read(this, reader));
        }

        public void Dispose()
        {
            client?.Close();
        }
    }
}
