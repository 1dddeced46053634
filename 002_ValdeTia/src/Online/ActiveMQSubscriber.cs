/*
 * Listens on one ActiveMQ queue and turns each text message into an OnlineOrder raised through the
 * OrderIncoming event. SubscribeQueue runs a reconnect loop: it opens a connection, attaches a
 * consumer whose listener is OnMessage, and then blocks until OnException sets the disconnect flag
 * and signals. It then disposes the session and connection and starts over with a new connection.
 * The call blocks the thread that makes it, and it leaves the loop only through an exception
 * thrown outside its inner try blocks, such as one from creating the connection.
 */
using Apache.NMS;
using Apache.NMS.ActiveMQ;
using Apache.NMS.Util;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Text.RegularExpressions;
using System.Threading;
using ValdeTia.Online.Models;
using ValdeTia.Online.Models.OnlineOrder;

namespace ValdeTia.Online
{
    public class ActiveMQSubscriber
    {
        private readonly string SubscribeTo;

       /// <summary>
       /// OnException signals this to wake the wait loop in SubscribeQueue.
       /// </summary>
       private readonly AutoResetEvent Semaphore = new AutoResetEvent(false);

        private readonly ConnectionFactory Factory;
        private ISession Session;

        /// <summary>
        /// OnException sets this when the connection reports an error. The wait loop ends only once
        /// it is true, so other wake-ups go back to waiting.
        /// </summary>
        private bool DCFlag;

        /// <summary>
        /// Null values in incoming JSON are skipped, so the matching OnlineOrder properties keep
        /// their defaults.
        /// </summary>
        private readonly JsonSerializerSettings IgnoreNullSetting = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore
        };

        public event EventHandler<OnlineOrder> OrderIncoming;

        public ActiveMQSubscriber(string subscribeTarget)
        {
            SubscribeTo = subscribeTarget;
            ApiService._log.Debug($"Subscriber created for queue {SubscribeTo}");
            var uri = new Uri(Globals.MQBroker);
            Factory = new ConnectionFactory(uri);
        }

        public void SubscribeQueue()
        {
            var exCb = new ExceptionListener(OnException);

            while (true)
            {
                using (var connection = Factory.CreateConnection("<MQ_USERNAME>", "<MQ_PASSWORD>"))
                {
                    // Cleared before the listener is attached, so an error from an earlier
                    // connection does not end this one at once and one from this connection is
                    // not lost.
                    DCFlag = false;
                    connection.ExceptionListener += exCb;
                    connection.RequestTimeout = TimeSpan.FromSeconds(10);

                    try
                    {
                        connection.Start();
                        // Individual acknowledgement leaves each message unacknowledged until
                        // OnMessage calls Acknowledge on that message.
                        Session = connection.CreateSession(AcknowledgementMode.IndividualAcknowledge);
                        var dest = SessionUtil.GetQueue(Session, SubscribeTo);
                        Console.WriteLine("Using destination: " + dest);

                        try
                        {
                            using (var consumer = Session.CreateConsumer(dest))
                            {
                                connection.Start();
                                consumer.Listener += OnMessage;
                                do
                                {
                                    Semaphore.WaitOne();
                                    Semaphore.Reset();
                                } while (!DCFlag);
                            }
                        }
                        catch (Exception ex)
                        {
                            ApiService._log.Error(ex.Message);
                        }
                        Session.Dispose();
                        Session = null;
                        connection.Stop();

                        // Leaving by continue still runs the finally block and disposes the
                        // connection before the next attempt. If Start or CreateSession throws,
                        // the outer catch logs it and the loop tries again at once, with no pause.
                        continue;
                    }
                    catch (Exception ex)
                    {
                        ApiService._log.Error(ex.Message);
                    }
                    finally
                    {
                        connection.ExceptionListener -= exCb;
                    }
                }
            }
        }

        private void OnMessage(IMessage receivedMsg)
        {
            try
            {
                var textMessage = receivedMsg as ITextMessage;
                // Unescaping and trimming quotes turn a payload sent as a JSON-encoded string into
                // plain JSON: "{\"ID\":1}", with its outer quotes, becomes {"ID":1}.
                var text = Regex.Unescape(textMessage.Text).Trim('"');
                ApiService._log.Debug($"Received message {textMessage.NMSMessageId}: {text}");
                // The message is acknowledged before the order is parsed or handled, so a JSON
                // error or a handler exception is only logged and the message is not redelivered.
                // A non-text message leaves textMessage null, falls into the same catch and is not
                // acknowledged.
                textMessage.Acknowledge();
                OrderIncoming?.Invoke(this, JsonConvert.DeserializeObject<OnlineOrder>(text, IgnoreNullSetting));
            }
            catch (Exception ex)
            {
                ApiService._log.Error($"Failed to process order event - {ex.Message}");
            }
        }

        private void OnException(Exception e)
        {
            ApiService._log.Error(e.Message);
            DCFlag = true;
            Semaphore.Set();
        }
    }
}
