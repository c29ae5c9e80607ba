/*
 * Renders a DataGridView onto printed pages, one page per call. It measures every header and cell
 * once to size the columns and rows. It then groups the visible columns into sets that fit the
 * page width and prints the sets one after another, each over all rows. Each page starts with the
 * logo, an optional page counter and title, and the column headers of the current set; rows follow
 * until the page height is used up. The total goes under the second-to-last column and the
 * signature block under the table, each only when it fits. Progress lives in fields kept between
 * calls, so DrawDataGridView must be called repeatedly on the same instance until it returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Torderel.Privomex.SfnVorerfassung.Properties;

namespace Torderel.Privomex.SfnVorerfassung.Objects
{
    /// <summary>
    /// Holds its paging state between calls; CurrentRow and PageNumber are static, so all instances
    /// of the class share them.
    /// </summary>
    public class DataGridViewPrinter
    {
        const int LogoOffsetX = 20;
        const int LogoOffsetY = 20;

        const string Unterschrift = "Unterschrift";
        const string OrtDatum = "Ort, Datum";
        const string UnterschriftUnderline = "______________________________";

        // Separation before summenzeile and unterschriften
        const float XOffsetUnterschrift = 80.1f;
        /// <summary>
        /// Vertical gap between the place and date caption and the signature line; YOffsetOrtDatum
        /// below is the gap from the current Y position down to the first underline.
        /// </summary>
        const float YOffsetUnterschrift = 80f;
        const float YOffsetOrtDatum = 40f;

        private DataGridView TheDataGridView;
        private PrintDocument ThePrintDocument;

        private bool IsCenterOnPage;
        private bool IsWithTitle;
        private string TheTitleText;
        private Font TheTitleFont;
        private Color TheTitleColor;

        private bool IsWithPaging;

        /// <summary>
        /// Index of the next row to draw, kept between calls so a page resumes where the previous
        /// one stopped, and reset to 0 after each column set.
        /// </summary>
        private static int CurrentRow;
        /// <summary>
        /// DrawHeader increments this on every page; Calculate measures only while it is 0, and
        /// the page markers below are compared against it.
        /// </summary>
        private static int PageNumber;

        private int PageWidth;
        private int PageHeight;

        private int LeftMargin;
        private int TopMargin;
        private int RightMargin;
        private int BottomMargin;

        private float CurrentY;
        /// <summary>
        /// The tallest measured column header text, used as the height of the header band.
        /// </summary>
        private float HeaderHeight = 0;
        /// <summary>
        /// Tallest text of each row across all columns, indexed like TheDataGridView.Rows.
        /// </summary>
        private float[] RowsHeight;
        /// <summary>
        /// Widest text per column, header or any cell, indexed by column index with hidden columns
        /// included.
        /// </summary>
        private List<float> ColumnsWidth;

        private float TheDataGridViewWidth;

        /// <summary>
        /// Column index lists, one per horizontal set of columns that fits the page width;
        /// mColumnPointsWidth holds each set's total width and mColumnPoint the set now being
        /// printed.
        /// </summary>
        private List<List<int>> mColumnPoints;
        private List<float> mColumnPointsWidth;
        private int mColumnPoint = 0;

        private RectangleF lastCellBounds = new RectangleF();

        /// <summary>
        /// Total hours for the bold total line; it comes from the caller and is not summed from the
        /// grid.
        /// </summary>
        private double IstArbeitszeit;

        /// <summary>
        /// Completion flags for the three parts; DrawDataGridView keeps asking for pages until all
        /// three are true.
        /// </summary>
        private bool summenzeilePrintingComplete = false;
        private bool unterschriftenPrintingComplete = false;
        private bool rowsPrintingComplete = false;

        /// <summary>
        /// PageNumber values at which the second-to-last column, column 5 and the last column were
        /// last drawn, -1 until then; they decide on which page the total and the signatures are
        /// attempted.
        /// </summary>
        private int summenzeilePage = -1;
        private int unterschriftenPage = -1;
        private int bemerkungPage = -1;

        /// <summary>
        /// Rectangle of the second-to-last column in the latest header or row, which gives the
        /// total its x position and width.
        /// </summary>
        RectangleF summenzeileCellBounds;

        /// <summary>
        /// Margins passed to DrawDataGridView, used only to place the logo.
        /// </summary>
        float yMargin;
        float xMargin;

        /// <summary>
        /// Column set in which the header drew column 5, used to align the signature block.
        /// </summary>
        int unterschriftenColumnPoint;

        /// <summary>
        /// Only stores settings and resets the counters; measuring waits for the first
        /// DrawDataGridView call because it needs a Graphics and the page size. RowsHeight is sized
        /// from the row count here, so the grid's rows must not change until printing ends.
        /// </summary>
        public DataGridViewPrinter(DataGridView aDataGridView, PrintDocument aPrintDocument,
            bool CenterOnPage, bool WithTitle, string aTitleText, double summeArbeitszeit, System.Drawing.Font aTitleFont,
            System.Drawing.Color aTitleColor, bool WithPaging)
        {
            TheDataGridView = aDataGridView;
            ThePrintDocument = aPrintDocument;
            IsCenterOnPage = CenterOnPage;
            IsWithTitle = WithTitle;
            TheTitleText = aTitleText;
            TheTitleFont = aTitleFont;
            TheTitleColor = aTitleColor;
            IsWithPaging = WithPaging;

            IstArbeitszeit = summeArbeitszeit;

            // With PageNumber at 0, the first DrawDataGridView call measures the grid.
            PageNumber = 0;

            RowsHeight = new float[aDataGridView.Rows.Count];
            ColumnsWidth = new List<float>();
            mColumnPoints = new List<List<int>>();
            mColumnPointsWidth = new List<float>();

            CurrentRow = 0;
        }

        /// <summary>
        /// Measures the grid and splits the columns into sets only while PageNumber is 0, which
        /// normally means only on the first page.
        /// </summary>
        private void Calculate(Graphics g)
        {
            if (PageNumber == 0) // Just once, the first time
            {
                SizeF TextSize = new SizeF();
                TheDataGridViewWidth = 0;
                Font HeadFont, RowFont;

                // Each column's width is the widest of its header text and all its cell texts; the
                // heights feed HeaderHeight and RowsHeight.
                for (int i = 0; i < TheDataGridView.Columns.Count; i++)
                {
                    // Measuring Header Height
                    HeadFont = TheDataGridView.ColumnHeadersDefaultCellStyle.Font;
                    if (HeadFont == null)
                        HeadFont = TheDataGridView.DefaultCellStyle.Font;

                    TextSize = g.MeasureString(TheDataGridView.Columns[i].HeaderText, HeadFont);
                    float mColumnWidth = TextSize.Width;

                    if (TextSize.Height > HeaderHeight)
                        HeaderHeight = TextSize.Height;

                    // Measuring Rows Height
                    for (int j = 0; j < TheDataGridView.Rows.Count; j++)
                    {
                        RowFont = TheDataGridView.Rows[j].DefaultCellStyle.Font;
                        if (RowFont == null)
                            RowFont = TheDataGridView.DefaultCellStyle.Font;

                        // EditedFormattedValue is measured so the size matches the text that
                        // DrawRows later prints, which includes edits not yet committed.
                        TextSize = g.MeasureString(TheDataGridView.Rows[j].Cells[i].EditedFormattedValue.ToString(), RowFont);
                        if (RowsHeight[j] < TextSize.Height)
                            RowsHeight[j] = TextSize.Height;

                        if(TextSize.Width > mColumnWidth)
                        {
                            mColumnWidth = TextSize.Width;
                        }
                    }

                    // Hidden columns still get an entry in ColumnsWidth so the indices line up,
                    // but only visible columns count toward the total width.
                    if(TheDataGridView.Columns[i].Visible)
                        TheDataGridViewWidth += mColumnWidth;

                    ColumnsWidth.Add(mColumnWidth);
                }

                // startPoint and endPoint bracket the first and last visible columns; when all
                // columns are visible they are 0 and Columns.Count.
                int startPoint = 0;
                int i1 = 0;
                for (; i1 < TheDataGridView.Columns.Count; i1++)
                {
                    if(TheDataGridView.Columns[i1].Visible)
                    {
                        startPoint = i1;
                        break;
                    }
                }
                int endPoint = TheDataGridView.Columns.Count;
                for (i1 = TheDataGridView.Columns.Count - 1; i1 >= 0; i1--)
                {
                    if(TheDataGridView.Columns[i1].Visible)
                    {
                        endPoint = i1 + 1;
                        break;
                    }
                }
                float mColWidth = TheDataGridViewWidth;
                // Holds the usable width: page width minus both side margins, which are 0 here.
                float mDrawWidth = PageWidth - LeftMargin - RightMargin;
                
                // Greedy split: visible widths are added until the next column would exceed the
                // usable width, which closes the current set. Example with usable width 500 and
                // widths 100, 100, 100, 150, 150, 120 gives the sets [0,1,2,3] of width 450,
                // [0,1,2,4] of width 450 and [0,1,2,5] of width 420.
                if (TheDataGridViewWidth > mDrawWidth)
                {
                    mColWidth = 0;
                    for (int j = 0; j < TheDataGridView.Columns.Count; j++)
                    {
                        if (TheDataGridView.Columns[j].Visible)
                        {
                            mColWidth += ColumnsWidth[j];
                            if (mColWidth > mDrawWidth)
                            { // Page Break Here
                                mColWidth -= ColumnsWidth[j];
                                GeneratePointsListPerPage(startPoint, endPoint);
                                mColumnPointsWidth.Add(mColWidth);
                                startPoint = j;
                                mColWidth = ColumnsWidth[j];
                                // A set starting after column 2 repeats columns 0 to 2 at its
                                // left, so their widths are added to the new set's width;
                                // GeneratePointsListPerPage adds the matching indices.
                                if (startPoint > 2)
                                {
                                    mColWidth += ColumnsWidth[0];
                                    mColWidth += ColumnsWidth[1];
                                    mColWidth += ColumnsWidth[2];
                                }
                            }
                        }
                        // endPoint is set after the overflow check, so at a break it still
                        // excludes column j.
                        endPoint = j+1;
                    }
                }

                // Closes the last set; if everything fits on one page, this is the only set and
                // runs from the first to the last visible column.
                GeneratePointsListPerPage(startPoint, endPoint);
                mColumnPointsWidth.Add(mColWidth);

                // Printing always starts with the first set.
                mColumnPoint = 0;
            }
        }

        /// <summary>
        /// Appends one set of column indices from mStartPoint up to but excluding mEndPoint, led by
        /// 0, 1 and 2 when the set starts after column 2. Hidden columns inside the range are
        /// included in the list and skipped when drawing.
        /// </summary>
        private void GeneratePointsListPerPage(int mStartPoint, int mEndPoint)
        {
            List<int> mColumns = new List<int>();

            if (mStartPoint > 2)
            {
                mColumns.Add(0);
                mColumns.Add(1);
                mColumns.Add(2);
            }

            for (int i = mStartPoint; i < mEndPoint; i++)
            {
                mColumns.Add(i);
            }

            mColumnPoints.Add(mColumns);
        }

        /// <summary>
        /// Draws the top of the page and resets CurrentY to TopMargin, so on each page it must run
        /// before DrawRows, the total and the signatures.
        /// </summary>
        private void DrawHeader(Graphics g)
        {
            DrawTORDERELLogo(g);

            CurrentY = TopMargin;

            float TotalWidth;

            // Pages are counted here, with or without paging.
            PageNumber++;

            // Printing the Page Number if wanted
            if (IsWithPaging)
            {
                string PageNum = "";

                StringFormat PageNumberFormat = new StringFormat();
                PageNumberFormat.Trimming = StringTrimming.Word;
                PageNumberFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                PageNumberFormat.Alignment = StringAlignment.Far;

                Font PageNumberFont = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point);

                RectangleF PageNumberRect = new RectangleF(LeftMargin - 55, CurrentY, PageWidth - RightMargin - LeftMargin,
                    g.MeasureString(PageNum, PageNumberFont).Height);
                g.DrawString(PageNum, PageNumberFont, new SolidBrush(Color.Black), PageNumberRect, PageNumberFormat);

                CurrentY += g.MeasureString(PageNum, PageNumberFont).Height;
            }

            // Printing Title if wanted
            if (IsWithTitle)
            {
                StringFormat TitleFormat = new StringFormat();
                TitleFormat.Trimming = StringTrimming.Word;
                TitleFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                if (IsCenterOnPage)
                    TitleFormat.Alignment = StringAlignment.Center;
                else
                    TitleFormat.Alignment = StringAlignment.Near;

                // The title spans the full usable width, centered or left-aligned according to
                // IsCenterOnPage, and CurrentY moves down by its height.
                RectangleF TitleRect = new RectangleF(LeftMargin, CurrentY, PageWidth - RightMargin - LeftMargin,
                    g.MeasureString(TheTitleText, TheTitleFont).Height);
                g.DrawString(TheTitleText, TheTitleFont, new SolidBrush(TheTitleColor), TitleRect, TitleFormat);

                CurrentY += g.MeasureString(TheTitleText, TheTitleFont).Height;
            }
            // Once the rows and the total are done, a page carries only the logo, the counter and
            // the title ahead of the signatures, with no column headers.
            if (rowsPrintingComplete && summenzeilePrintingComplete)
            {
                return;
            }
            float CurrentX = CalculateCurrentX(mColumnPoint);
            
            // Setting Header Style
            Color HeaderForeColor = TheDataGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            // Empty colors and a null font in the header style fall back to the grid's default
            // cell style; rows use the same fallback.
            if (HeaderForeColor.IsEmpty)
                HeaderForeColor = TheDataGridView.DefaultCellStyle.ForeColor;
            SolidBrush HeaderForeBrush = new SolidBrush(HeaderForeColor);

            Color HeaderBackColor = TheDataGridView.ColumnHeadersDefaultCellStyle.BackColor;
            if (HeaderBackColor.IsEmpty)
                HeaderBackColor = TheDataGridView.DefaultCellStyle.BackColor;
            SolidBrush HeaderBackBrush = new SolidBrush(HeaderBackColor);

            Pen TheLinePen = new Pen(TheDataGridView.GridColor, 1);

            Font TheHeaderFont = TheDataGridView.ColumnHeadersDefaultCellStyle.Font;
            if (TheHeaderFont == null)
                TheHeaderFont = TheDataGridView.DefaultCellStyle.Font;

            // Printing Columns Headers
            RectangleF TheHeaderRect = new RectangleF(CurrentX, CurrentY, mColumnPointsWidth[mColumnPoint], HeaderHeight);
            // One background fill covers the whole set, using the set width summed in Calculate.
            g.FillRectangle(HeaderBackBrush, TheHeaderRect);
            StringFormat HeaderFormat = new StringFormat();
            HeaderFormat.Trimming = StringTrimming.Word;
            HeaderFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            foreach (int i in mColumnPoints[mColumnPoint])
            {
                if (TheDataGridView.Columns[i].Visible)
                {
                    TotalWidth = ColumnsWidth[i];
                    // Alignment is read from the enum value's name, so any value containing Right
                    // maps to Far, any containing Center maps to Center, and all others map to
                    // Near.
                    if (TheDataGridView.ColumnHeadersDefaultCellStyle.Alignment.ToString().Contains("Right"))
                        HeaderFormat.Alignment = StringAlignment.Far;
                    else if (TheDataGridView.ColumnHeadersDefaultCellStyle.Alignment.ToString().Contains("Center"))
                        HeaderFormat.Alignment = StringAlignment.Center;
                    else
                        HeaderFormat.Alignment = StringAlignment.Near;

                    TheHeaderRect = new RectangleF(CurrentX, CurrentY, TotalWidth, HeaderHeight);
                    // Records on which page, and where, the columns needed for the total, the
                    // signatures and the last column appear.
                    if (i == TheDataGridView.Columns.Count - 2)
                    {
                        summenzeilePage = PageNumber;
                        summenzeileCellBounds = TheHeaderRect;
                    }
                    if (i == 5)
                    {
                        unterschriftenPage = PageNumber;
                        unterschriftenColumnPoint = mColumnPoint;
                    }
                    if (i == TheDataGridView.Columns.Count - 1)
                    {
                        bemerkungPage = PageNumber;
                    }
                    g.DrawString(TheDataGridView.Columns[i].HeaderText,
                                TheHeaderFont, HeaderForeBrush, TheHeaderRect, HeaderFormat);

                    if (TheDataGridView.ColumnHeadersBorderStyle != DataGridViewHeaderBorderStyle.None)
                        g.DrawRectangle(TheLinePen, CurrentX, CurrentY, TotalWidth, HeaderHeight);
                    CurrentX += TotalWidth;
                }
            }

            // Rows start directly below the header band.
            CurrentY += HeaderHeight;
        }

        /// <summary>
        /// Returns the left edge of a column set: the left margin, plus half of the free width when
        /// centering. Example: page width 800, margins 0 and set width 450 give 175.
        /// </summary>
        private float CalculateCurrentX(int currentColumnPoint)
        {
            float CurrentX = LeftMargin;

            if (IsCenterOnPage)
            {
                CurrentX += 
                    ((PageWidth - RightMargin - LeftMargin - mColumnPointsWidth[currentColumnPoint]) / 2);
            }
            return CurrentX;
        }

        /// <summary>
        /// Places the logo from its own size and the passed margins: a 100 by 60 image on page
        /// width 800 with xMargin 50 and yMargin 20 lands at (650, 40). It does not depend on
        /// CurrentY or on the table position.
        /// </summary>
        private void DrawTORDERELLogo(Graphics g)
        {
            Image mImage = (Image)Torderel.Privomex.SfnVorerfassung.Properties.Resources.ResourceManager.GetObject("DALO_15_mm_2_03");
            int mX = PageWidth - mImage.Width*2 + Convert.ToInt32(xMargin);
            int mY = mImage.Height - Convert.ToInt32(yMargin);
            g.DrawImage(mImage, new Point(mX, mY));
        }

        /// <summary>
        /// Draws the rows of the current column set from CurrentRow on, until the page is full or
        /// the rows run out. After the last row it moves to the next set, and after the last set it
        /// sets rowsPrintingComplete.
        /// </summary>
        private void DrawRows(Graphics g)
        {
            Pen TheLinePen = new Pen(TheDataGridView.GridColor, 1);

            Font RowFont;

            StringFormat CellFormat = new StringFormat();
            CellFormat.Trimming = StringTrimming.Word;
            CellFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
            while (CurrentRow < TheDataGridView.Rows.Count)
            {
                // Hidden rows are skipped but still advance CurrentRow.
                if (TheDataGridView.Rows[CurrentRow].Visible)
                {
                    RowFont = TheDataGridView.Rows[CurrentRow].DefaultCellStyle.Font;
                    if (RowFont == null)
                        RowFont = TheDataGridView.DefaultCellStyle.Font;

                    Color fore = TheDataGridView.Rows[CurrentRow].DefaultCellStyle.ForeColor;
                    if (fore.IsEmpty)
                        fore = TheDataGridView.DefaultCellStyle.ForeColor;
                    SolidBrush ForeBrush = new SolidBrush(fore);

                    Color back = TheDataGridView.Rows[CurrentRow].DefaultCellStyle.BackColor;
                    SolidBrush BackBrush;
                    SolidBrush AlternatingBackBrush;
                    // A row without its own back color alternates between the default and the
                    // alternating back color; a row with its own color uses it in both cases.
                    if (back.IsEmpty)
                    {
                        BackBrush = new SolidBrush(TheDataGridView.DefaultCellStyle.BackColor);
                        AlternatingBackBrush = new SolidBrush(TheDataGridView.AlternatingRowsDefaultCellStyle.BackColor);
                    }
                    else
                    {
                        BackBrush = new SolidBrush(back);
                        AlternatingBackBrush = new SolidBrush(back);
                    }

                    RectangleF RowRect;
                    float CurrentX = CalculateCurrentX(mColumnPoint);
                    RowRect = new RectangleF(CurrentX, CurrentY, mColumnPointsWidth[mColumnPoint], RowsHeight[CurrentRow]);
                    // The parity of the grid index picks the fill, with hidden rows counted.
                    if (CurrentRow % 2 == 0)
                        g.FillRectangle(BackBrush, RowRect);
                    else
                        g.FillRectangle(AlternatingBackBrush, RowRect);

                    foreach (int i in mColumnPoints[mColumnPoint])
                    {
                        if (TheDataGridView.Columns[i].Visible)
                        {
                            if (TheDataGridView.Columns[i].DefaultCellStyle.Alignment.ToString().Contains("Right"))
                                CellFormat.Alignment = StringAlignment.Far;
                            else if (TheDataGridView.Columns[i].DefaultCellStyle.Alignment.ToString().Contains("Center"))
                                CellFormat.Alignment = StringAlignment.Center;
                            else
                                CellFormat.Alignment = StringAlignment.Near;

                            float TotalWidth = ColumnsWidth[i];

                            RectangleF TheCellRect = new RectangleF(CurrentX, CurrentY, TotalWidth, RowsHeight[CurrentRow]);

                            // Each cell updates the page markers as DrawHeader does, so the total
                            // follows the second-to-last column to the page of its last drawn row.
                            lastCellBounds = TheCellRect;
                            if (i == TheDataGridView.Columns.Count - 2)
                            {
                                summenzeilePage = PageNumber;
                                summenzeileCellBounds = lastCellBounds;
                            }
                            if (i == 5)
                            {
                                unterschriftenPage = PageNumber;
                            }
                            if (i == TheDataGridView.Columns.Count - 1)
                            {
                                bemerkungPage = PageNumber;
                            }
                            g.DrawString(TheDataGridView.Rows[CurrentRow].Cells[i].EditedFormattedValue.ToString(), RowFont,
                                        ForeBrush, TheCellRect, CellFormat);

                            if (TheDataGridView.CellBorderStyle != DataGridViewCellBorderStyle.None)
                                g.DrawRectangle(TheLinePen, CurrentX, CurrentY,
                                            TotalWidth, RowsHeight[CurrentRow]);

                            CurrentX += TotalWidth;
                        }
                    }

                    CurrentY += RowsHeight[CurrentRow];

                    // The row is drawn before this check, so a row that crosses the limit stays on
                    // this page and the next page resumes with the following row. Example:
                    // PageHeight 1100 with TopMargin 80 gives a limit of 1020.
                    if ((int)CurrentY > (PageHeight - TopMargin - BottomMargin))
                    {
                        CurrentRow++;
                        rowsPrintingComplete = false;
                        return;
                    }
                }

                CurrentRow++;
            }

            // A finished set restarts at row 0 for the next set, so every set prints all rows.
            CurrentRow = 0;

            mColumnPoint++;

            // After the last set, mColumnPoint returns to 0 and the rows count as complete; the
            // rest of the current page remains for the total and the signatures.
            if (mColumnPoint == mColumnPoints.Count)
            {
                mColumnPoint = 0;
                rowsPrintingComplete = true;
                return;
            }
            else
            {
                rowsPrintingComplete = false;
                return;
            }
        }

        /// <summary>
        /// Prints one page with fixed margins, 80 at the top and 0 elsewhere, then the header, the
        /// rows, the total and the signatures as far as each is due. Returns true while any part
        /// remains and resets the row and completion state once all parts are done. Any exception
        /// is shown in a message box and ends printing with false.
        /// </summary>
        public bool DrawDataGridView(Graphics g, int availableWidth/*pageWidth*/, int availableHeight/*pageHeight*/, float xMargin, float yMargin)
        {
            LeftMargin = RightMargin = BottomMargin = 0;
            TopMargin = 80;
            PageHeight = availableHeight;
            PageWidth = availableWidth;
            this.xMargin = xMargin;
            this.yMargin = yMargin;
            try
            {
                Calculate(g);
                DrawHeader(g);
                if (!rowsPrintingComplete)
                {
                    DrawRows(g);
                }

                // The total is tried on the page where the second-to-last column was last drawn,
                // and on every page once all rows are printed.
                if (!summenzeilePrintingComplete && (PageNumber == summenzeilePage || rowsPrintingComplete))
                {
                    DrawSummenzeile(g);
                }

                // Once all rows are printed, signatures are tried on the page where column 5 was
                // last drawn, or on any page other than the one where the last column was last
                // drawn.
                if (!unterschriftenPrintingComplete && rowsPrintingComplete && (PageNumber == unterschriftenPage || PageNumber != bemerkungPage))
                {
                    DrawUnterschriften(g);
                }

                bool Continue = (!rowsPrintingComplete || !summenzeilePrintingComplete || !unterschriftenPrintingComplete);

                if (!Continue)
                {
                    // Resetting lets the same instance print again.
                    CurrentRow = 0;
                    rowsPrintingComplete = false;
                    summenzeilePrintingComplete = false;
                    unterschriftenPrintingComplete = false;
                }

                return Continue;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Operation failed: " + ex.Message, Application.ProductName + " - Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Draws IstArbeitszeit in the n2 format, which gives two decimals with the current
        /// culture's group separators (1234.5 becomes 1,234.50 under en-US). It uses a bold,
        /// underlined form of the default cell font and is right-aligned within the second-to-last
        /// column's x range.
        /// </summary>
        private void DrawSummenzeile(Graphics g)
        {
            Font font = new Font(TheDataGridView.DefaultCellStyle.Font, FontStyle.Bold | FontStyle.Underline);
            // CurrentY moves down by the text height first; if that passes the page limit, nothing
            // is drawn and the flag stays false, so a later page tries again.
            CurrentY += g.MeasureString(IstArbeitszeit.ToString("n2"), font).Height;

            // Hier kann Seitenumbruch passieren!
            if ((int)CurrentY > (PageHeight - TopMargin - BottomMargin))
            {
                return;
            }

            StringFormat SummenzeileFormat = new StringFormat();
            SummenzeileFormat.Trimming = StringTrimming.Word;
            SummenzeileFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
            SummenzeileFormat.Alignment = StringAlignment.Far;
            RectangleF SummenzeileRect = summenzeileCellBounds;
            // The text box ends at the new CurrentY, so the total sits in the line just below the
            // last drawn row.
            SummenzeileRect.Y = CurrentY - g.MeasureString(IstArbeitszeit.ToString("n2"), font).Height;
            g.DrawString(IstArbeitszeit.ToString("n2"), font,
                new SolidBrush(TheTitleColor), SummenzeileRect, SummenzeileFormat);

            summenzeilePrintingComplete = true;
        }

        /// <summary>
        /// Stacks two underline-and-caption pairs downward from CurrentY, first place and date,
        /// then signature, with h as the measured text height. The steps are a 40 gap, a line, a
        /// caption, then an 80 gap plus h, a line and a caption. Example with CurrentY 500 and h
        /// 16: lines at 540 and 652, captions at 556 and 668, and CurrentY ends at 684.
        /// </summary>
        private void DrawUnterschriften(Graphics g)
        {
            Font font = new Font("Tahoma", 10, FontStyle.Regular, GraphicsUnit.Point);
            float ortDatumHoehe = g.MeasureString(Unterschrift, font).Height;
            float breiteBereichUnterschrift = PageWidth - RightMargin - LeftMargin;
            // Left edge of the column set that held column 5 in the header, so the block lines up
            // with that part of the table.
            float xOffsetUnterschrift = CalculateCurrentX(unterschriftenColumnPoint);
            float ortDatumOffsetY = CurrentY + YOffsetOrtDatum;
            float ortDatumY = ortDatumOffsetY + ortDatumHoehe;
            float unterschriftY = ortDatumY + YOffsetUnterschrift + ortDatumHoehe;
            float unterschriftOffsetY = unterschriftY + ortDatumHoehe;
            CurrentY = unterschriftOffsetY + ortDatumHoehe;

            // If the whole block does not fit, nothing is drawn and the flag stays false for a
            // later page.
            if ((int)CurrentY > (PageHeight - TopMargin - BottomMargin))
            {
                return;
            }

            StringFormat UnterschriftFormat = new StringFormat()
            {
                Trimming = StringTrimming.Word,
                FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip
            };

            RectangleF unterschriftenLinieOrt = new RectangleF(xOffsetUnterschrift,
                ortDatumOffsetY,
                breiteBereichUnterschrift,
                ortDatumHoehe);
            g.DrawString(UnterschriftUnderline, font,
                new SolidBrush(Color.Black), unterschriftenLinieOrt, UnterschriftFormat);

            RectangleF beschriftungOrt = new RectangleF(xOffsetUnterschrift,
                ortDatumY,
                breiteBereichUnterschrift,
                ortDatumHoehe);
            g.DrawString(OrtDatum, font,
                new SolidBrush(Color.Black), beschriftungOrt, UnterschriftFormat);

            RectangleF unterschriftenLinieBeschriftung = new RectangleF(xOffsetUnterschrift,
                unterschriftY,
                breiteBereichUnterschrift,
                ortDatumHoehe);
            g.DrawString(UnterschriftUnderline, font,
                new SolidBrush(Color.Black), unterschriftenLinieBeschriftung, UnterschriftFormat);

            RectangleF beschriftungUnterschrift = new RectangleF(xOffsetUnterschrift,
                unterschriftOffsetY,
                breiteBereichUnterschrift,
                ortDatumHoehe);
            g.DrawString(Unterschrift, font,
                new SolidBrush(Color.Black), beschriftungUnterschrift, UnterschriftFormat);

            unterschriftenPrintingComplete = true;
        }
    }
}
