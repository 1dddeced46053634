/*
 * Drives a card payment terminal through the POSLink library, covering sale, return, tip adjust,
 * void, batch close, local report lookup, cancel and signature capture. Each operation fills a
 * POSLink request object, gets a connection from GetLink, calls ProcessTrans and turns the
 * terminal's result code into a CommonResponse, usually a TransactionResponse. Both GetLink
 * overloads share one static PosLink across all instances and replace it only when the IP or port
 * changes. Amounts go to the terminal as whole cents and come back divided by 100. PayAsync first
 * looks up the same ECRRefNum in the terminal's local report and sends a sale only when no record
 * is found.
 */
using System;
using System.IO;
using System.Text;
using POSLink;
using SyvaTra.Models;
using SyvaTra.IRepository;

namespace SyvaTra.Repository
{
	public class PaxRepository : IPaymentRepository
	{
		/// <summary>
		/// Shared by every instance and replaced only together inside GetLink, so
		/// _CommunicationSetting is non-null whenever _PAXTerminal is non-null.
		/// </summary>
		static PosLink _PAXTerminal = null;
		static CommSetting _CommunicationSetting = null;

		/// <summary>
		/// Tags copied from a response's ExtData into AdditionalInfo, in this order, one line per
		/// tag that has a value.
		/// </summary>
		private static readonly string[] ADDITIONALDATA = new[] { "PLEntryMode", "AID", "ATC", "TC", "TSI" };
		/// <summary>
		/// Indexed by the integer value of the PLEntryMode tag, so "2" becomes "Contactless" and
		/// "4" becomes "Chip".
		/// </summary>
		private static readonly string []PLENTRYMODE = new[] { "Manual", "Swipe", "Contactless", "Scanner", "Chip", "Chip/Swipe" };


		

		/// <summary>
		/// These strings go through the POSLink Parse methods on each request object to set its
		/// tender, EDC and transaction type.
		/// </summary>
		private const string EDCTYPE = "CREDIT";
		private const string SIGNATURE = "GETSIGNATURE";
		private const string SALE = "SALE";
		private const string RETURN = "RETURN";
		private const string BATCHCLOSE = "BATCHCLOSE";
		private const string VOID = "VOID";
		private const string ADJUST = "ADJUST";

		/// <summary>
		/// Folder where GetSignature has the terminal write signature files and their PNG
		/// conversions.
		/// </summary>
		private readonly string SavePath;

		public PaxRepository()
		{
			// The path is joined with backslashes, the same separator GetSignature uses for the
			// file names inside it.
			SavePath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\ABCPOS\\sigdata";

			// Any failure while creating the folder or deleting files is swallowed, so
			// constructing the repository never throws for file-system reasons.
			try
			{
				if (!System.IO.Directory.Exists(SavePath))
				{
					System.IO.Directory.CreateDirectory(SavePath);
				}
				//remove any older files
				foreach (string file in System.IO.Directory.GetFiles(SavePath))
				{
					System.IO.FileInfo f = new System.IO.FileInfo(file);
					// Deletes files created more than an hour ago, because GetSignature leaves its
					// raw and PNG files behind; this cleanup runs only when an instance is
					// constructed.
					if (f.CreationTime < DateTime.Now.AddHours(-1))
					{
						f.Delete();
					}
				}
			}
			catch { }
		}
		/// <summary>
		/// The request is used only for the terminal address. Success needs both an OK ProcessTrans
		/// result and the result code "000000". Any other code becomes an ALERT carrying the
		/// terminal's text. A timeout becomes an ALERT, and a thrown exception becomes an ERROR
		/// holding it. A null result or a missing code falls through to the final ERROR.
		/// </summary>
		public CommonResponse BatchClose(TransactionRequest request)
		{
			BatchRequest payment = new BatchRequest();
			payment.EDCType = payment.ParseEDCType(EDCTYPE);
			payment.TransType = payment.ParseTransType(BATCHCLOSE);
			PosLink terminal = GetLink(request);
			terminal.BatchRequest = payment;

			ProcessTransResult returnResult = null;

			try
			{
				returnResult = terminal.ProcessTrans();
			}
			catch (Exception ex)
			{
				return new CommonResponse(CommonResponse.ERROR, CommonResponse.UNKNOWN_ERROR, ex);
			}

			if (returnResult != null && returnResult.Code == ProcessTransResultCode.OK)
			{
				BatchResponse result = terminal.BatchResponse;
				if (result != null && result.ResultCode != null && result.ResultCode.Equals("000000"))
				{
					LoggingService.log.Info(result);
					return new CommonResponse(CommonResponse.SUCCESS, "", result);
				}
				else if (result != null && result.ResultCode != null)
				{
					LoggingService.log.Error(result);
					return new CommonResponse(CommonResponse.ALERT, result.ResultTxt);
				}
			}
			else if (returnResult != null && returnResult.Code == ProcessTransResultCode.Timeout)
			{
				LoggingService.log.Warn("Timeout");
				return new CommonResponse(CommonResponse.ALERT, "Action Timeout");
			}
			LoggingService.log.Error("No Response");
			return new CommonResponse(CommonResponse.ERROR, "Error Processing Batch", returnResult);
		}

