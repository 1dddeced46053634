/*
 * Sends card-payment commands to a network terminal over HTTP and turns its XML replies into
 * TransactionResponse objects wrapped in CommonResponse. Each public operation first calls
 * UpdateTerminalIP to point the shared RestClient at the request's host and port, then builds a
 * payload through DejavooTransactionFactory, posts it with GET and blocks on the result. Replies
 * are read by plain substring search: GetValueFromXML takes tag contents, and GetValueFromExtData
 * takes key=value pairs from the ExtData tag. PayAsync, TipAdjust and Void first ask the terminal
 * for the request's status. ParseDejavooResponse reads host and port from the shared client, so
 * UpdateTerminalIP must run first.
 */
using SyvaTra.IRepository;
using SyvaTra.Models;
using RestSharp;
using System;
using System.Net;
using System.Threading.Tasks;

namespace SyvaTra.Repository
{
    public class DejavooRepository : IPaymentRepository
    {
        /// <summary>
        /// Null until the first UpdateTerminalIP call, then reused by every operation until a
        /// different host or port is requested.
        /// </summary>
        private RestClient Dejavoo = null;

        /// <summary>
        /// Sends the payload as the TerminalTransaction query parameter of a POST to cgi.html, not
        /// in the body. Returns the raw reply on HTTP 200 and null when no client exists yet or for
        /// any other status, which callers treat as no answer.
        /// </summary>
        private async Task<string> GET(string xmlPayload)
        {
            if (Dejavoo != null)
            {
                var restRequest = new RestRequest("cgi.html", Method.POST);
                restRequest.AddQueryParameter("TerminalTransaction", xmlPayload);

                var iResponse = await Dejavoo.ExecuteAsync(restRequest);
                if (iResponse.StatusCode == HttpStatusCode.OK)
                {
                    return iResponse.Content;
                }
            }
            return null;
        }

        private void UpdateTerminalIP(String ip, String port)
        {
            // An empty or null port becomes 8443: port "" gives "host:8443", while port "9000"
            // gives "host:9000".
            var authority = String.Format("{0}:{1}", ip, String.IsNullOrEmpty(port) ? "8443" : port);
            // A new client is built only when none exists or the authority differs from the
            // current BaseUrl, so repeated calls to one terminal share a client.
            if (Dejavoo == null || (Dejavoo.BaseUrl != null && !(Dejavoo.BaseUrl.Authority.Equals(authority))))
            {
                Dejavoo = new RestClient(String.Format("http://{0}", authority));
                Dejavoo.Timeout = 600000; //10mins
            }
        }

        /// <summary>
        /// Sends a "Settle" command. It succeeds only when the reply parses with ResultCode 0;
        /// otherwise it returns ALERT with the terminal's Message text. Exceptions are not caught
        /// here, unlike PayAsync and Refund.
        /// </summary>
        public CommonResponse BatchClose(TransactionRequest request)
        {
            UpdateTerminalIP(request.TerminalIP, request.TerminalPort);
            DejavooTransaction payload = DejavooTransactionFactory.GetDejavooTransaction("Settle", request);
            if (payload != null && payload.IsValidTransaction())
            {
                // Result blocks the calling thread until the terminal answers or the ten minute
                // timeout ends.
                String result = this.GET(payload.ToString()).Result;
                var transaction = ParseDejavooResponse(result);
                if (transaction != null)
                {
                    return new CommonResponse(CommonResponse.SUCCESS, "", transaction);
                }
                return new CommonResponse(CommonResponse.ALERT, GetValueFromXML(result, "Message"), null);
            }
            return new CommonResponse(CommonResponse.ALERT, "Invalid Request", null);
        }

