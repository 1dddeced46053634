// Stand-in for Apache.NMS and Apache.NMS.ActiveMQ, which are not served: only the members the programs
// call. It speaks STOMP 1.2 to an ActiveMQ broker (stubs/activemq starts one with a STOMP connector):
// CONNECT, SUBSCRIBE with auto, client or client-individual acks, ACK, SEND with a receipt, and
// UNSUBSCRIBE/DISCONNECT. Broker URIs: tcp://host:port, stomp://host:port, ssl://host:port (TLS), and
// failover:(uri,uri)?... or failover:uri,uri, which tries each address in turn until RequestTimeout.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Apache.NMS.ActiveMQ.Commands;
using Apache.NMS.Util;

namespace Apache.NMS
{
    public enum AcknowledgementMode
    {
        AutoAcknowledge,
        DupsOkAcknowledge,
        ClientAcknowledge,
        Transactional,
        IndividualAcknowledge,
    }

    public enum MsgDeliveryMode
    {
        Persistent,
        NonPersistent,
    }

    public delegate void ExceptionListener(Exception exception);

    public delegate void MessageListener(IMessage message);

    public interface IConnection : IDisposable
    {
        /// <summary>Raised once when the broker closes the connection or sends an ERROR frame.</summary>
        event ExceptionListener ExceptionListener;
        TimeSpan RequestTimeout { get; set; }
        void Start();
        void Stop();
        ISession CreateSession(AcknowledgementMode acknowledgementMode);
    }

    public interface ISession : IDisposable
    {
        IQueue GetQueue(string name);
        IMessageConsumer CreateConsumer(IDestination destination);
        IMessageProducer CreateProducer(IDestination destination);
        ITextMessage CreateTextMessage(string text);
    }

    public interface IDestination
    {
    }

    public interface IQueue : IDestination
    {
        string QueueName { get; }
    }

    public interface IMessageConsumer : IDisposable
    {
        /// <summary>Messages that arrive before a listener is set wait for it.</summary>
        event MessageListener Listener;
    }

    public interface IMessageProducer : IDisposable
    {
        MsgDeliveryMode DeliveryMode { get; set; }
        TimeSpan RequestTimeout { get; set; }
        void Send(IMessage message);
    }

    public interface IPrimitiveMap
    {
        object this[string key] { get; set; }
    }

    public interface IMessage
    {
        string NMSMessageId { get; }
        IPrimitiveMap Properties { get; }
        void Acknowledge();
    }

    public interface ITextMessage : IMessage
    {
        string Text { get; set; }
    }
}

namespace Apache.NMS.Util
{
    public static class SessionUtil
    {
        public static IDestination GetQueue(ISession session, string queueName) => session.GetQueue(queueName);
    }

    public class PrimitiveMap : IPrimitiveMap
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public object this[string key]
        {
            get => Values.TryGetValue(key, out var value) ? value : null;
            set => Values[key] = value;
        }
    }
}

namespace Apache.NMS.ActiveMQ.Commands
{
    public class ActiveMQQueue : IQueue
    {
        public ActiveMQQueue(string queueName)
        {
            QueueName = queueName;
        }

        public string QueueName { get; }

        public override string ToString() => "queue://" + QueueName;
    }

    public class ActiveMQTextMessage : ITextMessage
    {
        internal Action OnAcknowledge;

        public string Text { get; set; }
        public string NMSMessageId { get; internal set; }
        public IPrimitiveMap Properties { get; } = new PrimitiveMap();

        public void Acknowledge() => OnAcknowledge?.Invoke();
    }
}

namespace Apache.NMS.ActiveMQ
{
    public class ConnectionFactory
    {
        private readonly Uri brokerUri;

        public ConnectionFactory(Uri brokerUri)
        {
            this.brokerUri = brokerUri;
        }

        public IConnection CreateConnection(string userName, string password) => new Connection(brokerUri, userName, password);
    }

    /// <summary>One STOMP 1.2 frame.</summary>
    internal sealed class Frame
    {
        public readonly string Command;
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>();
        public byte[] Body = new byte[0];

        public Frame(string command, params string[] headers)
        {
            Command = command;
            for (var i = 0; i + 1 < headers.Length; i += 2)
                Headers[headers[i]] = headers[i + 1];
        }