		/// <summary>
		/// The obsolete flag only picks the Force value written into ExtData. ECRRefNum is required
		/// because it is the key for the duplicate lookup and for the sale itself.
		/// </summary>
		public CommonResponse PayAsync(TransactionRequest request,bool obsolete)
		{
			if (request == null)
			{
				return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
			}
			else if (String.IsNullOrEmpty(request.ECRRefNum)) {
				return new CommonResponse(CommonResponse.ALERT, "ECRRefNum Is Required");
			}
			PaxRequest payment = new PaxRequest();
			payment.TenderType = payment.ParseTenderType(EDCTYPE);
			payment.TransType = payment.ParseTransType(SALE);
			// Converts to cents, rounding halves away from zero, so 12.345 becomes 1234.5, then
			// 1235, sent as "1235".
			payment.Amount = Convert.ToString(Math.Round(request.Amount * 100, 0, MidpointRounding.AwayFromZero));
			// A zero or negative tip leaves TipAmt unset.
			if (request.Tip > 0)
			{
				payment.TipAmt = Convert.ToString(Math.Round(request.Tip * 100, 0, MidpointRounding.AwayFromZero));
			}
			payment.ECRRefNum = request.ECRRefNum;
			// Example: obsolete false with both signature and tip requested gives
			// "<Force>T</Force><SignatureCapture>1</SignatureCapture><TipRequest>1</TipRequest>".
			string ExtData = obsolete ? "<Force>1</Force>" : "<Force>T</Force>";

			if (request.RequestSignature)
			{
				ExtData += "<SignatureCapture>1</SignatureCapture>";
			}
			if (request.RequestTip)
			{
				ExtData += "<TipRequest>1</TipRequest>";
			}
			payment.ExtData = ExtData;

			PosLink terminal = GetLink(request);
			// Checks the terminal's local report for this ECRRefNum first, so a repeated call with
			// the same reference returns the stored record instead of charging again. A failed
			// lookup carries null Data, which the "as" cast turns into null, and the sale goes
			// ahead.
			TransactionResponse response = GetTransaction(request.ECRRefNum, request.TerminalIP, request.TerminalPort).Data as TransactionResponse;
			if (response == null)
			{
				ProcessTransResult returnResult = null;

				terminal.PaymentRequest = payment;


				try
				{
					returnResult = terminal.ProcessTrans();
				}
				catch (Exception ex)
				{
					LoggingService.log.Fatal("PAX", ex);
					return new CommonResponse(CommonResponse.ERROR, CommonResponse.UNKNOWN_ERROR, ex);
				}

				if (returnResult != null)
				{
					if (returnResult.Code == ProcessTransResultCode.OK)
					{
						PaymentResponse result = terminal.PaymentResponse;
						if (result != null && !String.IsNullOrEmpty(result.ResultCode))
						{
							// Both codes are accepted here; "100011" is recorded as Dup status
							// rather than Sale.
							if (result.ResultCode.Equals("000000")
								|| result.ResultCode.Equals("100011"))
							{
								response = new TransactionResponse(result.ResultTxt, request.TerminalIP, request.TerminalPort);
								try
								{
									// Timestamp must be fourteen digits in yyyyMMddHHmmss form; if
									// it is missing or malformed, the local current time is used
									// instead.
									response.TransactionTime = DateTime.ParseExact(result.Timestamp, "yyyyMMddHHmmss", null);
								}
								catch
								{
									response.TransactionTime = DateTime.Now;
								}
								response.TransactionNum = result.RefNum;
								// ApprovedAmount arrives in cents, so "1500" becomes 15.00; a
								// value that does not parse becomes 0.
								response.TotalAmount = StringToDecimal(result.ApprovedAmount) / 100;
								response.CardNum = result.BogusAccountNum;
								response.CardType = result.CardType;
								response.StatusID = result.ResultCode.Equals("100011") ? TrancationStatus.Dup : TrancationStatus.Sale;
								response.AuthCode = result.AuthCode;
								response.TransactionType = result.PaymentEmvTag.AppLabel;

								if (result.ExtData != null)
								{
									// These values are read only when ExtData exists, and a
									// missing tag yields an empty string, which also replaces
									// ECRRefNum.
									response.NameOnCard = GetTagValueFromData(result.ExtData, "PLNameOnCard");
									response.ECRRefNum = GetTagValueFromData(result.ExtData, "ECRRefNum");
									response.ExpDate = GetTagValueFromData(result.ExtData, "ExpDate");
									response.TipAmount = StringToDecimal(GetTagValueFromData(result.ExtData, "TipAmount")) / 100;
									// Like the tip, the tax is divided by 100 to convert it from
									// the terminal's cents.
									response.TaxAmount = StringToDecimal(GetTagValueFromData(result.ExtData, "TaxAmount")) / 100;
									// The tip is taken out of the total but tax is not: total
									// "1500" with TipAmount "300" gives 15.00 - 3.00 = 12.00.
									response.SaleAmount = response.TotalAmount - response.TipAmount; 
									
									// Builds one "name|value" line per present tag. A numeric
									// PLEntryMode is written as "Entry|" plus its PLENTRYMODE
									// text; a non-numeric one is written under its own tag name.
									StringBuilder sb = new StringBuilder();
									foreach (var item in ADDITIONALDATA)
									{
										string value = GetTagValueFromData(result.ExtData, item);
										if (!string.IsNullOrEmpty(value))
										{
											int temp;
											if (item=="PLEntryMode" && int.TryParse(value, out temp))
											{
												sb.Append("Entry");
												sb.Append("|");
												sb.AppendLine(PLENTRYMODE[temp]);
											}
											else
											{
												sb.Append(item);
												sb.Append("|");
												sb.AppendLine(value);
											}											
										}
									}
									response.AdditionalInfo = sb.ToString();
								}

								LoggingService.log.Info($"Success: Auth={response.AuthCode} EREF:{response.ECRRefNum}");
								LoggingService.log.Info(response.TransactionType);
								// The signature is fetched as a separate terminal request after
								// approval, and it is an empty string if that step fails.
								if (request.RequestSignature)
								{
									response.Signature = GetSignature(request.TerminalIP, request.TerminalPort);
								}
								return new CommonResponse(CommonResponse.SUCCESS, "", response);
							}
						}
						// Reached when the code is present but is neither accepted code; the
						// terminal's text goes back as an ALERT.
						if (result != null && result.ResultCode != null)
						{
							LoggingService.log.Warn($"{result.ResultCode}|Unfulfilled");
							return new CommonResponse(CommonResponse.ALERT, result.ResultTxt);
						}
					}
					else if (returnResult.Code == ProcessTransResultCode.Timeout)
					{
						LoggingService.log.Warn("Timeout");
						return new CommonResponse(CommonResponse.ALERT, "Action Timeout");
					}
					else
					{
						// Any other ProcessTrans code logs the library message and the request
						// that was sent.
						LoggingService.log.Error(returnResult.Msg);
						LoggingService.log.Info(payment.ToString());
						return new CommonResponse(CommonResponse.ERROR, "Error Processing Payment");
					}
				}
				else
				{

					LoggingService.log.Error("Charge Request - No Response");
					return new CommonResponse(CommonResponse.ERROR, "Error Processing Payment");
				}
			}
			else
			{
				// An existing record found by the lookup is returned as success without sending a
				// new payment request.
				LoggingService.log.Info($"Success: Auth={response.AuthCode} EREF:{response.ECRRefNum}");
				return new CommonResponse(CommonResponse.SUCCESS, "", response);
			}
			// Reached when ProcessTrans was OK but the PaymentResponse or its result code was
			// missing.
			LoggingService.log.Error("Record Request - No Response");
			return new CommonResponse(CommonResponse.ERROR, "Error Processing Payment");
		}

