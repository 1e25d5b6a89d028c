/*
 * Builds the report window: a profile panel filled from the user store and the data logic, and
 * below it panelData, which holds the statistics control, the curve controls, the gram controls,
 * or all three stacked, depending on the mode combo box. Curve and gram controls are built on a
 * worker thread while the modal m_waitForm shows progress, then sized and added to panelData on
 * the UI thread. Preview, printing and PDF export all render through Draw. Draw takes the bitmaps
 * PanleBmp.GetBitmap returns for the panels, cuts panelData into 195-pixel bands, and adds a
 * header and footer. Pages must be rendered in order from page 0, because each page moves
 * m_leftBmp, m_printCtrlIndex and m_curPage on for the next one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PubLib;
using EdfLogic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using UserMgr;
using System.Xml;
using System.Threading;
using DmSpLocalizationMgr;
namespace Dravevex
{
    public class CPreViewPrintForm : CBaseForm
    {
        #region private:
        private Label labelMode;
        private ComboBox comboBoxMode;
        private Button buttonPrintPreView;
        private Panel panelPrint;
        /// <summary>
        /// Indexed by (int)PRINTMODE_E. The Load handler adds combo items in this same order, so
        /// setShowData can cast the combo index straight to the enum.
        /// </summary>
        private String[] m_strMode = { DmLanguage.LoadString("statics"),
                             DmLanguage.LoadString("curve"),
                             DmLanguage.LoadString("gram") ,
                             DmLanguage.LoadString("all")};

        /// <summary>
        /// The single statistics control, shared by statistics mode and All mode. It is re-added to
        /// panelData after every Controls.Clear.
        /// </summary>
        private CPrintStaticsCtrl m_printStaticCtrl = new CPrintStaticsCtrl();
        /// <summary>
        /// Filled by the worker thread in page order. m_printCtrlIndex selects which entry is
        /// visible and which one printing has reached.
        /// </summary>
        private List<CMultiPrintCurveCtrl> m_printCurveCtrlList = new List<CMultiPrintCurveCtrl>();
        private List<CMultiPrintGramCtrl> m_printGramCtrlList = new List<CMultiPrintGramCtrl>();
        /// <summary>
        /// Captured from the statistics control in Load and given back to panelData whenever
        /// statistics mode is chosen.
        /// </summary>
        private int m_staticHeight = 0;

        /// <summary>
        /// Page y where body content starts, just under the header rule that DrawHeaderFooter
        /// draws at y 65. DrawHeaderFooter also uses it as the logo width.
        /// </summary>
        private const int m_printUp = 75;
        private const int m_printDown = 20;
        /// <summary>
        /// Source height of one graph band; all slicing counts whole bands of this height. For
        /// example, a 1170-pixel curve control holds 1170 / 195 = 6 bands.
        /// </summary>
        private const int m_grahpH = 195;
        /// <summary>
        /// In All mode, pages 1 through this number still continue through the gram section by
        /// page-indexed offsets. Later pages move on to curve controls.
        /// </summary>
        private const int m_firstCount = 3;
        /// <summary>
        /// Number of bands that fill one page after the first.
        /// </summary>
        private const int m_graphCount = 5;
        /// <summary>
        /// Height of each rendered page bitmap. The footer text and rule at y 1070 fall inside it.
        /// </summary>
        private const int m_pageH = 1090;
        /// <summary>
        /// Y offset of the curve controls inside panelData in All mode. It is the 355-pixel
        /// statistics section plus one 1950-pixel gram control.
        /// </summary>
        private const int m_CurveH = 2305;


        /// <summary>
        /// Replaces the designer captions with DmLanguage strings. Field labels get a trailing
        /// colon, and height and weight also get their unit.
        /// </summary>
        protected override void InitMultiCtl()
        {
            this.Text = DmLanguage.LoadString("report");
            labelMode.Text = DmLanguage.LoadString("mode");
            buttonPrintPreView.Text = DmLanguage.LoadString("printpreview");
            buttonPrint.Text = DmLanguage.LoadString("print");
            buttonSaveAs.Text = DmLanguage.LoadString("saveas");

            //user profile
            labelProfile.Text = DmLanguage.LoadString("userprofile");
            labelInfo.Text = DmLanguage.LoadString("userinfo");
            labelName.Text = DmLanguage.LoadString("fullname") + ":";
            labelBirth.Text = DmLanguage.LoadString("birth") + ":";
            labelGender.Text = DmLanguage.LoadString("gender") + ":";
            labelId.Text = DmLanguage.LoadString("referid") + ":";
            labelAge.Text = DmLanguage.LoadString("age") + ":";
            labelBlood.Text = DmLanguage.LoadString("blood") + ":";
            labelHeight.Text = DmLanguage.LoadString("height") + "(cm):";
            labelWeight.Text = DmLanguage.LoadString("weight") + "(kg):";
            labelBMI.Text = "BMI:";

            labelContact.Text = DmLanguage.LoadString("contact");
            labelAddr.Text = DmLanguage.LoadString("addr") + ":";
            labelTel.Text = DmLanguage.LoadString("tel") + ":";
            labelEmail.Text = DmLanguage.LoadString("mail") + ":";

            labelDevice.Text = DmLanguage.LoadString("productinfo");
            labelDevName.Text = DmLanguage.LoadString("productname") + ":";
            labelDevSN.Text = DmLanguage.LoadString("productsn") + ":";
            labelDevType.Text = DmLanguage.LoadString("producttype") + ":";
            buttonPre.Text = DmLanguage.LoadString("prepage");
            buttonNext.Text = DmLanguage.LoadString("nextpage");
            buttonHospiSetting.Text = DmLanguage.LoadString("setting");
        }

        /// <summary>
        /// Runs last in the Load handler, after the combo selection has already built the first
        /// view.
        /// </summary>
        private void InitFont()
        {
            comboBoxMode.Font = DmFont.defaultFont_9F;
            labelMode.Font = DmFont.defaultFont_9F;
            buttonPrintPreView.Font = DmFont.defaultFont_9F;
            buttonPrint.Font = DmFont.defaultFont_9F;
            buttonSaveAs.Font = DmFont.defaultFont_9F;
            labelProfile.Font = DmFont.boldFont_15F;
            labelInfo.Font = DmFont.boldFont_12F;
            labelPrintMode.Font = DmFont.boldFont_12F;
            //user profile
            labelName.Font = DmFont.defaultFont_9F;
            labelBirth.Font = DmFont.defaultFont_9F;
            labelGender.Font = DmFont.defaultFont_9F;
            labelId.Font = DmFont.defaultFont_9F;
            labelAge.Font = DmFont.defaultFont_9F;
            labelBlood.Font = DmFont.defaultFont_9F;
            labelHeight.Font = DmFont.defaultFont_9F;
            labelWeight.Font = DmFont.defaultFont_9F;
            labelBMI.Font = DmFont.defaultFont_9F;
            labelContact.Font = DmFont.boldFont_12F;
            labelAddr.Font = DmFont.defaultFont_9F;
            labelTel.Font = DmFont.defaultFont_9F;
            labelEmail.Font = DmFont.defaultFont_9F;
            labelDevice.Font = DmFont.boldFont_12F;
            labelDevName.Font = DmFont.defaultFont_9F;
            labelDevSN.Font = DmFont.defaultFont_9F;
            labelDevType.Font = DmFont.defaultFont_9F;

            buttonPre.Font = DmFont.defaultFont_9F;
            buttonNext.Font = DmFont.defaultFont_9F;
            buttonHospiSetting.Font = DmFont.defaultFont_9F;
        }

        /// <summary>
        /// PrintDocument calls this once per page. The page rendered depends on m_curPage and on
        /// the slicing state the previous page left behind.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draw already paints the page onto e.Graphics; the bitmap it returns is only a copy,
            // so it is released here.
            Bitmap bmp = Draw(e.Graphics);
            bmp.Dispose();
            m_curPage++;
            if (m_curPage < m_pageCount)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
                // Going back to page 0 and the first control, pager hidden, after the last page
                // lets the next preview or print start over. A preview dialog runs the document
                // again when it prints.
                m_curPage = 0;
                m_printCtrlIndex = 0;
                setCtrlData();
                setCtrlView(false);
            }
        }

        /// <summary>
        /// Renders one page into a 750 x 1090 bitmap (m_pageW plus the 20-pixel left margin). It
        /// then copies the page onto g at the origin and returns it; the caller owns the returned
        /// bitmap.
        /// </summary>
        private Bitmap Draw(Graphics g)
        {
            Bitmap bmp = new Bitmap(m_pageW + m_leftDis, m_pageH);
            Graphics graph = Graphics.FromImage(bmp);
            List<Bitmap> bmpList = new List<Bitmap>();
            // All mode has its own slicing because its panelData stacks statistics, grams and
            // curves at fixed offsets.
            if (m_printMode == PRINTMODE_E.MODE_All)
            {
                PrintGraphAll(graph, bmpList);
            }
            else
            {
                PrintGraph(graph, bmpList);
            }

            // Header and footer go on after the body, so they sit on top of any overlap.
            DrawHeaderFooter(graph, bmpList);

            g.DrawImage(bmp, new Point(0, 0));
            graph.Dispose();
            // Panel bitmaps and the logo bitmap collected while drawing the page are released
            // here.
            for (int i = 0; i < bmpList.Count; i++)
            {
                bmpList[i].Dispose();
            }
            return bmp;
        }

        /// <summary>
        /// Body of one page in All mode. Page 0 shows the profile and the top 550 pixels of
        /// panelData. Pages up to m_firstCount step through the gram section by page number. Later
        /// pages walk the curve controls, m_leftBmp bands at a time.
        /// </summary>
        private void PrintGraphAll(Graphics graph, List<Bitmap> bmpList)
        {
            int width = 0;
            int height = 0;
            int desHeight = 0;
            int y = 0;
            int curveCount = 0;
            if (m_curPage == 0)
            {
                // The print time is fixed on page 0, so every page of one job shows the same time
                // in its header.
                m_printDt = DateTime.Now;
                printDocument1.DocumentName = m_pageCount.ToString();
                Bitmap panelBmp = PanleBmp.GetBitmap(panelProfile);
                bmpList.Add(panelBmp);
                width = panelBmp.Width;
                height = panelBmp.Height;
                // Scaling stays 1:1. m_ratio is never set to anything other than 1.0.
                m_ratio = 1.0f;
                desHeight = (int)(m_ratio * height);
                graph.DrawImage(panelBmp, new Rectangle(m_leftDis, m_printUp, width, desHeight),
                                      0, 0, width, height, GraphicsUnit.Pixel, m_ImgAtt);



                y = m_printUp + desHeight;
                panelBmp = PanleBmp.GetBitmap(panelData);
                bmpList.Add(panelBmp);
                width = panelBmp.Width;
                height = panelBmp.Height;
                if (m_printMode == PRINTMODE_E.MODE_All)
                {
                    // Always taken here, because Draw calls this method only in All mode. It
                    // removes the 355-pixel statistics section from the band count.
                    height = height - 355;
                }
                desHeight = (int)(m_ratio * height);

                // Counts bands below the statistics section. All but one are left for later pages.
                // For a 3475-pixel bitmap (the height setCtrlData gives panelData in this mode),
                // (3475 - 355) / 195 = 16, so m_leftBmp becomes 15.
                curveCount = height / m_grahpH;
                m_leftBmp = 0;
                if (curveCount > 1)
                {
                    m_leftBmp = curveCount - 1;
                    curveCount = 1;
                }

                // A fixed 914 x 550 source area, which is the statistics section plus one band
                // (355 + 195), drawn 840 wide.
                DrawBand(graph, panelBmp, new Rectangle(m_leftDis, y, 840, 550),
                                      0, 0, 914, 550, GraphicsUnit.Pixel, m_ImgAtt);
            }
            else if (m_curPage <= m_firstCount)
            {
                // Trace with 15 bands left: page 1 takes the last branch and draws source y 550,
                // leaving 10. Page 2 draws y 1525, leaving 5. Page 3 hits the equal-to-five
                // branch, draws from y 2500 and clears m_leftBmp.
                Bitmap panelBmp = null;
                if (m_leftBmp > 0 && m_leftBmp < m_graphCount)
                {
                    DrawLeftPage(graph, bmpList);
                    DrawNextPage(graph, bmpList);
                }
                else if (m_leftBmp == m_graphCount)
                {
                    DrawLeftPage(graph, bmpList);
                    m_leftBmp = 0;
                }
                else
                {
                    // More than five bands remain, or none. Five bands are drawn here, and
                    // afterwards the count drops by five.
                    int leftBmp = m_leftBmp;
                    m_leftBmp = m_graphCount;
                    int x = 0;
                    int imgW = 0;
                    int imgH = 0;
                    panelBmp = PanleBmp.GetBitmap(panelData);
                    bmpList.Add(panelBmp);
                    x = 0;
                    // Source y for this page. Page 1 gives (1 + 0) * 195 + 355 = 550, right where
                    // page 0 stopped. Page 2 gives 1525.
                    y = (1 + (m_curPage - 1) * m_graphCount) * m_grahpH + 355;
                    imgW = panelBmp.Width;
                    // Five bands less 2 pixels, so 973 source pixels are stretched into 5 *
                    // m_printGrahpH on the page. m_printGrahpH starts at 190 and is reassigned
                    // only by PrintGraph.
                    imgH = m_leftBmp * m_grahpH - 2;
                    DrawBand(graph, panelBmp, new Rectangle(m_leftDis, m_printUp, (int)(m_ratio * panelBmp.Width) * 92 / 100,
                                                        m_leftBmp * m_printGrahpH), x, y, imgW, imgH,
                                                        GraphicsUnit.Pixel, m_ImgAtt);
                    // Carries the remainder forward. A leftover of 15 becomes 10.
                    m_leftBmp = leftBmp - m_graphCount;
                }
            }
            else
            {
                Bitmap panelBmp = null;
                // Nothing left of the current control, so the view moves to the next one before
                // its bitmap is taken. setCtrlData changes which control panelData shows.
                if (m_leftBmp == 0)
                {
                    // Placeholder value; both branches below overwrite it.
                    m_leftBmp = m_graphCount + 1;
                    m_printCtrlIndex++;
                    setCtrlData();
                    panelBmp = PanleBmp.GetBitmap(panelData);
                    bmpList.Add(panelBmp);
                    width = panelBmp.Width;
                    height = panelBmp.Height;
                    // Only the curve section below m_CurveH is counted. For a 3475-pixel bitmap,
                    // 1170 / 195 gives 6 bands: 5 are drawn from y 2305 and 1 is left for the next
                    // page.
                    curveCount = (height - m_CurveH) / m_grahpH;
                    if (curveCount > m_graphCount)
                    {
                        m_leftBmp = curveCount - m_graphCount;
                        curveCount = m_graphCount;
                        DrawBand(graph, panelBmp, new Rectangle(m_leftDis, m_printUp,
                                                    width * 92 / 100, curveCount * m_printGrahpH),
                                                    0, m_CurveH, width, curveCount * m_grahpH - 2, GraphicsUnit.Pixel, m_ImgAtt);
                    }
                    else
                    {
                        // With five or fewer bands, the whole section goes through the leftover
                        // path, taken from the bottom, and the next control fills the free slots.
                        m_leftBmp = curveCount;
                        DrawLeftPageAll(graph, bmpList);
                        DrawNextPageAll(graph, bmpList);
                    }
                }
                else if (m_leftBmp > 0 && m_leftBmp < m_graphCount)
                {
                    // Between one and four bands remain, so they share this page with the start of
                    // the next control.
                    DrawLeftPageAll(graph, bmpList);
                    DrawNextPageAll(graph, bmpList);
                }
                else if (m_leftBmp == m_graphCount)
                {
                    // Exactly five remain; they fill the page, and the next page starts a fresh
                    // control.
                    DrawLeftPageAll(graph, bmpList);
                    m_leftBmp = 0;
                }
                else
                {
                    int leftBmp = m_leftBmp;
                    m_leftBmp = m_graphCount;
                    int x = 0;
                    int imgW = 0;
                    int imgH = 0;
                    panelBmp = PanleBmp.GetBitmap(panelData);
                    bmpList.Add(panelBmp);
                    x = 0;
                    y = (1 + (m_curPage - 1) * m_graphCount) * m_grahpH + 355;
                    imgW = panelBmp.Width;
                    // Unlike the gram-section branch above, the full five-band height is used
                    // here, with no 2-pixel trim.
                    imgH = m_leftBmp * m_grahpH;
                    DrawBand(graph, panelBmp, new Rectangle(m_leftDis, m_printUp, (int)(m_ratio * panelBmp.Width) * 92 / 100,
                                                        m_leftBmp * m_printGrahpH), x, y, imgW, imgH, GraphicsUnit.Pixel, m_ImgAtt);

                    m_leftBmp = leftBmp - m_graphCount;
                }
            }
        }

        /// <summary>
        /// Draws the last m_leftBmp bands of the curve section, measured up from the bitmap bottom
        /// with a 15-pixel margin. For a 3475-pixel bitmap and one band left, the source y is 3475
        /// - 195 - 15 = 3265.
        /// </summary>
        private void DrawLeftPageAll(Graphics graph, List<Bitmap> bmpList)
        {
            Bitmap panelBmp = PanleBmp.GetBitmap(panelData);
            bmpList.Add(panelBmp);
            int height = panelBmp.Height;
            DrawBand(graph, panelBmp, new Rectangle(m_leftDis, m_printUp, (int)(m_ratio * panelBmp.Width) * 92 / 100,
                                                    m_leftBmp * m_printGrahpH), 0, height - m_leftBmp * m_grahpH - 15,
                                                    panelBmp.Width, (m_leftBmp) * m_grahpH, GraphicsUnit.Pixel, m_ImgAtt);
        }

        /// <summary>
        /// Fills the free slots under the leftover bands with the top of the next control's curve
        /// section, and sets m_leftBmp to what that control still owes.
        /// </summary>
        private void DrawNextPageAll(Graphics graph, List<Bitmap> bmpList)
        {
            // The page y is worked out from the old leftover before m_leftBmp is overwritten
            // below.
            int y = m_printUp + (int)(m_leftBmp * m_grahpH * m_ratio);
            // The index moves on even when no control follows. Drawing happens only while the new
            // index is still inside m_printCtrlCount.
            m_printCtrlIndex++;
            if (m_printCtrlCount > 1)
            {
                if (m_printCtrlIndex < m_printCtrlCount)
                {
                    setCtrlData();
                    Bitmap panelBmp = PanleBmp.GetBitmap(panelData);
                    bmpList.Add(panelBmp);
                    int width = panelBmp.Width;
                    int height = panelBmp.Height;
                    int diff = height - m_CurveH;
                    int curveCount = diff / m_grahpH;
                    // Free slots on this page. One band left gives 4 slots. A next control with 6
                    // bands then draws 4 and leaves 2.
                    int temp = m_graphCount - m_leftBmp;
                    if (curveCount > temp)
                    {
                        m_leftBmp = curveCount - temp;
                        curveCount = temp;
                    }
                    else
                    {
                        m_leftBmp = 0;
                    }
                    DrawBand(graph, panelBmp, new Rectangle(m_leftDis, y,
                                               width * 92 / 100, curveCount * m_printGrahpH), 0,
                                               m_CurveH, width, curveCount * m_grahpH - 2, GraphicsUnit.Pixel, m_ImgAtt);
                }
            }
        }

        /// <summary>
        /// Body of one page in the statistics, curve and gram modes. Page 0 shows the profile and
        /// up to three bands of the visible control. Later pages show five bands, taking leftovers
        /// first and then the next control, advanced through setCtrlData.
        /// </summary>
        private void PrintGraph(Graphics graph, List<Bitmap> bmpList)
        {
            int width = 0;
            int height = 0;
            int desHeight = 0;
            int y = 0;
            int curveCount = 0;
            if (m_curPage == 0)
            {
                m_printDt = DateTime.Now;
                printDocument1.DocumentName = m_pageCount.ToString();
                Bitmap panelBmp = PanleBmp.GetBitmap(panelProfile);
                bmpList.Add(panelBmp);
                width = panelBmp.Width;
                height = panelBmp.Height;
                m_ratio = 1.0f;
                desHeight = (int)(m_ratio * height);
                graph.DrawImage(panelBmp, new Rectangle(m_leftDis, m_printUp, width, desHeight),
                                      0, 0, width, height, GraphicsUnit.Pixel, m_ImgAtt);



                y = m_printUp + desHeight;
                panelBmp = PanleBmp.GetBitmap(panelData);
                bmpList.Add(panelBmp);
                width = panelBmp.Width;
                height = panelBmp.Height;
                if (m_printMode == PRINTMODE_E.MODE_All)
                {
                    height = height - 355;
                }
                desHeight = (int)(m_ratio * height);
                // A 1170-pixel control gives 6 bands: 3 are drawn under the profile and 3 carry
                // over. A 14-band control leaves 11.
                curveCount = height / m_grahpH;
                m_leftBmp = 0;
                if (curveCount > 3)
                {
                    m_leftBmp = curveCount - 3;
                    curveCount = 3;
                }

                // m_printGrahpH is set only here. The destination band height is therefore 195
                // after any non-All print has started.
                m_printGrahpH = (int)(m_ratio * m_grahpH);
                if (m_printMode == PRINTMODE_E.MODE_STATICS)
                {
                    // Statistics mode prints its panel whole and unscaled. It has one page and one
                    // control, so later pages never occur.
                    graph.DrawImage(panelBmp, new Rectangle(m_leftDis, y, width, desHeight),
                                          0, 0, width, height, GraphicsUnit.Pixel, m_ImgAtt);
                }
                else
                {
                    // Graph bands are drawn at 92% of the panel width. Only whole bands are taken,
                    // so a partial band at the bottom is carried to the next page.
                    DrawBand(graph, panelBmp, new Rectangle(m_leftDis, y,
                                          width * 92 / 100, curveCount * m_printGrahpH),
                                          0, 0, width, curveCount
                                          * m_grahpH, GraphicsUnit.Pixel, m_ImgAtt);
                }

            }
            else
            {
                Bitmap panelBmp = null;
                if (m_leftBmp == 0)
                {
                    // The next control is made visible before its bitmap is taken, so the bitmap
                    // shows that control.
                    m_printCtrlIndex++;
                    setCtrlData();
                    panelBmp = PanleBmp.GetBitmap(panelData);
                    bmpList.Add(panelBmp);
                    width = panelBmp.Width;
                    height = panelBmp.Height;
                    // Outside All mode no section offset applies, so the whole bitmap is counted
                    // in bands.
                    curveCount = height / m_grahpH;
                    if (curveCount > m_graphCount)
                    {
                        m_leftBmp = curveCount - m_graphCount;
                        curveCount = m_graphCount;
                        DrawBand(graph, panelBmp, new Rectangle(m_leftDis, m_printUp,
                                                    width * 92 / 100, curveCount * m_printGrahpH),
                                                    0, 0, width, curveCount * m_grahpH, GraphicsUnit.Pixel, m_ImgAtt);
                    }
                    else
                    {
                        // A control of five bands or fewer is drawn entirely through DrawLeftPage,
                        // bottom-anchored, and the next control follows it on the same page.
                        m_leftBmp = curveCount;
                        DrawLeftPage(graph, bmpList);
                        DrawNextPage(graph, bmpList);
                    }
                }
                else if (m_leftBmp > 0 && m_leftBmp < m_graphCount)
                {
                    DrawLeftPage(graph, bmpList);
                    DrawNextPage(graph, bmpList);
                }
                else if (m_leftBmp == m_graphCount)
                {
                    DrawLeftPage(graph, bmpList);
                    m_leftBmp = 0;
                }
                else
                {
                    // Trace for a 14-band control: page 0 leaves 11. Page 1 draws from y1 585 and
                    // leaves 6. Page 2 draws from (3 + 5) * 195 = 1560 and leaves 1. Page 3 draws
                    // that last band bottom-anchored, then starts the next control.
                    int leftBmp = m_leftBmp;
                    m_leftBmp = m_graphCount;
                    int x = 0;
                    int y1 = 0;
                    int imgW = 0;
                    int imgH = 0;
                    panelBmp = PanleBmp.GetBitmap(panelData);
                    bmpList.Add(panelBmp);
                    if (m_printMode == PRINTMODE_E.MODE_All)
                    {
                        x = 0;
                        y1 = (1 + (m_curPage - 1) * m_graphCount) * m_grahpH + 355;
                        imgW = panelBmp.Width;
                        imgH = m_leftBmp * m_grahpH;
                    }
                    else
                    {
                        x = 0;
                        // The offset skips the bands the control has already drawn: those it holds
                        // less those still owed. For the first control page 1 begins at 3 * 195 =
                        // 585, after the 3 bands drawn on page 0.
                        y1 = (panelBmp.Height / m_grahpH - leftBmp) * m_grahpH;
                        imgW = panelBmp.Width;
                        imgH = m_leftBmp * m_grahpH;
                    }
                    DrawBand(graph, panelBmp, new Rectangle(m_leftDis, m_printUp, (int)(m_ratio * panelBmp.Width) * 92 / 100,
                                                        m_leftBmp * m_printGrahpH), x, y1, imgW, imgH, GraphicsUnit.Pixel, m_ImgAtt);

                    // The remainder drops by the five bands just drawn.
                    m_leftBmp = leftBmp - m_graphCount;
                }
            }
        }

        /// <summary>
        /// Draws the m_leftBmp bands still owed by the visible control. All mode places them by
        /// page number. Other modes take them from the bottom of the bitmap with a 16-pixel margin.
        /// </summary>
        private void DrawLeftPage(Graphics graph, List<Bitmap> bmpList)
        {
            Bitmap panelBmp = PanleBmp.GetBitmap(panelData);
            bmpList.Add(panelBmp);
            int width = panelBmp.Width;
            int height = panelBmp.Height;

            if (m_printMode == PRINTMODE_E.MODE_All)
            {
                DrawBand(graph, panelBmp, new Rectangle(m_leftDis, m_printUp, (int)(m_ratio * panelBmp.Width) * 92 / 100,
                                             m_leftBmp * m_printGrahpH),
                                             0, (1 + (m_curPage - 1) * m_graphCount) * m_grahpH + 355,
                                             panelBmp.Width, (m_leftBmp) * m_grahpH, GraphicsUnit.Pixel, m_ImgAtt);
            }
            else
            {
                // For a 1170-pixel control with 3 bands left, the source y is 1170 - 585 - 16 =
                // 569.
                DrawBand(graph, panelBmp, new Rectangle(m_leftDis, m_printUp, width * 92 / 100,
                                            m_leftBmp * m_printGrahpH),
                                            0, height - m_leftBmp * m_grahpH - 16, width, (m_leftBmp) * m_grahpH,
                                            GraphicsUnit.Pixel, m_ImgAtt);
            }
        }

        /// <summary>
        /// Same role as DrawNextPageAll without the curve-section offset. It moves to the next
        /// control and fills the 5 - m_leftBmp free slots from its top.
        /// </summary>
        private void DrawNextPage(Graphics graph, List<Bitmap> bmpList)
        {
            // The page y is computed from the old leftover before m_leftBmp is replaced. With 3
            // bands left, it is 75 + 585 = 660.
            int y = m_printUp + (int)(m_leftBmp * m_grahpH * m_ratio);
            m_printCtrlIndex++;
            if (m_printCtrlCount > 1)
            {
                if (m_printCtrlIndex < m_printCtrlCount)
                {
                    setCtrlData();
                    Bitmap panelBmp = PanleBmp.GetBitmap(panelData);
                    bmpList.Add(panelBmp);
                    int width = panelBmp.Width;
                    int height = panelBmp.Height;
                    int curveCount = height / m_grahpH;
                    int temp = m_graphCount - m_leftBmp;
                    // The next control overflows the free slots, so its extra bands become the new
                    // leftover. Otherwise the page ends with no carry.
                    if (curveCount > temp)
                    {
                        m_leftBmp = curveCount - temp;
                        curveCount = temp;
                    }
                    else
                    {
                        m_leftBmp = 0;
                    }
                    DrawBand(graph, panelBmp, new Rectangle(m_leftDis, y,
                                               width * 92 / 100, curveCount * m_printGrahpH), 0,
                                               0, width, curveCount * m_grahpH, GraphicsUnit.Pixel, m_ImgAtt);
                }
            }
        }

        /// <summary>
        /// Draws a source rectangle of a panel bitmap scaled into dest. The rectangle is copied out
        /// first: libgdiplus draws a flip-tiled image on past dest with what lies below the source
        /// rectangle, and a clamped one unscaled.
        /// </summary>
        private void DrawBand(Graphics graph, Bitmap panelBmp, Rectangle dest, int x, int y, int width, int height, GraphicsUnit unit, ImageAttributes imgAtt)
        {
            Bitmap band = new Bitmap(width, height);
            Graphics bandGraph = Graphics.FromImage(band);
            bandGraph.DrawImage(panelBmp, new Rectangle(-x, -y, panelBmp.Width, panelBmp.Height));
            bandGraph.Dispose();
            graph.DrawImage(band, dest, 0, 0, width, height, unit, imgAtt);
            band.Dispose();
        }

        /// <summary>
        /// Must be called before the form is shown. The Load handler builds the gram view from
        /// m_logic immediately, and m_curDate feeds every curve control.
        /// </summary>
        public void setData(CEdfLogic logic, int patientId, CMyDate curDate)
        {
            m_logic = logic;
            m_curDate = curDate;
            setUserInfo(patientId);
            labelDevSNV.Text = logic.GetProductSN();
            labelDevNameV.Text = logic.GetProductName();
            labelDevTypeV.Text = logic.GetProductType();
        }

        /// <summary>
        /// Fills the profile labels from the user store entry for patientId. The photo is loaded
        /// only when its file exists.
        /// </summary>
        private void setUserInfo(int patientId)
        {
            CUsrMgr usr = new CUsrMgr();
            UserInfo info = usr.GetUserById(patientId);

            labelNameV.Text = string.Format("{0} {1}", info.FamilyName, info.GivenName);
            labelIdV.Text = info.ReferId;
            labelBirthV.Text = CUsrMgr.Birth(info.Birth);
            labelAgeV.Text = info.Age.ToString();
            labelGenderV.Text = DmLanguage.LoadString(CUsrMgr.Gender(info.Gender));
            labelHeightV.Text = info.Height.ToString();
            labelWeightV.Text = info.Weight.ToString();
            labelBMIV.Text = info.BMI.ToString();
            labelBloodV.Text = CUsrMgr.Blood(info.Blood);
            string theGrp = usr.GetGroupById(patientId);
            // The photo path is DataPath, then the patient's group, then the patient id folder,
            // then the stored photo file name.
            string strPath = Path.Combine(Path.Combine(usr.DataPath, theGrp),
                Path.Combine(info.PatientId.ToString(), info.Photo));
            if (File.Exists(strPath))
            {
                try
                {
                    // The image is copied into a new Bitmap and the loaded one disposed. The
                    // PictureBox therefore does not hold the photo file open, which Image.FromFile
                    // would otherwise do.
                    Image img = Image.FromFile(strPath);
                    Bitmap bmpPhoto = new Bitmap(img);
                    pictureBoxPhoto.Image = bmpPhoto;
                    img.Dispose();
                }
                catch (Exception e)
                {
                    CPubLib.ExceptionLog(e);
                    MessageBox.Show(DmLanguage.LoadString("imageerr"));
                }
            }
            // Address parts are joined with single spaces, so empty parts leave extra spaces.
            labelAddrV.Text = string.Format("{0} {1} {2} {3}",
                   info.Country, info.Province, info.City, info.Street);
            labelTelV.Text = info.Telnum;
            labelEmailV.Text = info.Email;
        }


        private void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            setShowData(comboBoxMode.SelectedIndex);
        }

        /// <summary>
        /// Focus goes back to panelPrint first, then the view for the chosen mode is built.
        /// </summary>
        private void setShowData(int index)
        {
            SetPanelFocus();
            PRINTMODE_E mode = (PRINTMODE_E)index;
            switch (mode)
            {
                case PRINTMODE_E.MODE_STATICS:
                    setStaticShow();
                    break;
                case PRINTMODE_E.MODE_CURVE:
                    setCurveShow();
                    break;
                case PRINTMODE_E.MODE_GRAMS:
                    setGramShow();
                    break;
                case PRINTMODE_E.MODE_All:
                    setAllParamShow();
                    break;

            }
        }
        /// <summary>
        /// Shows the statistics control for dates picked in the date dialog. This mode always
        /// prints one page with one control, so the pager stays hidden.
        /// </summary>
        private void setStaticShow()
        {
            panelData.Controls.Clear();
            CDateChooseForm dateChooseForm = new CDateChooseForm();
            dateChooseForm.setDateList(m_dateList);
            // Cancelling returns after panelData has been cleared, and m_printMode stays as it
            // was.
            if (dateChooseForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            m_printMode = PRINTMODE_E.MODE_STATICS;
            m_pageCount = 1;
            m_printCtrlCount = 1;

            m_printStaticCtrl.setData(m_logic, dateChooseForm.getDateList());
            m_printStaticCtrl.Location = new Point(0, 0);
            panelData.Controls.Add(m_printStaticCtrl);
            setPrintCtrlShow();

            panelData.Height = m_staticHeight;
            labelPrintMode.Text = m_strMode[(int)m_printMode];
        }

        /// <summary>
        /// Builds curve pages for the dates picked in the date dialog: it estimates page and
        /// control counts, builds controls on a worker thread, then lays them out.
        /// </summary>
        private void setCurveShow()
        {
            panelData.Controls.Clear();
            CDateChooseForm dateChooseForm = new CDateChooseForm();
            dateChooseForm.setDateList(m_dateList);
            if (dateChooseForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            m_printMode = PRINTMODE_E.MODE_CURVE;
            List<CMyDate> theDateList = dateChooseForm.getDateList();
            foreach (CMultiPrintCurveCtrl curveCtrl in m_printCurveCtrlList)
            {
                panelData.Controls.Remove(curveCtrl);
                curveCtrl.Dispose();
            }
            m_printCurveCtrlList.Clear();

            m_printCtrlIndex = 0;
            labelPrintMode.Text = m_strMode[(int)m_printMode];
            // Each date contributes one band per chosen curve. 3 dates with 3 curves give 9 bands,
            // so 9 / 5 + 1 = 2 pages, and since (9 + 1) % 5 == 0 a third page is added.
            int count = theDateList.Count * m_curveList.Count;
            m_pageCount = count / m_graphCount + 1;
            if ((count + 1) % m_graphCount == 0)
            {
                m_pageCount++;
            }

            // Curves per control: 4 or 5 are kept, any other count becomes 6. With 9 bands and 6
            // per control, 9 / 6 = 1 with remainder 3 gives 2 controls.
            int bandsPerCtrl = m_curveList.Count;
            if (bandsPerCtrl != 4 && bandsPerCtrl != 5)
            {
                bandsPerCtrl = 6;
            }
            m_printCtrlCount = count / bandsPerCtrl;
            if (count % bandsPerCtrl != 0)
            {
                m_printCtrlCount++;
            }

            if (m_printCtrlCount > 0)
            {
                // AddCurveCtrl fills m_printCurveCtrlList. ShowDialog blocks here until
                // HideWaitForm on the worker closes the wait form.
                Thread th = new Thread(new ParameterizedThreadStart(AddCurveCtrl));
                th.Start(theDateList);
                m_waitForm.ShowDialog();
                // Once the worker is done, each control is placed at the panel origin, sized 788 x
                // 1170 (6 bands), and added to panelData on the UI thread.
                int ctrlCount = m_printCurveCtrlList.Count;
                for (int i = 0; i < ctrlCount; i++)
                {
                    m_printCurveCtrlList[i].Location = new Point(0, 0);
                    m_printCurveCtrlList[i].Size = new Size(788, 1170);
                    m_printCurveCtrlList[i].setSize();
                    m_printCurveCtrlList[i].AddCtrl();
                    panelData.Controls.Add(m_printCurveCtrlList[i]);
                    m_printCurveCtrlList[i].panelCurve.Location = new Point(0, 0);
                }
            }
            // The index served as a build counter on the worker, so it is reset to the first
            // control before the view is shown.
            m_printCtrlIndex = 0;
            setCtrlData();
        }

        /// <summary>
        /// Builds gram pages over every used date, grouped by getDateList, with no date dialog.
        /// Counting and threading mirror setCurveShow.
        /// </summary>
        private void setGramShow()
        {
            panelData.Controls.Clear();
            panelData.Width = 789;
            m_printMode = PRINTMODE_E.MODE_GRAMS;
            m_printGramCtrlList.ForEach(ctrl => ctrl.Dispose());
            m_printGramCtrlList.Clear();
            // getDateList appends to m_dateDic, so the old groups must go first.
            m_dateDic.Clear();
            m_printCtrlIndex = 0;
            labelPrintMode.Text = m_strMode[(int)m_printMode];
            getDateList();
            int dateTotal = 0;
            // Only the first control has the time, inspiration-time and expiration-time grams.
            int timeCount = m_gramList.FindAll(view => view == GRAMVIEW_E.GRAM_TIME
                || view == GRAMVIEW_E.GRAM_INSPTIME || view == GRAMVIEW_E.GRAM_EXPTIME).Count;
            if (timeCount > 0)
            {
                // The time grams are counted once rather than per group. 3 groups with 4 grams
                // including time give 3 * 3 + 1 = 10 bands.
                dateTotal = m_dateDic.Count * (m_gramList.Count - timeCount) + timeCount;
            }
            else
            {
                dateTotal = m_dateDic.Count * m_gramList.Count;
            }

            // 10 bands give 10 / 5 + 1 = 3 pages. 9 bands give 2 pages, plus one because (9 + 1) %
            // 5 == 0.
            m_pageCount = dateTotal / m_graphCount + 1;
            if ((dateTotal + 1) % m_graphCount == 0)
            {
                m_pageCount++;
            }
            int bandsPerCtrl = m_gramList.Count;
            // Controls hold one band per gram, so 10 bands over 4 grams is 2 remainder 2, which
            // becomes 3 controls.
            m_printCtrlCount = dateTotal / bandsPerCtrl;
            if (dateTotal % bandsPerCtrl != 0)
            {
                m_printCtrlCount++;
            }
            if (m_printCtrlCount > 0)
            {
                Thread th = new Thread(new ThreadStart(AddGramCtrl));

                th.Start();
                Console.WriteLine("show now!");
                m_waitForm.ShowDialog();
                int ctrlCount = m_printGramCtrlList.Count;
                for (int i = 0; i < ctrlCount; i++)
                {
                    m_printGramCtrlList[i].Location = new Point(0, 0);
                    // Gram controls are 1950 pixels tall, which is 10 bands.
                    m_printGramCtrlList[i].Size = new Size(788, 1950);
                    m_printGramCtrlList[i].setSize();
                    m_printGramCtrlList[i].AddCtrl();
                    panelData.Controls.Add(m_printGramCtrlList[i]);
                    m_printGramCtrlList[i].panelGram.Location = new Point(0, 0);
                }
            }
            m_printCtrlIndex = 0;
            setCtrlData();
        }

        /// <summary>
        /// Stacks all three kinds in one panelData: statistics at y 0, grams at y 355, curves at y
        /// m_CurveH. m_printAllCtrlList keeps them in that order.
        /// </summary>
        private void setAllParamShow()
        {
            panelData.Controls.Clear();
            m_printAllCtrlList.Clear();
            panelData.Width = 789;
            int curveCount = 0;
            int gramCount = 0;
            CDateChooseForm dateChooseForm = new CDateChooseForm();
            dateChooseForm.setDateList(m_dateList);
            if (dateChooseForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            List<CMyDate> theDateList = dateChooseForm.getDateList();

            // The statistics control uses the same picked dates as the curves, while the grams use
            // every used date.
            m_printStaticCtrl.setData(m_logic, theDateList);
            panelData.Controls.Add(m_printStaticCtrl);
            m_printStaticCtrl.Location = new Point(0, 0);
            m_printAllCtrlList.Add(m_printStaticCtrl);

            m_printGramCtrlList.ForEach(ctrl => ctrl.Dispose());
            m_printGramCtrlList.Clear();
            m_dateDic.Clear();
            m_printCtrlIndex = 0;
            getDateList();
            int dateTotal = 0;
            if (m_gramList.Contains(GRAMVIEW_E.GRAM_TIME))
            {
                dateTotal = m_dateDic.Count * (m_gramList.Count - 1) + 1;
            }
            else
            {
                dateTotal = m_dateDic.Count * m_gramList.Count;
            }

            int bandsPerCtrl = m_gramList.Count;
            m_printCtrlCount = dateTotal / bandsPerCtrl;
            if (dateTotal % bandsPerCtrl != 0)
            {
                m_printCtrlCount++;
            }
            if (m_printCtrlCount > 0)
            {
                Thread th = new Thread(new ThreadStart(AddGramCtrl));

                th.Start();
                Console.WriteLine("show now!");
                m_waitForm.ShowDialog();
                gramCount = m_printGramCtrlList.Count;
                for (int i = 0; i < gramCount; i++)
                {
                    m_printAllCtrlList.Add(m_printGramCtrlList[i]);
                    // Gram controls sit under the 355-pixel statistics section, matching the
                    // offset PrintGraphAll subtracts.
                    m_printGramCtrlList[i].Location = new Point(0, 0 + 355);
                    m_printGramCtrlList[i].Size = new Size(788, 1950);
                    m_printGramCtrlList[i].setSize();
                    m_printGramCtrlList[i].AddCtrl();
                    panelData.Controls.Add(m_printGramCtrlList[i]);
                }
            }
            m_printCurveCtrlList.ForEach(ctrl => ctrl.Dispose());
            m_printCurveCtrlList.Clear();
            m_printCtrlIndex = 0;
            int count = theDateList.Count * m_curveList.Count;
            bandsPerCtrl = m_curveList.Count;
            if (bandsPerCtrl != 4 && bandsPerCtrl != 5)
            {
                bandsPerCtrl = 6;
            }
            // m_printCtrlCount is overwritten with the curve control count, so the pager and
            // printing in this mode step through curve controls.
            m_printCtrlCount = count / bandsPerCtrl;
            if (count % bandsPerCtrl != 0)
            {
                m_printCtrlCount++;
            }


            if (m_printCtrlCount > 0)
            {
                Thread th = new Thread(new ParameterizedThreadStart(AddCurveCtrl));
                th.Start(theDateList);
                m_waitForm.ShowDialog();
                curveCount = m_printCurveCtrlList.Count;
                for (int i = 0; i < curveCount; i++)
                {
                    m_printAllCtrlList.Add(m_printCurveCtrlList[i]);
                    // Curves start at 355 + 1950 = 2305, directly under one gram control.
                    m_printCurveCtrlList[i].Location = new Point(0, 0 + m_CurveH);
                    m_printCurveCtrlList[i].Size = new Size(788, 1170);
                    m_printCurveCtrlList[i].setSize();
                    m_printCurveCtrlList[i].AddCtrl();
                    panelData.Controls.Add(m_printCurveCtrlList[i]);
                }
            }
            m_printCtrlIndex = 0;
            m_printMode = PRINTMODE_E.MODE_All;
            labelPrintMode.Text = m_strMode[(int)m_printMode];
            // Each curve control adds 6 bands and each gram control 10. One of each gives ceil(1 +
            // 15 / 5) = 4 pages. Two curve controls and one gram control give ceil(1 + 21 / 5) =
            // 6.
            m_pageCount = (int)Math.Ceiling(1d + (6 * curveCount + 10 * gramCount - 1) / 5d);
            setCtrlData();
        }

        /// <summary>
        /// Splits every used date into consecutive groups keyed 0, 1, 2 and so on. A new group
        /// starts when CPubLib.DaysPerDate from the group's first date reaches
        /// CDateGramCtrl.GetPageDays(). With no used dates the dictionary stays empty.
        /// </summary>
        private void getDateList()
        {
            CMyDate preDate = new CMyDate();
            List<CMyDate> totalList = m_logic.TotalUsedDate();
            if (totalList.Count > 0)
            {
                preDate = new CMyDate(totalList[0]);
            }
            int index = 0;
            foreach (CMyDate aDate in totalList)
            {
                if (CPubLib.DaysPerDate(preDate, aDate) >= CDateGramCtrl.GetPageDays())
                {
                    index++;
                    preDate = new CMyDate(aDate);
                }

                if (!m_dateDic.ContainsKey(index))
                {
                    m_dateDic.Add(index, new List<CMyDate>());
                }
                m_dateDic[index].Add(aDate);
            }
        }

        /// <summary>
        /// Worker-thread entry point. The empty key list marks the first control, which keeps every
        /// chosen gram.
        /// </summary>
        private void AddGramCtrl()
        {
            List<int> dataEndKeys = new List<int>();
            AddOneGramCtrl(dataEndKeys);
            // The estimate gives each date group a control of its own, but a control of four grams
            // or fewer holds two groups or more. The controls built are the count, so the build
            // counter, now at the last one, closes the wait form.
            m_printCtrlCount = m_printGramCtrlList.Count;
            if (m_printCtrlIndex >= m_printCtrlCount - 1)
            {
                HideWaitForm();
            }
        }

        /// <summary>
        /// Builds one gram control, then recurses for each continuation while the control reports
        /// it crosses a page. Recursion depth equals the number of controls built.
        /// </summary>
        private void AddOneGramCtrl(List<int> keys)
        {
            // Progress is the share of expected controls built so far. The caller only starts the
            // worker when m_printCtrlCount is above zero, so the division is defined.
            m_waitForm.SetProgress(m_printCtrlIndex * 100 / m_printCtrlCount);
            CMultiPrintGramCtrl gramCtrl = new CMultiPrintGramCtrl();
            gramCtrl.SendValue += GetValue;
            gramCtrl.panelGram.Dock = DockStyle.None;
            gramCtrl.Show();
            m_printGramCtrlList.Add(gramCtrl);
            List<GRAMVIEW_E> otherList = new List<GRAMVIEW_E>(m_gramList);
            // On continuation controls (keys not empty) the time, inspiration-time and
            // expiration-time grams are dropped. They appear only on the first control.
            if (m_gramList.Contains(GRAMVIEW_E.GRAM_TIME) && keys.Count > 0)
            {
                otherList.Remove(GRAMVIEW_E.GRAM_TIME);
            }
            if (m_gramList.Contains(GRAMVIEW_E.GRAM_INSPTIME) && keys.Count > 0)
            {
                otherList.Remove(GRAMVIEW_E.GRAM_INSPTIME);
            }
            if (m_gramList.Contains(GRAMVIEW_E.GRAM_EXPTIME) && keys.Count > 0)
            {
                otherList.Remove(GRAMVIEW_E.GRAM_EXPTIME);
            }
            // Removes the first listed date group still in m_dateDic, so the next control does not
            // repeat it. Only one group is removed per call.
            foreach (int key in keys)
            {
                if (m_dateDic.ContainsKey(key))
                {
                    m_dateDic.Remove(key);
                    break;
                }
            }
            gramCtrl.setCtrlPos(otherList);
            gramCtrl.setData(m_logic, m_dateList, m_dateDic);
        
            // The control reports overflow; its keys name what it covered, and the next control
            // continues from there.
            if (gramCtrl.isCrossPage())
            {
                m_printCtrlIndex++;
                AddOneGramCtrl(gramCtrl.GetKeys());
            }
        }

        /// <summary>
        /// Worker-thread entry point for curves. It starts at date 0 of the picked list and closes
        /// the wait form when the counter reaches the last expected control.
        /// </summary>
        private void AddCurveCtrl(object obj)
        {
             List<CMyDate> theDateList = (List<CMyDate>)obj;
             AddOneCurveCtrl(0, theDateList);
             if (m_printCtrlIndex >= m_printCtrlCount - 1)
             {
                HideWaitForm();
             } 
        }

        /// <summary>
        /// Builds one curve control for the dates from index onward, and recurses while the control
        /// crosses a page.
        /// </summary>
        private void AddOneCurveCtrl(int index, List<CMyDate> dateList)
        {
            m_waitForm.SetProgress(m_printCtrlIndex * 100 / m_printCtrlCount);
            CMultiPrintCurveCtrl curveCtrl = new CMultiPrintCurveCtrl();
            curveCtrl.SendValue += GetValue;
            curveCtrl.panelCurve.Dock = DockStyle.None;
            curveCtrl.Show();

            m_printCurveCtrlList.Add(curveCtrl);
            // The continuation list is cut from index, and GetDateIndex is passed back relative to
            // this shortened list. Each step therefore always starts from its own remaining dates.
            List<CMyDate> theList = dateList.GetRange(index, dateList.Count - index);
            curveCtrl.setCtrlPos(m_curveList);
            curveCtrl.setData(m_logic, theList, m_curDate, m_nameDic, m_viewMode);
            if (curveCtrl.isCrossPage())
            {
                m_printCtrlIndex++;
                AddOneCurveCtrl(curveCtrl.GetDateIndex(), theList);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Called from worker threads; it returns once the UI thread has hidden the wait form. The
        /// UI thread runs the call when it next pumps messages, which after starting the worker is
        /// in the wait form's ShowDialog, so the form is shown by then. BeginInvoke, since Mono runs
        /// Invoke on the calling thread while the form loads, and Load builds the gram view.
        /// </summary>
        private void HideWaitForm()
        {
            this.EndInvoke(this.BeginInvoke((MethodInvoker)delegate
            {
                m_waitForm.SetProgress(100);
                // Setting DialogResult and hiding the form ends the ShowDialog call the UI thread
                // is waiting in.
                m_waitForm.DialogResult = DialogResult.OK;
                m_waitForm.Hide();
            }));
        }

        private void buttonPre_Click(object sender, EventArgs e)
        {
            // Steps back one control and undoes the step when it would go below 0.
            m_printCtrlIndex--;
            if (m_printCtrlIndex < 0)
            {
                m_printCtrlIndex++;
                return;
            }
            setCtrlData();
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // Steps forward and undoes the step when it would pass the last control.
            m_printCtrlIndex++;
            if (m_printCtrlIndex >= m_printCtrlCount)
            {
                m_printCtrlIndex--;
                return;
            }
            setCtrlData();
        }

        /// <summary>
        /// The pager controls sit inside panelProfile, so their visibility also decides whether
        /// they appear in the printed profile image.
        /// </summary>
        private void setCtrlView(bool show)
        {
            buttonPre.Visible = show;
            buttonNext.Visible = show;
            labelCount.Visible = show;
            textBoxIndex.Visible = show;
        }

        /// <summary>
        /// Shows the control at m_printCtrlIndex, sizes panelData to it and updates the pager. An
        /// index past the built list returns before the pager is touched.
        /// </summary>
        private void setCtrlData()
        {
            setPrintCtrlShow();
            switch (m_printMode)
            {
                case PRINTMODE_E.MODE_CURVE:
                    if (m_printCtrlIndex < m_printCurveCtrlList.Count && m_printCurveCtrlList.Count > 0)
                    {
                        panelData.Height = m_printCurveCtrlList[m_printCtrlIndex].GetHeight();
                    }
                    else
                    {
                        return;
                    }
                    break;
                case PRINTMODE_E.MODE_GRAMS:
                    if (m_printCtrlIndex < m_printGramCtrlList.Count && m_printGramCtrlList.Count > 0)
                    {
                        panelData.Height = m_printGramCtrlList[m_printCtrlIndex].GetHeight();
                    }
                    else
                    {
                        return;
                    }
                    break;
                case PRINTMODE_E.MODE_All:
                    // Fixed height for the stacked layout: 2305 for statistics and grams plus 1170
                    // for one curve control.
                    panelData.Height = 3475;
                    break;
            }
            int count = m_printCtrlCount;
            // With a single control the pager keeps its old text; setPrintCtrlShow hides it
            // anyway.
            if (count > 1)
            {
                textBoxIndex.Text = string.Format("{0}", m_printCtrlIndex + 1);
                labelCount.Text = string.Format("/{0}", m_printCtrlCount);
                if (m_printCtrlIndex == 0)
                {
                    buttonPre.Enabled = false;
                    buttonNext.Enabled = true;
                }
                else if (m_printCtrlIndex == count - 1)
                {
                    buttonPre.Enabled = true;
                    buttonNext.Enabled = false;
                }
                else
                {
                    buttonPre.Enabled = true;
                    buttonNext.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sets visibility for the current mode, so that exactly one gram or curve control is
        /// visible at a time, then shows the pager only when there is more than one control.
        /// </summary>
        private void setPrintCtrlShow()
        {
            int curveCount = m_printCurveCtrlList.Count;
            int gramCount = m_printGramCtrlList.Count;
            switch (m_printMode)
            {
                case PRINTMODE_E.MODE_STATICS:
                    m_printStaticCtrl.Visible = true;
                    for (int i = 0; i < gramCount; i++)
                    {
                        m_printGramCtrlList[i].Visible = false;
                    }
                    for (int j = 0; j < curveCount; j++)
                    {
                        m_printCurveCtrlList[j].Visible = false;
                    }
                    break;
                case PRINTMODE_E.MODE_GRAMS:
                    m_printStaticCtrl.Visible = false;
                    for (int i = 0; i < gramCount; i++)
                    {
                        m_printGramCtrlList[i].Visible = (i == m_printCtrlIndex);
                    }
                    for (int j = 0; j < curveCount; j++)
                    {
                        m_printCurveCtrlList[j].Visible = false;
                    }
                    break;
                case PRINTMODE_E.MODE_CURVE:
                    m_printStaticCtrl.Visible = false;
                    for (int i = 0; i < gramCount; i++)
                    {
                        m_printGramCtrlList[i].Visible = false;
                    }
                    for (int j = 0; j < curveCount; j++)
                    {
                        m_printCurveCtrlList[j].Visible = (j == m_printCtrlIndex);
                    }
                    break;
                case PRINTMODE_E.MODE_All:
                    // Entries 0 and 1 (statistics and the first gram control) stay visible, and
                    // the m_printCtrlIndex-th curve control, which follows the statistics and all
                    // gram controls, is shown. With two entries or fewer the loop does nothing.
                    for (int i = 2; i < m_printAllCtrlList.Count; i++)
                    {
                        m_printAllCtrlList[0].Visible = true;
                        m_printAllCtrlList[1].Visible = true;
                        m_printAllCtrlList[i].Visible = (i == m_printCtrlIndex + 1 + gramCount);
                    }
                    break;
            }
            if (m_printCtrlCount > 1)
            {
                setCtrlView(true);
            }
            else
            {
                setCtrlView(false);
            }
        }
        #endregion
        /// <summary>
        /// Keeps the caller's lists and view mode for building controls later, and wires the
        /// handlers the designer does not.
        /// </summary>
        public CPreViewPrintForm(List<CMyDate> dateList, List<CURVEVIEW_E> curveList,
            List<GRAMVIEW_E> gramList, Dictionary<int, String> nameDic, VIEWMODE_E viewMode)
        {
            InitializeComponent();
            m_dateList = dateList;
            m_curveList = curveList;
            m_gramList = gramList;
            m_nameDic = nameDic;
            m_viewMode = viewMode;
            this.Load += CPreViewPrintForm_Load;
            printDocument1.PrintPage += printDocument1_PrintPage;
            panelProfile.MouseDown += panelProfile_MouseDown;
            textBoxIndex.KeyPress += textBoxIndex_KeyPress;
            textBoxIndex.KeyDown += textBoxIndex_KeyDown;
        }

        private void panelProfile_MouseDown(object sender, MouseEventArgs e)
        {

            SetPanelFocus();
        }

        /// <summary>
        /// Handler for the SendValue event of each child report control; it moves focus back to the
        /// scrolling panel.
        /// </summary>
        private void GetValue(object sender, EventArgs e)
        {
            SetPanelFocus();
        }

        private void SetPanelFocus()
        {
            panelPrint.Focus();
        }
        /// <summary>
        /// Needs an installed printer. Paging always starts from the first control, because page
        /// rendering advances m_printCtrlIndex itself.
        /// </summary>
        private void buttonPrintPreView_Click(object sender, EventArgs e)
        {
            if (PrinterSettings.InstalledPrinters.Count <= 0)
            {
                MessageBox.Show(DmLanguage.LoadString("installprinter"));
                return;
            }
            int temp = m_printCtrlIndex;
            m_printCtrlIndex = 0;

            // The pager is hidden so it does not show in the profile bitmap on page 0.
            if (m_printCtrlCount > 1)
            {
                setCtrlData();
                setCtrlView(false);
            }

            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.WindowState = FormWindowState.Maximized;
            dlg.Document = printDocument1;
            dlg.Text = GetPrintTitle();
            // Mono's preview leaves its own controller on the document, so the next print would
            // only render into the preview again; the document gets its controller back.
            PrintController controller = printDocument1.PrintController;
            dlg.ShowDialog();
            printDocument1.PrintController = controller;
            // Brings back the control the user was viewing before the preview.
            m_printCtrlIndex = temp;
            if (m_printCtrlCount > 1)
            {
                setCtrlData();
                setCtrlView(true);
            }
            GC.Collect();
        }
        /// <summary>
        /// Nothing changes unless the print dialog returns OK. The control index and pager are then
        /// handled as in the preview.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.Document = printDocument1;
            pd.Document.DocumentName = GetPrintTitle();
            if (pd.ShowDialog() == DialogResult.OK)
            {
                int temp = m_printCtrlIndex;
                m_printCtrlIndex = 0;
                if (m_printCtrlCount > 1)
                {
                    setCtrlData();
                    setCtrlView(false);
                }
                printDocument1.Print();
                m_printCtrlIndex = temp;
                if (m_printCtrlCount > 1)
                {
                    setCtrlData();
                    setCtrlView(true);
                }

            }
        }
        private string GetPrintTitle()
        {
            return string.Format("{0}-{1}", this.Text, comboBoxMode.Text);
        }

        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "pdf file (*.pdf)|*.pdf";
            DialogResult result = sfd.ShowDialog();
            // Some file dialogs report confirmation as Yes, so both results continue.
            if (result != DialogResult.OK && result != DialogResult.Yes)
            {
                return;
            }
            // Writing is refused while another program holds the target file open.
            if (CMyFile.IsFileOpend(sfd.FileName))
            {
                MessageBox.Show(DmLanguage.LoadString("fileopend"));
                return;
            }
            int temp = m_printCtrlIndex;
            m_printCtrlIndex = 0;
            if (m_printCtrlCount > 1)
            {
                setCtrlData();
                setCtrlView(false);
            }

            // Export runs on a worker thread while the wait form shows progress. Reset prepares
            // the shared wait form for its next use.
            Thread thr = new Thread(new ParameterizedThreadStart(SavePdf));
            thr.Start(sfd.FileName);
            m_waitForm.ShowDialog();
            m_waitForm.Reset();
            m_printCtrlIndex = temp;
            if (m_printCtrlCount > 1)
            {
                setCtrlData();
                setCtrlView(true);
            }
        }

        /// <summary>
        /// Worker-thread body. The wait form is closed before the result message, so the modal
        /// dialog ends first. A file that cannot be written or a page that fails to render ends in
        /// the failure message, and the next print starts again from page 0.
        /// </summary>
        private void SavePdf(object obj)
        {
            string fileName = (string)obj;
            bool saveReuslt = false;
            try
            {
                saveReuslt = saveToPdf(fileName);
            }
            catch (Exception e)
            {
                CPubLib.ExceptionLog(e);
                m_curPage = 0;
            }
            HideWaitForm();
            if (saveReuslt)
            {
                MessageBox.Show(DmLanguage.LoadString("savesuccess")+fileName);
            }
            else
            {
                MessageBox.Show(DmLanguage.LoadString("savefail"));
            }
        }
        /// <summary>
        /// Renders pages 0 to m_pageCount - 1 in order through Draw and puts each bitmap on its own
        /// PDF page at the origin. It leaves m_curPage at 0 for later prints.
        /// </summary>
        private bool saveToPdf(string FileName)
        {
            m_curPage = 0;
            Graphics g = this.CreateGraphics();
            // Page 0 is rendered before the loop. Draw also paints each page onto the form's own
            // surface through g. It runs on the UI thread, since it shows, sizes and draws the
            // controls.
            Bitmap bmp = (Bitmap)this.Invoke(new Func<Graphics, Bitmap>(Draw), g);
            PdfSharp.Pdf.PdfDocument doc = new PdfSharp.Pdf.PdfDocument();
            bool started = false;
            while (m_curPage < m_pageCount)
            {
                m_waitForm.SetProgress((m_curPage * 100) / m_pageCount);
                if (!started)
                {
                    started = true;
                    m_waitForm.setTitle(DmLanguage.LoadString("exportpdf"));
                    m_waitForm.setText(DmLanguage.LoadString("exportingpdf"));
                }
                PdfSharp.Pdf.PdfPage page = doc.AddPage();
                PdfSharp.Drawing.XGraphics x = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
                System.IO.MemoryStream bmpStream = new System.IO.MemoryStream(); bmp.Save(bmpStream, System.Drawing.Imaging.ImageFormat.Png);
                PdfSharp.Drawing.XImage img = PdfSharp.Drawing.XImage.FromStream(bmpStream);
                x.DrawImage(img, 0, 0);
                // Each page bitmap and its XImage are released once drawn, so only one page is
                // held at a time.
                bmp.Dispose();
                img.Dispose();
                m_curPage++;
                // Stops before rendering a page past the last, since Draw moves the slicing state
                // on.
                if (m_curPage == m_pageCount)
                {
                    break;
                }
                bmp = (Bitmap)this.Invoke(new Func<Graphics, Bitmap>(Draw), g);
            }
            g.Dispose();
            doc.Save(FileName);
            doc.Dispose();
            m_curPage = 0;
            return true;

        }

        /// <summary>
        /// Sets colors and adds the statistics control. Setting the combo selection raises
        /// SelectedIndexChanged, which builds the gram view at once.
        /// </summary>
        void CPreViewPrintForm_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
            pictureBoxPhoto.BackColor = Color.White;
            panelBackGrd.BackColor = CMyPubData.GraphBackColor();
            panelProfile.BackColor = Color.White;
            panelData.BackColor = Color.White;
            m_printStaticCtrl.Dock = DockStyle.None;
            panelData.Controls.Add(m_printStaticCtrl);
            m_printStaticCtrl.SendValue += GetValue;
            // Flip-tiling the image edges keeps the scaled DrawImage calls from blending in
            // transparent pixels along the band borders.
            m_ImgAtt.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);

            // Measured once here and reused each time statistics mode resizes panelData.
            m_staticHeight = m_printStaticCtrl.GetHeight();
            comboBoxMode.Items.Add(m_strMode[(int)PRINTMODE_E.MODE_STATICS]);
            comboBoxMode.Items.Add(m_strMode[(int)PRINTMODE_E.MODE_CURVE]);
            comboBoxMode.Items.Add(m_strMode[(int)PRINTMODE_E.MODE_GRAMS]);
            comboBoxMode.Items.Add(m_strMode[(int)PRINTMODE_E.MODE_All]);
            comboBoxMode.SelectedIndex = (int)PRINTMODE_E.MODE_GRAMS;
            timer1.Interval = 100;
            timer1.Start();
            InitFont();
        }

        private void CPreViewPrintForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GC.Collect();
        }

        private void textBoxIndex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects any character CMyData.isNumChar does not accept, so only those characters
            // reach the page box.
            if (!CMyData.isNumChar(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// On Enter, jumps to the typed control number, clamped to 1 through m_printCtrlCount. An
        /// empty box counts as 1. With 3 controls, typing 7 shows control 3 (index 2).
        /// </summary>
        private void textBoxIndex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (string.IsNullOrEmpty(textBoxIndex.Text))
                {
                    textBoxIndex.Text = "1";
                }
                int index = Convert.ToInt32(textBoxIndex.Text);
                if (index < 1)
                {
                    index = 1;
                }
                else if (index > m_printCtrlCount)
                {
                    index = m_printCtrlCount;
                }
                m_printCtrlIndex = index - 1;
                textBoxIndex.Text = index.ToString();
                setCtrlData();
            }
        }

        /// <summary>
        /// The clinic settings are reread from file on every page by DrawHeaderFooter, so changes
        /// made here apply to the next print.
        /// </summary>
        private void buttonHospiSetting_Click(object sender, EventArgs e)
        {
            Dravevex.Print.CHospiSettingForm hospiSettingForm = new Dravevex.Print.CHospiSettingForm();

            hospiSettingForm.ShowDialog();
        }

        private CMyDate m_curDate = new CMyDate();
        private ImageAttributes m_ImgAtt = new ImageAttributes();
        /// <summary>
        /// Order matters: the statistics control first, then gram controls, then curve controls.
        /// setPrintCtrlShow relies on these positions.
        /// </summary>
        private List<CBaseCtrl> m_printAllCtrlList = new List<CBaseCtrl>();
        private PRINTMODE_E m_printMode = PRINTMODE_E.MODE_GRAMS;
        /// <summary>
        /// Bands of the current control still owed to later pages. 1 to 4 share a page with the
        /// next control, exactly 5 fill one page, and more continue by page-indexed offsets.
        /// </summary>
        private int m_leftBmp = 0;
        /// <summary>
        /// Printable width, matching the 730-pixel panels. The header rules run from m_leftDis to
        /// m_pageW + m_leftDis.
        /// </summary>
        private int m_pageW = 730;

        /// <summary>
        /// Index of the visible control. It is also the build counter on the worker threads and the
        /// cursor while pages are rendered.
        /// </summary>
        private int m_printCtrlIndex = 0;
        private int m_printCtrlCount = 0;

        private float m_ratio = 1.0f;
        /// <summary>
        /// Left margin of the page content, in page pixels.
        /// </summary>
        private int m_leftDis = 20;

        private List<CMyDate> m_dateList = new List<CMyDate>();

        private CEdfLogic m_logic = new CEdfLogic();
        private DateTime m_printDt = new DateTime();
        /// <summary>
        /// Page being rendered. It is set to 0 on entry to saveToPdf and after the last printed
        /// page.
        /// </summary>
        private int m_curPage = 0;
        private int m_pageCount = 0;
        /// <summary>
        /// Destination height of one band on the page, starting at 190 until PrintGraph sets it.
        /// </summary>
        private int m_printGrahpH = 190;
        private List<CURVEVIEW_E> m_curveList = new List<CURVEVIEW_E>();
        private List<GRAMVIEW_E> m_gramList = new List<GRAMVIEW_E>();


        /// <summary>
        /// One wait form serves control building and PDF export; the UI thread shows it, and hides it
        /// when a worker thread is done.
        /// </summary>
        private CWaitingForm m_waitForm = new CWaitingForm();
        /// <summary>
        /// Date groups from getDateList. AddOneGramCtrl removes groups as continuation controls
        /// consume them.
        /// </summary>
        Dictionary<int, List<CMyDate>> m_dateDic = new Dictionary<int, List<CMyDate>>();
        Dictionary<int, String> m_nameDic = new Dictionary<int, String>();
        private VIEWMODE_E m_viewMode = VIEWMODE_E.VIEW_24H;

        #region hospitalInfo
        /// <summary>
        /// Logo folder and resolved logo name (filled by GetHospiImage), and clinic name and
        /// address (filled by ReadXml), all refreshed on each page.
        /// </summary>
        string filePath = string.Empty;
        string imageName = string.Empty;
        string hospitalName = "";
        string hospitalAdress = "";
        #endregion
        private TextBox textBoxIndex;
        private Label labelCount;
        private Button buttonNext;
        private Button buttonPre;
        private Button buttonSaveAs;
        private Button buttonPrint;
        private Panel panelData;
        private Panel panelBackGrd;
        private Label labelPrintMode;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Timer timer1;
        private Panel panelProfile;
        private GroupBox groupBox4;
        private Label labelDevSNV;
        private Label labelDevNameV;
        private Label labelDevSN;
        private Label labelDevName;
        private Label labelDevice;
        private PictureBox pictureBoxPhoto;
        private GroupBox groupBox3;
        private Label labelEmailV;
        private Label labelTelV;
        private Label labelAddrV;
        private GroupBox groupBox2;
        private Label labelEmail;
        private Label labelTel;
        private Label labelAddr;
        private Label labelContact;
        private Label labelBloodV;
        private Label labelAgeV;
        private Label labelIdV;
        private Label labelGenderV;
        private Label labelBirthV;
        private Label labelNameV;
        private GroupBox groupBox1;
        private Label labelBlood;
        private Label labelGender;
        private Label labelAge;
        private Label labelBirth;
        private Label labelId;
        private Label labelName;
        private Label labelInfo;
        private Label labelProfile;
        private Label labelDevTypeV;
        private Label labelDevType;
        private Button buttonHospiSetting;
        private Label labelBMIV;
        private Label labelWeightV;
        private Label labelHeightV;
        private Label labelBMI;
        private Label labelWeight;
        private Label labelHeight;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelPrint = new System.Windows.Forms.Panel();
            this.panelData = new System.Windows.Forms.Panel();
            this.panelProfile = new System.Windows.Forms.Panel();
            this.labelBMIV = new System.Windows.Forms.Label();
            this.labelWeightV = new System.Windows.Forms.Label();
            this.labelHeightV = new System.Windows.Forms.Label();
            this.labelBMI = new System.Windows.Forms.Label();
            this.labelWeight = new System.Windows.Forms.Label();
            this.labelHeight = new System.Windows.Forms.Label();
            this.labelDevTypeV = new System.Windows.Forms.Label();
            this.labelDevType = new System.Windows.Forms.Label();
            this.textBoxIndex = new System.Windows.Forms.TextBox();
            this.labelCount = new System.Windows.Forms.Label();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPre = new System.Windows.Forms.Button();
            this.labelPrintMode = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelDevSNV = new System.Windows.Forms.Label();
            this.labelDevNameV = new System.Windows.Forms.Label();
            this.labelDevSN = new System.Windows.Forms.Label();
            this.labelDevName = new System.Windows.Forms.Label();
            this.labelDevice = new System.Windows.Forms.Label();
            this.pictureBoxPhoto = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelEmailV = new System.Windows.Forms.Label();
            this.labelTelV = new System.Windows.Forms.Label();
            this.labelAddrV = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelTel = new System.Windows.Forms.Label();
            this.labelAddr = new System.Windows.Forms.Label();
            this.labelContact = new System.Windows.Forms.Label();
            this.labelBloodV = new System.Windows.Forms.Label();
            this.labelAgeV = new System.Windows.Forms.Label();
            this.labelIdV = new System.Windows.Forms.Label();
            this.labelGenderV = new System.Windows.Forms.Label();
            this.labelBirthV = new System.Windows.Forms.Label();
            this.labelNameV = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelBlood = new System.Windows.Forms.Label();
            this.labelGender = new System.Windows.Forms.Label();
            this.labelAge = new System.Windows.Forms.Label();
            this.labelBirth = new System.Windows.Forms.Label();
            this.labelId = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelInfo = new System.Windows.Forms.Label();
            this.labelProfile = new System.Windows.Forms.Label();
            this.panelBackGrd = new System.Windows.Forms.Panel();
            this.buttonHospiSetting = new System.Windows.Forms.Button();
            this.buttonSaveAs = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.buttonPrintPreView = new System.Windows.Forms.Button();
            this.labelMode = new System.Windows.Forms.Label();
            this.panelPrint.SuspendLayout();
            this.panelProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).BeginInit();
            this.panelBackGrd.SuspendLayout();
            this.SuspendLayout();
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelPrint
            // 
            this.panelPrint.AutoScroll = true;
            this.panelPrint.Controls.Add(this.panelData);
            this.panelPrint.Controls.Add(this.panelProfile);
            this.panelPrint.Location = new System.Drawing.Point(0, 36);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Size = new System.Drawing.Size(887, 678);
            this.panelPrint.TabIndex = 3;
            // 
            // panelData
            // 
            this.panelData.Location = new System.Drawing.Point(26, 318);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(730, 357);
            this.panelData.TabIndex = 35;
            // 
            // panelProfile
            // 
            this.panelProfile.Controls.Add(this.labelBMIV);
            this.panelProfile.Controls.Add(this.labelWeightV);
            this.panelProfile.Controls.Add(this.labelHeightV);
            this.panelProfile.Controls.Add(this.labelBMI);
            this.panelProfile.Controls.Add(this.labelWeight);
            this.panelProfile.Controls.Add(this.labelHeight);
            this.panelProfile.Controls.Add(this.labelDevTypeV);
            this.panelProfile.Controls.Add(this.labelDevType);
            this.panelProfile.Controls.Add(this.textBoxIndex);
            this.panelProfile.Controls.Add(this.labelCount);
            this.panelProfile.Controls.Add(this.buttonNext);
            this.panelProfile.Controls.Add(this.buttonPre);
            this.panelProfile.Controls.Add(this.labelPrintMode);
            this.panelProfile.Controls.Add(this.groupBox4);
            this.panelProfile.Controls.Add(this.labelDevSNV);
            this.panelProfile.Controls.Add(this.labelDevNameV);
            this.panelProfile.Controls.Add(this.labelDevSN);
            this.panelProfile.Controls.Add(this.labelDevName);
            this.panelProfile.Controls.Add(this.labelDevice);
            this.panelProfile.Controls.Add(this.pictureBoxPhoto);
            this.panelProfile.Controls.Add(this.groupBox3);
            this.panelProfile.Controls.Add(this.labelEmailV);
            this.panelProfile.Controls.Add(this.labelTelV);
            this.panelProfile.Controls.Add(this.labelAddrV);
            this.panelProfile.Controls.Add(this.groupBox2);
            this.panelProfile.Controls.Add(this.labelEmail);
            this.panelProfile.Controls.Add(this.labelTel);
            this.panelProfile.Controls.Add(this.labelAddr);
            this.panelProfile.Controls.Add(this.labelContact);
            this.panelProfile.Controls.Add(this.labelBloodV);
            this.panelProfile.Controls.Add(this.labelAgeV);
            this.panelProfile.Controls.Add(this.labelIdV);
            this.panelProfile.Controls.Add(this.labelGenderV);
            this.panelProfile.Controls.Add(this.labelBirthV);
            this.panelProfile.Controls.Add(this.labelNameV);
            this.panelProfile.Controls.Add(this.groupBox1);
            this.panelProfile.Controls.Add(this.labelBlood);
            this.panelProfile.Controls.Add(this.labelGender);
            this.panelProfile.Controls.Add(this.labelAge);
            this.panelProfile.Controls.Add(this.labelBirth);
            this.panelProfile.Controls.Add(this.labelId);
            this.panelProfile.Controls.Add(this.labelName);
            this.panelProfile.Controls.Add(this.labelInfo);
            this.panelProfile.Controls.Add(this.labelProfile);
            this.panelProfile.Location = new System.Drawing.Point(26, 0);
            this.panelProfile.Name = "panelProfile";
            this.panelProfile.Size = new System.Drawing.Size(730, 316);
            this.panelProfile.TabIndex = 37;
            // 
            // labelBMIV
            // 
            this.labelBMIV.AutoSize = true;
            this.labelBMIV.Location = new System.Drawing.Point(506, 99);
            this.labelBMIV.Name = "labelBMIV";
            this.labelBMIV.Size = new System.Drawing.Size(0, 12);
            this.labelBMIV.TabIndex = 76;
            // 
            // labelWeightV
            // 
            this.labelWeightV.AutoSize = true;
            this.labelWeightV.Location = new System.Drawing.Point(506, 72);
            this.labelWeightV.Name = "labelWeightV";
            this.labelWeightV.Size = new System.Drawing.Size(0, 12);
            this.labelWeightV.TabIndex = 75;
            // 
            // labelHeightV
            // 
            this.labelHeightV.AutoSize = true;
            this.labelHeightV.Location = new System.Drawing.Point(297, 72);
            this.labelHeightV.Name = "labelHeightV";
            this.labelHeightV.Size = new System.Drawing.Size(0, 12);
            this.labelHeightV.TabIndex = 74;
            // 
            // labelBMI
            // 
            this.labelBMI.AutoSize = true;
            this.labelBMI.Location = new System.Drawing.Point(410, 98);
            this.labelBMI.Name = "labelBMI";
            this.labelBMI.Size = new System.Drawing.Size(35, 12);
            this.labelBMI.TabIndex = 73;
            this.labelBMI.Text = "BMI：";
            // 
            // labelWeight
            // 
            this.labelWeight.AutoSize = true;
            this.labelWeight.Location = new System.Drawing.Point(410, 72);
            this.labelWeight.Name = "labelWeight";
            this.labelWeight.Size = new System.Drawing.Size(35, 12);
            this.labelWeight.TabIndex = 72;
            this.labelWeight.Text = "体重:";
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(225, 72);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(35, 12);
            this.labelHeight.TabIndex = 71;
            this.labelHeight.Text = "身高:";
            // 
            // labelDevTypeV
            // 
            this.labelDevTypeV.AutoSize = true;
            this.labelDevTypeV.Location = new System.Drawing.Point(655, 265);
            this.labelDevTypeV.Name = "labelDevTypeV";
            this.labelDevTypeV.Size = new System.Drawing.Size(0, 12);
            this.labelDevTypeV.TabIndex = 70;
            // 
            // labelDevType
            // 
            this.labelDevType.AutoSize = true;
            this.labelDevType.Location = new System.Drawing.Point(542, 262);
            this.labelDevType.Name = "labelDevType";
            this.labelDevType.Size = new System.Drawing.Size(59, 12);
            this.labelDevType.TabIndex = 69;
            this.labelDevType.Text = "设备型号:";
            // 
            // textBoxIndex
            // 
            this.textBoxIndex.Location = new System.Drawing.Point(657, 293);
            this.textBoxIndex.Name = "textBoxIndex";
            this.textBoxIndex.Size = new System.Drawing.Size(35, 21);
            this.textBoxIndex.TabIndex = 68;
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(705, 297);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(0, 12);
            this.labelCount.TabIndex = 67;
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(591, 291);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(60, 23);
            this.buttonNext.TabIndex = 66;
            this.buttonNext.Text = "下一页";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPre
            // 
            this.buttonPre.Location = new System.Drawing.Point(531, 291);
            this.buttonPre.Name = "buttonPre";
            this.buttonPre.Size = new System.Drawing.Size(60, 23);
            this.buttonPre.TabIndex = 5;
            this.buttonPre.Text = "上一页";
            this.buttonPre.UseVisualStyleBackColor = true;
            this.buttonPre.Click += new System.EventHandler(this.buttonPre_Click);
            // 
            // labelPrintMode
            // 
            this.labelPrintMode.AutoSize = true;
            this.labelPrintMode.Location = new System.Drawing.Point(15, 298);
            this.labelPrintMode.Name = "labelPrintMode";
            this.labelPrintMode.Size = new System.Drawing.Size(0, 12);
            this.labelPrintMode.TabIndex = 36;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(2, 284);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(725, 2);
            this.groupBox4.TabIndex = 63;
            this.groupBox4.TabStop = false;
            // 
            // labelDevSNV
            // 
            this.labelDevSNV.AutoSize = true;
            this.labelDevSNV.Location = new System.Drawing.Point(401, 265);
            this.labelDevSNV.Name = "labelDevSNV";
            this.labelDevSNV.Size = new System.Drawing.Size(0, 12);
            this.labelDevSNV.TabIndex = 65;
            // 
            // labelDevNameV
            // 
            this.labelDevNameV.AutoSize = true;
            this.labelDevNameV.Location = new System.Drawing.Point(133, 265);
            this.labelDevNameV.Name = "labelDevNameV";
            this.labelDevNameV.Size = new System.Drawing.Size(0, 12);
            this.labelDevNameV.TabIndex = 64;
            // 
            // labelDevSN
            // 
            this.labelDevSN.AutoSize = true;
            this.labelDevSN.Location = new System.Drawing.Point(276, 262);
            this.labelDevSN.Name = "labelDevSN";
            this.labelDevSN.Size = new System.Drawing.Size(71, 12);
            this.labelDevSN.TabIndex = 62;
            this.labelDevSN.Text = "设备序列号:";
            // 
            // labelDevName
            // 
            this.labelDevName.AutoSize = true;
            this.labelDevName.Location = new System.Drawing.Point(14, 262);
            this.labelDevName.Name = "labelDevName";
            this.labelDevName.Size = new System.Drawing.Size(59, 12);
            this.labelDevName.TabIndex = 61;
            this.labelDevName.Text = "设备名称:";
            // 
            // labelDevice
            // 
            this.labelDevice.Location = new System.Drawing.Point(12, 234);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Size = new System.Drawing.Size(594, 19);
            this.labelDevice.TabIndex = 60;
            this.labelDevice.Text = "设备信息";
            // 
            // pictureBoxPhoto
            // 
            this.pictureBoxPhoto.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.pictureBoxPhoto.Location = new System.Drawing.Point(610, 38);
            this.pictureBoxPhoto.Name = "pictureBoxPhoto";
            this.pictureBoxPhoto.Size = new System.Drawing.Size(95, 102);
            this.pictureBoxPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPhoto.TabIndex = 59;
            this.pictureBoxPhoto.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(2, 226);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(725, 2);
            this.groupBox3.TabIndex = 55;
            this.groupBox3.TabStop = false;
            // 
            // labelEmailV
            // 
            this.labelEmailV.AutoSize = true;
            this.labelEmailV.Location = new System.Drawing.Point(390, 206);
            this.labelEmailV.Name = "labelEmailV";
            this.labelEmailV.Size = new System.Drawing.Size(0, 12);
            this.labelEmailV.TabIndex = 58;
            // 
            // labelTelV
            // 
            this.labelTelV.AutoSize = true;
            this.labelTelV.Location = new System.Drawing.Point(108, 206);
            this.labelTelV.Name = "labelTelV";
            this.labelTelV.Size = new System.Drawing.Size(0, 12);
            this.labelTelV.TabIndex = 57;
            // 
            // labelAddrV
            // 
            this.labelAddrV.AutoSize = true;
            this.labelAddrV.Location = new System.Drawing.Point(108, 181);
            this.labelAddrV.Name = "labelAddrV";
            this.labelAddrV.Size = new System.Drawing.Size(0, 12);
            this.labelAddrV.TabIndex = 56;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(2, 145);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(725, 2);
            this.groupBox2.TabIndex = 54;
            this.groupBox2.TabStop = false;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(296, 205);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(35, 12);
            this.labelEmail.TabIndex = 53;
            this.labelEmail.Text = "邮箱:";
            // 
            // labelTel
            // 
            this.labelTel.AutoSize = true;
            this.labelTel.Location = new System.Drawing.Point(14, 205);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(35, 12);
            this.labelTel.TabIndex = 52;
            this.labelTel.Text = "电话:";
            // 
            // labelAddr
            // 
            this.labelAddr.AutoSize = true;
            this.labelAddr.Location = new System.Drawing.Point(13, 180);
            this.labelAddr.Name = "labelAddr";
            this.labelAddr.Size = new System.Drawing.Size(35, 12);
            this.labelAddr.TabIndex = 51;
            this.labelAddr.Text = "地址:";
            // 
            // labelContact
            // 
            this.labelContact.Location = new System.Drawing.Point(12, 150);
            this.labelContact.Name = "labelContact";
            this.labelContact.Size = new System.Drawing.Size(594, 19);
            this.labelContact.TabIndex = 50;
            this.labelContact.Text = "联系方式";
            // 
            // labelBloodV
            // 
            this.labelBloodV.AutoSize = true;
            this.labelBloodV.Location = new System.Drawing.Point(297, 124);
            this.labelBloodV.Name = "labelBloodV";
            this.labelBloodV.Size = new System.Drawing.Size(0, 12);
            this.labelBloodV.TabIndex = 49;
            // 
            // labelAgeV
            // 
            this.labelAgeV.AutoSize = true;
            this.labelAgeV.Location = new System.Drawing.Point(297, 99);
            this.labelAgeV.Name = "labelAgeV";
            this.labelAgeV.Size = new System.Drawing.Size(0, 12);
            this.labelAgeV.TabIndex = 48;
            // 
            // labelIdV
            // 
            this.labelIdV.AutoSize = true;
            this.labelIdV.Location = new System.Drawing.Point(506, 124);
            this.labelIdV.Name = "labelIdV";
            this.labelIdV.Size = new System.Drawing.Size(0, 12);
            this.labelIdV.TabIndex = 47;
            // 
            // labelGenderV
            // 
            this.labelGenderV.AutoSize = true;
            this.labelGenderV.Location = new System.Drawing.Point(108, 124);
            this.labelGenderV.Name = "labelGenderV";
            this.labelGenderV.Size = new System.Drawing.Size(0, 12);
            this.labelGenderV.TabIndex = 46;
            // 
            // labelBirthV
            // 
            this.labelBirthV.AutoSize = true;
            this.labelBirthV.Location = new System.Drawing.Point(108, 98);
            this.labelBirthV.Name = "labelBirthV";
            this.labelBirthV.Size = new System.Drawing.Size(0, 12);
            this.labelBirthV.TabIndex = 45;
            // 
            // labelNameV
            // 
            this.labelNameV.AutoSize = true;
            this.labelNameV.Location = new System.Drawing.Point(108, 72);
            this.labelNameV.Name = "labelNameV";
            this.labelNameV.Size = new System.Drawing.Size(0, 12);
            this.labelNameV.TabIndex = 44;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(2, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(725, 2);
            this.groupBox1.TabIndex = 43;
            this.groupBox1.TabStop = false;
            // 
            // labelBlood
            // 
            this.labelBlood.AutoSize = true;
            this.labelBlood.Location = new System.Drawing.Point(225, 121);
            this.labelBlood.Name = "labelBlood";
            this.labelBlood.Size = new System.Drawing.Size(35, 12);
            this.labelBlood.TabIndex = 42;
            this.labelBlood.Text = "血型:";
            // 
            // labelGender
            // 
            this.labelGender.AutoSize = true;
            this.labelGender.Location = new System.Drawing.Point(13, 121);
            this.labelGender.Name = "labelGender";
            this.labelGender.Size = new System.Drawing.Size(35, 12);
            this.labelGender.TabIndex = 41;
            this.labelGender.Text = "性别:";
            this.labelGender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAge
            // 
            this.labelAge.AutoSize = true;
            this.labelAge.Location = new System.Drawing.Point(225, 96);
            this.labelAge.Name = "labelAge";
            this.labelAge.Size = new System.Drawing.Size(35, 12);
            this.labelAge.TabIndex = 40;
            this.labelAge.Text = "年龄:";
            // 
            // labelBirth
            // 
            this.labelBirth.AutoSize = true;
            this.labelBirth.Location = new System.Drawing.Point(13, 96);
            this.labelBirth.Name = "labelBirth";
            this.labelBirth.Size = new System.Drawing.Size(59, 12);
            this.labelBirth.TabIndex = 39;
            this.labelBirth.Text = "出生年月:";
            this.labelBirth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Location = new System.Drawing.Point(410, 121);
            this.labelId.Name = "labelId";
            this.labelId.Size = new System.Drawing.Size(47, 12);
            this.labelId.TabIndex = 38;
            this.labelId.Text = "用户Id:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(13, 72);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 12);
            this.labelName.TabIndex = 37;
            this.labelName.Text = "姓名:";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 42);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(594, 19);
            this.labelInfo.TabIndex = 36;
            this.labelInfo.Text = "用户信息";
            // 
            // labelProfile
            // 
            this.labelProfile.Location = new System.Drawing.Point(12, 11);
            this.labelProfile.Name = "labelProfile";
            this.labelProfile.Size = new System.Drawing.Size(718, 24);
            this.labelProfile.TabIndex = 35;
            this.labelProfile.Text = "用户属性";
            // 
            // panelBackGrd
            // 
            this.panelBackGrd.Controls.Add(this.buttonHospiSetting);
            this.panelBackGrd.Controls.Add(this.buttonSaveAs);
            this.panelBackGrd.Controls.Add(this.buttonPrint);
            this.panelBackGrd.Controls.Add(this.comboBoxMode);
            this.panelBackGrd.Controls.Add(this.buttonPrintPreView);
            this.panelBackGrd.Controls.Add(this.labelMode);
            this.panelBackGrd.Location = new System.Drawing.Point(0, 0);
            this.panelBackGrd.Name = "panelBackGrd";
            this.panelBackGrd.Size = new System.Drawing.Size(887, 36);
            this.panelBackGrd.TabIndex = 4;
            // 
            // buttonHospiSetting
            // 
            this.buttonHospiSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonHospiSetting.Location = new System.Drawing.Point(325, 7);
            this.buttonHospiSetting.Name = "buttonHospiSetting";
            this.buttonHospiSetting.Size = new System.Drawing.Size(93, 23);
            this.buttonHospiSetting.TabIndex = 5;
            this.buttonHospiSetting.Text = "医院设置";
            this.buttonHospiSetting.UseVisualStyleBackColor = true;
            this.buttonHospiSetting.Click += new System.EventHandler(this.buttonHospiSetting_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonSaveAs.Location = new System.Drawing.Point(667, 7);
            this.buttonSaveAs.Name = "buttonSaveAs";
            this.buttonSaveAs.Size = new System.Drawing.Size(93, 23);
            this.buttonSaveAs.TabIndex = 4;
            this.buttonSaveAs.Text = "另存为";
            this.buttonSaveAs.UseVisualStyleBackColor = true;
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonPrint.Location = new System.Drawing.Point(553, 7);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(93, 23);
            this.buttonPrint.TabIndex = 3;
            this.buttonPrint.Text = "打印";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Location = new System.Drawing.Point(123, 8);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(176, 20);
            this.comboBoxMode.TabIndex = 1;
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            // 
            // buttonPrintPreView
            // 
            this.buttonPrintPreView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.buttonPrintPreView.Location = new System.Drawing.Point(439, 7);
            this.buttonPrintPreView.Name = "buttonPrintPreView";
            this.buttonPrintPreView.Size = new System.Drawing.Size(93, 23);
            this.buttonPrintPreView.TabIndex = 2;
            this.buttonPrintPreView.Text = "打印预览";
            this.buttonPrintPreView.UseVisualStyleBackColor = true;
            this.buttonPrintPreView.Click += new System.EventHandler(this.buttonPrintPreView_Click);
            // 
            // labelMode
            // 
            this.labelMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(38, 9);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(53, 12);
            this.labelMode.TabIndex = 0;
            this.labelMode.Text = "打印模式";
            // 
            // CPreViewPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 715);
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.panelBackGrd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPreViewPrintForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CPreViewPrintForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CPreViewPrintForm_FormClosing);
            this.panelPrint.ResumeLayout(false);
            this.panelProfile.ResumeLayout(false);
            this.panelProfile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).EndInit();
            this.panelBackGrd.ResumeLayout(false);
            this.panelBackGrd.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Looks at the logo folder and sets imageName only when the folder holds exactly one file
        /// with a png, jpg or bmp extension. Otherwise imageName keeps its previous value.
        /// </summary>
        private void GetHospiImage()
        {
            System.IO.DirectoryInfo dirInfo = new DirectoryInfo(filePath);
            FileInfo[] files = dirInfo.GetFiles();

            if (files.Length != 1)
            {
                return;
            }

            string fileName = files[0].Name;

            // The extension is the last four characters of the file name, matched case-sensitively
            // below.
            string imageType = fileName.Substring(fileName.Length - 4, 4);

            switch (imageType)
            {
                // Whatever the file is actually called, it is addressed by the fixed name
                // HospiImage plus its extension.
                case ".png":
                    imageName = "HospiImage.png";
                    break;
                case ".jpg":
                    imageName = "HospiImage.jpg";
                    break;
                case ".bmp":
                    imageName = "HospiImage.bmp";
                    break;
            }
        }

        /// <summary>
        /// Loads HospitalInfo.xml from the program's folder, when it is there, and reads the name
        /// and address attributes. It always returns 0.
        /// </summary>
        private int ReadXml()
        {
            string xmlPath = Path.Combine(CPubLib.GetBaseDirectory(), "HospitalInfo.xml");
            if (!File.Exists(xmlPath))
            {
                return 0;
            }
            XmlDocument xml = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the file are not fetched.
            xml.XmlResolver = null;
            xml.Load(xmlPath);

            XmlElement root = xml.DocumentElement;

            XmlNodeList infoNodeList = root.GetElementsByTagName("Information");

            // If several Information elements exist, the last one's attributes win.
            foreach (XmlNode node in infoNodeList)
            {
                hospitalName = ((XmlElement)node).GetAttribute("HospitalName");
                hospitalAdress = ((XmlElement)node).GetAttribute("HospitalAdress");
            }
            return 0;
        }

        /// <summary>
        /// draw top header,button header
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="bmpList"></param>
        private void DrawHeaderFooter(Graphics graph, List<Bitmap> bmpList)
        {
            // The fonts are 12 and 9 point Arial, and the pen draws the 3-pixel header and footer
            // rules.
            string fontHead = "Arial";
            Font fontNew = new Font(fontHead, 12, FontStyle.Regular, GraphicsUnit.Point, 0);
            Font f = new Font(fontHead, 9, FontStyle.Regular, GraphicsUnit.Point, 0);
            Pen pen = new Pen(Color.Black, 3);
            //打印時間
            CMyDate theDate = new CMyDate((short)m_printDt.Year, (byte)m_printDt.Month, (byte)m_printDt.Day);
            // Converts the time captured on page 0 into the date and time types the CPubLib
            // formatters take.
            CMyTime theTime = new CMyTime(m_printDt.Hour, m_printDt.Minute,
                                 m_printDt.Second, m_printDt.Millisecond);
            string str = DmLanguage.LoadString("printtime")
                        + CPubLib.getStrByDate(theDate, true)
                        + "," + CPubLib.getStrByTime(theTime);
            // The print time is right-aligned by offset: 750 - 180 = 570, on the line just above
            // the header rule.
            graph.DrawString(str,
                            f, Brushes.Black, new PointF(m_pageW + m_leftDis - 180, 48));

            //read hopitalName and hopitalAdress from xml
            ReadXml();
            //add hopitalname and hopitalAdress
            // The clinic name and address sit to the right of the logo area at the top left.
            graph.DrawString(hospitalName,fontNew, Brushes.Black, new PointF(80, 15));
            //add hospitalAdress
            graph.DrawString(hospitalAdress,f, Brushes.Black, new PointF(83, 35));

            //下分割线
            graph.DrawLine(pen, m_leftDis, 65, m_pageW + m_leftDis, 65);

            //制作人
            str = "Designed by Dravevex";
            // Footer texts share y 1070 with the footer rule: credit on the left, version near the
            // middle at x 375, page number at 690.
            graph.DrawString(str, fontNew, Brushes.Black, new PointF(20, 1070));

            str = "Dravevex " + CMyFile.Version;
            graph.DrawString(str, fontNew, Brushes.Black, new PointF((m_pageW + m_leftDis) / 2, 1070));

            //页码
            str = string.Format("{0}/{1}", m_curPage + 1, m_pageCount);
            // Page numbers are shown from 1, so page index 0 of 4 prints "1/4".
            graph.DrawString(str, fontNew, Brushes.Black, new PointF(m_pageW + m_leftDis - 60, 1070));

            graph.DrawLine(pen, m_leftDis, 1070, m_pageW + m_leftDis, 1070);
            fontNew.Dispose();
            f.Dispose();
            pen.Dispose();

            //hopital logo file path and read file

            filePath = Path.Combine(CPubLib.GetBaseDirectory(), "HospiImage");
            //read file name in directory
            GetHospiImage();
            // A null name skips the logo; any other name continues to the File.Exists check.
            if (imageName == null)
            {
                return;
            }
            string imagePath = Path.Combine(CPubLib.GetBaseDirectory(), "HospiImage", imageName);
            if (File.Exists(imagePath))
            {
                try
                {
                    // The logo is scaled to 75 x 58 pixels, with m_printUp serving as the width,
                    // so it fits above the rule at y 65.
                    Image img = Image.FromFile(imagePath);
                    Bitmap bmp = new Bitmap(img, m_printUp, 58);
                    img.Dispose();

                    // Integer division gives x = 750 / 100 = 7, at y 3.
                    graph.DrawImage(bmp, (m_pageW + m_leftDis) / 100, 3);
                    // Added to bmpList so that Draw disposes it together with the panel bitmaps.
                    bmpList.Add(bmp);
                }
                catch (Exception e)
                {
                    // A broken logo file is logged and reported, and the page is still produced
                    // without the logo.
                    CPubLib.ExceptionLog(e);
                    MessageBox.Show(DmLanguage.LoadString("imageerr"));
                }
            }
        }
    }
}