        public CommonResponse CancelTrans(TransactionRequest request)
        {
            // Cancelling is not offered for this terminal; every call throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The bool parameter is not read. Any exception becomes an ERROR response carrying its
        /// message.
        /// </summary>
        public CommonResponse PayAsync(TransactionRequest request, bool obsolete)
        {
            try
            {
                UpdateTerminalIP(request.TerminalIP, request.TerminalPort);
                // If the status query already returns ResultCode 0 for this request, that
                // transaction is returned and no Sale is sent, so a retried request gets the
                // earlier result instead of a second sale.
                var transaction = ParseDejavooResponse(GetTransaction(request));
                if (transaction != null)
                {
                    return new CommonResponse(CommonResponse.SUCCESS, "", transaction);
                }

                DejavooTransaction payload = DejavooTransactionFactory.GetDejavooTransaction("Sale", request);
                if (payload != null && payload.IsValidTransaction())
                {
                    String result = this.GET(payload.ToString()).Result;
                    transaction = ParseDejavooResponse(result);
                    if (transaction != null)
                    {
                        return new CommonResponse(CommonResponse.SUCCESS, "", transaction);
                    }
                    return new CommonResponse(CommonResponse.ALERT, GetValueFromXML(result, "Message"), null);
                }
                return new CommonResponse(CommonResponse.ALERT, "Invalid Request", null);
            }
            catch (Exception ex)
            {
                return new CommonResponse(CommonResponse.ERROR, ex.Message, null);
            }
        }

        public CommonResponse Refund(TransactionRequest request)
        {
            try
            {
                UpdateTerminalIP(request.TerminalIP, request.TerminalPort);
                DejavooTransaction payload = DejavooTransactionFactory.GetDejavooTransaction("Return", request);
                if (payload != null && payload.IsValidTransaction())
                {
                    String result = this.GET(payload.ToString()).Result;
                    // Refund checks ResultCode itself. A null reply gives an empty ResultCode and
                    // an empty result, so it falls through to the communication message.
                    if (GetValueFromXML(result, "ResultCode").Equals("0"))
                    {
                        return new CommonResponse(CommonResponse.SUCCESS, "", ParseDejavooResponse(result));
                    }
                    else if (!String.IsNullOrEmpty(result))
                    {
                        return new CommonResponse(CommonResponse.ALERT, GetValueFromXML(result, "Message"), null);
                    }
                    // Reached only when GET returned null or empty, meaning no HTTP 200 reply.
                    return new CommonResponse(CommonResponse.ALERT, "Unable to communicate with terminal", null);
                }
                return new CommonResponse(CommonResponse.ALERT, "Invalid Request", null);
            }
            catch (Exception ex)
            {
                return new CommonResponse(CommonResponse.ERROR, ex.Message, null);
            }
        }

        /// <summary>
        /// Builds the TipAdjust payload from the terminal's stored transaction, with its TipAmount
        /// replaced by request.Tip, rather than from the request itself. Exceptions are not caught.
        /// </summary>
        public CommonResponse TipAdjust(TransactionRequest request)
        {
            UpdateTerminalIP(request.TerminalIP, request.TerminalPort);
            var transaction = ParseDejavooResponse(GetTransaction(request));
            transaction.TipAmount = request.Tip;

            DejavooTransaction payload = DejavooTransactionFactory.GetDejavooTransaction("TipAdjust", transaction);
            if (payload != null && payload.IsValidTransaction())
            {
                String result = this.GET(payload.ToString()).Result;
                var adjusted = ParseDejavooResponse(result);
                if (adjusted != null)
                {
                    return new CommonResponse(CommonResponse.SUCCESS, "", adjusted);
                }
                else if (!String.IsNullOrEmpty(result))
                {
                    return new CommonResponse(CommonResponse.ALERT, GetValueFromXML(result, "Message"), null);
                }
                return new CommonResponse(CommonResponse.ALERT, "Unable to communicate with terminal", null);
            }
            return new CommonResponse(CommonResponse.ALERT, "Invalid Request", null);
        }

        /// <summary>
        /// The Void payload is built from the status lookup's TransactionResponse. The request only
        /// supplies the terminal and the lookup.
        /// </summary>
        public CommonResponse Void(TransactionRequest request)
        {
            UpdateTerminalIP(request.TerminalIP, request.TerminalPort);
            var transaction = ParseDejavooResponse(GetTransaction(request));

            DejavooTransaction payload = DejavooTransactionFactory.GetDejavooTransaction("Void", transaction);
            if (payload != null && payload.IsValidTransaction())
            {
                String result = this.GET(payload.ToString()).Result;
                var voided = ParseDejavooResponse(result);
                if (voided != null)
                {
                    return new CommonResponse(CommonResponse.SUCCESS, "", voided);
                }
                else if (!String.IsNullOrEmpty(result))
                {
                    return new CommonResponse(CommonResponse.ALERT, GetValueFromXML(result, "Message"), null);
                }
                return new CommonResponse(CommonResponse.ALERT, "Unable to communicate with terminal", null);
            }
            return new CommonResponse(CommonResponse.ALERT, "Invalid Request", null);
        }

        /// <summary>
        /// Returns the raw status reply, null when the HTTP call fails, or an empty string when the
        /// payload is invalid. Every one of these that lacks ResultCode 0 parses to null.
        /// </summary>
        private String GetTransaction(TransactionRequest request)
        {
            DejavooTransaction payload = DejavooTransactionFactory.GetDejavooTransaction("Status", request);
            if (payload != null && payload.IsValidTransaction())
            {
                return this.GET(payload.ToString()).Result;
            }
            return string.Empty;
        }

        private TransactionResponse ParseDejavooResponse(String xml)
        {
            // Only ResultCode "0" counts as success. A null reply or a missing tag gives "" and so
            // returns null.
            if (GetValueFromXML(xml, "ResultCode").Equals("0"))
            {
                String ext = GetValueFromXML(xml, "ExtData");
                Decimal totalAmount, tipAmount, taxAmount;
                // TryParse leaves 0 when a field is missing or malformed. The invariant culture
                // expects "." as the decimal separator.
                Decimal.TryParse(GetValueFromExtData(ext, "TotalAmt"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out totalAmount);
                Decimal.TryParse(GetValueFromExtData(ext, "Tip"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out tipAmount);
                Decimal.TryParse(GetValueFromExtData(ext, "TaxAmount"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out taxAmount);
                // Host and port come from the shared client, not the reply. TransactionTime is the
                // local parse time. SaleAmount is total minus tip, so TotalAmt=12.50 with Tip=2.00
                // gives 10.50, while TaxAmount is stored without being subtracted. Name is
                // URL-decoded.
                var transaction = new TransactionResponse("", Dejavoo.BaseUrl.Host, Dejavoo.BaseUrl.Port.ToString())
                {
                    TransactionTime = DateTime.Now,
                    TransactionNum = GetValueFromXML(xml, "TransNum"),
                    CardNum = GetValueFromExtData(ext, "AcntLast4"),
                    NameOnCard = System.Web.HttpUtility.UrlDecode(GetValueFromExtData(ext, "Name")),
                    CardType = GetValueFromExtData(ext, "CardType"),
                    TotalAmount = totalAmount,
                    TaxAmount = taxAmount,
                    TipAmount = tipAmount,
                    SaleAmount = totalAmount - tipAmount,
                    StatusID = AsTrancationStatus(GetValueFromXML(xml, "TransType")),
                    AuthCode = GetValueFromXML(xml, "AuthCode"),
                    ECRRefNum = GetValueFromXML(xml, "RefId"),
                    Signature = GetValueFromXML(xml, "Sign")
                };
                return transaction;
            }
            return null;
        }

        /// <summary>
        /// Takes the first opening and the first closing tag anywhere in the text, with no XML
        /// parsing. A tag with attributes does not match "&lt;key&gt;". Null text or a missing
        /// opening tag gives "".
        /// </summary>
        private String GetValueFromXML(String xml, String key)
        {
            var keyOpen = String.Format("<{0}>", key);
            var keyClose = String.Format("</{0}>", key);
            if (xml != null)
            {
                var keyOpenIndex = xml.IndexOf(keyOpen);
                var keyCloseIndex = xml.IndexOf(keyClose);
                if (keyOpenIndex >= 0)
                {
                    // For "<A>xy</A>" the opening tag is at 0 with length 3 and the closing tag at
                    // 5, so the length is 5-0-3=2, giving "xy".
                    return xml.Substring((keyOpenIndex + keyOpen.Length), (keyCloseIndex - keyOpenIndex - keyOpen.Length));
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// ExtData holds comma-separated key=value pairs. "key=" is found as a plain substring,
        /// first occurrence, and the value runs to the next comma or the end of the text.
        /// </summary>
        private String GetValueFromExtData(String ext, String key)
        {
            var keyOpenIndex = ext.IndexOf(String.Format("{0}=", key));
            if (keyOpenIndex >= 0)
            {
                var keyCloseIndex = ext.IndexOf(',', keyOpenIndex);
                if (keyCloseIndex < 0)
                {
                    keyCloseIndex = ext.Length;
                }
                // In "CardType=VISA,Tip=2.00" with key Tip, the match is at 14 and there is no
                // comma, so the end is 22. The start is 14+3+1=18 and the length is 22-14-3-1=4,
                // giving "2.00".
                return ext.Substring((keyOpenIndex + key.Length + 1), (keyCloseIndex - keyOpenIndex - key.Length - 1));
            }
            return string.Empty;

        }

        /// <summary>
        /// Maps the reply's TransType text to a status. All three void spellings become Void, and
        /// any unlisted or empty value becomes None.
        /// </summary>
        private TrancationStatus AsTrancationStatus(String value)
        {
            switch (value)
            {
                case "Sale":
                    return TrancationStatus.Sale;
                case "Return":
                    return TrancationStatus.Return;
                case "TipAdjust":
                    return TrancationStatus.TipAdj;
                case "Void":
                case "Void Return":
                case "Void Sale":
                    return TrancationStatus.Void;
                case "Duplicate":
                    return TrancationStatus.Dup;
            }
            return TrancationStatus.None;
        }
    }
}