		/// <summary>
		/// Only "000000" counts as success here, so "100011" ends up as an ALERT, unlike in
		/// PayAsync.
		/// </summary>
		public CommonResponse Refund(TransactionRequest request)
		{
			if (request == null)
			{
				return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
			}

			PaxRequest payment = new PaxRequest();
			payment.TenderType = payment.ParseTenderType(EDCTYPE);
			payment.TransType = payment.ParseTransType(RETURN);
			payment.Amount = Convert.ToString(Math.Round(request.Amount * 100, 0, MidpointRounding.AwayFromZero));
			// With no ECRRefNum supplied, the first 16 hex digits of a new GUID are used, since
			// the "N" format gives 32 hex digits without hyphens.
			payment.ECRRefNum =
				string.IsNullOrEmpty(request.ECRRefNum)
				? Guid.NewGuid().ToString("N").Substring(0, 16)
				: request.ECRRefNum;

			// No Force tag is sent for returns; ExtData is set only when a signature is wanted.
			if (request.RequestSignature)
			{
				payment.ExtData = "<SignatureCapture>1</SignatureCapture>";
			}

			PosLink terminal = GetLink(request);
			terminal.PaymentRequest = payment;
			ProcessTransResult returnResult = null;
			try
			{
				returnResult = terminal.ProcessTrans();
			}
			catch (Exception ex)
			{
				return new CommonResponse(CommonResponse.ERROR, CommonResponse.UNKNOWN_ERROR, ex);
			}
			if (returnResult != null)
			{
				if (returnResult.Code == ProcessTransResultCode.OK)
				{
					PaymentResponse result = terminal.PaymentResponse;
					if (result != null && result.ResultCode != null && result.ResultCode.Equals("000000"))
					{
						TransactionResponse response = new TransactionResponse(result.ResultTxt, request.TerminalIP, request.TerminalPort);
						try
						{
							response.TransactionTime = DateTime.ParseExact(result.Timestamp, "yyyyMMddHHmmss", null);
						}
						catch
						{
							response.TransactionTime = DateTime.Now;
						}
						response.TransactionNum = result.RefNum;
						// The return reads no tip, so total and sale amount both equal the
						// approved amount.
						response.TotalAmount = response.SaleAmount = StringToDecimal(result.ApprovedAmount) / 100;
						response.CardNum = result.BogusAccountNum;
						response.CardType = result.CardType;
						response.StatusID = TrancationStatus.Return;
						response.AuthCode = result.AuthCode;
						response.TransactionType = result.PaymentEmvTag.AppLabel;

						if (result.ExtData != null)
						{
							response.NameOnCard = GetTagValueFromData(result.ExtData, "PLNameOnCard");
							response.ECRRefNum = GetTagValueFromData(result.ExtData, "ECRRefNum");
							response.ExpDate = GetTagValueFromData(result.ExtData, "ExpDate");
						}
						LoggingService.log.Info($"Success: Auth={response.AuthCode} EREF:{response.ECRRefNum}");
						if (request.RequestSignature)
						{
							response.Signature = GetSignature(request.TerminalIP, request.TerminalPort);
						}
						return new CommonResponse(CommonResponse.SUCCESS, "", response);
					}
					else if (result != null && result.ResultCode != null)
					{
						// A present but non-approving code returns the terminal's text as an ALERT
						// and logs the request that was sent.
						LoggingService.log.Error(returnResult);
						LoggingService.log.Info(payment.ToString());
						return new CommonResponse(CommonResponse.ALERT, result.ResultTxt);
					}
				}
				else if (returnResult.Code == ProcessTransResultCode.Timeout)
				{
					LoggingService.log.Warn("Timeout");
					return new CommonResponse(CommonResponse.ALERT, "Action Timeout");
				}
			}
			LoggingService.log.Error("No Response");
			// Covers a null ProcessTrans result, non-timeout failure codes, and an OK result
			// without a usable response.
			return new CommonResponse(CommonResponse.ERROR, "Error Processing Transaction", returnResult);
		}

