using System;
using System.Drawing;
using System.Linq;
using System.Drawing.Printing;
using static PeripheralService.MainForm;
using PALanguage = PeripheralService.Models.Language;
using PARoundingRule = PeripheralService.Models.RoundingRule;
using PARoundingType = PeripheralService.Models.RoundingType;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.CodeDom.Compiler;
using System.Diagnostics.Contracts;

namespace PeripheralService.ReceiptPrinting
{
    /// <summary>
    /// A base class containing methods and functions for all receipt builders.
    /// </summary>
    internal abstract class ReceiptBuilder
    {
        /// <summary>
        /// Set from MainForm.fonts in the constructor and used when a caller passes
        /// PALanguage.Chinese.
        /// </summary>
        readonly FontFamily ChineseFontFamily;
        readonly string FONTFAMILYENGLISH = "Arial";
        readonly string FONTFAMILYCHINESE = "Noto Sans CJK TC Medium";

        /// <summary>
        /// Gets the printer to print to.
        /// </summary>
        protected readonly Models.Printer PRINTER;
        /// <summary>
        /// Gets the printer document to build with.
        /// </summary>
        protected readonly PrintDocument DOCUMENT;
        /// <summary>
        /// Gets the graphics to draw content with.
        /// </summary>
        protected Graphics Graphics;

        /// <summary>
        /// 400 is used only when no valid printer is found; otherwise the constructor replaces it
        /// with the printable width.
        /// </summary>
        protected readonly float PageWidth = 400;

        /// <summary>
        /// Gets or sets the InitData which contains data for Printers, Branches, SaleTypes, etc...
        /// Required for using ints representing ids for receiptTypes,
        /// receiptNames,receiptMessages, Printers, Branches, etc...
        /// </summary>
        internal static Models.InitData StoreData { get; set; }

        /// <summary>
        /// Gets or sets the current y accounting for relative spacing between rows.
        /// </summary>
        protected float CurrentY { get; private set; }
        /// <summary>
        /// Tallest block drawn by PrintText since the last row change. Every line-based helper
        /// first adds it to CurrentY and clears it, so side-by-side PrintText blocks share one row.
        /// </summary>
        private float StackHeight;

        /// <summary>
        /// The Y coordinate at which the current X mark starts.
        /// </summary>
        private float PrintXStartY;

        /// <summary>
        /// Abstract method for deriving classes to create their own receipts based on document type.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected abstract void CreateReceipt(object sender, PrintPageEventArgs e);

        /// <summary>
        /// Base Constructor for receipt builder class.
        /// </summary>
        /// <param name="printer">The printer to print to.</param>
        internal ReceiptBuilder(Models.Printer printer)
        {
            // Takes the first family from MainForm.fonts; if that collection is empty, First
            // throws and the builder is never built.
            ChineseFontFamily = MainForm.fonts.Families.First();
            // Get Printer Reference
            PRINTER = printer;

            // Create the printer object if not null
            if (PRINTER != null)
            {
                // The printer is picked by Name; IsValid below reports whether that name resolves
                // to an installed printer.
                PrinterSettings PRINTERSETTINGS = new PrinterSettings
                {
                    PrinterName = PRINTER.Name
                };

                // StandardPrintController prints without showing a progress dialog.
                DOCUMENT = new PrintDocument
                {
                    PrinterSettings = PRINTERSETTINGS,
                    DocumentName = PRINTER.Name,
                    PrintController = new StandardPrintController()
                };

                // For an invalid printer no PrintPage handler is attached, so Print produces no
                // receipt content and PageWidth stays 400.
                if (PRINTERSETTINGS.IsValid)
                {
                    // Layout widths come from the driver's printable area, so every percent width
                    // scales to the actual paper.
                    PageWidth = DOCUMENT.DefaultPageSettings.PrintableArea.Width;
                    // Mono never fills PrintableArea, keeps the document's page settings from the
                    // default printer, gives a printer's default paper only to its first
                    // PrinterSettings, and places text in points but lines and images in the page
                    // unit: there take this printer's page settings with its first real paper (a
                    // receipt queue offers one), its width in points, and draw all in points.
                    if (PageWidth == 0)
                    {
                        DOCUMENT.DefaultPageSettings = PRINTERSETTINGS.DefaultPageSettings;
                        DOCUMENT.DefaultPageSettings.PaperSize = PRINTERSETTINGS.PaperSizes.Cast<PaperSize>().First(p => p.Width > 0);
                        PageWidth = DOCUMENT.DefaultPageSettings.PaperSize.Width * 72 / 100;
                        DOCUMENT.PrintPage += (sender, e) => e.Graphics.PageUnit = GraphicsUnit.Point;
                    }
                    DOCUMENT.PrintPage += CreateReceipt;
                }
            }
        }