        public string this[string name] => Headers.TryGetValue(name, out var value) ? value : null;

        public void Write(Stream stream)
        {
            // CONNECT and CONNECTED headers are not escaped.
            var escape = Command != "CONNECT";
            var text = new StringBuilder(Command).Append('\n');
            foreach (var header in Headers)
                text.Append(escape ? Escape(header.Key) : header.Key).Append(':').Append(escape ? Escape(header.Value) : header.Value).Append('\n');
            text.Append('\n');
            var head = Encoding.UTF8.GetBytes(text.ToString());
            var bytes = new byte[head.Length + Body.Length + 1];
            head.CopyTo(bytes, 0);
            Body.CopyTo(bytes, head.Length);
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        /// <summary>The next frame, or null at the end of the stream.</summary>
        public static Frame Read(Stream stream)
        {
            string line;
            do
            {
                // Empty lines between frames are heart-beats.
                if ((line = ReadLine(stream)) == null)
                    return null;
            } while (line.Length == 0);
            var frame = new Frame(line);
            var escaped = line != "CONNECTED";
            while ((line = ReadLine(stream)) != null && line.Length > 0)
            {
                var colon = line.IndexOf(':');
                var name = colon < 0 ? line : line.Substring(0, colon);
                var value = colon < 0 ? "" : line.Substring(colon + 1);
                if (escaped)
                {
                    name = Unescape(name);
                    value = Unescape(value);
                }
                // A repeated header: the first one counts.
                if (!frame.Headers.ContainsKey(name))
                    frame.Headers[name] = value;
            }
            if (line == null)
                return null;
            var body = new MemoryStream();
            if (int.TryParse(frame["content-length"], NumberStyles.None, CultureInfo.InvariantCulture, out var length))
            {
                for (var i = 0; i < length; i++)
                {
                    var b = stream.ReadByte();
                    if (b < 0)
                        return null;
                    body.WriteByte((byte)b);
                }
                if (stream.ReadByte() < 0)
                    return null;
            }
            else
            {
                int b;
                while ((b = stream.ReadByte()) != 0)
                {
                    if (b < 0)
                        return null;
                    body.WriteByte((byte)b);
                }
            }
            frame.Body = body.ToArray();
            return frame;
        }

        private static string ReadLine(Stream stream)
        {
            var bytes = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b < 0)
                    return null;
                bytes.WriteByte((byte)b);
            }
            return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
        }

        internal static string Escape(string value) =>
            (value ?? "").Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n").Replace(":", "\\c");

