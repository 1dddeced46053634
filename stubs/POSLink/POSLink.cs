// Stand-in for PAX's POSLink SDK, which is not served: only the members that SyvaTra calls, over a
// simulated terminal (one per DestIP:DestPort) that processes the request that was set, keeps its
// transactions by ECRRefNum, reads a simulated card and draws a signature for each transaction.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace POSLink
{
    public class CommSetting
    {
        public string CommType { get; set; }
        public string DestIP { get; set; }
        public string DestPort { get; set; }
        /// <summary>
        /// CommType and TimeOut are never read, and no call here returns
        /// ProcessTransResultCode.Timeout. In the SDK, CommType picks the link to the terminal, and
        /// Timeout is reported when the terminal gives no answer within TimeOut.
        /// </summary>
        public string TimeOut { get; set; }
    }

    public enum ProcessTransResultCode { OK, Timeout, Error }

    public class ProcessTransResult
    {
        public ProcessTransResultCode Code { get; set; }
        public string Msg { get; set; }
    }

    public class PaymentEmvTag
    {
        public string AppLabel { get; set; }
    }

    /// <summary>Codes of the request fields; a name the terminal does not know parses to -1.</summary>
    public abstract class PosRequest
    {
        internal static readonly string[] Names = { "", "CREDIT", "SALE", "RETURN", "ADJUST", "VOID", "BATCHCLOSE", "LOCALDETAILREPORT", "GETSIGNATURE" };

        public int TransType { get; set; }
        public int ParseTransType(string name) { return Array.IndexOf(Names, name); }
        internal string TransName { get { return TransType >= 0 && TransType < Names.Length ? Names[TransType] : ""; } }
    }

    public class PaymentRequest : PosRequest
    {
        public int TenderType { get; set; }
        public string Amount { get; set; }
        public string TipAmt { get; set; }
        public string ECRRefNum { get; set; }
        public string OrigRefNum { get; set; }
        public string ExtData { get; set; }
        /// <summary>
        /// Tender names are looked up in the transaction-type table, as the EDC names are below, so
        /// only names in that table resolve: DEBIT, for one, gives -1. The SDK keeps separate code
        /// lists for tender and EDC types.
        /// </summary>
        public int ParseTenderType(string name) { return Array.IndexOf(Names, name); }
    }

    public class BatchRequest : PosRequest
    {
        public int EDCType { get; set; }
        public int ParseEDCType(string name) { return Array.IndexOf(Names, name); }
    }

    public class ReportRequest : PosRequest
    {
        public int EDCType { get; set; }
        public string ECRRefNum { get; set; }
        public int ParseEDCType(string name) { return Array.IndexOf(Names, name); }
    }

    public class ManageRequest : PosRequest
    {
        public int EDCType { get; set; }
        public string SigSavePath { get; set; }
        public int ParseEDCType(string name) { return Array.IndexOf(Names, name); }

        /// <summary>Draws the terminal's signature file (strokes "x,y;x,y|...") as an image; 0 when written.</summary>
        public int ConvertSigToPic(string sigFile, string format, string picFile)
        {
            try
            {
                var strokes = File.ReadAllText(sigFile).Split('|').Select(s => s.Split(';').Select(p => p.Split(',')).Select(p => new Point(int.Parse(p[0]), int.Parse(p[1]))).ToArray());
                using (var bitmap = new Bitmap(320, 120))
                using (var graphics = Graphics.FromImage(bitmap))
                using (var pen = new Pen(Color.Black, 2))
                {
                    graphics.Clear(Color.White);
                    foreach (var stroke in strokes.Where(s => s.Length > 1))
                        graphics.DrawLines(pen, stroke);
                    bitmap.Save(picFile, format == "PNG" ? ImageFormat.Png : format == "JPG" ? ImageFormat.Jpeg : ImageFormat.Bmp);
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }

    public class PosResponse
    {
        public string ResultCode { get; set; }
        public string ResultTxt { get; set; }
        public string Timestamp { get; set; }
        public override string ToString() { return ResultCode + " " + ResultTxt; }
    }

    public class PaymentResponse : PosResponse
    {
        public string RefNum { get; set; }
        public string ApprovedAmount { get; set; }
        public string BogusAccountNum { get; set; }
        public string CardType { get; set; }
        public string AuthCode { get; set; }
        public string ExtData { get; set; }
        public PaymentEmvTag PaymentEmvTag { get; set; } = new PaymentEmvTag();
    }

    public class ReportResponse : PaymentResponse
    {
        public string PaymentType { get; set; }
        public string ECRRefNum { get; set; }
        public string EDCType { get; set; }
    }

    public class BatchResponse : PosResponse
    {
        public int CreditCount { get; set; }
        public string CreditAmount { get; set; }
    }

    public class ManageResponse : PosResponse
    {
        public string SigFileName { get; set; }
    }

    public class PosLink
    {
        public CommSetting CommSetting { get; set; }
        public PaymentRequest PaymentRequest { get; set; }
        public PaymentResponse PaymentResponse { get; private set; }
        public BatchRequest BatchRequest { get; set; }
        public BatchResponse BatchResponse { get; private set; }
        public ReportRequest ReportRequest { get; set; }
        public ReportResponse ReportResponse { get; private set; }
        public ManageRequest ManageRequest { get; set; }
        public ManageResponse ManageResponse { get; private set; }

        public ProcessTransResult ProcessTrans()
        {
            if (CommSetting == null || string.IsNullOrEmpty(CommSetting.DestIP))
                return new ProcessTransResult { Code = ProcessTransResultCode.Error, Msg = "No terminal address" };
            var terminal = SimulatedTerminal.At(CommSetting.DestIP + ":" + CommSetting.DestPort);
            lock (terminal)
            {
                if (PaymentRequest != null) PaymentResponse = terminal.Payment(PaymentRequest);
                else if (BatchRequest != null) BatchResponse = terminal.Batch(BatchRequest);
                else if (ReportRequest != null) ReportResponse = terminal.Report(ReportRequest);
                else if (ManageRequest != null) ManageResponse = terminal.Signature(ManageRequest);
                else return new ProcessTransResult { Code = ProcessTransResultCode.Error, Msg = "No request" };
            }
            CancelTrans();
            return new ProcessTransResult { Code = ProcessTransResultCode.OK, Msg = "OK" };
        }

        /// <summary>
        /// This stub only drops the pending requests. In the SDK, CancelTrans asks the terminal to
        /// abort a transaction that is still in progress.
        /// </summary>
        public void CancelTrans()
        {
            PaymentRequest = null;
            BatchRequest = null;
            ReportRequest = null;
            ManageRequest = null;
        }
    }

    internal class SimulatedTerminal
    {
        private class Trans
        {
            public string Ecr, RefNum, Type, Auth;
            public long Amount, Tip;
            public DateTime Time;
        }

        private static readonly Dictionary<string, SimulatedTerminal> terminals = new Dictionary<string, SimulatedTerminal>();
        private readonly Dictionary<string, Trans> byEcr = new Dictionary<string, Trans>();
        private Trans last;
        private int nextRef = 1;

        internal static SimulatedTerminal At(string address)
        {
            lock (terminals)
            {
                SimulatedTerminal terminal;
                if (!terminals.TryGetValue(address, out terminal)) terminals[address] = terminal = new SimulatedTerminal();
                return terminal;
            }
        }

        private static T Fill<T>(T response, string code, string text, Trans t = null) where T : PaymentResponse
        {
            response.ResultCode = code;
            response.ResultTxt = text;
            response.Timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            if (t == null) return response;
            response.Timestamp = t.Time.ToString("yyyyMMddHHmmss");
            response.RefNum = t.RefNum;
            response.ApprovedAmount = (t.Amount + t.Tip).ToString();
            // The card data is the same for every transaction, whereas the SDK returns what the
            // terminal read from the card.
            response.BogusAccountNum = "1111";
            response.CardType = "VISA";
            response.AuthCode = t.Auth;
            response.PaymentEmvTag.AppLabel = "VISA CREDIT";
            response.ExtData = string.Format("<ECRRefNum>{0}</ECRRefNum><TipAmount>{1}</TipAmount><TaxAmount>0</TaxAmount><PLNameOnCard>SIMULATED CARD</PLNameOnCard><ExpDate>1230</ExpDate><PLEntryMode>2</PLEntryMode>", t.Ecr, t.Tip);
            return response;
        }

        private Trans Find(PaymentRequest request)
        {
            return byEcr.Values.FirstOrDefault(t => !string.IsNullOrEmpty(request.OrigRefNum) && t.RefNum == request.OrigRefNum)
                ?? (request.ECRRefNum != null && byEcr.ContainsKey(request.ECRRefNum) ? byEcr[request.ECRRefNum] : null);
        }

        internal PaymentResponse Payment(PaymentRequest request)
        {
            long amount, tip;
            var parsed = long.TryParse(request.Amount, out amount);
            long.TryParse(request.TipAmt, out tip);
            var type = request.TransName;
            if (type == "SALE" || type == "RETURN")
            {
                if (!parsed || amount <= 0 || string.IsNullOrEmpty(request.ECRRefNum))
                    return Fill(new PaymentResponse(), "100001", "INVALID REQUEST");
                if (byEcr.ContainsKey(request.ECRRefNum))
                    return Fill(new PaymentResponse(), "100011", "DUP TRANSACTION", byEcr[request.ECRRefNum]);
                last = byEcr[request.ECRRefNum] = new Trans { Ecr = request.ECRRefNum, RefNum = (nextRef++).ToString(), Type = type, Amount = amount, Tip = type == "SALE" ? tip : 0, Time = DateTime.Now, Auth = (Math.Abs(amount * 7919 + DateTime.Now.Ticks) % 1000000).ToString("D6") };
                return Fill(new PaymentResponse(), "000000", "APPROVED", last);
            }
            if ((type != "ADJUST" || !parsed) && type != "VOID") return Fill(new PaymentResponse(), "100001", "INVALID REQUEST");
            var t = Find(request);
            if (t == null) return Fill(new PaymentResponse(), "100002", "TRANS NOT FOUND");
            if (t.Type.StartsWith("VOID")) return Fill(new PaymentResponse(), "100021", "ALREADY VOIDED", t);
            if (type == "VOID") t.Type = "VOID " + t.Type;
            else if (t.Type == "SALE") t.Tip = amount;
            else return Fill(new PaymentResponse(), "100001", "INVALID REQUEST");
            return Fill(new PaymentResponse(), "000000", "APPROVED", t);
        }

        internal ReportResponse Report(ReportRequest request)
        {
            Trans t;
            if (request.ECRRefNum == null || !byEcr.TryGetValue(request.ECRRefNum, out t))
                return Fill(new ReportResponse(), "100002", "TRANS NOT FOUND");
            var response = Fill(new ReportResponse(), "000000", "OK", t);
            response.PaymentType = t.Type;
            response.ECRRefNum = t.Ecr;
            response.EDCType = "CREDIT";
            return response;
        }

        internal BatchResponse Batch(BatchRequest request)
        {
            var open = byEcr.Values.Where(t => !t.Type.StartsWith("VOID")).ToList();
            var total = open.Sum(t => (t.Type == "RETURN" ? -1 : 1) * (t.Amount + t.Tip));
            byEcr.Clear();
            return new BatchResponse { ResultCode = "000000", ResultTxt = "OK", Timestamp = DateTime.Now.ToString("yyyyMMddHHmmss"), CreditCount = open.Count, CreditAmount = total.ToString() };
        }

        /// <summary>Writes the customer's signature of the last transaction into SigSavePath.</summary>
        internal ManageResponse Signature(ManageRequest request)
        {
            if (last == null || request.TransName != "GETSIGNATURE")
                return new ManageResponse { ResultCode = "100002", ResultTxt = "NO SIGNATURE" };
            var seed = Math.Abs(last.Ecr.GetHashCode() % 100) / 10.0;
            var stroke = Enumerable.Range(0, 60).Select(i => string.Format("{0},{1}", 10 + i * 5, (int)(60 + 35 * Math.Sin(i * 0.3 + seed))));
            var name = "sig_" + last.RefNum;
            // The SDK joins the folder and the file name with a backslash, as its callers do.
            File.WriteAllText(request.SigSavePath + "\\" + name, string.Join(";", stroke));
            return new ManageResponse { ResultCode = "000000", ResultTxt = "OK", SigFileName = name };
        }
    }
}