        // Receipt Helper Functions:

        /// <summary>
        /// Increases the current y, adding an invisible blank line.
        /// </summary>
        /// <param name="height">
        /// The height of the invisible line to print.
        /// </param>
        protected void PrintVerticalSpacing(float height = 0)
        {
            // Closes any pending PrintText row before adding the gap, so the gap starts below the
            // tallest block.
            CurrentY += StackHeight;
            StackHeight = 0;
            CurrentY += height;
        }

        /// <summary>
        /// Prints a solid black line on the receipt, incrementing the current y.
        /// </summary>
        /// <param name="thickness">
        /// The thickness/height of the solid black line to print.
        /// </param>
        /// <param name="margin">
        /// The margin of space above and below the solid black line.
        /// </param>
        protected void PrintSolidLine(float thickness = 2, float margin = 2)
        {
            CurrentY += StackHeight;
            StackHeight = 0;
            // The line is drawn margin/2 below CurrentY, but the advance counts the margin twice:
            // thickness 2, margin 2 moves CurrentY by 6.
            Graphics.DrawLine(new Pen(Brushes.Black, thickness), 0, CurrentY + margin / 2, PageWidth, CurrentY + margin / 2);
            CurrentY += thickness + (margin * 2);
        }

        /// <summary>
        /// Prints a dashed black line on the receipt, incrementing the current y.
        /// </summary>
        /// <param name="thickness">
        /// The thickness/height of the dashed black line to print.
        /// </param>
        /// <param name="margin">
        /// The margin of space above and below the dashed black line.
        /// </param>
        protected void PrintDashedLine(float thickness = 2, float margin = 2)
        {
            CurrentY += StackHeight;
            StackHeight = 0;
            // Dash pattern lengths are multiples of the pen width: 3 units drawn, 1 unit skipped.
            float[] dashValues = { 3, 1 };
            Pen pen = new Pen(Brushes.Black, thickness);
            pen.DashPattern = dashValues;
            Graphics.DrawLine(pen, 0, CurrentY + margin / 2, PageWidth, CurrentY + margin / 2);
            CurrentY += thickness + (margin * 2);
        }

        /// <summary>
        /// Marks the start of a segment to be crossed out with FinishPrintX.
        /// </summary>
        protected void StartPrintX()
        {
            CurrentY += StackHeight;
            StackHeight = 0;
            // Must be called before the rows to cross out; FinishPrintX draws from this Y.
            PrintXStartY = CurrentY;
        }

        /// <summary>
        /// Draws two diagonals from PrintXStartY to the current Y across the full page width,
        /// crossing out everything printed since StartPrintX. CurrentY does not move afterward.
        /// </summary>
        protected void FinishPrintX(float thickness = 1)
        {
            CurrentY += StackHeight;
            StackHeight = 0;
            Pen pen = new Pen(Brushes.Black, thickness);
            // Print X via 2 lines
            Graphics.DrawLine(pen, 0, PrintXStartY, PageWidth, CurrentY);
            Graphics.DrawLine(pen, PageWidth, PrintXStartY, 0, CurrentY);
        }