		/// <summary>
		/// Adjusts an earlier transaction, identified by OrigRefNum taken from
		/// request.TransactionNum. The Amount field carries the tip, not a total: a 2.50 tip is
		/// sent as "250".
		/// </summary>
		public CommonResponse TipAdjust(TransactionRequest request)
		{
			if (request == null)
			{
				return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
			}

			PaxRequest payment = new PaxRequest();
			payment.TenderType = payment.ParseTenderType(EDCTYPE);
			payment.TransType = payment.ParseTransType(ADJUST);
			payment.Amount = Convert.ToString(Math.Round(request.Tip * 100, 0, MidpointRounding.AwayFromZero));
			payment.ECRRefNum = request.ECRRefNum;
			payment.OrigRefNum = request.TransactionNum;

			PosLink terminal = GetLink(request);
			terminal.PaymentRequest = payment;
			ProcessTransResult returnResult = null;
			try
			{
				returnResult = terminal.ProcessTrans();
			}
			catch (Exception ex)
			{
				return new CommonResponse(CommonResponse.ERROR, CommonResponse.UNKNOWN_ERROR, ex);
			}
			if (returnResult != null)
			{
				if (returnResult.Code == ProcessTransResultCode.OK)
				{
					PaymentResponse result = terminal.PaymentResponse;

					if (result != null && result.ResultCode != null && result.ResultCode.Equals("000000"))
					{
						TransactionResponse response = new TransactionResponse(result.ResultTxt, request.TerminalIP, request.TerminalPort);
						try
						{
							response.TransactionTime = DateTime.ParseExact(result.Timestamp, "yyyyMMddHHmmss", null);
						}
						catch
						{
							response.TransactionTime = DateTime.Now;
						}
						response.TransactionNum = result.RefNum;
						response.TotalAmount = StringToDecimal(result.ApprovedAmount) / 100;
						response.CardNum = result.BogusAccountNum;
						response.CardType = result.CardType;
						response.AuthCode = result.AuthCode;
						response.StatusID = TrancationStatus.TipAdj;
						response.TransactionType = result.PaymentEmvTag.AppLabel;
						if (result.ExtData != null)
						{
							response.NameOnCard = GetTagValueFromData(result.ExtData, "PLNameOnCard");
							response.ECRRefNum = GetTagValueFromData(result.ExtData, "ECRRefNum");
							response.ExpDate = GetTagValueFromData(result.ExtData, "ExpDate");
							response.TipAmount = StringToDecimal(GetTagValueFromData(result.ExtData, "TipAmount")) / 100;
							response.TaxAmount = StringToDecimal(GetTagValueFromData(result.ExtData, "TaxAmount")) / 100;
							// As in PayAsync, the sale amount is the approved total minus the tip
							// reported in ExtData.
							response.SaleAmount = response.TotalAmount - response.TipAmount;
						}
						LoggingService.log.Info($"Success: Auth={response.AuthCode} EREF:{response.ECRRefNum}");
						return new CommonResponse(CommonResponse.SUCCESS, "", response);
					}
					else if (result != null && result.ResultCode != null)
					{
						LoggingService.log.Error(result.ResultTxt);
						LoggingService.log.Info(payment.ToString());
						return new CommonResponse(CommonResponse.ALERT, result.ResultTxt);
					}
				}
				else if (returnResult.Code == ProcessTransResultCode.Timeout)
				{
					LoggingService.log.Warn("Timeout");
					return new CommonResponse(CommonResponse.ALERT, "Action Timeout");
				}
			}
			LoggingService.log.Error("No Response");
			return new CommonResponse(CommonResponse.ERROR, "Error Processing Transaction", returnResult);
		}

