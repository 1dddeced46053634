/*
 * Publishes text messages to one ActiveMQ queue. Each send opens a new connection, session and
 * producer and closes them before returning. The publisher keeps the last payload it delivered, so
 * sending the same text again is skipped without contacting the broker.
 */
using Apache.NMS;
using Apache.NMS.ActiveMQ;
using Apache.NMS.Util;
using System;
using DeliveryMode = Apache.NMS.MsgDeliveryMode;
using AckMode = Apache.NMS.AcknowledgementMode;

namespace ValdeTia.Online
{
    public class ActiveMQPublisher
    {
        /// <summary>
        /// Text of the last message handed to the producer. It starts empty and changes only after
        /// a send completes.
        /// </summary>
        private string LastPayload;
        string PublishTo;
        public ActiveMQPublisher(string replyTarget)
        {
            LastPayload = string.Empty;
            PublishTo = replyTarget;

            ApiService._log.Debug($"Publishing to queue {PublishTo}");

        }

        public bool SendMessage(string payload, string dataType = null)
        {
            // Empty input and a repeat of the last delivered payload both return true without
            // sending, so two calls with the same text send it once.
            if (string.IsNullOrEmpty(payload) || LastPayload.Equals(payload))
            {
                return true;
            }
            try
            {
                ApiService._log.Debug($"Sending update to queue [{PublishTo}]: {payload}");

                var factory = new ConnectionFactory(new Uri(Globals.MQBroker));

                using (var connection = factory.CreateConnection("<MQ_USERNAME>", "<MQ_PASSWORD>"))
                {
                    connection.RequestTimeout = TimeSpan.FromSeconds(10);
                    connection.Start();

                    using (var session = connection.CreateSession(AckMode.AutoAcknowledge))
                    {
                        var dest = SessionUtil.GetQueue(session, PublishTo);
                        // Create the Producer for the topic/queue
                        using (var producer = session.CreateProducer(dest))
                        {
                            // Persistent delivery asks the broker to store the message so that it
                            // survives a broker restart.
                            producer.DeliveryMode = DeliveryMode.Persistent;
                            producer.RequestTimeout = TimeSpan.FromSeconds(10);

                            // Send
                            var textMessage = session.CreateTextMessage(payload);

                            if (!string.IsNullOrEmpty(dataType))
                            {
                                textMessage.Properties["dataType"] = dataType;
                            }

                            producer.Send(textMessage);
                        }

                        // This is set only after Send returns, so a payload whose send threw is
                        // not remembered and is tried again on the next call with the same text.
                        LastPayload = payload;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ApiService._log.Error(ex.Message, ex);
                return false;
            }
        }

    }
}