        /// <summary>
        /// Prints a line of text on the receipt, incrementing the current y.
        /// </summary>
        /// <param name="text">
        /// The text to print.
        /// </param>
        /// <param name="fontSize">
        /// The size of the text font to print.
        /// </param>
        /// <param name="align">
        /// The alignment, i.e. left justified, right justified, centered
        /// for which the text block can occupy in the percentage of the
        /// page width.
        /// </param>
        /// <param name="fontWeight">
        /// Whether the text block should be bold or italic
        /// </param>
        /// <param name="percentWidth">
        /// The percentage of the page width for which the text block can occupy.
        /// </param>
        /// <param name="percentPadding">
        /// The percent padding at the beginning of this text block.
        /// </param>
        protected void PrintTextLine(string text, float fontSize, Alignment align, FontStyle fontWeight = FontStyle.Regular, double percentWidth = 1, double percentPadding = 0, PALanguage language = PALanguage.None)
        {
            // Blank or null text becomes empty; otherwise only the first character is upper-cased,
            // so "cash" prints as "Cash".
            text = string.IsNullOrWhiteSpace(text) ? string.Empty : text.First().ToString().ToUpper() + text.Substring(1);
            CurrentY += StackHeight;
            StackHeight = 0;

            // Allow percentPadding as an argument in case leading padding is needed to position text

            if (percentPadding + percentWidth > 0)
            {
                // Enforce a minimum font size of 8
                fontSize = Math.Max(fontSize, 8);

                Font TextFont = new Font(FONTFAMILYENGLISH, fontSize, fontWeight);
                if (language == PALanguage.Chinese)
                {
                    TextFont = new Font(ChineseFontFamily, fontSize, fontWeight);
                }

                // If percentPadding + percentWidth > 1 adjust so that their sum = 1 and doesn't exceed page width
                if (percentPadding + percentWidth > 1)
                {
                    // Scales both to sum 1 while keeping their ratio: padding 0.5 and width 1
                    // become 0.333 and 0.667.
                    double total = percentPadding + percentWidth;
                    percentPadding /= total;
                    percentWidth /= total;
                }

                // After the scaling above percentWidth is at most 1, so this yields PageWidth *
                // percentWidth; e.g. 0.5 of 400 gives 200.
                double maxWidth = percentWidth > 1 ? PageWidth : PageWidth * percentWidth;
                StringFormat textFormat = new StringFormat(StringFormatFlags.NoClip);
                textFormat.Alignment = GetAlignment(align);
                textFormat.Trimming = StringTrimming.EllipsisCharacter;
                // The 500 height cap limits how tall a measured block can be; with
                // EllipsisCharacter, text that does not fit is cut with an ellipsis.
                SizeF area = new SizeF((float)maxWidth, 500);
                SizeF measure = Graphics.MeasureString(text, TextFont, area, textFormat);
                RectangleF rectangle = new RectangleF(new PointF((float)percentPadding * PageWidth, CurrentY), area);

                Graphics.DrawString(text, TextFont, Brushes.Black, rectangle, textFormat);
                // Advances by the measured wrapped height, so a text that wraps to two lines
                // pushes the next row down by two lines.
                CurrentY += measure.Height;
            }
        }
        /// <summary>
        /// Prints a text line on the receipt, incrementing the current.
        /// </summary>
        /// <param name="text">
        /// The text to print.
        /// </param>
        /// <param name="fontSize">
        /// The size of the text font to print.
        /// </param>
        /// <param name="fontWeight">
        /// Whether the text block should be bold or italic
        /// </param>
        /// <param name="percentWidth">
        /// The percentage of the page width for which the text block can occupy.
        /// </param>
        /// <param name="percentPadding">
        /// The percent padding at the beginning of this text block.
        /// </param>
        protected void PrintTextLine(string text, float fontSize, FontStyle fontStyle, double percentWidth = 1, double percentPadding = 0, PALanguage lang = PALanguage.None)
        {
            // Same as the aligned overload, except the StringFormat keeps its default near
            // alignment.
            text = string.IsNullOrWhiteSpace(text) ? string.Empty : text.First().ToString().ToUpper() + text.Substring(1);
            CurrentY += StackHeight;
            StackHeight = 0;

            // Allow percentPadding as an argument in case leading padding is needed to position text

            if (percentPadding + percentWidth > 0)
            {
                // Enforce a minimum font size of 8
                fontSize = Math.Max(fontSize, 8);

                Font TextFont = new Font(FONTFAMILYENGLISH, fontSize, fontStyle);
                if (lang == PALanguage.Chinese)
                {
                    TextFont = new Font(ChineseFontFamily, fontSize, fontStyle);
                }

                // If percentPadding + percentWidth > 1 adjust so that their sum = 1 and doesn't exceed page width
                if (percentPadding + percentWidth > 1)
                {
                    double total = percentPadding + percentWidth;
                    percentPadding /= total;
                    percentWidth /= total;
                }

                double maxWidth = percentWidth > 1 ? PageWidth : PageWidth * percentWidth;
                StringFormat textFormat = new StringFormat(StringFormatFlags.NoClip);
                textFormat.Trimming = StringTrimming.EllipsisCharacter;
                SizeF area = new SizeF((float)maxWidth, 500);
                SizeF measure = Graphics.MeasureString(text, TextFont, area, textFormat);
                RectangleF rectangle = new RectangleF(new PointF((float)percentPadding * PageWidth, CurrentY), area);

                Graphics.DrawString(text, TextFont, Brushes.Black, rectangle, textFormat);
                CurrentY += measure.Height;
            }
        }
        /// <summary>
        /// Prints a text line on the receipt, incrementing the current.
        /// </summary>
        /// <param name="text">
        /// The text to print.
        /// </param>
        /// <param name="fontSize">
        /// The size of the text font to print.
        /// </param>
        /// <param name="percentWidth">
        /// The percentage of the page width for which the text block can occupy.
        /// </param>
        /// <param name="percentPadding">
        /// The percent padding at the beginning of this text block.
        /// </param>
        protected void PrintTextLine(string text, float fontSize = 8, double percentWidth = 1, double percentPadding = 0, PALanguage language = PALanguage.None)
        {
            // Same as the other PrintTextLine overloads, but always regular style and near
            // alignment.
            text = string.IsNullOrWhiteSpace(text) ? string.Empty : text.First().ToString().ToUpper() + text.Substring(1);
            CurrentY += StackHeight;
            StackHeight = 0;

            // Allow percentPadding as an argument in case leading padding is needed to position text

            if (percentPadding + percentWidth > 0)
            {
                // Enforce a minimum font size of 8
                fontSize = Math.Max(fontSize, 8);

                Font TextFont = new Font(FONTFAMILYENGLISH, fontSize, FontStyle.Regular);
                if (language == PALanguage.Chinese)
                {
                    TextFont = new Font(ChineseFontFamily, fontSize, FontStyle.Regular);
                }

                // If percentPadding + percentWidth > 1 adjust so that their sum = 1 and doesn't exceed page width
                if (percentPadding + percentWidth > 1)
                {
                    double total = percentPadding + percentWidth;
                    percentPadding /= total;
                    percentWidth /= total;
                }

                double maxWidth = percentWidth > 1 ? PageWidth : PageWidth * percentWidth;
                StringFormat textFormat = new StringFormat(StringFormatFlags.NoClip);
                textFormat.Trimming = StringTrimming.EllipsisCharacter;
                SizeF area = new SizeF((float)maxWidth, 500);
                SizeF measure = Graphics.MeasureString(text, TextFont, area, textFormat);
                RectangleF rectangle = new RectangleF(new PointF((float)percentPadding * PageWidth, CurrentY), area);

                Graphics.DrawString(text, TextFont, Brushes.Black, rectangle, textFormat);
                CurrentY += measure.Height;
            }
        }