		/// <summary>
		/// No amount is sent; the terminal finds the transaction to void through OrigRefNum, which
		/// is set from request.TransactionNum.
		/// </summary>
		public CommonResponse Void(TransactionRequest request)
		{
			if (request == null)
			{
				return new CommonResponse(CommonResponse.ALERT, CommonResponse.INVALID_PARAMETER);
			}

			PaxRequest payment = new PaxRequest();
			payment.TenderType = payment.ParseTenderType(EDCTYPE);
			payment.TransType = payment.ParseTransType(VOID);
			payment.ECRRefNum = request.ECRRefNum;
			payment.OrigRefNum = request.TransactionNum;
			PosLink terminal = GetLink(request);
			terminal.PaymentRequest = payment;
			ProcessTransResult returnResult = null;
			try
			{
				returnResult = terminal.ProcessTrans();
			}
			catch (Exception ex)
			{
				return new CommonResponse(CommonResponse.ERROR, CommonResponse.UNKNOWN_ERROR, ex);
			}
			if (returnResult != null)
			{
				if (returnResult.Code == ProcessTransResultCode.OK)
				{
					PaymentResponse result = terminal.PaymentResponse;

					if (result != null && result.ResultCode != null && result.ResultCode.Equals("000000"))
					{
						TransactionResponse response = new TransactionResponse(result.ResultTxt, request.TerminalIP, request.TerminalPort);
						try
						{
							response.TransactionTime = DateTime.ParseExact(result.Timestamp, "yyyyMMddHHmmss", null);
						}
						catch
						{
							response.TransactionTime = DateTime.Now;
						}
						response.TransactionNum = result.RefNum;
						response.TotalAmount = StringToDecimal(result.ApprovedAmount) / 100;
						response.CardNum = result.BogusAccountNum;
						response.CardType = result.CardType;
						response.StatusID = TrancationStatus.Void;
						response.AuthCode = result.AuthCode;
						response.TransactionType = result.PaymentEmvTag.AppLabel;
						if (result.ExtData != null)
						{
							response.NameOnCard = GetTagValueFromData(result.ExtData, "PLNameOnCard");
							response.ECRRefNum = GetTagValueFromData(result.ExtData, "ECRRefNum");
							response.ExpDate = GetTagValueFromData(result.ExtData, "ExpDate");
							response.TipAmount = StringToDecimal(GetTagValueFromData(result.ExtData, "TipAmount")) / 100;
							response.TaxAmount = StringToDecimal(GetTagValueFromData(result.ExtData, "TaxAmount")) / 100;
							response.SaleAmount = response.TotalAmount - response.TipAmount;
						}
						LoggingService.log.Info($"Success: Auth={response.AuthCode} EREF:{response.ECRRefNum}");
						return new CommonResponse(CommonResponse.SUCCESS, "", response);
					}
					else if (result != null && result.ResultCode == "100021")
					{
						TransactionResponse response = new TransactionResponse(result.ResultTxt, request.TerminalIP, request.TerminalPort)
						{
							StatusID = TrancationStatus.Void
						};
						LoggingService.log.Info($"Already Void: EREF:{request.ECRRefNum}");
						return new CommonResponse(CommonResponse.SUCCESS, "", response);
					}
					else if (result != null && result.ResultCode != null)
					{
						LoggingService.log.Error(returnResult);
						LoggingService.log.Info(payment.ToString());
						return new CommonResponse(CommonResponse.ALERT, result.ResultTxt);
					}
				}
				else if (returnResult.Code == ProcessTransResultCode.Timeout)
				{
					LoggingService.log.Warn("Timeout");
					return new CommonResponse(CommonResponse.ALERT, "Action Timeout");
				}
			}
			LoggingService.log.Error("No Response");
			return new CommonResponse(CommonResponse.ERROR, "Error Voiding Payment", returnResult);
		}

