// Stand-in for a Dejavoo payment terminal (a device, not rebuilt): a small HTTP terminal on
// 127.0.0.1 that answers POST /cgi.html?TerminalTransaction=<request XML> for Sale, Return,
// TipAdjust, Void, Settle and Status, computing each answer from the request and keeping its
// transactions by RefId. It reads a simulated card. Start: mono DejavooTerminal.exe [port] (8443).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Dejavoo
{
    /// <summary>
    /// Start binds the listener and runs Listen on a background thread, which serves requests one
    /// at a time. Answer runs under the transactions lock and turns each TerminalTransaction query
    /// value into a reply built by Fail or Reply. Sale and Return add a Trans under its RefId,
    /// TipAdjust, Void and Status act on the stored one, and Settle totals every non-voided Trans
    /// and empties the table. Dispose closes the listener, which makes GetContext throw and ends
    /// the thread.
    /// </summary>
    public class DejavooTerminal : IDisposable
    {
        private class Trans
        {
            public string RefId, TransType, AuthCode, TransNum, Sign;
            public decimal Amount, Tip;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Trans> transactions = new Dictionary<string, Trans>();
        private int transNum;

        public static void Main(string[] args)
        {
            using (Start(args.Length > 0 ? int.Parse(args[0]) : 8443))
            {
                Console.WriteLine("Dejavoo terminal listening on 127.0.0.1:{0}", args.Length > 0 ? args[0] : "8443");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public static DejavooTerminal Start(int port)
        {
            var terminal = new DejavooTerminal();
            terminal.listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            terminal.listener.Start();
            new Thread(terminal.Listen) { IsBackground = true }.Start();
            return terminal;
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string answer;
                lock (transactions) answer = Answer(context.Request.QueryString["TerminalTransaction"]);
                var body = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/xml";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static string Fail(string code, string message, string refId)
        {
            return string.Format("<response><RefId>{0}</RefId><ResultCode>{1}</ResultCode><Message>{2}</Message></response>", SecurityElement.Escape(refId), code, message);
        }

        private static string Reply(Trans t, string transType, string message)
        {
            // Every reply reports the same card, last four 1111 and VISA, whatever the request
            // held; a real terminal reports the card it read.
            return "<response>" +
                $"<RefId>{SecurityElement.Escape(t.RefId)}</RefId><ResultCode>0</ResultCode><Message>{message}</Message>" +
                $"<TransType>{transType}</TransType><AuthCode>{t.AuthCode}</AuthCode><TransNum>{t.TransNum}</TransNum>" +
                $"<ExtData>TotalAmt={t.Amount + t.Tip:0.00},Tip={t.Tip:0.00},TaxAmount=0.00,AcntLast4=1111,Name=SIMULATED%20CARD,CardType=VISA</ExtData>" +
                (t.Sign != null ? $"<Sign>{t.Sign}</Sign>" : "") + "</response>";
        }

        private string Answer(string xml)
        {
            XElement request;
            try { request = XElement.Parse(xml ?? ""); }
            catch (Exception) { return Fail("1", "Invalid request", ""); }
            Func<string, string> get = name => (string)request.Element(name) ?? "";
            decimal amount, tip;
            var hasAmount = decimal.TryParse(get("Amount"), out amount);
            decimal.TryParse(get("Tip"), out tip);
            var refId = get("RefId");
            var transType = get("TransType");
            Trans t;
            transactions.TryGetValue(refId, out t);

            switch (transType)
            {
                case "Sale":
                case "Return":
                    if (!hasAmount || amount <= 0 || refId == "") return Fail("1", "Invalid amount or RefId", refId);
                    if (t != null) return Reply(t, "Duplicate", "Duplicate transaction");
                    // A sale's Amount already holds the tip.
                    t = new Trans { RefId = refId, TransType = transType, Amount = amount - (transType == "Sale" ? tip : 0), Tip = transType == "Sale" ? tip : 0, TransNum = (++transNum).ToString(), AuthCode = (Math.Abs(refId.GetHashCode() + transNum) % 1000000).ToString("D6") };
                    if (get("SigCapture") == "Yes") t.Sign = Signature(refId);
                    transactions[refId] = t;
                    return Reply(t, transType, "Approved");
                case "TipAdjust":
                    if (t == null) return Fail("2", "Transaction not found", refId);
                    if (t.TransType != "Sale" && t.TransType != "TipAdjust" || !hasAmount) return Fail("3", "Transaction cannot be adjusted", refId);
                    t.Amount = amount;
                    t.Tip = tip;
                    t.TransType = "TipAdjust";
                    return Reply(t, t.TransType, "Approved");
                case "Void":
                    if (t == null) return Fail("2", "Transaction not found", refId);
                    if (t.TransType.StartsWith("Void")) return Fail("3", "Transaction already voided", refId);
                    t.TransType = t.TransType == "Return" ? "Void Return" : "Void Sale";
                    return Reply(t, t.TransType, "Approved");
                case "Status":
                    return t == null ? Fail("2", "Transaction not found", refId) : Reply(t, t.TransType, "Found");
                case "Settle":
                    var open = transactions.Values.Where(x => !x.TransType.StartsWith("Void")).ToList();
                    var batch = new Trans
                    {
                        RefId = "", TransNum = open.Count.ToString(),
                        Amount = open.Sum(x => (x.TransType == "Return" ? -1 : 1) * x.Amount),
                        Tip = open.Sum(x => (x.TransType == "Return" ? -1 : 1) * x.Tip)
                    };
                    transactions.Clear();
                    return Reply(batch, "Settle", "Batch closed");
            }
            return Fail("1", "Unsupported transaction type", refId);
        }

        /// <summary>The customer's signature on the terminal's screen, as a base64 PNG.</summary>
        private static string Signature(string refId)
        {
            // The signature is a sine curve whose phase comes from the RefId's hash code, not a
            // stroke the customer drew.
            var seed = Math.Abs(refId.GetHashCode() % 100) / 10.0;
            var points = Enumerable.Range(0, 60).Select(i => new Point(10 + i * 5, (int)(60 + 35 * Math.Sin(i * 0.3 + seed)))).ToArray();
            using (var bitmap = new Bitmap(320, 120))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                graphics.DrawLines(new Pen(Color.Black, 2), points);
                bitmap.Save(stream, ImageFormat.Png);
                return Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