        /// <summary>
        /// Prints a block text on the receipt, incrementing the current y by stackHeight,
        /// stackHeight will be the largest incremental
        /// height between successive PrintText calls stacked on top of each other.
        /// </summary>
        /// <param name="text">
        /// The text to print.
        /// </param>
        /// <param name="fontSize">
        /// The size of the text font to print.
        /// </param>
        /// <param name="align">
        /// The alignment, i.e. left justified, right justified, centered
        /// for which the text block can occupy in the percentage of the
        /// page width.
        /// </param>
        /// <param name="fontWeight">
        /// Whether the text block should be bold or italic
        /// </param>
        /// <param name="percentWidth">
        /// The percentage of the page width for which the text block can occupy.
        /// </param>
        /// <param name="percentPadding">
        /// The percent padding at the beginning of this text block.
        /// </param>
        protected void PrintText(string text, float fontSize, Alignment align, FontStyle fontWeight, double percentWidth = 1, double percentPadding = 0, PALanguage lang = PALanguage.None)
        {
            // Draws at the current Y without advancing it; only StackHeight grows, so several
            // PrintText calls with different paddings form one row.
            text = string.IsNullOrWhiteSpace(text) ? string.Empty : text.First().ToString().ToUpper() + text.Substring(1);
            // Allow percentPadding as an argument in case leading padding is needed to position text
            if (percentPadding + percentWidth > 0)
            {
                // Enforce a minimum font size of 8
                fontSize = Math.Max(fontSize, 8);

                Font TextFont = new Font(FONTFAMILYENGLISH, fontSize, fontWeight);
                if (lang == PALanguage.Chinese)
                {
                    TextFont = new Font(ChineseFontFamily, fontSize, fontWeight);
                }

                // If percentPadding + percentWidth > 1 adjust so that their sum = 1 and doesn't exceed page width
                if (percentPadding + percentWidth > 1)
                {
                    double total = percentPadding + percentWidth;
                    percentPadding /= total;
                    percentWidth /= total;
                }

                double maxWidth = percentWidth > 1 ? PageWidth : PageWidth * percentWidth;
                var textFormat = new StringFormat(StringFormatFlags.NoClip)
                {
                    Alignment = GetAlignment(align),
                    Trimming = StringTrimming.EllipsisCharacter
                };
                SizeF area = new SizeF((float)maxWidth, 500);
                SizeF measure = Graphics.MeasureString(text, TextFont, area, textFormat);
                RectangleF rectangle = new RectangleF(new PointF((float)percentPadding * PageWidth, CurrentY), area);

                Graphics.DrawString(text, TextFont, Brushes.Black, rectangle, textFormat);
                // Keeps the tallest block in the row; the next line-based helper adds it to
                // CurrentY once.
                StackHeight = measure.Height > StackHeight ? measure.Height : StackHeight;
            }
        }