		/// <summary>
		/// Wraps GetTransactionResponse; a failed lookup returns ERROR with null Data, which
		/// PayAsync treats as "not found".
		/// </summary>
		public CommonResponse GetTransaction(string ecr, string ip, string port)
		{
			TransactionResponse response = GetTransactionResponse(ecr, ip, port);
			if (response != null)
			{
				LoggingService.log.Info($"Success: Auth={response.AuthCode} EREF:{response.ECRRefNum}");
				return new CommonResponse(CommonResponse.SUCCESS, "", response);
			}
			else
			{
				LoggingService.log.Error("No Response");
				return new CommonResponse(CommonResponse.ERROR, "Error Retrieving Transaction", null);
			}
		}


		/// <summary>
		/// The request must not be null because GetLink reads its address. Any error from the
		/// cancel call is ignored, and success is returned regardless.
		/// </summary>
		public CommonResponse CancelTrans(TransactionRequest request)
		{
			PosLink terminal = GetLink(request);
			if (terminal != null)
			{
				try
				{
					terminal.CancelTrans();
				}
				catch { }
			}

			return new CommonResponse(CommonResponse.SUCCESS, "");
		}

		/// <summary>
		/// Asks the terminal for its local detail report filtered by ECRRefNum. It returns null on
		/// an exception, a non-OK result, a missing code, or a code other than the two accepted
		/// ones.
		/// </summary>
		TransactionResponse GetTransactionResponse(string refNum, string ip, string port)
		{
			ReportRequest payment = new ReportRequest();
			payment.EDCType = payment.ParseEDCType(EDCTYPE);
			payment.TransType = payment.ParseTransType("LOCALDETAILREPORT");
			payment.ECRRefNum = refNum;
			PosLink terminal = GetLink(ip, port);
			terminal.ReportRequest = payment;
			ProcessTransResult returnResult;
			try
			{
				returnResult = terminal.ProcessTrans();
			}
			catch (Exception ex)
			{
				LoggingService.log.Error("PAXLOG",ex);
				return null;
			}
			if (returnResult != null)
			{
				if (returnResult.Code == ProcessTransResultCode.OK)
				{
					ReportResponse result = terminal.ReportResponse;

					if (result != null && !String.IsNullOrEmpty(result.ResultCode)) { 

						if (result.ResultCode.Equals("000000")
							|| result.ResultCode.Equals("100011"))
						{
							TransactionResponse response = new TransactionResponse(result.ResultTxt, ip, port);
							try
							{
								response.TransactionTime = DateTime.ParseExact(result.Timestamp, "yyyyMMddHHmmss", null);
							}
							catch
							{
								response.TransactionTime = DateTime.Now;
							}
							response.TransactionNum = result.RefNum;
							response.TotalAmount = StringToDecimal(result.ApprovedAmount) / 100;
							response.CardNum = result.BogusAccountNum;
							response.CardType = result.CardType;
							// Status comes from the report's payment type string instead of a
							// fixed value, because a lookup can find any kind of transaction.
							response.StatusID = PAXPaymentTypeAsTrancationStatus(result.PaymentType);
							response.AuthCode = result.AuthCode;
							response.ECRRefNum = result.ECRRefNum;
							// Unlike the payment methods, the type here is the report's EDCType
							// and ECRRefNum comes from the report field, not from ExtData.
							response.TransactionType = result.EDCType;
							if (result.ExtData != null)
							{
								response.NameOnCard = GetTagValueFromData(result.ExtData, "PLNameOnCard");
								response.ExpDate = GetTagValueFromData(result.ExtData, "ExpDate");
								response.TipAmount = StringToDecimal(GetTagValueFromData(result.ExtData, "TipAmount")) / 100;
								response.TaxAmount = StringToDecimal(GetTagValueFromData(result.ExtData, "TaxAmount")) / 100;
								response.SaleAmount = response.TotalAmount - response.TipAmount;

								StringBuilder sb = new StringBuilder();
								foreach (var item in ADDITIONALDATA)
								{
									string value = GetTagValueFromData(result.ExtData, item);
									if (!string.IsNullOrEmpty(value))
									{
										int temp;
										if (item == "PLEntryMode" && int.TryParse(value, out temp))
										{
											sb.Append("Entry");
											sb.Append("|");
											sb.AppendLine(PLENTRYMODE[temp]);
										}
										else
										{
											sb.Append(item);
											sb.Append("|");
											sb.AppendLine(value);
										}
									}
								}
								response.AdditionalInfo = sb.ToString();
							}
							return response;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Builds a fresh setting on every call but keeps the cached PosLink when IP and port both
		/// match. Otherwise it creates a new link and stores it with its setting. CommType and
		/// TimeOut are the same on every call, so they are not compared.
		/// </summary>
		PosLink GetLink(TransactionRequest request)
		{
			CommSetting commSetting = new CommSetting();
			commSetting.CommType = "HTTPS";
			commSetting.DestIP = request.TerminalIP;
			// The default is applied before the comparison, so an empty port and "10009" reuse the
			// same link.
			commSetting.DestPort = String.IsNullOrEmpty(request.TerminalPort) ? "10009" : request.TerminalPort;
			commSetting.TimeOut = "-1";

			// When _PAXTerminal is null, short-circuit evaluation skips reading
			// _CommunicationSetting.
			if (_PAXTerminal == null || (_CommunicationSetting.DestIP != commSetting.DestIP
										|| _CommunicationSetting.DestPort != commSetting.DestPort))
			{
				PosLink terminal = new PosLink();
				_CommunicationSetting = commSetting;
				terminal.CommSetting = _CommunicationSetting;
				_PAXTerminal = terminal;
			}

			return _PAXTerminal;
		}

		/// <summary>
		/// Same caching logic for callers that have only address strings; both overloads share one
		/// cache, so a report lookup and a payment to the same terminal use one PosLink.
		/// </summary>
		PosLink GetLink(string ip, string port)
		{
			CommSetting commSetting = new CommSetting();
			commSetting.CommType = "HTTPS";
			commSetting.DestIP = ip;
			commSetting.DestPort = String.IsNullOrEmpty(port) ? "10009" : port;
			commSetting.TimeOut = "-1";

			if (_PAXTerminal == null || (_CommunicationSetting.DestIP != commSetting.DestIP
										|| _CommunicationSetting.DestPort != commSetting.DestPort))
			{
				PosLink terminal = new PosLink();
				_CommunicationSetting = commSetting;
				terminal.CommSetting = _CommunicationSetting;
				_PAXTerminal = terminal;
			}
			return _PAXTerminal;
		}
		/// <summary>
		/// Returns the text between the first opening tag and the first closing tag, or an empty
		/// string when either tag is missing. For "&lt;TipAmount&gt;300&lt;/TipAmount&gt;" the
		/// opening tag is at 0 and is 11 characters long, and the closing tag is at 14, so this
		/// returns Substring(11, 3), which is "300".
		/// </summary>
		string GetTagValueFromData(string data, string element)
		{
			int value = data.IndexOf("<" + element + ">");
			int end = data.IndexOf("</" + element + ">");
			if (value >= 0 && end >= 0)
			{
				value = ("<" + element + ">").Length + value;
				end = end - value;
				return data.Substring(value, end);
			}
			else
				return "";
		}

		/// <summary>
		/// Int32.TryParse sets the output to 0 on failure, so input that does not parse returns 0.
		/// </summary>
		int StringToInt(string value)
		{
			int number;
			Int32.TryParse(value, out number);
			return number;
		}

		/// <summary>
		/// Null, empty or non-numeric input gives 0, parsed with the current culture; this is why
		/// missing amount tags become zero amounts.
		/// </summary>
		decimal StringToDecimal(string value)
		{
			decimal number;
			decimal.TryParse(value, out number);
			return number;
		}

		/// <summary>
		/// Asks the terminal for the captured signature, which POSLink writes into SavePath as
		/// SigFileName. The file is converted to a PNG beside it, reloaded, and returned as base64.
		/// Every failure path logs and ends with an empty string, and exceptions are caught and
		/// logged.
		/// </summary>
		public string GetSignature(string ip, string port)
		{
			ManageRequest payment = new ManageRequest();
			payment.EDCType = payment.ParseEDCType("");
			payment.TransType = payment.ParseTransType(SIGNATURE);
			payment.SigSavePath = SavePath;
			PosLink terminal = GetLink(ip, port);
			terminal.ManageRequest = payment;
			ProcessTransResult returnResult = null;
			try
			{
				returnResult = terminal.ProcessTrans();
				if (returnResult != null && returnResult.Code == ProcessTransResultCode.OK)
				{
					ManageResponse result = terminal.ManageResponse;
					if (result != null && result.ResultCode != null && result.ResultCode.Equals("000000"))
					{
						// A return code of 0 is the only value treated as a successful conversion;
						// the PNG name is the signature file name with ".png" added.
						int code = payment.ConvertSigToPic(SavePath + "\\" + result.SigFileName, "PNG", SavePath + "\\" + result.SigFileName + ".png");
						if (code == 0)
						{
							// The using blocks dispose the image, releasing the file so the
							// constructor's cleanup can later delete it.
							using (System.Drawing.Image image = System.Drawing.Image.FromFile(SavePath + "\\" + result.SigFileName + ".png"))
							{
								using (MemoryStream m = new MemoryStream())
								{
									// RawFormat is the format the file was loaded in, so the bytes
									// are re-encoded as PNG.
									image.Save(m, image.RawFormat);
									byte[] imageBytes = m.ToArray();
									return Convert.ToBase64String(imageBytes);
								}
							}
						}
						LoggingService.log.Debug(string.Format("Failed to convert signature to base64 with code {0}", code));
					}
					else if (result == null)
					{
						LoggingService.log.Debug(string.Format("Payload is null"));
					}
					else
					{
						LoggingService.log.Debug(string.Format("Payload failed with code {0}", result.ResultCode));
					}
				}
				else if (returnResult == null)
				{
					LoggingService.log.Debug(string.Format("Return result is null"));
				}
				else
				{

					LoggingService.log.Debug(string.Format("Return failed with code {0}", returnResult.Code));
				}


			}
			catch (Exception ex)
			{
				LoggingService.log.Error("Get Signature", ex);
			}
			return "";
		}


		/// <summary>
		/// Maps the report's payment type text to a status, with every listed VOID variant giving
		/// Void. Null or unlisted text falls to the default and gives None.
		/// </summary>
		public TrancationStatus PAXPaymentTypeAsTrancationStatus(string paymentType)
		{
			switch (paymentType)
			{
				case "SALE": return TrancationStatus.Sale;
				case "RETURN": return TrancationStatus.Return;
				case "ADJUST": return TrancationStatus.TipAdj;
				case "VOID": return TrancationStatus.Void;
				case "VOID SALE": return TrancationStatus.Void;
				case "VOID RETURN": return TrancationStatus.Void;
				case "VOID AUTH": return TrancationStatus.Void;
				case "VOID FORCEAUTH": return TrancationStatus.Void;
				case "VOID WITHDRAWAL": return TrancationStatus.Void;
				default: return TrancationStatus.None;
			}
		}
	}
}