        internal static string Unescape(string value)
        {
            if (value.IndexOf('\\') < 0)
                return value;
            var text = new StringBuilder();
            for (var i = 0; i < value.Length; i++)
            {
                if (value[i] != '\\' || i + 1 == value.Length)
                {
                    text.Append(value[i]);
                    continue;
                }
                switch (value[++i])
                {
                    case 'r': text.Append('\r'); break;
                    case 'n': text.Append('\n'); break;
                    case 'c': text.Append(':'); break;
                    case '\\': text.Append('\\'); break;
                    default: throw new InvalidDataException("Undefined STOMP escape \\" + value[i]);
                }
            }
            return text.ToString();
        }
    }

    internal sealed class Connection : IConnection
    {
        private readonly Uri brokerUri;
        private readonly string userName;
        private readonly string password;
        private readonly object writeLock = new object();
        private readonly Dictionary<string, TaskCompletionSource<Frame>> receipts = new Dictionary<string, TaskCompletionSource<Frame>>();
        private readonly Dictionary<string, MessageConsumer> consumers = new Dictionary<string, MessageConsumer>();
        internal readonly ManualResetEvent Started = new ManualResetEvent(false);
        private TcpClient client;
        private Stream stream;
        private int nextId;
        private volatile bool closing;
        private volatile bool readerDone;

        public Connection(Uri brokerUri, string userName, string password)
        {
            this.brokerUri = brokerUri;
            this.userName = userName;
            this.password = password;
        }

        public event ExceptionListener ExceptionListener;

        public TimeSpan RequestTimeout { get; set; } = TimeSpan.FromSeconds(30);

        public void Start()
        {
            Connect();
            Started.Set();
        }

        public void Stop() => Started.Reset();

        public ISession CreateSession(AcknowledgementMode acknowledgementMode)
        {
            Connect();
            return new Session(this, acknowledgementMode);
        }

        /// <summary>The addresses a broker URI names, in order.</summary>
        internal static List<Uri> Addresses(Uri uri)
        {
            var text = uri.OriginalString.Trim();
            if (text.StartsWith("failover:", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring("failover:".Length);
                // Addresses are tried in the order listed, and options after '?' are dropped. The
                // NMS failover transport reads those options and by default picks addresses in
                // random order.
                text = text.StartsWith("(") ? text.Substring(1, text.IndexOf(')') - 1) : text.Split('?')[0];
            }
            return text.Split(',').Select(address => new Uri(address.Trim())).ToList();
        }

        private void Connect()
        {
            // Once the runtime is shutting down (the service was stopped) no thread can be made,
            // so make no new connection: the calling thread ends here, handed no exception to retry
            // on (during shutdown Mono's Environment.Exit ends the calling thread and the shutdown
            // goes on), so a caller that caught the shutdown's abort once cannot keep it waiting.
            if (Environment.HasShutdownStarted)
                Environment.Exit(0);
            lock (writeLock)
            {
                if (stream != null)
                    return;
                var addresses = Addresses(brokerUri);
                var failover = brokerUri.OriginalString.TrimStart().StartsWith("failover:", StringComparison.OrdinalIgnoreCase);
                var deadline = DateTime.UtcNow + RequestTimeout;
                var delay = 100;
                while (true)
                {
                    Exception failure = null;
                    foreach (var address in addresses)
                    {
                        try
                        {
                            Open(address);
                            return;
                        }
                        catch (Exception e) when (e is IOException || e is SocketException)
                        {
                            failure = e;
                        }
                    }
                    // Failover here only retries the first connect, with delays doubling from 100
                    // ms up to 2 s until RequestTimeout. A connection lost later is not reopened,
                    // whereas the NMS failover transport reconnects on its own.
                    if (!failover || DateTime.UtcNow.AddMilliseconds(delay) > deadline)
                        throw new IOException($"Could not connect to {brokerUri.OriginalString}: {failure.Message}", failure);
                    Thread.Sleep(delay);
                    delay = Math.Min(delay * 2, 2000);
                }
            }
        }

        private void Open(Uri address)
        {
            var tcp = new TcpClient();
            try
            {
                tcp.Connect(address.Host, address.Port);
                tcp.ReceiveTimeout = (int)Math.Min(RequestTimeout.TotalMilliseconds, int.MaxValue);
                Stream network = tcp.GetStream();
                if (address.Scheme.EndsWith("ssl", StringComparison.OrdinalIgnoreCase))
                {
                    var ssl = new SslStream(network);
                    ssl.AuthenticateAsClient(address.Host);
                    network = ssl;
                }
                var input = new BufferedStream(network);
                new Frame("CONNECT", "accept-version", "1.2", "host", address.Host, "login", userName, "passcode", password, "heart-beat", "0,0").Write(network);
                var reply = Frame.Read(input);
                if (reply == null)
                    throw new IOException("The broker closed the connection.");
                if (reply.Command == "ERROR")
                    throw new InvalidOperationException("The broker refused the connection: " + reply["message"]);
                tcp.ReceiveTimeout = 0;
                client = tcp;
                stream = network;
                new Thread(() => ReadLoop(input)) { IsBackground = true, Name = "STOMP " + address.Authority }.Start();
            }
            catch
            {
                tcp.Close();
                throw;
            }
        }

        private void ReadLoop(Stream input)
        {
            Exception error = null;
            try
            {
                Frame frame;
                while ((frame = Frame.Read(input)) != null)
                {
                    if (frame.Command == "MESSAGE")
                    {
                        MessageConsumer consumer;
                        lock (consumers)
                            consumers.TryGetValue(frame["subscription"] ?? "", out consumer);
                        consumer?.Deliver(frame);
                    }
                    else if (frame.Command == "RECEIPT")
                    {
                        Receipt(frame["receipt-id"])?.TrySetResult(frame);
                    }
                    else if (frame.Command == "ERROR")
                    {
                        // The broker closes the connection after an ERROR frame.
                        error = new InvalidOperationException(frame["message"] ?? Encoding.UTF8.GetString(frame.Body));
                        Receipt(frame["receipt-id"])?.TrySetException(error);
                    }
                }
            }
            catch (Exception e)
            {
                error = error ?? e;
            }
            readerDone = true;
            error = error ?? new IOException("The broker closed the connection.");
            lock (receipts)
            {
                foreach (var pending in receipts.Values)
                    pending.TrySetException(error);
            }
            if (!closing)
            {
                try
                {
                    ExceptionListener?.Invoke(error);
                }
                catch
                {
                }
            }
        }

        private TaskCompletionSource<Frame> Receipt(string id)
        {
            lock (receipts)
                return id != null && receipts.TryGetValue(id, out var pending) ? pending : null;
        }

        /// <summary>Sends a frame; with a receipt, waits until the broker confirms it.</summary>
        internal void Send(Frame frame, bool receipt, TimeSpan timeout)
        {
            string id = null;
            TaskCompletionSource<Frame> pending = null;
            if (receipt)
            {
                id = "receipt-" + Interlocked.Increment(ref nextId);
                frame.Headers["receipt"] = id;
                pending = new TaskCompletionSource<Frame>();
                lock (receipts)
                    receipts[id] = pending;
            }
            try
            {
                lock (writeLock)
                {
                    if (stream == null || readerDone)
                        throw new IOException("The connection to the broker is closed.");
                    frame.Write(stream);
                }
                // While the runtime shuts down the reader is gone, so no receipt can come.
                if (pending != null && !Environment.HasShutdownStarted && !pending.Task.Wait(timeout))
                    throw new TimeoutException($"The broker did not confirm {frame.Command} within {timeout}.");
            }
            catch (AggregateException e)
            {
                throw e.InnerException;
            }
            finally
            {
                if (id != null)
                {
                    lock (receipts)
                        receipts.Remove(id);
                }
            }
        }

        internal string NextId(string prefix) => prefix + Interlocked.Increment(ref nextId);

        internal MessageConsumer Subscribe(IQueue queue, AcknowledgementMode mode)
        {
            var consumer = new MessageConsumer(this, NextId("sub-"), mode);
            lock (consumers)
                consumers[consumer.Id] = consumer;
            // DupsOk and Transactional subscribe with auto acks here, so the broker counts a
            // message consumed once it is sent. In NMS a transacted session acknowledges only on
            // Commit, and this ISession has no Commit.
            var ack = mode == AcknowledgementMode.IndividualAcknowledge ? "client-individual" : mode == AcknowledgementMode.ClientAcknowledge ? "client" : "auto";
            try
            {
                Send(new Frame("SUBSCRIBE", "destination", "/queue/" + queue.QueueName, "id", consumer.Id, "ack", ack), true, RequestTimeout);
            }
            catch
            {
                lock (consumers)
                    consumers.Remove(consumer.Id);
                throw;
            }
            return consumer;
        }

        internal void Unsubscribe(MessageConsumer consumer)
        {
            lock (consumers)
                consumers.Remove(consumer.Id);
            if (!readerDone)
                Send(new Frame("UNSUBSCRIBE", "id", consumer.Id), true, RequestTimeout);
        }

        public void Dispose()
        {
            closing = true;
            if (stream != null && !readerDone)
            {
                try
                {
                    Send(new Frame("DISCONNECT"), true, TimeSpan.FromSeconds(5));
                }
                catch
                {
                }
            }
            client?.Close();
        }
    }

    internal sealed class Session : ISession
    {
        private readonly Connection connection;
        private readonly AcknowledgementMode mode;
        private readonly List<MessageConsumer> consumers = new List<MessageConsumer>();

        public Session(Connection connection, AcknowledgementMode mode)
        {
            this.connection = connection;
            this.mode = mode;
        }

        public IQueue GetQueue(string name) => new ActiveMQQueue(name);

        public IMessageConsumer CreateConsumer(IDestination destination)
        {
            var consumer = connection.Subscribe((IQueue)destination, mode);
            lock (consumers)
                consumers.Add(consumer);
            return consumer;
        }

        public IMessageProducer CreateProducer(IDestination destination) => new MessageProducer(connection, (IQueue)destination);

        public ITextMessage CreateTextMessage(string text) => new ActiveMQTextMessage { Text = text };

        public void Dispose()
        {
            lock (consumers)
            {
                foreach (var consumer in consumers)
                    consumer.Dispose();
                consumers.Clear();
            }
        }
    }

    internal sealed class MessageConsumer : IMessageConsumer
    {
        private readonly Connection connection;
        private readonly AcknowledgementMode mode;
        private readonly BlockingCollection<ActiveMQTextMessage> pending = new BlockingCollection<ActiveMQTextMessage>();
        private MessageListener listener;
        private Thread dispatcher;
        private bool disposed;
        internal readonly string Id;

        public MessageConsumer(Connection connection, string id, AcknowledgementMode mode)
        {
            this.connection = connection;
            this.mode = mode;
            Id = id;
        }

        public event MessageListener Listener
        {
            add
            {
                lock (pending)
                {
                    listener += value;
                    if (dispatcher == null)
                    {
                        dispatcher = new Thread(Dispatch) { IsBackground = true, Name = "NMS " + Id };
                        dispatcher.Start();
                    }
                }
            }
            remove
            {
                lock (pending)
                    listener -= value;
            }
        }

        internal void Deliver(Frame frame)
        {
            // Only the body and message id are taken from the frame, so the sender's headers never
            // reach Properties, which stay empty. In NMS a received message carries the properties
            // it was sent with.
            var message = new ActiveMQTextMessage { Text = Encoding.UTF8.GetString(frame.Body), NMSMessageId = frame["message-id"] };
            var ack = frame["ack"];
            if (ack != null && (mode == AcknowledgementMode.IndividualAcknowledge || mode == AcknowledgementMode.ClientAcknowledge))
                message.OnAcknowledge = () => connection.Send(new Frame("ACK", "id", ack), true, connection.RequestTimeout);
            try
            {
                pending.Add(message);
            }
            catch (InvalidOperationException)
            {
                // Closed: the broker gives an unacknowledged message to the next consumer.
            }
        }

        // Delivers in arrival order, on its own thread, while the connection is started.
        private void Dispatch()
        {
            foreach (var message in pending.GetConsumingEnumerable())
            {
                while (!connection.Started.WaitOne(200))
                {
                    if (pending.IsAddingCompleted)
                        return;
                }
                try
                {
                    listener?.Invoke(message);
                }
                catch
                {
                }
            }
        }

        public void Dispose()
        {
            lock (pending)
            {
                if (disposed)
                    return;
                disposed = true;
                pending.CompleteAdding();
            }
            try
            {
                connection.Unsubscribe(this);
            }
            catch
            {
            }
        }
    }

    internal sealed class MessageProducer : IMessageProducer
    {
        private readonly Connection connection;
        private readonly IQueue queue;

        public MessageProducer(Connection connection, IQueue queue)
        {
            this.connection = connection;
            this.queue = queue;
            RequestTimeout = connection.RequestTimeout;
        }

        public MsgDeliveryMode DeliveryMode { get; set; } = MsgDeliveryMode.Persistent;

        public TimeSpan RequestTimeout { get; set; }

        public void Send(IMessage message)
        {
            // No content-length header, so the broker makes it a text message.
            var frame = new Frame("SEND", "destination", "/queue/" + queue.QueueName, "persistent", DeliveryMode == MsgDeliveryMode.Persistent ? "true" : "false");
            // Each property goes out as a string header, e.g. 5 becomes "5", whereas NMS keeps a
            // property's type.
            foreach (var property in ((PrimitiveMap)message.Properties).Values)
                frame.Headers[property.Key] = Convert.ToString(property.Value, CultureInfo.InvariantCulture);
            frame.Body = Encoding.UTF8.GetBytes(((ITextMessage)message).Text ?? "");
            connection.Send(frame, true, RequestTimeout);
        }

        public void Dispose()
        {
        }
    }
}