        /// <summary>
        /// Prints a text block on the receipt, incrementing the current y by stackHeight,
        /// stackHeight will be the largest incremental
        /// height between successive PrintText calls stacked on top of each other.
        /// </summary>
        /// <param name="text">
        /// The text to print.
        /// </param>
        /// <param name="fontSize">
        /// The size of the text font to print.
        /// </param>
        /// <param name="fontWeight">
        /// Whether the text block should be bold or italic
        /// </param>
        /// <param name="percentWidth">
        /// The percentage of the page width for which the text block can occupy.
        /// </param>
        /// <param name="percentPadding">
        /// The percent padding at the beginning of this text block.
        /// </param>
        protected void PrintText(string text, float fontSize, FontStyle fontWeight, double percentWidth = 1, double percentPadding = 0, PALanguage lang = PALanguage.None)
        {
            // Same as the aligned PrintText overload but with near alignment.
            text = string.IsNullOrWhiteSpace(text) ? string.Empty : text.First().ToString().ToUpper() + text.Substring(1);
            // Allow percentPadding as an argument in case leading padding is needed to position text
            if (percentPadding + percentWidth > 0)
            {
                // Enforce a minimum font size of 8
                fontSize = Math.Max(fontSize, 8);

                Font TextFont = new Font(FONTFAMILYENGLISH, fontSize, fontWeight);
                if (lang == PALanguage.Chinese)
                {
                    TextFont = new Font(ChineseFontFamily, fontSize, fontWeight);
                }

                // If percentPadding + percentWidth > 1 adjust so that their sum = 1 and doesn't exceed page width
                if (percentPadding + percentWidth > 1)
                {
                    double total = percentPadding + percentWidth;
                    percentPadding /= total;
                    percentWidth /= total;
                }

                double maxWidth = percentWidth > 1 ? PageWidth : PageWidth * percentWidth;
                var textFormat = new StringFormat(StringFormatFlags.NoClip)
                {
                    Trimming = StringTrimming.EllipsisCharacter
                };
                SizeF area = new SizeF((float)maxWidth, 500);
                SizeF measure = Graphics.MeasureString(text, TextFont, area, textFormat);
                RectangleF rectangle = new RectangleF(new PointF((float)percentPadding * PageWidth, CurrentY), area);

                Graphics.DrawString(text, TextFont, Brushes.Black, rectangle, textFormat);
                StackHeight = measure.Height > StackHeight ? measure.Height : StackHeight;
            }
        }

        /// <summary>
        /// Prints a text block on the receipt, incrementing the current y by stackHeight,
        /// stackHeight will be the largest incremental
        /// height between successive PrintText calls stacked on top of each other.
        /// </summary>
        /// <param name="text">
        /// The text to print.
        /// </param>
        /// <param name="fontSize">
        /// The size of the text font to print.
        /// </param>
        /// <param name="align">
        /// The alignment, i.e. left justified, right justified, centered
        /// for which the text block can occupy in the percentage of the
        /// page width.
        /// </param>
        /// <param name="percentWidth">
        /// The percentage of the page width for which the text block can occupy.
        /// </param>
        /// <param name="percentPadding">
        /// The percent padding at the beginning of this text block.
        /// </param>
        protected void PrintText(string text, float fontSize, Alignment align, double percentWidth = 1, double percentPadding = 0, PALanguage lang = PALanguage.None)
        {
            // Same as the other PrintText overloads, with regular style.
            text = string.IsNullOrWhiteSpace(text) ? string.Empty : text.First().ToString().ToUpper() + text.Substring(1);
            // Allow percentPadding as an argument in case leading padding is needed to position text
            if (percentPadding + percentWidth > 0)
            {
                // Enforce a minimum font size of 8
                fontSize = Math.Max(fontSize, 8);

                Font TextFont = new Font(FONTFAMILYENGLISH, fontSize, FontStyle.Regular);
                if (lang == PALanguage.Chinese)
                {
                    TextFont = new Font(ChineseFontFamily, fontSize, FontStyle.Regular);
                }

                // If percentPadding + percentWidth > 1 adjust so that their sum = 1 and doesn't exceed page width
                if (percentPadding + percentWidth > 1)
                {
                    double total = percentPadding + percentWidth;
                    percentPadding /= total;
                    percentWidth /= total;
                }

                double maxWidth = percentWidth > 1 ? PageWidth : PageWidth * percentWidth;
                var textFormat = new StringFormat(StringFormatFlags.NoClip)
                {
                    Alignment = GetAlignment(align),
                    Trimming = StringTrimming.EllipsisCharacter
                };
                SizeF area = new SizeF((float)maxWidth, 500);
                SizeF measure = Graphics.MeasureString(text, TextFont, area, textFormat);
                RectangleF rectangle = new RectangleF(new PointF((float)percentPadding * PageWidth, CurrentY), area);

                Graphics.DrawString(text, TextFont, Brushes.Black, rectangle, textFormat);
                StackHeight = measure.Height > StackHeight ? measure.Height : StackHeight;
            }
        }

        /// <summary>
        /// Prints a text block on the receipt, incrementing the current y by stackHeight,
        /// stackHeight will be the largest incremental
        /// height between successive PrintText calls stacked on top of each other.
        /// </summary>
        /// <param name="text">
        /// The text to print.
        /// </param>
        /// <param name="fontSize">
        /// The size of the text font to print.
        /// </param>
        /// <param name="percentWidth">
        /// The percentage of the page width for which the text block can occupy.
        /// </param>
        /// <param name="percentPadding">
        /// The percent padding at the beginning of this text block.
        /// </param>
        protected void PrintText(string text, float fontSize, double percentWidth = 1, double percentPadding = 0, PALanguage lang = PALanguage.None)
        {
            // Same as the other PrintText overloads, with regular style and near alignment.
            text = string.IsNullOrWhiteSpace(text) ? string.Empty : text.First().ToString().ToUpper() + text.Substring(1);
            // Allow percentPadding as an argument in case leading padding is needed to position text
            if (percentPadding + percentWidth > 0)
            {
                // Enforce a minimum font size of 8
                fontSize = Math.Max(fontSize, 8);

                Font TextFont = new Font(FONTFAMILYENGLISH, fontSize, FontStyle.Regular);
                if (lang == PALanguage.Chinese)
                {
                    TextFont = new Font(ChineseFontFamily, fontSize, FontStyle.Regular);
                }

                // If percentPadding + percentWidth > 1 adjust so that their sum = 1 and doesn't exceed page width
                if (percentPadding + percentWidth > 1)
                {
                    double total = percentPadding + percentWidth;
                    percentPadding /= total;
                    percentWidth /= total;
                }

                double maxWidth = percentWidth > 1 ? PageWidth : PageWidth * percentWidth;
                var textFormat = new StringFormat(StringFormatFlags.NoClip)
                {
                    Trimming = StringTrimming.EllipsisCharacter
                };
                SizeF area = new SizeF((float)maxWidth, 500);
                SizeF measure = Graphics.MeasureString(text, TextFont, area, textFormat);
                RectangleF rectangle = new RectangleF(new PointF((float)percentPadding * PageWidth, CurrentY), area);

                Graphics.DrawString(text, TextFont, Brushes.Black, rectangle, textFormat);
                StackHeight = measure.Height > StackHeight ? measure.Height : StackHeight;
            }
        }

        /// <summary>
        /// Returns a FontFamily for 2 and a family name string otherwise, so callers must handle
        /// both types.
        /// </summary>
        private object GetLanguageFont(int lang)
        {
            switch (lang)
            {
                case 2:
                    return ChineseFontFamily;
                default:
                    return FONTFAMILYENGLISH;
            }
        }

        /// <summary>
        /// Fills the header with store logo. Fills the header smartly:
        /// IF LOGO HEIGHT IS SHORTER THAN THE HEADER, THE LOGO WILL BE VERTICALLY CENTER ALIGNED.
        /// </summary>
        protected double PrintLogoForLabel(Alignment align = Alignment.Left)
        {
            // Upper bound for the logo height in page units.
            float height = 24;

            // Print logo if it exists
            if (StoreData.HasLogo)
            {
                float offsetX = 0;
                // Calculate width for drawn image
                float maxHeight = Math.Min(CurrentY - 12, height);
                // StoreData.Logo is Base64; invalid text throws FormatException while the page is
                // being printed.
                using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(StoreData.Logo)))
                {
                    Image image = Image.FromStream(memoryStream);
                    if (image.Width > 0)
                    {
                        float ratio = (float)image.Height / (float)image.Width;
                        // Reduce the height for images wider than tall
                        if (ratio < 1)
                        {
                            // For a logo wider than tall the height is cut by the ratio: a 200x100
                            // image with maxHeight 24 gives 12.
                            maxHeight *= ratio;
                        }
                        if (ratio > 0)
                        {
                            float widthLogo = maxHeight / ratio;
                            // The width is capped at a third of the page; with PageWidth 400 the
                            // cap is 133.3 and the height shrinks to keep the aspect ratio.
                            if (widthLogo > PageWidth / 3f)
                            {
                                widthLogo = PageWidth / 3f;
                                maxHeight = widthLogo * ratio;
                            }

                            switch (align)
                            {
                                case Alignment.Left:
                                    break;
                                case Alignment.Center:
                                    offsetX = (PageWidth - widthLogo) / 2;
                                    break;
                                case Alignment.Right:
                                    offsetX = PageWidth - widthLogo;
                                    break;
                            }

                            // Centers the logo vertically in the header when at least 20 units are
                            // spare; otherwise it is drawn at Y 10.
                            Graphics.DrawImage(image, offsetX, CurrentY - maxHeight > 20 ? (CurrentY - maxHeight) / 2 : 10, widthLogo, maxHeight);
                            // Increment CurrentY if Header isn't expanded to logo's height
                            if (CurrentY < maxHeight + 10)
                            {
                                // Makes sure following content starts below the logo when the
                                // header was shorter than it.
                                CurrentY = maxHeight + 10;
                            }
                        }
                    }
                }

                // Returns the logo's left edge as a fraction of the page width, and 1.0 when there
                // is no logo.
                return offsetX / PageWidth;
            }

            return 1.0;
        }

        /// <summary>
        /// Prints an image line on the receipt, incrementing the current y by the image height.
        /// </summary>
        /// <param name="image64">
        /// The image represented by a Base64 string.
        /// </param>
        /// <param name="width">
        /// The percent width of the page that the image should take.
        /// </param>
        /// <param name="align">
        /// The alignment for that percentage of page width the image occupies.
        /// </param>
        protected void PrintImageLine(string image64, double width = 1, Alignment align = Alignment.Left, double maxHeight = 400)
        {
            CurrentY += StackHeight;
            StackHeight = 0;

            // A width above 1 means the full page; otherwise it is a fraction, e.g. 0.5 gives 200
            // of 400.
            float percentWidth = width > 1 ? PageWidth : PageWidth * (float)width;
            float XOffset = 0;
            switch (align)
            {
                case Alignment.Left:
                    break;
                case Alignment.Center:
                    XOffset = (PageWidth - percentWidth) / 2;
                    break;
                case Alignment.Right:
                    XOffset = PageWidth - percentWidth;
                    break;
            }
            using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(image64)))
            {
                Image image = Image.FromStream(memoryStream);

                // A zero-width image gives an infinite or NaN ratio.
                float ratio = (float)image.Height / (float)image.Width;
                // If the scaled height exceeds maxHeight the width is reduced to keep the ratio: a
                // 1:2 wide-to-tall image at width 400 with cap 400 becomes 200 wide and 400 tall.
                if (percentWidth * ratio > maxHeight)
                {
                    percentWidth = (float)maxHeight / ratio;
                }

                // The offset comes from the requested width, so after reduction a centered or
                // right-aligned image sits left of its intended position.
                Graphics.DrawImage(image, XOffset, CurrentY, percentWidth, percentWidth * ratio);
                CurrentY += percentWidth * ratio;
            }
        }

        /// <summary>
        /// Prints an image line on the receipt, incrementing the current y by the image height.
        /// </summary>
        /// <param name="image">
        /// The image to print.
        /// </param>
        /// <param name="width">
        /// The percent width of the page that the image should take.
        /// </param>
        /// <param name="align">
        /// The alignment for that percentage of page width the image occupies.
        /// </param>
        protected void PrintImageLine(Image image, double width = 1, Alignment align = Alignment.Left, double maxHeight = 400)
        {
            CurrentY += StackHeight;
            StackHeight = 0;

            // Same layout as the Base64 overload, but it uses an already loaded image that the
            // caller keeps owning.
            float percentWidth = width > 1 ? PageWidth : PageWidth * (float)width;
            float XOffset = 0;
            switch (align)
            {
                case Alignment.Left:
                    break;
                case Alignment.Center:
                    XOffset = (PageWidth - percentWidth) / 2;
                    break;
                case Alignment.Right:
                    XOffset = PageWidth - percentWidth;
                    break;
            }

            float ratio = (float)image.Height / (float)image.Width;
            if (percentWidth * ratio > maxHeight)
            {
                percentWidth = (float)maxHeight / ratio;
            }

            Graphics.DrawImage(image, XOffset, CurrentY, percentWidth, percentWidth * ratio);
            CurrentY += percentWidth * ratio;
        }

        /// <summary>
        /// Resets y back to (0,0) on the receipt.
        /// </summary>
        protected void ResetY()
        {
            // Only CurrentY is reset; any pending StackHeight is still added by the next
            // line-based helper.
            CurrentY = 0;
        }

        /// <summary>
        /// Gets a System.Drawing.StringAlignment from an Align value.
        /// </summary>
        /// <param name="align">
        /// An alignment that reprepresents the justification of the
        /// containing block of text.
        /// </param>
        /// <returns>
        /// A System.Drawing.StringAlignment.
        /// </returns>
        protected StringAlignment GetAlignment(Alignment align)
        {
            switch (align)
            {
                case Alignment.Right:
                    return StringAlignment.Far;
                case Alignment.Center:
                    return StringAlignment.Center;
                case Alignment.Left:
                default:
                    return StringAlignment.Near;
            }
        }

        /// <summary>
        /// Gets the string name of how the order is received.
        /// </summary>
        protected string GetReceiveName(Models.OrderType OrderTypeID, string table = "")
        {
            // Every type other than Delivery is reported as Pickup; the table argument is not
            // read.
            if (OrderTypeID == Models.OrderType.Delivery)
            {
                return "Delivery";
            }
            else
            {
                return "Pickup";
            }
        }

        /// <summary>
        /// Gets the string name of the order type.
        /// </summary>
        protected string GetOrderTypeName(Models.OrderType OrderTypeID, string table = "")
        {
            switch (OrderTypeID)
            {
                case Models.OrderType.Delivery:
                    return "Delivery";
                case Models.OrderType.Pickup:
                    return "Pickup";
                case Models.OrderType.Togo:
                    return "Togo";
                case Models.OrderType.Bar:
                    return "Bar";
                case Models.OrderType.Stay:
                    // Stay becomes Dinein when a table is given and Stay otherwise.
                    if (!string.IsNullOrEmpty(table))
                    {
                        return "Dinein";
                    }
                    else
                    {
                        return "Stay";
                    } 
                default:
                    return "Error";
            }
        }

        /// <summary>
        /// Gets the price formatted with currency.
        /// </summary>
        protected string FormatPrice(decimal amt, bool showCurrencySymbol = true)
        {
            // The "C" format follows the current culture's currency, so the symbol and separators
            // depend on the machine's locale.
            string priceString = amt.ToString("C");
            // With showCurrencySymbol false only a leading or trailing '$' is trimmed; other currency symbols
            // stay.
            return showCurrencySymbol ? priceString : priceString.Trim(new Char[] { '$' });
        }
    }
}
