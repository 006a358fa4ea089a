/*
 * Runs the main viewer window for an image file opened through a native handle, whose image lines
 * map to depths. The unrolled image is drawn into mainPictureBox with a depth guide on its left
 * and an orientation guide above it, and mGLrender can draw a three-dimensional core view over
 * corePImagePictureBox. Most handlers share a few fields: handleBip and mpBipHeader for the open
 * file, mCurrentLine for the top visible line, mZoomScale and mVerticalRatio for mapping lines to
 * screen rows, and mOriginX, mOriginY and mMarginBottom for the drawing area. A zoom or pixel-mode
 * change always runs the same steps in order: rebuild the pixel buffer, redo the layout in
 * setImageAlign, recompute both scroll ranges, then reposition and repaint. Two timers animate
 * scrolling and rotation, and most commands call stopAnimation first; the drive, folder and file
 * lists follow the process's current directory.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.ExceptionServices;

using System.Xml.Serialization;
using Solrivo;

namespace BIPSViewer
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    partial class mainForm : Form
    {
        private string mInstalledDirectory;

        private Solrivo.XmlConfig mXmlConfig = null;
        /// <summary>
        /// Holds the monitor choice that the monitor menu handlers write before calling
        /// applyGammaFilter: 0 for none, -1 for gamma only, and 1 to 6 for the numbered sets.
        /// </summary>
        private Solrivo.Settings mSettings = null;

        // 画像描画設定
        private int mMarginBottom;
        /// <summary>
        /// With mMarginBottom above, this fixes the vertical drawing area. Image rows start at
        /// mOriginY and stop mMarginBottom pixels above the bottom of mainPictureBox. setImageAlign
        /// chooses the pair (74 and 60 in most layouts, up to 180 and 110 for wide core views).
        /// Scroll, paint and mouse arithmetic all measure rows from mOriginY.
        /// </summary>
        private int mOriginY;
        /// <summary>
        /// Left edge of the image area. The depth guide line sits 5 px to its left, the orientation
        /// guide and core view start here, and the horizontal scroll value is subtracted from it.
        /// </summary>
        private int mOriginX;
        /// <summary>
        /// Screen rows per image line before zoom. It is 1 in pixel mode and is derived from header
        /// scale, aspect and angular resolution in proportional mode. Every line-to-row conversion
        /// divides or multiplies by it together with mZoomScale.
        /// </summary>
        private float mVerticalRatio;   // 縦横比

        // コア画像表示
        GLRender mGLrender = null;

        /// <summary>
        /// The core picture box paint, OnPaint, resize and view-switch handlers call into mGLrender
        /// only while this is true.
        /// </summary>
        bool mGlPrepared = false;               // GL準備完了フラグ

        // bip
        unsafe private void* handleBip = null;
        uint mPixelBufferBytes = 0;
        /// <summary>
        /// Bitmap of the visible part of the unrolled image. autoScrollTimer_Tick refills it
        /// through BIPSCORE_updateImage starting at mCurrentLine, and its width sets the horizontal
        /// scroll range, the exported image width and the mouse angle scale.
        /// </summary>
        Bitmap bmpBip;
        /// <summary>
        /// Target that updateTex redraws from bmpBip with colour correction and vertical stretching
        /// before its pixels are handed to mGLrender as the core texture.
        /// </summary>
        Bitmap bmpBipCore;
        /// <summary>
        /// Native header block of the open file; __releaseResource returns it with Module1.free.
        /// Drawing code reads orientation, direction, angular resolution, scale, aspect and colour
        /// values from it, so it must be valid whenever a file is open.
        /// </summary>
        unsafe private _BipHeader* mpBipHeader;
        /// <summary>
        /// Index of the image line drawn at row mOriginY. A row y maps back to line (y - mOriginY)
        /// / mZoomScale / mVerticalRatio + mCurrentLine in the mouse, depth guide and texture code.
        /// </summary>
        int mCurrentLine = 0;
        int mPrevLinePos = 0;

        // bid
        Solrivo.BidFile mBidFile;

        /// <summary>
        /// Passed as the fourth argument of every mGLrender.draw call; setImageAlign sets it from
        /// the zoom level or from the core view width.
        /// </summary>
        float mCoreDisplayAngle;

        // 測定ポイント取得用変数
        float mCurrentLocX = 0.0f;
        /// <summary>
        /// With mCurrentLocX above, the position last shown under the cursor: the depth of the line
        /// under it and the angle truncated to whole degrees. mainPictureBox_Click copies this pair
        /// into mBipPointItem.
        /// </summary>
        float mCurrentLocY = 0.0f;
        /// <summary>
        /// Measurement state: 0 means no point taken, 1 means the start point is taken and the
        /// cursor position goes to the second label, and 2 means both points are taken and the
        /// labels stop updating.
        /// </summary>
        int mLocTarget = 0;
        /// <summary>
        /// Pending start and end pair. pointSaveButton_Click copies it into mBipPoints only after
        /// both points are taken.
        /// </summary>
        Solrivo.BipPoint mBipPointItem;
        /// <summary>
        /// Pairs accumulate here until File &gt; Save point data writes them. A successful save
        /// clears the collection and disables the menu item.
        /// </summary>
        Solrivo.PointsFile mBipPoints;

        // フォルダピッカー
        DriveInfo[] mDrives;

        // 表示中フォルダのインデックス
        int mCurrentFolderIndex;

        // 表示中ファイル
        string mCurrentFileName;

        // 縮尺
        int mZoomIdent;      // 比率表示
        /// <summary>
        /// Zoom comes in matched pairs with mZoomIdent above: 20 with 2.0, 10 with 1.0, 5 with 0.5
        /// and 2 with 0.2. Each zoom handler sets both fields together. mZoomIdent selects the
        /// layout, and mZoomScale multiplies sizes.
        /// </summary>
        float mZoomScale;    // 倍数表示

        // 自動スクロール用速度倍率
        int mAnimateStep;
        /// <summary>
        /// Amount subtracted from mGLrender.rotateAngle on each rotationTimer tick. The rotate
        /// buttons set it to -1 or +1, and automatic rotation copies mAnimateStep (1 or 5).
        /// mAnimateStep above is the number of lines auto-scroll advances per tick.
        /// </summary>
        float mRotationStep;

        // 色調補正値
        float mBrightness;
        /// <summary>
        /// Diagonal entries of the colour matrix that updateTex applies to red, green and blue.
        /// applyColorFilter sets them from the header colour values plus the brightness in
        /// mBrightness above, where 127.5 gives 1.0 for a zero colour value.
        /// </summary>
        float mRed_ratio;
        float mBlue_ratio;
        float mGreen_ratio;

        // 深度ガイド表示モード
        int mDepthGuageMode = 0;
        /// <summary>
        /// With mForeColor, the colours used for the picture background, for erasing, and for guide
        /// lines and text; the background menu handlers set them. mDepthGuageMode above selects the
        /// depth labels: 0 recorded only, 1 recorded and adjusted, 2 adjusted only, 3 recorded and
        /// elevation.
        /// </summary>
        Color mBackColor;
        Color mForeColor;
        /// <summary>
        /// 0 selects proportional display, with "[scale]" in the title and a vertical ratio taken
        /// from the header; 1 selects pixel display with a ratio of 1.
        /// </summary>
        int mPixelMode = 0;
        /// <summary>
        /// Depth guide length for the core view, computed by updateBottomGuagePos and passed as the
        /// last argument of every mGLrender.draw call.
        /// </summary>
        int mBottomGuagePos;
        UInt64 mNoSkipTotalLineCount = 0;   // ベースで読込んだ総行数 ( 処理高速化・描画の安定化のため )
        /// <summary>
        /// With mEndDepth, the depth range of the file. checkBidVerticalUpward compares
        /// direction-adjustment starts with mStartDepth, and in inverse mode the depth guide uses
        /// mStartDepth as its label limit instead of mEndDepth.
        /// </summary>
        float mStartDepth;
        float mEndDepth;

        Boolean bIsOpenGLSupported;

        bool mIsJapanese;
        /// <summary>
        /// Set only by checkBidVerticalUpward, which resets it to false before searching the bid
        /// file.
        /// </summary>
        bool mIsVertUpward = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public mainForm()
        {
            // InitializeComponent must come first because __init works with the controls it
            // creates.
            try
            {
                InitializeComponent();
                
                // ユーザコード初期化
                __init();
            }
            catch
            {
                // If construction fails, the partly built form is disposed before the original
                // exception is rethrown unchanged by the bare throw.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// コンポーネントとリソースを解放する
        /// </summary>
        private void __destroy()
        {
            // components owns the tooltip, both timers and the context menu that the designer
            // created with it, so disposing it stops the timers as well.
            if (components != null)
            {
                components.Dispose();
            }
            // The native header is released after the managed components, on the Dispose(true)
            // path only.
            __releaseResource();
        }

        /// <summary>
        /// Frees only the native header block. The file handle is closed in exitButton_Click and
        /// mainForm_FormClosing.
        /// </summary>
        unsafe void __releaseResource()
        {
            // The null check and the reset to null make a second call do nothing instead of
            // freeing the same block twice.
            if (mpBipHeader != null)
            {
                Module1.free(mpBipHeader);
                mpBipHeader = null;
            }
        }

        #region メニューコマンド
        /// <summary>
        /// 終了メニューコマンド
        /// </summary>
        unsafe private void exitButton_Click(object sender, EventArgs e)
        {
            fileListBox.Focus();
            // Both timers are stopped before the handle is closed below, so no tick handler runs
            // against a closed handle.
            stopAnimation();

            // The texture is deleted only when a file was open. The handle is set to null right
            // after closing so later checks see no file.
            if (handleBip != null)
            {
                Module1.BIPSCORE_closeFile(handleBip);
                handleBip = null;
                mGLrender.deleteTex();
            }

            // The same handler serves the exit button and File > Exit.
            Application.Exit();
        }

        /// <summary>
        /// ファイル一覧表示／非表示コマンド
        /// </summary>
        private void showFileDetailButton_Click(object sender, EventArgs e)
        {
            fileListBox.Focus();
            // Toggles the detailed file grid together with its splitter; the button text shows the
            // direction of the next toggle.
            if (!fileListPanel.Visible)
            {
                viewSplitter.Visible = true;
                fileListPanel.Visible = true;
                showFileDetailButton.Text = "<";
            }
            else
            {
                viewSplitter.Visible = false;
                fileListPanel.Visible = false;
                showFileDetailButton.Text = ">";
            }

            // The grid rows are assumed to be in the same order as fileListBox items, so the list
            // box selection is mirrored onto the grid row with the same index.
            fileDataGridView.CurrentCell = null;
            if ( fileListBox.SelectedIndex != -1 )             fileDataGridView.Rows[fileListBox.SelectedIndex].Selected = true;
        }

        /// <summary>
        /// BIP⇒開く
        /// </summary>
        private void openBipFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileListBox.Focus();
            stopAnimation();
            
            // Drag and drop is turned off while the dialog is open and turned back on afterwards;
            // the other dialog commands in this form do the same.
            this.AllowDrop = false;
            openFileDialog.Filter = "BIP's Image File(*.bipx,*.bip)|*.bipx;*.bip";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                openBipFile(openFileDialog.FileName);
            }
            this.AllowDrop = true;
        }

        /// <summary>
        /// 画像⇒保存
        /// </summary>
        private void saveImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exports at full size; the other Save image entry, saveImageToolStripMenuItem2_Click,
            // exports at 0.5.
            __exportImage(  1f  );
        }

        /// <summary>
        /// 測定データ⇒保存
        /// </summary>
        private void savePointDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileListBox.Focus();
            stopAnimation();
     
            this.AllowDrop = false;
            saveFileDialog.Filter = "All File(*.*)|*.*";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // On failure the collected points are kept so the user can retry; only a
                // successful save clears them and disables the menu item until
                // pointSaveButton_Click adds another pair.
                if (!mBipPoints.save(saveFileDialog.FileName))
                {
                    MessageBox.Show("save error");
                }
                else
                {
                    mBipPoints.clear();
                    savePointDataToolStripMenuItem.Enabled = false;
                }
            }
            this.AllowDrop = true;
        }
        #endregion

        /// <summary>
        /// 画像表示補助関数
        /// </summary>
        unsafe private Boolean saveImage(string fileName)
        {
            // The output width matches the horizontal scroll content width: the zoomed bitmap plus
            // 200 px, for example 720 px at zoom 0.5 gives 560. When the core view is visible, the
            // width is the core view plus mOriginX on both sides instead.
            int w = (int)(bmpBip.Width * mZoomScale)+200;
            if (corePImagePictureBox.Visible)
            {
                w = mOriginX * 2 + corePImagePictureBox.Width;
            }

            // The bitmap is as tall as the on-screen picture box, so the export shows the same
            // rows that are visible, drawn by renderImage on a background of mBackColor.
            Bitmap imgOut = new Bitmap(w, mainPictureBox.Height);
            Graphics g = Graphics.FromImage(imgOut);
            g.Clear(mBackColor);

            renderImage(g, false);

            if (corePImagePictureBox.Visible)
            {
                // The core view bitmap is drawn at mOriginX, stretched to the current size of
                // corePImagePictureBox, and disposed right after use.
                Bitmap bmpCore = getCoreImage();

                Rectangle rectSrc = new Rectangle(0, 0, bmpCore.Width,
                    bmpCore.Height);

                Rectangle rectDest = new Rectangle(mOriginX, 0,
                    corePImagePictureBox.Width,
                    corePImagePictureBox.Height);

                // 描画
                g.DrawImage(bmpCore, rectDest, rectSrc, GraphicsUnit.Pixel);
                bmpCore.Dispose();
            }

            // Only a ".bmp" extension, compared without regard to case, writes a bitmap; every
            // other name is written as JPEG.
            if (string.Equals(Path.GetExtension(fileName), ".bmp", StringComparison.OrdinalIgnoreCase))
            {
                imgOut.Save(fileName, ImageFormat.Bmp);
            }
            else
            {
                imgOut.Save(fileName, ImageFormat.Jpeg);
            }
            g.Dispose();
            imgOut.Dispose();

            return false;
        }

        /// <summary>
        /// 深度ガイドの長さを求める
        /// </summary>
        unsafe private void updateBottomGuagePos()
        {
            // Example: with the defaults above, the guide is the smaller of the remaining lines
            // scaled to screen rows less 6 px and the free height between mOriginY and the bottom
            // margin.
            long maxLength;
            int length;
            // The remaining line count is taken as long so the subtraction from the native total
            // does not overflow int.
            long remainingLines = (long)Module1.BIPSCORE_getTotalLineCount(handleBip) - mCurrentLine;
            maxLength = mainPictureBox.Height - mOriginY - mMarginBottom;
            // Worked example: 1000 total lines, current line 200, zoom 1 and ratio 1 give 800 - 6
            // = 794. With a 600 px picture box, origin 74 and a bottom margin of 60, maxLength is
            // 466, so 466 is used.
            length = (int)(mZoomScale * remainingLines *
                mVerticalRatio - 6);
            // A negative value results when mCurrentLine is within the last 6 rows of the end; it
            // is kept as is.
            mBottomGuagePos = length;
            if (maxLength < length)
            {
                mBottomGuagePos = (int)maxLength;
            }
        }

        /// <summary>
        /// 方位ガイドを描画する
        /// </summary>
        unsafe private void renderOrientationGuage(Graphics g)
        {
            Pen pen = new Pen(mForeColor, 1);
            int xLeft;
            int xRight;
            int quarter;
            int xThreeQuarter;

            StringFormat sf;
            Font f;
            Brush brush;

            brush = new SolidBrush(mForeColor);
            f = new Font("ＭＳ Ｐゴシック", 9);
            sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;

            unsafe
            {
                int width;
                int xQuarter;
                int xHalf;
                int yTop; 
                // 左画像上の X位置座標を求める。

                int turnWidth = bmpBip.Width;
                // In proportional mode one turn is 360 units wide whatever the bitmap width, so at
                // zoom 0.5 the scale spans 180 px and the ticks fall every 45 px.
                if (mPixelMode == 0)
                {   // 比例表示
                    turnWidth = 360;
                }

                width = (int)(mZoomScale * turnWidth);


                // 上下境界線を描く。

                // xRight is the right edge after horizontal scrolling, and xLeft is the left edge
                // one scaled width before it.
                xRight = mOriginX + width - horzScrollBar.Value;
                // Example: mOriginX 64, width 360 and a scroll value of 100 give xRight 324 and
                // xLeft -36, so the left tick and label are skipped by the checks below.
                xLeft = xRight - width;

                // For example, a width of 360 puts the quarter, half and three-quarter ticks at 90,
                // 180 and 270 px from the left edge.
                quarter = width / 4;
                // The centre and quarter positions are derived from xLeft and xRight, so they move
                // with horizontal scrolling too.
                xHalf = width / 2 + xLeft;
                xQuarter = quarter + xLeft;
                xThreeQuarter = xRight - quarter;
                yTop = mOriginY - 5;

                // The baseline starts at mOriginX rather than xLeft, so a scrolled-off part is
                // never drawn over the depth guide.
                g.DrawLine(pen, mOriginX, yTop, xRight, yTop);

                // Ticks and labels further left than 64 px, or than mOriginX for the centre and
                // quarters, are skipped; this keeps them out of the depth guide area when
                // scrolled.
                if (64 <= xLeft)
                {
                    g.DrawLine(pen,
                        xLeft,
                        mOriginY - 10,
                        xLeft,
                        mOriginY - 5);
                }
                g.DrawLine(pen,
                    xRight,
                    mOriginY - 10,
                    xRight,
                    mOriginY - 5);

                if (mOriginX <= xHalf)
                {
                    g.DrawLine(pen,
                        xHalf,
                        mOriginY - 10,
                        xHalf,
                        mOriginY - 5);
                }
                // Orientation 'A' gets five labels at the left, quarter, centre, three-quarter and
                // right positions; 'N', 'S', 'E' and 'W' get three at the left, centre and right;
                // any other value draws only the line and ticks.
                sbyte bipStyle = mpBipHeader->orientation;

                if (bipStyle == (sbyte)'A')
                {             // Oriented core.
                    if (mOriginX <= xQuarter)
                    {
                        g.DrawLine(pen,
                            xQuarter,
                            mOriginY - 10,
                            xQuarter,
                            mOriginY - 5);
                    }
                    if (mOriginX <= xThreeQuarter)
                    {
                        g.DrawLine(pen,
                            xThreeQuarter,
                            mOriginY - 10,
                            xThreeQuarter,
                            mOriginY - 5);
                    }
                    // A direction byte of 'M' selects compass letters; any other value selects the
                    // D, L, U and R letters. Each letter is placed 4 to 6 px left of its tick.
                    if (mpBipHeader->direction == (sbyte)'M')
                    {
                        // Only magnetic direction is specified.
                        if (64 <= xLeft)
                        {
                            RectangleF strRect = new Rectangle(xLeft - 4, mOriginY - 22,
                                xLeft - 4, mOriginY - 13);
                            // Letters run S, W, N, E, S from left to right in this branch, so both
                            // ends carry the same letter.
                            g.DrawString("S", f, brush, strRect, sf);
                        }

                        if (64 <= xQuarter)
                        {
                            RectangleF strRect = new Rectangle(xQuarter - 6, mOriginY - 22,
                                xQuarter - 6, mOriginY - 13);
                            g.DrawString("W", f, brush, strRect, sf);
                        }
                        if (64 <= xHalf)
                        {
                            RectangleF strRect = new Rectangle(xHalf - 6, mOriginY - 22,
                                  xHalf - 6, mOriginY - 13);
                            g.DrawString("N", f, brush, strRect, sf);

                        }
                        if (64 <= xThreeQuarter)
                        {
                            RectangleF strRect = new Rectangle(xThreeQuarter - 5, mOriginY - 22,
                                  xThreeQuarter - 5, mOriginY - 13);
                            g.DrawString("E", f, brush, strRect, sf);

                        }

                        if (64 <= xRight)
                        {
                            RectangleF strRect = new Rectangle(xRight - 4, mOriginY - 22,
                                xRight - 4, mOriginY - 13);
                            g.DrawString("S", f, brush, strRect, sf);

                        }
                    }
                    else {
                        // True direction is specified.
                        if (64 <= xLeft)
                        {
                            RectangleF strRect = new Rectangle(xLeft - 5, mOriginY - 22,
                                xLeft - 5, mOriginY - 13);
                            // Letters run D, L, U, R, D from left to right in this branch.
                            g.DrawString("D", f, brush, strRect, sf);

                        }

                        if (64 <= xQuarter)
                        {
                            RectangleF strRect = new Rectangle(xQuarter - 5, mOriginY - 22,
                                xQuarter - 5, mOriginY - 13);
                            g.DrawString("L", f, brush, strRect, sf);

                        }

                        if (64 <= xHalf)
                        {
                            RectangleF strRect = new Rectangle(xHalf - 6, mOriginY - 22,
                                  xHalf - 6, mOriginY - 13);
                            g.DrawString("U", f, brush, strRect, sf);

                        }

                        if (64 <= xThreeQuarter)
                        {
                            RectangleF strRect = new Rectangle(xThreeQuarter - 5, mOriginY - 22,
                                  xThreeQuarter - 5, mOriginY - 13);
                            g.DrawString("R", f, brush, strRect, sf);

                        }

                        if (64 <= xRight)
                        {
                            RectangleF strRect = new Rectangle(xRight - 5, mOriginY - 22,
                                xRight - 5, mOriginY - 13);
                            g.DrawString("D", f, brush, strRect, sf);

                        }
                    }
                }
                else if (bipStyle == (sbyte)'N') {
                    // Center of geometry is specified.

                    if (mpBipHeader->direction == (sbyte)'M')
                    {
                        // Only magnetic direction is specified.
                        if (64 <= xLeft)
                        {
                            RectangleF strRect = new Rectangle(xLeft - 6, mOriginY - 22,
                                xLeft - 6, mOriginY - 13);
                            // Letters run W, N, E in this branch, and L, U, R in the non-'M'
                            // branch below.
                            g.DrawString("W", f, brush, strRect, sf);
                        }

                        if (64 <= xHalf)
                        {
                            RectangleF strRect = new Rectangle(xHalf - 6, mOriginY - 22,
                                  xHalf - 6, mOriginY - 13);
                            g.DrawString("N", f, brush, strRect, sf);

                        }
                        if (64 <= xRight)
                        {
                            RectangleF strRect = new Rectangle(xRight - 5, mOriginY - 22,
                                xRight - 5, mOriginY - 13);
                            g.DrawString("E", f, brush, strRect, sf);
                        }
                    }
                    else {
                        // True direction is specified.

                        if (64 <= xLeft)
                        {
                            RectangleF strRect = new Rectangle(xLeft - 5, mOriginY - 22,
                                xLeft - 5, mOriginY - 13);
                            g.DrawString("L", f, brush, strRect, sf);

                        }

                        if (64 <= xHalf)
                        {
                            RectangleF strRect = new Rectangle(xHalf - 6, mOriginY - 22,
                                  xHalf - 6, mOriginY - 13);
                            g.DrawString("U", f, brush, strRect, sf);

                        }

                        if (64 <= xRight)
                        {
                            RectangleF strRect = new Rectangle(xRight - 5, mOriginY - 22,
                                xRight - 5, mOriginY - 13);
                            g.DrawString("R", f, brush, strRect, sf);

                        }
                    }
                }
                else if (bipStyle == (sbyte)'S') {
                    // Center of structure is specified.

                    if (mpBipHeader->direction == (sbyte)'M')
                    {
                        // Only magnetic direction is specified.
                        if (64 <= xLeft)
                        {
                            RectangleF strRect = new Rectangle(xLeft - 5, mOriginY - 22,
                                  xLeft - 5, mOriginY - 13);
                            // Letters run E, S, W in this branch, and R, D, L in the non-'M'
                            // branch below.
                            g.DrawString("E", f, brush, strRect, sf);

                        }

                        if (64 <= xHalf)
                        {
                            RectangleF strRect = new Rectangle(xHalf - 4, mOriginY - 22,
                                  xHalf - 4, mOriginY - 13);
                            g.DrawString("S", f, brush, strRect, sf);

                        }
                        if (64 <= xRight)
                        {
                            RectangleF strRect = new Rectangle(xRight - 6, mOriginY - 22,
                                xRight - 6, mOriginY - 13);
                            g.DrawString("W", f, brush, strRect, sf);

                        }
                    }
                    else {
                        // True direction is specified.
                        if (64 <= xLeft)
                        {
                            RectangleF strRect = new Rectangle(xLeft - 5, mOriginY - 22,
                                  xLeft - 5, mOriginY - 13);
                            g.DrawString("R", f, brush, strRect, sf);
                        }

                        if (64 <= xHalf)
                        {
                            RectangleF strRect = new Rectangle(xHalf - 5, mOriginY - 22,
                                  xHalf - 5, mOriginY - 13);
                            g.DrawString("D", f, brush, strRect, sf);

                        }
                        if (64 <= xRight)
                        {
                            RectangleF strRect = new Rectangle(xRight - 5, mOriginY - 22,
                                xRight - 5, mOriginY - 13);
                            g.DrawString("L", f, brush, strRect, sf);

                        }
                    }
                }
                else if (bipStyle == (sbyte)'E') {
                    // East
                    if (mpBipHeader->direction == (sbyte)'M')
                    {
                        // Only magnetic direction is specified.
                        if (64 <= xLeft)
                        {
                            RectangleF strRect = new Rectangle(xLeft - 6, mOriginY - 22,
                                  xLeft - 6, mOriginY - 13);
                            // Letters run N, E, S in this branch, and U, R, D in the non-'M'
                            // branch below.
                            g.DrawString("N", f, brush, strRect, sf);
                        }
                        if (64 <= xHalf)
                        {
                            RectangleF strRect = new Rectangle(xHalf - 5, mOriginY - 22,
                                xHalf - 5, mOriginY - 13);
                            g.DrawString("E", f, brush, strRect, sf);
                        }
                        if (64 <= xRight)
                        {
                            RectangleF strRect = new Rectangle(xRight - 4, mOriginY - 22,
                                  xRight - 4, mOriginY - 13);
                            g.DrawString("S", f, brush, strRect, sf);

                        }
                    }
                    else {
                        if (64 <= xLeft)
                        {
                            RectangleF strRect = new Rectangle(xLeft - 6, mOriginY - 22,
                                  xLeft - 6, mOriginY - 13);
                            g.DrawString("U", f, brush, strRect, sf);
                        }
                        if (64 <= xHalf)
                        {
                            RectangleF strRect = new Rectangle(xHalf - 5, mOriginY - 22,
                                xHalf - 5, mOriginY - 13);
                            g.DrawString("R", f, brush, strRect, sf);
                        }
                        if (64 <= xRight)
                        {
                            RectangleF strRect = new Rectangle(xRight - 5, mOriginY - 22,
                                  xRight - 5, mOriginY - 13);
                            g.DrawString("D", f, brush, strRect, sf);
                        }
                    }
                }
                else if (bipStyle == (sbyte)'W') {
                    if (mpBipHeader->direction == (sbyte)'M')
                    {
                        // Only magnetic direction is specified.
                        if (64 <= xLeft)
                        {
                            RectangleF strRect = new Rectangle(xLeft - 4, mOriginY - 22,
                                xLeft - 4, mOriginY - 13);
                            // Letters run S, W, N in this branch, and D, L, U in the non-'M'
                            // branch below.
                            g.DrawString("S", f, brush, strRect, sf);

                        }
                        if (64 <= xHalf)
                        {
                            RectangleF strRect = new Rectangle(xHalf - 6, mOriginY - 22,
                                  xHalf - 6, mOriginY - 13);
                            g.DrawString("W", f, brush, strRect, sf);

                        }
                        if (64 <= xRight)
                        {
                            RectangleF strRect = new Rectangle(xRight - 6, mOriginY - 22,
                                  xRight - 6, mOriginY - 13);
                            g.DrawString("N", f, brush, strRect, sf);
                        }
                    }
                    else {
                        if (64 <= xLeft)
                        {
                            RectangleF strRect = new Rectangle(xLeft - 5, mOriginY - 22,
                                xLeft - 5, mOriginY - 13);
                            g.DrawString("D", f, brush, strRect, sf);

                        }
                        if (64 <= xHalf)
                        {
                            RectangleF strRect = new Rectangle(xHalf - 5, mOriginY - 22,
                                  xHalf - 5, mOriginY - 13);
                            g.DrawString("L", f, brush, strRect, sf);

                        }
                        if (64 <= xRight)
                        {
                            RectangleF strRect = new Rectangle(xRight - 6, mOriginY - 22,
                                  xRight - 6, mOriginY - 13);
                            g.DrawString("U", f, brush, strRect, sf);
                        }
                    }
                }
            }
            // All GDI objects created at the top are released on every path, because no branch
            // returns early.
            pen.Dispose();
            brush.Dispose();
            f.Dispose();
            sf.Dispose();
        }

        /// <summary>
        /// 区間補正された深度を取得する
        /// </summary>
        float getAdjustmentDepth(float depth)
        {
            // Without a loaded bid file, or in mode 0, the depth comes back unchanged.
            float adjDepth = depth;
            if (mBidFile != null)
            {
                switch (mDepthGuageMode)
                {
                    case 1:
                    case 2:
                        // Modes 1 and 2 map the recorded depth through the bid file's depth
                        // adjustment.
                        adjDepth = mBidFile.depthAdjust.getDepth(depth);
                        break;

                    case 3:
                        // Mode 3 turns depth into an elevation by subtracting it from the geometry
                        // height, for example 120.5 - 10.0 = 110.5.
                        adjDepth = mBidFile.geometry.height - depth;
                        break;
                }
            }
            return adjDepth;
        }

        /// <summary>
        /// 深度ガイドを描画する
        /// </summary>
        unsafe private int renderDepthGuage(Graphics g)
        {
            // Walks screen rows downward, maps each row to an image line, puts a tick and possibly
            // a label at each fixed depth step that Module1 reports, and stops when the depth
            // passes the end of the file. It returns the first row not drawn, and the support line
            // below that row is erased.
            int millimetres;
            int iY_line;

            long nextLine;
            int depth, digit;
            float startD;
            float endD;
            int lastDigit;

            Pen pen = new Pen(mForeColor, 1);
            Pen pen2;

            Brush fb = new SolidBrush(mForeColor);
            Brush br = new SolidBrush(System.Drawing.Color.Red);
            Brush bg = new SolidBrush(System.Drawing.Color.Green);

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Far;
            sf.LineAlignment = StringAlignment.Near;
            Font f = new Font("ＭＳ Ｐゴシック", 9);

            // 深度ガイド（左）
            int iGuageRight = mOriginX - 5;

            // 一回で描く
            int iGuageHeight = mainPictureBox.Height - mMarginBottom;

            // The support line is first drawn to the full height; the part below the last used row
            // is painted over in the background colour at the end.
            g.DrawLine(pen, iGuageRight, mOriginY, iGuageRight, iGuageHeight);

            // Depths of the first line and of the line just past the end bound the loop and the
            // labels.
            startD = Module1.BIPSCORE_getDepth(handleBip, 0);
            endD = Module1.BIPSCORE_getDepth(handleBip, Module1.BIPSCORE_getTotalLineCount(handleBip));

            // Rows start at -mCurrentLine, but nothing is drawn before row mOriginY. Example: with
            // mCurrentLine 500 and mOriginY 74, rows -500 to 73 are passed over and the first step
            // is tested at row 74, where the target line equals mCurrentLine.
            int row = -mCurrentLine;
            // Starting 100 px above the view lets the first label pass the 22 px spacing test.
            int lastLabelY = -100;
            nextLine = mCurrentLine;

            // Starting at 9 makes the first step count as a changed digit unless its own digit is
            // also 9.
            lastDigit = 9;
            // 一回の描画

            if (row < iGuageHeight)
            {
                // iY_line stays 3 px below row throughout; label rectangles are placed relative to
                // it.
                iY_line = row + 3;
                for (; row < iGuageHeight; iY_line++, row++)
                {
                    long iTargetLine = (long)((row - mOriginY) / mVerticalRatio / mZoomScale + mCurrentLine);
                    float vD = Module1.BIPSCORE_getDepth(handleBip, iTargetLine);
                    // In inverse mode depth decreases down the file, so the walk ends once the
                    // depth drops below the end depth; otherwise it ends once the depth rises
                    // above it.
                    if (Module1.BIPSCORE_getInverseMode(handleBip) != 0)
                    {
                        if (vD < endD) break;
                    }
                    else {
                        if (vD > endD) break;
                    }

                    // A step is handled only when the walk has reached the line expected for the
                    // next step and the row is inside the image area.
                    if (iTargetLine >= nextLine && row >= mOriginY)
                    {
                        // 線を引く

                        if (1f <= mZoomScale && 180 < mpBipHeader->angularResolution)
                        {
                            // A 5 px tick left of the support line, drawn only at zoom 1 or more
                            // when the angular resolution exceeds 180.
                            g.DrawLine(pen, iGuageRight - 5, row, iGuageRight, row);
                        }

                        // tD is the depth at the step line itself, not at the row's target line,
                        // so labels show the exact step depth.
                        float tD = Module1.BIPSCORE_getDepth(handleBip, nextLine);

                        if (Module1.BIPSCORE_getInverseMode(handleBip) != 0)
                        {
                            // The continue also skips the nextLine update at the bottom, so the
                            // following rows test the same step again.
                            if (tD < endD && iTargetLine != 0) continue;
                        }
                        else {
                            if (tD < startD && iTargetLine != 0) continue;
                        }


                        // 深度更新
                        depth = Module1.BIPSCORE_getIntDepth(handleBip, nextLine) / 100;
                        // depth is in millimetres, and digit is its last decimetre digit, used to
                        // detect a new step. depth - decimetres * 100 == 0 marks whole decimetres,
                        // which are always labelled.
                        int decimetres = depth / 100;
                        // Example: a depth of 12350 mm gives 123 decimetres and a last digit of 3.
                        digit = decimetres % 10;

                        if (mOriginY <= row)
                        {
                            // Steps that fall in the bottom margin are walked but draw nothing.
                            if (row < mainPictureBox.Height - mMarginBottom)
                            {
                                // The top row is labelled only at the very first line, so a
                                // scrolled view does not put a label against the top edge.
                                if (row != mOriginY || iTargetLine == 0)
                                {
                                    if (180 < mpBipHeader->angularResolution)
                                    {
                                        if (1 <= mZoomScale)
                                        {
                                            g.DrawLine(pen, iGuageRight - 5, row, iGuageRight, row);
                                        }
                                        else if (mZoomScale == 0.5f)
                                        {
                                            // At zoom 0.5 only half and whole decimetres get a
                                            // tick: 12350 mm leaves 50 and is ticked, 12340 mm
                                            // leaves 40 and is not.
                                            millimetres = depth - decimetres * 100;
                                            if (millimetres == 50 || millimetres == 0)
                                            {
                                                g.DrawLine(pen, iGuageRight - 5, row, iGuageRight, row);
                                            }
                                        }
                                    }

                                    // The label limit is the end depth, or the start depth in
                                    // inverse mode.
                                    float edepth = mEndDepth;
                                    if (Module1.BIPSCORE_getInverseMode(handleBip) != 0)
                                        edepth = mStartDepth;

                                    // A label is drawn when the step digit changed, the last label
                                    // is more than 22 px above and the depth is within range. It
                                    // is also always drawn on a whole decimetre.
                                    if ((digit != lastDigit && row - lastLabelY > 22 && tD <= edepth) ||
                                        depth - decimetres * 100 == 0)
                                    {
                                        // A labelled step always gets a tick, whatever the zoom or
                                        // resolution.
                                        g.DrawLine(pen, iGuageRight - 5, row, iGuageRight, row);

                                        if (iTargetLine != 0)
                                        {
                                            // Rounding to two places away from zero before
                                            // printing with three decimals turns 12.345 into
                                            // "12.350"; the first line's depth is printed
                                            // unrounded.
                                            tD = (float)(Math.Round(tD, 2, MidpointRounding.AwayFromZero));
                                        }

                                        // Mode 1 stacks the recorded depth in the foreground
                                        // colour 15 px above the row and the adjusted depth in red
                                        // at the row. Mode 2 prints only the adjusted depth in
                                        // red. Mode 3 stacks recorded and elevation, the latter in
                                        // green. Any other mode prints only the recorded depth.
                                        switch (mDepthGuageMode)
                                        {
                                            case 1: // 記録深度 / 調整深度
                                                {
                                                    float t2D = getAdjustmentDepth(tD);

                                                    RectangleF strRect =
                                                        new Rectangle(4, iY_line - 15, iGuageRight - 11, iY_line);
                                                    g.DrawString(tD.ToString("F3"), f, fb, strRect, sf);

                                                    strRect =
                                                        new Rectangle(4, row, iGuageRight - 11, iY_line);
                                                    g.DrawString(t2D.ToString("F3"), f, br, strRect, sf);
                                                }
                                                break;

                                            case 2: // 調整深度のみ
                                                {
                                                    float t2D = getAdjustmentDepth(tD);

                                                    RectangleF strRect =
                                                        new Rectangle(4, iY_line - 9, iGuageRight - 11, iY_line);
                                                    g.DrawString(t2D.ToString("F3"), f, br, strRect, sf);
                                                }
                                                break;

                                            case 3: // 標高値を追加する
                                                {
                                                    float t2D = getAdjustmentDepth(tD);

                                                    RectangleF strRect =
                                                        new Rectangle(4, iY_line - 15, iGuageRight - 11, iY_line);
                                                    g.DrawString(tD.ToString("F3"), f, fb, strRect, sf);

                                                    strRect =
                                                        new Rectangle(4, row, iGuageRight - 11, iY_line);
                                                    g.DrawString(t2D.ToString("F3"), f, bg, strRect, sf);
                                                }
                                                break;

                                            default: //記録深度のみ
                                                {
                                                    RectangleF strRect =
                                                        new Rectangle(4, iY_line - 9, iGuageRight - 11, iY_line);
                                                    g.DrawString(tD.ToString("F3"), f, fb, strRect, sf);
                                                }
                                                break;
                                        }
                                        // Only a drawn label resets the spacing test, so steps
                                        // skipped for spacing do not push the next label further
                                        // down.
                                        lastLabelY = row;
                                    }
                                }
                            }
                            // The step digit is remembered for every on-screen step, labelled or
                            // not, so a label needs a change from the step just before it.
                            lastDigit = digit;
                        }


                        // 次の線 nextLine がくる位置を求める。
                        // The native module gives the line of the next fixed depth step, and the
                        // loop waits for that line.
                        nextLine = Module1.BIPSCORE_getNextFixedDepthPos(handleBip, iTargetLine);
                    }
                }
            }

            // ガイド深度支持線を消去する
            pen2 = new Pen(mBackColor, 1);
            // Erasing from the stop row to the bottom makes the support line end where the image
            // data ends.
            g.DrawLine(pen2, iGuageRight, row, iGuageRight, iGuageHeight);
            pen.Dispose();
            pen2.Dispose();
            fb.Dispose();
            br.Dispose();
            bg.Dispose();
            sf.Dispose();
            f.Dispose();
            return row;
        }

        /// <summary>
        /// イメージの画面縦表示倍率を元に描画可能高さを求める
        /// </summary>
        private int getPageHeight()
        {
            // Number of image rows that fit between the origin and the bottom margin at the
            // current zoom, before the vertical ratio. For example, a 600 px box with origin 74
            // and margin 60 gives 466, or 932 at zoom 0.5.
            return (int)((mainPictureBox.Height - mOriginY - mMarginBottom) / mZoomScale);
        }

        /// <summary>
        /// スクロールバーの最大値を求める
        /// </summary>
        unsafe private long getLimitValue()
        {
            // Without an open file the limit is 0.
            long value = 0;
            if (handleBip != null)
            {
                long total;
                int height = (int)(getPageHeight() / mVerticalRatio);

                total = Module1.BIPSCORE_getTotalLineCount(handleBip);

                // 縦スクロールバーを設定する。
                value = mainPictureBox.Height / 4 - height + total;
                // Example: a 600 px box gives 150, a page of 466 lines and 1000 total lines give
                // 150 - 466 + 1000 = 684; a small file whose sum is negative is clamped to 0.
                if (value < 0)
                {
                    value = 0;
                }
            }
            return value;
        }

        /// <summary>
        /// 横スクロールバー範囲を再計算する
        /// </summary>
        unsafe private void recalcHorzScrollRange()
        {
            // Nothing changes until a bitmap exists. The unrolled view and the core view use
            // different content widths.
            if (bmpBip != null)
            {
                int range;
                if( !corePImagePictureBox.Visible )
                {

                    // Example: a 720 px bitmap at zoom 1 plus 200 px in an 800 px box leaves a
                    // range of 120, which becomes the scroll maximum.
                    range = (int)(bmpBip.Width * mZoomScale) + 200 - mainPictureBox.Width;
                    if (range < 0)
                    {
                        // 表示領域が、横幅より大きいので、スクロールバー不要
                        horzScrollBar.Value = horzScrollBar.Minimum;
                        horzScrollBar.Enabled = false;
                    }
                    else {
                        // 横スクロールバーを設定する。
                        int width;
                        width = (int)(bmpBip.Width * mZoomScale) + 200;
                        if (mainPictureBox.Width < width)
                        {
                            horzScrollBar.Enabled = true;

                            horzScrollBar.Maximum = range;
                        }
                    }
                }
                else {
                    // In core view the content width is the core box width alone.
                    range = corePImagePictureBox.Width;
                    if (mainPictureBox.Width < range)
                    {
                        horzScrollBar.Enabled = true;
                        horzScrollBar.Maximum = range;
                    }
                    else
                    {
                        horzScrollBar.Value = horzScrollBar.Minimum;
                        horzScrollBar.Enabled = false;
                        // With scrolling disabled the core box goes back to mOriginX, matching
                        // horzScrollBar_Scroll, which places it at mOriginX minus the scroll
                        // value.
                        corePImagePictureBox.Left = mOriginX;
                    }
                }
            }
        }

        /// <summary>
        /// ドライブ一覧を更新する
        /// </summary>
        private void setupDriveComboBox()
        {
            int n;
            DriveInfo[] drives;
            string strDrive;
            string curDir = Directory.GetCurrentDirectory();
            // Drive entries are owner drawn by driveComboBox_DrawItem.
            driveComboBox.DrawMode = DrawMode.OwnerDrawFixed;
            driveComboBox.BeginUpdate();
            driveComboBox.Items.Clear();
            drives = DriveInfo.GetDrives();
            mDrives = drives;
            n = 0;
            if (0 < drives.Length)
            {
                do
                {
                    strDrive = drives[n].Name;

                    driveComboBox.Items.Add(strDrive);

                    // A drive is selected when its name, such as "C:\", occurs in the current
                    // directory path. Setting the index raises driveComboBox_SelectedIndexChanged,
                    // which rebuilds the folder list.
                    if (curDir.Contains(strDrive))
                    {
                        // The combo box is sorted, so the new item's index is looked up instead of
                        // using n.
                        driveComboBox.SelectedIndex = driveComboBox.Items.IndexOf(strDrive);
                    }

                    n++;
                } while (n < drives.Length);
            }
            driveComboBox.EndUpdate();
        }

        /// <summary>
        /// フォルダリストボックスを更新する
        /// </summary>
        private void setupFolderListBox()
        {
            // Lists every ancestor of the current directory followed by its subdirectories.
            // Example: "C:\Data\Core" gives "C:", "C:\Data" and "C:\Data\Core", then the full path
            // of each subfolder.
            string lpstr;

            int n;
            int i;
            string[] cDirs;
            int j;
            string[] items;
            int k;
            string tStrCurDir;

            string curDir = Directory.GetCurrentDirectory();
            folderListBox.DrawMode = DrawMode.OwnerDrawFixed;

            string[] splitElms = new string[] { "\\" };
            // Splitting on backslashes with empty entries removed also drops the empty piece after
            // a root such as "C:\".
            cDirs = curDir.Split(splitElms, StringSplitOptions.RemoveEmptyEntries);
            folderListBox.BeginUpdate();
            folderListBox.Items.Clear();
            j = 0;
            k = 0;
            if (0 < cDirs.Length)
            {
                do
                {
                    j++;
                    tStrCurDir = "";
                    n = 0;

                    if (0 < j)
                    {
                        do
                        {
                            if (tStrCurDir != "")
                            {
                                tStrCurDir += "\\";
                            }
                            // Each pass rebuilds the path from the first j pieces, so entry j
                            // holds the first j path components joined with backslashes.
                            tStrCurDir += cDirs[n];
                            n++;
                        } while (n < j);
                    }
                    folderListBox.Items.Add(tStrCurDir);
                    k++;
                } while (k < cDirs.Length);
            }
            // The folder index is the number of ancestor entries added above.
            mCurrentFolderIndex = cDirs.Length;

            items = Directory.GetDirectories(curDir);
            i = 0;
            if (0 < items.Length)
            {
                do
                {
                    lpstr = items[i];
                    folderListBox.Items.Add(lpstr);
                    i++;
                } while (i < items.Length);
            }
            folderListBox.EndUpdate();

            // Rebuilding the folder list always refreshes the file list for the same directory.
            setupFileListBox();

        }

        /// <summary>
        /// タイトルバー表示を更新する
        /// </summary>
        private void setTitlebar()
        {
            // タイトルバーに拡大方法と、ファイル名を表示する。
            if (mPixelMode != 1)
            {  // 比例表示
                // Any mode other than 1 is shown as scale.
                this.Text = "[scale] - " + mCurrentFileName;
            }
            else {             // 画素表示
                this.Text = "[pixel] - " + mCurrentFileName;
            }
        }

        /// <summary>
        /// テクスチャを更新する
        /// </summary>
        unsafe private void updateTex()
        {
            // Does nothing until both bitmaps exist, and redraws the texture only while the core
            // view is visible.
            if (bmpBipCore != null && bmpBip != null)
            {        // 画像ファイルがある時だけ
                // The drawable height excludes the top origin and the bottom margin.
                int height = mainPictureBox.Height - mOriginY - mMarginBottom;
                if (corePImagePictureBox.Visible)
                {
                    // 色調補正を設定する
                    ColorMatrix colorMatrix = new ColorMatrix();
                    colorMatrix[0, 0] = mRed_ratio;
                    colorMatrix[1, 1] = mGreen_ratio;
                    colorMatrix[2, 2] = mBlue_ratio;
                    colorMatrix[3, 3] = 1f;
                    colorMatrix[4, 4] = 1f;
                    ImageAttributes imageAttr = new ImageAttributes();
                    imageAttr.SetColorMatrix(colorMatrix);

                    // 展開画像をコア画像用ビットマップへ転写する
                    Graphics gCore = Graphics.FromImage(bmpBipCore);
                    gCore.InterpolationMode = InterpolationMode.NearestNeighbor;
                    gCore.Clear(Color.Transparent);
                    float fHeight = height;
                    // The destination height is the drawable height divided by zoom, and the
                    // source height also divides by the vertical ratio, so each image line is
                    // stretched by the ratio. For example, a height of 466 at zoom 0.5 and ratio 2
                    // copies 466 lines into 932 rows.
                    Rectangle rectDest = new Rectangle(0, 0, bmpBipCore.Width, (int)(fHeight / mZoomScale));
                    gCore.DrawImage(bmpBip, rectDest, 0, 0, bmpBip.Width,
                        (int)(fHeight / mZoomScale / mVerticalRatio), GraphicsUnit.Pixel, imageAttr);
                    gCore.Dispose();
                    imageAttr.Dispose();

                    System.GC.Collect();

                    // コア画像テクスチャ再描画
                    Rectangle rect = new Rectangle(0, 0, bmpBipCore.Width, bmpBipCore.Height);
                    // The pixels are locked as 32-bit ARGB and their address is passed with the
                    // width and the filled height; the pointer is used only between LockBits and
                    // UnlockBits.
                    BitmapData bmpData = bmpBipCore.LockBits(rect,
                        ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                    IntPtr intPtr = bmpData.Scan0;
                    mGLrender.updateTex((uint)bmpBipCore.Width, (uint)(fHeight / mZoomScale), intPtr.ToPointer());
                    bmpBipCore.UnlockBits(bmpData);

                    mGLrender.draw(mOriginY, mMarginBottom,
                        mGLrender.rotateAngle,
                        mCoreDisplayAngle,
                        mBottomGuagePos);
                }
            }
        }

        /// <summary>
        /// ズームメニューを未チェック状態にする
        /// </summary>
        private void uncheckScaleMenues()
        {
            toolStripMenuItemBig.Checked = false;
            toolStripMenuItemDotByDot.Checked = false;
            toolStripMenuItemHalf.Checked = false;
            toolStripMenuItemSmall.Checked = false;
        }

        /// <summary>
        /// コア画像の回転アニメーションを停止
        /// </summary>
        private void stopAnimation()
        {
            // Both timers stop, and both menu check marks are cleared so that later Checked tests
            // read as not animating.
            autoScrollTimer.Enabled = false;
            rotationTimer.Enabled = false;
            automaticScrollToolStripMenuItem.Checked = false;
            automaticRotationToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// 色調補正を適用しなおす
        /// </summary>
        unsafe private void applyColorFilter( float brightness )
        {
                // The brightness from the menu handlers is rescaled so that 127.5 becomes 1.0 and
                // 227.5 becomes about 1.78.
                brightness = brightness * 2 / 255;
                if (handleBip != null)
                {
                    stopAnimation();

                    // 取得した色要素の最大値を使って色要素補正を正規化する
                    _BipHeader* pHeader = mpBipHeader;

                    // Absolute values are used only to find the largest component; the signed
                    // values set the ratios below.
                    float  red = Math.Abs(pHeader->colorRed);
                    float  green = Math.Abs(pHeader->colorGreen);
                    float  blue = Math.Abs(pHeader->colorBlue);

                    int maxRedGreen;
                    if (red > green)
                       maxRedGreen = (int)red;
                    else 
                       maxRedGreen = (int)green;
                    
                    int maxColor;
                    if ( maxRedGreen > blue)
                       maxColor = maxRedGreen;
                    else
                       maxColor = (int)blue;
                    
                    int inrm = maxColor;
                   
                    // The divisor is 99 for a largest value under 99, 999 under 999, and otherwise
                    // the largest value itself.
                    if (maxColor < 99)
                        inrm = 99;
                    else if (maxColor < 999)
                        inrm = 999;
                    
                    float nrm = inrm;

                    // Example: at the default brightness a colour value of 0 gives (0 + 99) / 99 -
                    // 1 + 1 = 1.0, 20 gives about 1.20, and -20 gives about 0.80.
                    mRed_ratio = (pHeader->colorRed + inrm) / nrm - 1f + brightness;
                    mGreen_ratio = (pHeader->colorGreen + inrm) / nrm - 1f + brightness;
                    mBlue_ratio = (pHeader->colorBlue + inrm) / nrm - 1f + brightness;

                    if (corePImagePictureBox.Visible)
                    {
                        updateTex();
                    }
                }

                // The picture is repainted even without an open file.
                mainPictureBox.Invalidate();
        }

        /// <summary>
        /// 画像表示モードを変更する
        /// </summary>
        unsafe private void changePixelMode()
        {
            setTitlebar();  

            // The GL renderer gets the new mode before any texture work below.
            mGLrender.pixelMode = mPixelMode;
            _BipHeader* header;

            if (handleBip != null)
            {
                // The mode is written as a byte into the native handle at
                // Module1.HandleProportionalOffset: 1 for proportional, 0 for pixel.
                if (mPixelMode == 0)
                {
                    // 比例表示
                    *((sbyte*)handleBip + Module1.HandleProportionalOffset) = 1;

                    header = mpBipHeader;

                    // The vertical ratio is built from the header's vertical scale and pixel aspect,
                    // times 2.
                    float scaleRatio = header->verticalScale * header->pixelAspect * 2;
                    // Example: a scale of 0.5 and an aspect of 1 give 1.0 here, and a resolution
                    // of 720 then makes the ratio 2.0.
                    mVerticalRatio = scaleRatio;
                    // The result is scaled by the angular resolution over 360, in floating
                    // point. For example, 720 doubles scaleRatio, and the first assignment is
                    // overwritten.
                    mVerticalRatio = (float)((uint)header->angularResolution / 360.0 * scaleRatio);
                }
                else {
                    // 画素表示
                    *((sbyte*)handleBip + Module1.HandleProportionalOffset) = 0;

                    mVerticalRatio = 1.0f;
                }
                // The pixel buffer, compass texture and core texture are rebuilt only with an open
                // file; the layout and both scroll ranges are recomputed either way.
                renewPixelBuffer();
                renewCompassTexture(corePImagePictureBox.Width);
                updateTex();
            }
            mainPictureBox.Invalidate();
            setImageAlign();
            recalcHorzScrollRange();
            recalcVertScrollRange();
        }

        /// <summary>
        /// 画像表示設定をアダプトさせる
        /// </summary>
        unsafe private void setImageAlign()
        {
            // Without a header nothing changes, so the layout fields keep their previous values.
            _BipHeader* header = mpBipHeader;
            if (header != null)
            {
                if (mPixelMode == 0)
                {
                    // 比例表示
                    // In proportional mode the layout depends only on zoom: 2 gives a 22 px core
                    // view, 5 gives 58 px, 20 gives 230 px, and any other value gives 115 px.
                    switch (mZoomIdent)
                    {
                        case 2:
                            mMarginBottom = 60;
                            mOriginY = 74;
                            mCoreDisplayAngle = 0.5f;
                            corePImagePictureBox.Width = 22;
                            mGLrender.scale = 0.2f;
                            break;

                        case 5:
                            mMarginBottom = 60;
                            mOriginY = 74;
                            mCoreDisplayAngle = 1;
                            corePImagePictureBox.Width = 58;
                            mGLrender.scale = 0.5f;
                            break;

                        case 20:
                            mMarginBottom = 60;
                            mOriginY = 74;
                            mCoreDisplayAngle = 4;
                            corePImagePictureBox.Width = 230;
                            mGLrender.scale = 2;
                            break;

                        default:
                            mMarginBottom = 60;
                            mOriginY = 74;
                            mCoreDisplayAngle = 2;
                            corePImagePictureBox.Width = 115;
                            mGLrender.scale = 1;
                            break;
                    }

                }
                else {
                    // 左画像上の X位置座標を求める。
                    UInt32 angularResolution;
                    // In pixel mode the core view width comes from the header's angular resolution.
                    // A value not in the table gets the width and scale of 360.
                    angularResolution = (UInt32)header->angularResolution;

                    switch (angularResolution)
                    {
                        case 360:
                            corePImagePictureBox.Width = 115;
                            mGLrender.scale = 1;
                            break;

                        case 720:
                            corePImagePictureBox.Width = 230;
                            mGLrender.scale = 2;
                            break;

                        case 1000:
                            corePImagePictureBox.Width = 241;
                            mGLrender.scale = 3;
                            break;

                        case 1440:
                            corePImagePictureBox.Width = 460;
                            mGLrender.scale = 4;
                            break;

                        case 2000:
                            corePImagePictureBox.Width = 690;
                            mGLrender.scale = 6;
                            break;

                        case 2880:
                            corePImagePictureBox.Width = 920;
                            mGLrender.scale = 8f;
                            break;

                        default:
                            corePImagePictureBox.Width = 115;
                            mGLrender.scale = 1;
                            break;
                    }

                    // Example: a resolution of 1440 at zoom 0.5 gives a 230 px view and a GL scale
                    // of 2, which falls in the under-400 band below.
                    corePImagePictureBox.Width = (int)(corePImagePictureBox.Width * mZoomScale);
                    mGLrender.scale = mGLrender.scale * mZoomScale;

                    // Wider core views get a larger display angle, and above 400 px also a taller
                    // origin and bottom margin.
                    if (corePImagePictureBox.Width < 25)
                    {
                        mCoreDisplayAngle = 0.5f;
                        mMarginBottom = 60;
                        mOriginY = 74;
                    }
                    else if (corePImagePictureBox.Width < 60)
                    {
                        mCoreDisplayAngle = 0.75f;
                        mMarginBottom = 60;
                        mOriginY = 74;
                    }
                    else if (corePImagePictureBox.Width < 120)
                    {
                        mCoreDisplayAngle = 1.5f;
                        mMarginBottom = 60;
                        mOriginY = 74;
                    }
                    else if (corePImagePictureBox.Width < 400)
                    {
                        mCoreDisplayAngle = 3;
                        mMarginBottom = 60;
                        mOriginY = 74;
                    }
                    else if (corePImagePictureBox.Width < 600)
                    {
                        mCoreDisplayAngle = 6;
                        mMarginBottom = 90;
                        mOriginY = 110;
                    }
                    else if (corePImagePictureBox.Width < 1000)
                    {
                        mCoreDisplayAngle = 10;
                        mMarginBottom = 100;
                        mOriginY = 140;
                    }
                    else
                    {
                        mCoreDisplayAngle = 14;
                        mMarginBottom = 110;
                        mOriginY = 180;
                    }
                }
                // The compass texture is rebuilt for the new core view width in both modes.
                renewCompassTexture(corePImagePictureBox.Width);
            }
        }

        #region イベントハンドラ
        /// <summary>
        /// ロード完了イベント
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ファイルリストの選択が変更された
        /// </summary>
        private void fileListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid row with the same index is selected as well; the file's information comes
            // from its full path, with the entry text trimmed.
            if (fileListBox.SelectedIndex != -1)
            {
                fileDataGridView.Rows[fileListBox.SelectedIndex].Selected = true;

                // 選択ファイルの情報を表示する
                string curDir = Directory.GetCurrentDirectory();
                applyInfo(curDir + "\\" + fileListBox.Items[fileListBox.SelectedIndex].ToString().Trim());
            }
        }

        /// <summary>
        /// ファイルメニュー⇒プロパティ
        /// </summary>
        unsafe private void propertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stopAnimation();

            this.AllowDrop = false;
            imagePropertyForm propertyForm = new imagePropertyForm();
            // The dialog receives the current handle and header pointer as they are.
            propertyForm.setHeader(handleBip, mpBipHeader);
            propertyForm.ShowDialog();
            propertyForm.Dispose();
            this.AllowDrop = true;
        }

        /// <summary>
        /// 表示メニュー⇒深度指定
        /// </summary>
        unsafe private void depthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stopAnimation();

            depthForm depthForm1 = new depthForm();
            // The start and end depths bound the dialog, and the depth of the current top line is
            // its initial value.
            float startDepth = Module1.BIPSCORE_getDepth(handleBip, 0);
            float endDepth = Module1.BIPSCORE_getDepth(handleBip, Module1.BIPSCORE_getTotalLineCount(handleBip));
            float curDepth = Module1.BIPSCORE_getDepth(handleBip, mCurrentLine);
            float newDepth = curDepth;

            this.AllowDrop = false;
            depthForm1.setInitialValue(startDepth, endDepth, curDepth);
            // On OK the entered depth is truncated to a multiple of 40 mm: 12.379 m becomes 12379
            // mm, 12379 / 40 = 309, 309 × 40 = 12360, which is 12.36 m.
            if (depthForm1.ShowDialog() == DialogResult.OK)
            {
                // 40mm 単位に丸める
                newDepth = (float)((float)((int)(depthForm1.depth * 1000.0) / 40 * 40) / 1000.0);
            }
            depthForm1.Dispose();

            // On Cancel newDepth still holds the current depth, so gotoDepth runs for the depth
            // already at the top.
            gotoDepth(newDepth);
            this.AllowDrop = true;
        }

        /// <summary>
        /// 展開画像⇒ペイント
        /// </summary>
        private void mainPictureBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            renderImage(g, true);

            if (corePImagePictureBox.Visible)
            {
                // The GL scale here comes from the zoom ident divided by 10, for example 5 gives
                // 0.5, while most other handlers pass mZoomScale.
                mGLrender.setWin32Scale(mZoomIdent / 10f);
                mGLrender.draw(mOriginY, mMarginBottom,
                    mGLrender.rotateAngle,
                    mCoreDisplayAngle,
                    mBottomGuagePos);

                // The vertical scroll bar is moved to just right of the horizontal one and brought
                // to front so the core view does not cover it.
                vertScrollBar.Left = horzScrollBar.Right;
                vertScrollBar.BringToFront();
            }
        }

        /// <summary>
        /// 展開画像⇒リサイズ
        /// </summary>
        unsafe private void mainPictureBox_Resize(object sender, EventArgs e)
        {
            // Scroll ranges depend on the box size, so they are recomputed before the repaint
            // whenever a file is open.
            if (handleBip != null)
            {
                recalcHorzScrollRange();
                recalcVertScrollRange();
            }
            mainPictureBox.Invalidate();

            if (handleBip != null)
            {
                mGLrender.setWin32Scale(mZoomIdent / 10f);
                updateTex();
            }
        }

        /// <summary>
        /// 展開画像上の縦スクロールがパンされた
        /// </summary>
        unsafe private void vertScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            stopAnimation();
            // One arrow step covers 40 screen rows in lines: ratio 2 at zoom 0.5 gives 40 lines,
            // and ratio 1 at zoom 2 gives 20.
            int step = (int)(float)(40 / mVerticalRatio / mZoomScale);

            switch (e.Type)
            {
                case ScrollEventType.SmallDecrement://上矢印
                    if (vertScrollBar.Value - step < vertScrollBar.Minimum)
                    {
                        e.NewValue = vertScrollBar.Minimum;
                    }
                    else {
                        e.NewValue = vertScrollBar.Value - step;
                    }
                    break;
                case ScrollEventType.SmallIncrement://下矢印
                    if (vertScrollBar.Maximum < vertScrollBar.Value + step)
                    {
                        e.NewValue = vertScrollBar.Maximum;
                    }
                    else {
                        e.NewValue = vertScrollBar.Value + step;
                    }
                    break;
                // Page steps move one drawable page, converted to lines through the vertical
                // ratio, clamped at both ends.
                case ScrollEventType.LargeDecrement:
                    int pageHeight = (int)(getPageHeight() / mVerticalRatio);

                    if (vertScrollBar.Value - pageHeight < vertScrollBar.Minimum)
                    {
                        e.NewValue = vertScrollBar.Minimum;
                    }
                    else {
                        e.NewValue = vertScrollBar.Value - pageHeight;
                    }
                    break;
                case ScrollEventType.LargeIncrement:
                    int pageHeight2 = (int)(getPageHeight() / mVerticalRatio);

                    if (vertScrollBar.Maximum < vertScrollBar.Value + pageHeight2)
                    {
                        e.NewValue = vertScrollBar.Maximum;
                    }
                    else {
                        e.NewValue = vertScrollBar.Value + pageHeight2;
                    }
                    break;
            }

            vsToolTip.Active = true;
            // The new value is snapped down to a multiple of the step, for example 137 with a step
            // of 40 becomes 120, matching the snapping in autoScrollTimer_Tick.
            e.NewValue = (e.NewValue / step) * step;
            float depth = Module1.BIPSCORE_getDepth(handleBip, e.NewValue);

            string vsValue = depth.ToString("F3") + " m";
            // The tooltip height is placed along the track, which is the bar height less twice the
            // system thumb height, in proportion to the bar's current Value.
            float trackHeight = vertScrollBar.Height -
                (SystemInformation.VerticalScrollBarThumbHeight << 1);
            float pixelsPerValue = trackHeight / vertScrollBar.Maximum;

            vsToolTip.Show(vsValue, vertScrollBar, vertScrollBar.Width + 8,
                (int)(vertScrollBar.Value * pixelsPerValue));
            // Repositioning and repainting are left to updatePos.
            updatePos(false);
        }

        /// <summary>
        /// 展開画像上の横スクロールがパンされた
        /// </summary>
        private void horzScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // In core view the core picture box itself moves with the scroll; the unrolled image
            // is shifted inside the repaint.
            if( corePImagePictureBox.Visible )
                corePImagePictureBox.Left = mOriginX - horzScrollBar.Value;

            // ビットマップを描画
            mainPictureBox.Invalidate();
        }

        /// <summary>
        /// 展開画像上でマウスが移動した
        /// </summary>
        unsafe private void mainPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Positions are reported only in the unrolled view with a file open and no animation
            // running.
            if (automaticRotationToolStripMenuItem.Checked ||
                 automaticScrollToolStripMenuItem.Checked || handleBip == null || !projectImageToolStripMenuItem.Checked)
            {
                return;
            }
            // xRight is the right edge of the zoomed image after scrolling, and xLeft is the left
            // edge.
            int xRight = (int)(bmpBip.Width * mZoomScale) - horzScrollBar.Value
                + mOriginX;

            int xLeft = xRight - (int)(bmpBip.Width * mZoomScale);
            // xCentre is the middle of the image, where the angle is 0.
            int xCentre = xLeft - (int)(bmpBip.Width * mZoomScale * -0.5);
            // とりあえず 北が 0度の座標系を見て X位置に対応した X位置を求める。
            if (xLeft <= e.Location.X && e.Location.X <= xRight)
            {
                // Only the image area counts: from mOriginY down to 33 px above the bottom of the
                // box.
                if (mOriginY <= e.Location.Y && e.Location.Y <= mainPictureBox.Height - 33)
                {
                    float angle = 0;
                    sbyte orient = mpBipHeader->orientation;
                    if (orient == 'A')
                    { //Oriented core.
                        // The pixels per degree are the bitmap width divided by 360 in integers.
                        // Example: a 720 px bitmap gives 2, so a cursor 90 px right of centre at
                        // zoom 0.5 reads 90 / 2 / 0.5 = 90 degrees.
                        angle = (float)(e.Location.X - xCentre) / (bmpBip.Width / 360) / mZoomScale;
                    }
                    else if (orient == 'N')
                    { //Center of geometry.
                        // Orientations other than 'A' halve the angle; 'E' then adds 90, 'W'
                        // subtracts 90, and 'S' shifts by 180 toward the opposite side, for
                        // example +30 becomes -150.
                        angle = (float)(e.Location.X - xCentre) / (bmpBip.Width / 360) / mZoomScale * 0.5f;
                    }
                    else if (orient == 'E')
                    {
                        angle = (float)(e.Location.X - xCentre) / (bmpBip.Width / 360) / mZoomScale * 0.5f;
                        angle += 90.0f;
                    }
                    else if (orient == 'W')
                    {
                        angle = (float)(e.Location.X - xCentre) / (bmpBip.Width / 360) / mZoomScale * 0.5f;
                        angle -= 90.0f;
                    }
                    else if (orient == 'S')
                    {
                        angle = (float)(e.Location.X - xCentre) / (bmpBip.Width / 360) / mZoomScale * 0.5f;
                        if (angle > 0)
                            angle -= 180f;
                        else
                            angle += 180f;
                    }
                    // The stored angle is truncated to whole degrees; the label below prints the
                    // unrounded value with no decimals.
                    mCurrentLocX = (int)angle;

                    // The row is converted back to an image line with the same mapping as the
                    // depth guide, and that line's depth becomes the Y value.
                    long y = (long)((e.Location.Y - mOriginY) / mZoomScale / mVerticalRatio +
                        mCurrentLine);
                    
                    mCurrentLocY = Module1.BIPSCORE_getDepth(handleBip, y);
                    string valueString = mCurrentLocY.ToString("F3") + "m,  " + angle.ToString("F0") + "(deg)";
                    // While the start point is set the second label follows the cursor; once both
                    // are set neither label changes.
                    if (mLocTarget == 1)
                    {
                        loc2ValueLabel.Text = valueString;
                    }
                    else if (mLocTarget != 2) {
                        loc1ValueLabel.Text = valueString;
                    }
                }
            }
        }

        /// <summary>
        /// 展開画像上でマウスがクリックされた
        /// </summary>
        unsafe private void mainPictureBox_Click(object sender, System.EventArgs e)
        {
            // stopAnimation clears both automatic check marks before the test below reads them.
            stopAnimation();

            if (automaticRotationToolStripMenuItem.Checked ||
                automaticScrollToolStripMenuItem.Checked || handleBip == null ||
                !projectImageToolStripMenuItem.Checked)
            {
                return;
            }

            // Each click advances the cycle: the first stores the start and enables Reset, the
            // second stores the end and enables Save, and the third clears both labels and starts
            // over.
            if (mLocTarget == 1)
            {           // 始点を取得済みだったら
                mBipPointItem.x2 = mCurrentLocX;
                mBipPointItem.y2 = mCurrentLocY;
                mLocTarget = 2;
                pointSaveButton.Enabled = true;
            }
            else if (mLocTarget == 2)
            {   // 終点を取得済みだったら
                mLocTarget = 0;
                pointRestButton.Enabled = false;
                pointSaveButton.Enabled = false;
                loc1ValueLabel.Text = "";
                loc2ValueLabel.Text = "";
            }
            else {      // 何も動作中でなかったら
                mBipPointItem.x1 = mCurrentLocX;
                mBipPointItem.y1 = mCurrentLocY;
                mLocTarget = 1;
                pointRestButton.Enabled = true;
            }
        }

        /// <summary>
        /// 測定ポイント⇒右リセットボタンクリック
        /// </summary>
        private void pointRestButton_Click(object sender, System.EventArgs e)
        {
            // Drops the pending pair without saving it and returns to the no-point state.
            mLocTarget = 0;
            pointRestButton.Enabled = false;
            pointSaveButton.Enabled = false;
            loc1ValueLabel.Text = "";
            loc2ValueLabel.Text = "";
        }

        /// <summary>
        /// 測定ポイント⇒右セーブボタンクリック
        /// </summary>
        private void pointSaveButton_Click(object sender, System.EventArgs e)
        {
            Solrivo.BipPoint item = mBipPointItem;
            // The pair is added to the collection in memory; writing it to a file happens only
            // through the File menu.
            mBipPoints.add(item.x1, item.y1, item.x2, item.y2);

            savePointDataToolStripMenuItem.Enabled = true;
            mLocTarget = 0;
            pointRestButton.Enabled = false;
            pointSaveButton.Enabled = false;
            loc1ValueLabel.Text = "";
            loc2ValueLabel.Text = "";
        }

        /// <summary>
        /// 展開画像上でマウスが入った
        /// </summary>
        private void mainPictureBox_MouseEnter(object sender, EventArgs e)
        {
            mainPictureBox.Focus();
        }

        /// <summary>
        /// フォームにドラッグが入った時のイベント
        /// </summary>
        private void mainForm_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, and a drop of more than one file is refused below.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // ファイル受け入れる
                e.Effect = DragDropEffects.All;
            }
            else
            {
                // ファイル受け入れない
                e.Effect = DragDropEffects.None;
            }

            string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            if (fileName != null && 1 < fileName.Length)
            {
                // 複数ファイルは受け入れない
                e.Effect = DragDropEffects.None;
            }

        }

        /// <summary>
        /// フォームにドロップ
        /// </summary>
        unsafe private void mainForm_DragDrop(object sender, DragEventArgs e)
        {
            string str;
            // Names are matched with Contains on the lower-cased path rather than by extension, so
            // ".bipx" files and paths with ".bip" in a folder name are opened as images too.
            string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            // コピー(D&D)したファイル数分ループします
            int i = 0;
            if (0 < fileName.Length)
            {
                do
                {
                    str = fileName[i];
                    if (str.ToLower().Contains(".bip"))
                    {
                        // BIPイメージファイルを表示する。

                        openBipFile(str);
                    }
                    // A data file is applied only to an open image. The current bid file is
                    // replaced only when the new one loads, and the picture is repainted either
                    // way.
                    if (str.ToLower().Contains(".bid"))
                    {
                        // 情報ファイルを表示する。
                        if (handleBip != null)
                        {
                            Solrivo.BidFile newBidFile = new Solrivo.BidFile();
                            if (newBidFile.load(str))
                            {
                                mBidFile = newBidFile;
                                applyBidFile();
                            }
                            mainPictureBox.Invalidate();
                        }
                    }
                    i++;
                } while (i < fileName.Length);
            }
        }

        /// <summary>
        /// ドライブ一覧が変更された
        /// </summary>
        private void driveComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The directory changes only when the current path does not already contain the
                // chosen drive name, so a reselect of the same drive keeps the current folder.
                if (!Directory.GetCurrentDirectory().Contains( driveComboBox.Items[driveComboBox.SelectedIndex].ToString()))
                {
                    Directory.SetCurrentDirectory(driveComboBox.Items[driveComboBox.SelectedIndex].ToString());
                }
            }
            catch (Exception ex)
            {
                // When SetCurrentDirectory throws, the message is shown and the drive list is
                // rebuilt from the current directory; the folder list is refreshed in both cases.
                MessageBox.Show(ex.Message);
                setupDriveComboBox();
            }
            setupFolderListBox();
        }

        /// <summary>
        /// ファイルリストがダブルクリックされた
        /// </summary>
        unsafe private void fileListBox_DoubleClick(object sender, EventArgs e)
        {
            if (fileListBox.SelectedIndex != -1)
            {
                string curDir;
                string curFile;
                curFile = fileListBox.Items[fileListBox.SelectedIndex].ToString().Trim();
                // Blank entries are ignored; the file is opened by its full path in the current
                // directory.
                if (curFile != "")
                {
                    curDir = Directory.GetCurrentDirectory();

                    curFile = curDir + "\\" + curFile;
                    openBipFile(curFile);
                }
            }
        }

        #region 表示メニューコマンド

        /// <summary>
        /// 画像表示メニュー クリックでズーム切替
        /// </summary>
        unsafe private void toolStripMenuItemBig_Click(object sender, EventArgs e)
        {
            // All four zoom handlers follow this order: set the ident and scale pair, enable the
            // buttons at the limits, rebuild the pixel buffer, redo the layout, recompute scroll
            // ranges, go to the depth of the old top line, then update the GL scale, position and
            // picture.
            uncheckScaleMenues();
            toolStripMenuItemBig.Checked = true;
            mZoomIdent = 20;
            mZoomScale = 2.0f;
            // Zoom 2.0 is the largest level, so only zooming out stays enabled.
            zoomInButton.Enabled = false;
            zoomOutButton.Enabled = true;

            renewPixelBuffer();
            setImageAlign();
            recalcHorzScrollRange();
            recalcVertScrollRange();

            gotoDepth(Module1.BIPSCORE_getDepth(handleBip, mCurrentLine));
            mGLrender.setWin32Scale(mZoomScale);
            updatePos(false);
            mainPictureBox.Invalidate();
        }

        /// <summary>
        /// 画像表示メニュー クリックでズーム切替
        /// </summary>
        unsafe private void toolStripMenuItemDotByDot_Click(object sender, System.EventArgs e)
        {
            uncheckScaleMenues();
            toolStripMenuItemDotByDot.Checked = true;
            // Ident 10 with scale 1 is the one-to-one level; both zoom buttons stay enabled.
            mZoomIdent = 10;
            mZoomScale = 1f;
            zoomInButton.Enabled = true;
            zoomOutButton.Enabled = true;
            renewPixelBuffer();
            setImageAlign();
            recalcHorzScrollRange();
            recalcVertScrollRange();

            gotoDepth(Module1.BIPSCORE_getDepth(handleBip, mCurrentLine));

            mGLrender.setWin32Scale(mZoomScale);

            updatePos(false);
            mainPictureBox.Invalidate();
        }

        /// <summary>
        /// 画像表示メニュー クリックでズーム切替
        /// </summary>
        unsafe private void toolStripMenuItemHalf_Click(object sender, System.EventArgs e)
        {
            uncheckScaleMenues();
            toolStripMenuItemHalf.Checked = true;

            // Ident 5 with scale 0.5; both zoom buttons stay enabled.
            mZoomIdent = 5;
            mZoomScale = 0.5f;
            zoomInButton.Enabled = true;
            zoomOutButton.Enabled = true;

            renewPixelBuffer();
            setImageAlign();
            recalcHorzScrollRange();
            recalcVertScrollRange();

            gotoDepth(Module1.BIPSCORE_getDepth(handleBip, mCurrentLine));

            mGLrender.setWin32Scale(mZoomScale);
            updatePos(false);
            mainPictureBox.Invalidate();
        }

        /// <summary>
        /// 画像表示メニュー クリックでズーム切替
        /// </summary>
        unsafe private void toolStripMenuItemSmall_Click(object sender, EventArgs e)
        {
            uncheckScaleMenues();
            toolStripMenuItemSmall.Checked = true;
            // Zoom 0.2 is the smallest level, so only zooming in stays enabled.
            mZoomIdent = 2;
            mZoomScale = 0.2f;
            zoomInButton.Enabled = true;
            zoomOutButton.Enabled = false;

            renewPixelBuffer();
            setImageAlign();
            recalcHorzScrollRange();
            recalcVertScrollRange();

            gotoDepth(Module1.BIPSCORE_getDepth(handleBip, mCurrentLine));

            mGLrender.setWin32Scale(mZoomScale);
            updatePos(false);
            mainPictureBox.Invalidate();
        }

        /// <summary>
        /// ズームインボタン クリックでズーム切替
        /// </summary>
        private void zoomInButton_Click(object sender, EventArgs e)
        {
            fileListBox.Focus();

            // Steps one level up: ident 2 goes to 5, 5 to 10, and any other ident, including 20,
            // to 20.
            switch (mZoomIdent)
            {
                case 2:
                    toolStripMenuItemHalf_Click(sender, e);
                    break;

                case 5:
                    toolStripMenuItemDotByDot_Click(sender, e);
                    break;

                default:
                    toolStripMenuItemBig_Click(sender, e);
                    break;
            }
        }

        /// <summary>
        /// ズームアウトボタン クリックでズーム切替
        /// </summary>
        private void zoomOutButton_Click(object sender, EventArgs e)
        {
            fileListBox.Focus();

            // Steps one level down: ident 10 goes to 5, 20 to 10, and any other ident, including
            // 2, to 2.
            switch (mZoomIdent)
            {
                case 10:
                    toolStripMenuItemHalf_Click(sender, e);
                    break;

                case 20:
                    toolStripMenuItemDotByDot_Click(sender, e);
                    break;

                default:
                    toolStripMenuItemSmall_Click(sender, e);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// 展開画像上でキーが押された時
        /// </summary>
        private void mainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form previews keys, so PageUp and PageDown work whatever control has focus. Ctrl
            // jumps to the top or bottom, and without Ctrl the view moves one step.
            stopAnimation();

            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    if (e.Control)
                    {
                        topToolStripMenuItem_Click(sender, e);
                    }
                    else
                    {
                        previousToolStripMenuItem_Click(sender, e);
                    }
                    e.Handled = true;
                    break;

                case Keys.PageDown:
                    if (e.Control)
                    {
                        bottomToolStripMenuItem_Click(sender, e);
                    }
                    else
                    {
                        nextToolStripMenuItem_Click(sender, e);
                    }
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// 展開画像上でマウスが除かれた時
        /// </summary>
        private void vertScrollBar_MouseLeave(object sender, EventArgs e)
        {
            // The depth tooltip shown while scrolling is deactivated and hidden once the mouse
            // leaves the bar.
            vsToolTip.Active = false;
            vsToolTip.Hide(vertScrollBar);
        }

        /// <summary>
        /// 表示メニュー⇒自動スクロール
        /// </summary>
        private void automaticScrollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new state is read before stopAnimation clears the check mark. Starting
            // auto-scroll therefore also stops auto-rotation.
            bool isEnable = !automaticScrollToolStripMenuItem.Checked;
            stopAnimation();
            automaticScrollToolStripMenuItem.Checked = isEnable;
            autoScrollTimer.Enabled = automaticScrollToolStripMenuItem.Checked;
        }

        /// <summary>
        /// 表示メニュー⇒自動スクロール⇒高速
        /// </summary>
        private void fastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            normalToolStripMenuItem.Checked = false;
            slowToolStripMenuItem.Checked = false;
            fastToolStripMenuItem.Checked = true;

            // Fast keeps the short intervals and moves 5 lines or 5 degrees per tick; normal moves
            // 1 per tick at the same intervals, and slow moves 1 per tick every 50 ms.
            autoScrollTimer.Interval = 5; //速
            rotationTimer.Interval = 1; //速
            mAnimateStep = 5;  //ピクセル
            mRotationStep = 5; //度

            // 回転速度を決めるタイマー周期を反映する。
            bool enabled = rotationTimer.Enabled;
            // The rotation timer is turned off and back to its previous state so the new interval
            // takes effect; the scroll timer is not restarted.
            rotationTimer.Enabled = false;
            rotationTimer.Enabled = enabled;
        }

        /// <summary>
        /// 表示メニュー⇒自動スクロール⇒通常
        /// </summary>
        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fastToolStripMenuItem.Checked = false;
            slowToolStripMenuItem.Checked = false;
            normalToolStripMenuItem.Checked = true;

            autoScrollTimer.Interval = 5; //基本
            rotationTimer.Interval = 1;
            mAnimateStep = 1;  //ピクセル
            mRotationStep = 1; //度

            // 回転速度を決めるタイマー周期を反映する。

            bool enabled = rotationTimer.Enabled;
            rotationTimer.Enabled = false;
            rotationTimer.Enabled = enabled;
        }

        /// <summary>
        /// 表示メニュー⇒自動スクロール⇒低速
        /// </summary>
        private void slowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            normalToolStripMenuItem.Checked = false;
            fastToolStripMenuItem.Checked = false;
            slowToolStripMenuItem.Checked = true;
            autoScrollTimer.Interval = 50;
            rotationTimer.Interval = 50;
            mAnimateStep = 1;  //ピクセル
            mRotationStep = 1; //度

            bool enabled = rotationTimer.Enabled;
            rotationTimer.Enabled = false;
            rotationTimer.Enabled = enabled;
        }

        /// <summary>
        /// 表示メニュー⇒自動スクロール
        /// </summary>
        unsafe private void autoScrollTimer_Tick(object sender, EventArgs e)
        {
            // At or past the last line the tick does nothing, so a running timer keeps ticking
            // idle.
            if (mCurrentLine >= (int)Module1.BIPSCORE_getTotalLineCount(handleBip))
            {
                return;
            }

            // スクロールの位置を更新する。
            int nextLine = mCurrentLine + mAnimateStep;
            // Moving past the scroll maximum stops the animation and leaves mCurrentLine where it
            // was.
            if (vertScrollBar.Maximum < nextLine)
            {
                stopAnimation();
            }
            else {
                mCurrentLine = nextLine;
            }

            if (handleBip != null)
            {
                int scroll;
                int step = (int)(40 / mVerticalRatio / mZoomScale);

                // The line is snapped down to a multiple of the scroll step, so the bar moves only
                // every 40 screen rows; between those moves the bitmap is refilled here directly.
                scroll = mCurrentLine / step * step;
                if (scroll != vertScrollBar.Value)
                {
                    // スクロールバーの値が変わったので後は任せる。
                    vertScrollBar.Value = scroll;
                    return;
                }
                else {
                   
                    // スクロールバーの値が変わらないので我々で描画する。

                        System.GC.Collect();

                        // The bitmap is refilled from mCurrentLine through the native module while
                        // locked as 32-bit ARGB.
                        Rectangle rect = new Rectangle(0, 0, bmpBip.Width, bmpBip.Height);

                        BitmapData bmpData = bmpBip.LockBits(rect,
                        ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

                        IntPtr intPtr = bmpData.Scan0;

                        Module1.BIPSCORE_updateImage(handleBip, (UInt32*)intPtr.ToPointer(), bmpBip.Width, bmpBip.Height,
                            mCurrentLine, bmpBip.Height);
                        bmpBip.UnlockBits(bmpData);

                        if (corePImagePictureBox.Visible)
                        {
                            updateTex();
                        }

                }
            }

            // After a refill, the picture is repainted and the core view redrawn on every tick.
            mainPictureBox.Invalidate();

            mGLrender.setWin32Scale(mZoomScale);

            if (showCoreInternalcheckBox.Checked)
            {
                updateTex();
            }

            mGLrender.draw(mOriginY, mMarginBottom,
                mGLrender.rotateAngle,
                mCoreDisplayAngle,
                mBottomGuagePos);
        }

        /// <summary>
        /// 表示メニュー⇒コア画像側から見る
        /// </summary>
        private void projectImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches to the unrolled view. The three view modes are kept in step between the
            // View menu items and the check boxes, and image export and point measuring work only
            // in this mode.
            fileListBox.Focus();
            stopAnimation();

            // メニューとボタンの表示状態を同期させる。

            saveImageToolStripMenuItem.Enabled = true;
            coreImageToolStripMenuItem.Checked = false;
            showCoreCheckBox.Checked = false;
            projectImageToolStripMenuItem.Checked = true;
            showProjectCheckBox.Checked = true;
            showCoreInternalToolStripMenuItem.Checked = false;
            showCoreInternalcheckBox.Checked = false;

            // Rotation controls do nothing without the core view, so they are disabled here.
            rotateLeftButton.Enabled = false;
            rotateRightButton.Enabled = false;
            rotationToolStripMenuItem.Enabled = false;
            automaticRotationToolStripMenuItem.Enabled = false;

            corePImagePictureBox.Visible = false;
            mainPictureBox.Invalidate();
        }

        /// <summary>
        /// 表示メニュー⇒ｺｱ画像側から見る
        /// </summary>
        unsafe private void coreImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches to the outside core view: export is disabled, rotation enabled, and the GL
            // renderer leaves inside mode before the texture is rebuilt.
            fileListBox.Focus();
            stopAnimation();

            // メニューとボタンの表示状態を同期させる。

            saveImageToolStripMenuItem.Enabled = false;
            coreImageToolStripMenuItem.Checked = true;
            showCoreCheckBox.Checked = true;
            projectImageToolStripMenuItem.Checked = false;
            showProjectCheckBox.Checked = false;
            showCoreInternalToolStripMenuItem.Checked = false;
            showCoreInternalcheckBox.Checked = false;

            rotateLeftButton.Enabled = true;
            rotateRightButton.Enabled = true;
            rotationToolStripMenuItem.Enabled = true;
            automaticRotationToolStripMenuItem.Enabled = true;

            corePImagePictureBox.Visible = true;
            renewCompassTexture(corePImagePictureBox.Width);
            mGLrender.setInsideMode(false);
            updateTex();

            recalcHorzScrollRange();
            recalcVertScrollRange();
            mainPictureBox.Invalidate();

            // GL resize and drawing run only once GL is prepared; until then only the texture and
            // scroll ranges are updated.
            if (mGlPrepared)
            {
                mGLrender.resizeScene();
                corePImagePictureBox.Refresh();
                mGLrender.setWin32Scale(mZoomScale);

                if (showCoreInternalcheckBox.Checked)
                {
                    updateTex();
                }

                mGLrender.draw(mOriginY, mMarginBottom,
                    mGLrender.rotateAngle,
                    mCoreDisplayAngle,
                    mBottomGuagePos);
            }
        }

        /// <summary>
        /// 表示メニュー⇒回転
        /// </summary>
        private void rotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            stopAnimation();
            // One click turns the core by one degree, in the same direction as the left button.
            mGLrender.rotateAngle -= 1.0f;
            mGLrender.setWin32Scale(mZoomScale);
            mGLrender.draw(mOriginY, mMarginBottom,
                mGLrender.rotateAngle,
                mCoreDisplayAngle,
                mBottomGuagePos);
        }

        /// <summary>
        /// 表示メニュー⇒自動回転
        /// </summary>
        private void automaticRotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new state is read before stopAnimation clears it. Auto-rotation then uses the
            // speed menu's step of 1 or 5 degrees per tick.
            bool isEnable = !automaticRotationToolStripMenuItem.Checked;
            stopAnimation();
            automaticRotationToolStripMenuItem.Checked = isEnable;

            if (automaticRotationToolStripMenuItem.Checked)
            {
                mRotationStep = mAnimateStep;
                rotationTimer.Enabled = true;
            }
        }

        /// <summary>
        /// 右回転ボタン⇒クリックダウン
        /// </summary>
        private void rotateRightButton_MouseDown(object sender, MouseEventArgs e)
        {
            // The tick subtracts the step, so -1 raises the angle by one degree per tick while the
            // button is held; releasing it stops the timer.
            mRotationStep = -1.0f;
            rotationTimer.Enabled = true;
        }

        /// <summary>
        /// 右回転ボタン⇒クリックアップ
        /// </summary>
        private void rotateRightButton_MouseUp(object sender, MouseEventArgs e)
        {
            rotationTimer.Enabled = false;
            fileListBox.Focus();
        }

        /// <summary>
        /// 左回転ボタン⇒クリックダウン
        /// </summary>
        private void rotateLeftButton_MouseDown(object sender, MouseEventArgs e)
        {
            // +1 lowers the angle by one degree per tick, opposite to the right button.
            mRotationStep = +1.0f;
            rotationTimer.Enabled = true;
        }

        /// <summary>
        /// 左回転ボタン⇒クリックアップ
        /// </summary>
        private void rotateLeftButton_MouseUp(object sender, MouseEventArgs e)
        {
            rotationTimer.Enabled = false;
            fileListBox.Focus();
        }

        /// <summary>
        /// ツールメニュー⇒回転⇒タイマーイベント
        /// </summary>
        private void rotationTimer_Tick(object sender, EventArgs e)
        {
            // Each tick also reapplies the GL scale before redrawing.
            mGLrender.rotateAngle -= mRotationStep;
            mGLrender.setWin32Scale(mZoomScale);
            mGLrender.draw(mOriginY, mMarginBottom,
                mGLrender.rotateAngle,
                mCoreDisplayAngle,
                mBottomGuagePos);
        }

        /// <summary>
        /// 輝度補正メニュー⇒画像を明るく
        /// </summary>
        unsafe private void brightnessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // From the default of 127.5, ten brighter steps reach 227.5, the highest level the 223
            // check allows; the filter is reapplied even at the limit.
            if (handleBip != null)
            {
                if (mBrightness < 223)
                {
                    // 限界直前で無視する。
                    mBrightness += 10;
                }
                applyColorFilter(mBrightness);
            }
        }

        /// <summary>
        /// 輝度補正メニュー⇒標準
        /// </summary>
        unsafe private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (handleBip != null)
            {
                // 127.5 maps to a brightness term of 1.0 in applyColorFilter.
                mBrightness = 127.5f; /* 50% */
                applyColorFilter(mBrightness);
            }
        }

        /// <summary>
        /// 輝度補正メニュー⇒画像を暗く
        /// </summary>
        unsafe private void darknessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (handleBip != null)
            {
                // From the default of 127.5, darker steps stop at 27.5, the first value not above
                // 32.
                if (32 < mBrightness)
                {
                    // 限界直前で無視する。
                    mBrightness -= 10;
                }
                applyColorFilter(mBrightness);
            }
        }

        /// <summary>
        /// ファイル一覧を更新する
        /// </summary>
        private void updateFileListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // setupFolderListBox refreshes the file list too.
            setupFolderListBox();
            setupFileListBox();
        }

        private void fileDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // ファイル詳細リストボックスの選択が変わった時
        }

        private void fileDataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click in the grid opens the entry selected in fileListBox.
            fileListBox_DoubleClick(sender, e);
        }

        private void fileDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // ファイル詳細リストボックスの選択が変わった時
            foreach( DataGridViewRow s in fileDataGridView.SelectedRows ) {
                // Only the first selected row is used. Setting the list box index raises its
                // SelectedIndexChanged, which shows that file's information.
                fileListBox.SelectedIndex = s.Index;
                break;
            }
        }

        /// <summary>
        /// The four depth-label items act as one choice: each sets its own check, clears the other
        /// three, stores the mode and repaints.
        /// </summary>
        private void recordDepthOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            recordDepthOnlyToolStripMenuItem.Checked = true;
            bothDepthToolStripMenuItem.Checked = false;
            adjustDepthOnlyToolStripMenuItem.Checked = false;
            recordElevationToolStripMenuItem.Checked = false;
            // Mode 0 labels recorded depth only.
            mDepthGuageMode = 0;
            mainPictureBox.Invalidate();
        }

        private void bothDepthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            recordDepthOnlyToolStripMenuItem.Checked = false;
            bothDepthToolStripMenuItem.Checked = true;
            adjustDepthOnlyToolStripMenuItem.Checked = false;
            recordElevationToolStripMenuItem.Checked = false;
            // Mode 1 labels recorded and adjusted depth.
            mDepthGuageMode = 1;
            mainPictureBox.Invalidate();
        }

        private void adjustDepthOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            recordDepthOnlyToolStripMenuItem.Checked = false;
            bothDepthToolStripMenuItem.Checked = false;
            adjustDepthOnlyToolStripMenuItem.Checked = true;
            recordElevationToolStripMenuItem.Checked = false;
            // Mode 2 labels adjusted depth only.
            mDepthGuageMode = 2;
            mainPictureBox.Invalidate();
        }

        private void recordElevationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            recordDepthOnlyToolStripMenuItem.Checked = false;
            bothDepthToolStripMenuItem.Checked = false;
            adjustDepthOnlyToolStripMenuItem.Checked = false;
            recordElevationToolStripMenuItem.Checked = true;
            // Mode 3 adds the elevation computed from the bid file's geometry height.
            mDepthGuageMode = 3;
            mainPictureBox.Invalidate();
        }

        /// <summary>
        /// The three background items act as one choice; each sets the back and fore colours, the
        /// GL background, the bid file's default colour and the compass texture, then redraws.
        /// </summary>
        private void grayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem.Checked = false;
            whiteToolStripMenuItem.Checked = false;
            grayToolStripMenuItem.Checked = true;

            mBackColor = Color.DarkGray;
            mForeColor = Color.Black;

            // 0.6627451 is 169 / 255, the channel value of DarkGray.
            mGLrender.setBackgroundColor(0.6627451f);
            mGLrender.setWin32Scale(mZoomScale);
            mGLrender.draw(mOriginY, mMarginBottom,
                mGLrender.rotateAngle,
                mCoreDisplayAngle,
                mBottomGuagePos);

            mainPictureBox.BackColor = mBackColor;

            if (mBidFile != null)
            {
                // The bid file's default colour follows the new foreground colour when a bid file
                // is loaded.
                mBidFile.setDefaultForeColor(mForeColor);
            }
            mainPictureBox.Invalidate();

            mGLrender.setWin32Scale(mZoomScale);
            // The compass texture is rebuilt after the colours change and the view is drawn again.
            renewCompassTexture(corePImagePictureBox.Width);

            mGLrender.draw(mOriginY, mMarginBottom,
                mGLrender.rotateAngle,
                mCoreDisplayAngle,
                mBottomGuagePos);
        }

        private void whiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            blackToolStripMenuItem.Checked = false;
            grayToolStripMenuItem.Checked = false;
            whiteToolStripMenuItem.Checked = true;

            mBackColor = Color.White;
            mForeColor = Color.Black;

            // White passes 255.0f and black 0.0f to the same call.
            mGLrender.setBackgroundColor(255.0f);
            mGLrender.draw(mOriginY, mMarginBottom,
                mGLrender.rotateAngle,
                mCoreDisplayAngle,
                mBottomGuagePos);
            mainPictureBox.BackColor = mBackColor;

            if (mBidFile != null)
            {
                mBidFile.setDefaultForeColor(mForeColor);
            }
            mainPictureBox.Invalidate();

            renewCompassTexture(corePImagePictureBox.Width);
            mGLrender.draw(mOriginY, mMarginBottom,
                mGLrender.rotateAngle,
                mCoreDisplayAngle,
                mBottomGuagePos);
        }

        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            grayToolStripMenuItem.Checked = false;
            whiteToolStripMenuItem.Checked = false;
            blackToolStripMenuItem.Checked = true;

            mBackColor = Color.Black;
            mForeColor = Color.White;

            mGLrender.setBackgroundColor(0.0f);
            mGLrender.draw(mOriginY, mMarginBottom,
                mGLrender.rotateAngle,
                mCoreDisplayAngle,
                mBottomGuagePos);
            mainPictureBox.BackColor = mBackColor;

            if (mBidFile != null)
            {
                mBidFile.setDefaultForeColor(mForeColor);
            }
            mainPictureBox.Invalidate();

             renewCompassTexture(corePImagePictureBox.Width);
            mGLrender.draw(mOriginY, mMarginBottom,
                mGLrender.rotateAngle,
                mCoreDisplayAngle,
                mBottomGuagePos);
        }

        /// <summary>
        /// The main menu item and the context menu item are toggled together. This flag is not
        /// copied into the bid file, unlike the width, cutting line and comment flags.
        /// </summary>
        private void showdataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isEnable = showdataToolStripMenuItem.Checked;
            isEnable = !isEnable;
            showdataToolStripMenuItem.Checked = isEnable;
            showDataContextMenuItem.Checked = showdataToolStripMenuItem.Checked;
            mainPictureBox.Invalidate();
        }

        /// <summary>
        /// The new state is also copied into the bid file when one is loaded.
        /// </summary>
        private void showWidthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isEnable = showWidthToolStripMenuItem.Checked;
            isEnable = !isEnable;
            showWidthToolStripMenuItem.Checked = isEnable;
            showWidthContextMenuItem.Checked = showWidthToolStripMenuItem.Checked;

            if (mBidFile != null)
            {
                mBidFile.showWidth = showWidthToolStripMenuItem.Checked;
            }
            mainPictureBox.Invalidate();
        }

        private void showCuttinglineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cutting lines are toggled in both menus and copied into the bid file when one is
            // loaded.
            showCuttinglineToolStripMenuItem.Checked = !showCuttinglineToolStripMenuItem.Checked;
            showCuttinglineContextMenuItem.Checked = showCuttinglineToolStripMenuItem.Checked;

            if (mBidFile != null)
            {
                mBidFile.showCuttingline = showCuttinglineToolStripMenuItem.Checked;
            }
            mainPictureBox.Invalidate();
        }

        private void showcommentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Comments are toggled in both menus and copied into the bid file when one is loaded.
            showcommentToolStripMenuItem.Checked = !showcommentToolStripMenuItem.Checked;
            showCommentContextMenuItem.Checked = showcommentToolStripMenuItem.Checked;

            if (mBidFile != null)
            {
                mBidFile.showComment = showcommentToolStripMenuItem.Checked;
            }
            mainPictureBox.Invalidate();
        }

        /// <summary>
        /// The three discontinuity items act as one choice, mapped to bid file modes 0, 1 and 2;
        /// without a bid file only the check marks change.
        /// </summary>
        private void strikeDipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            strikeDipToolStripMenuItem.Checked = true;
            dipDirDipToolStripMenuItem.Checked = false;
            strikeDipRightToolStripMenuItem.Checked = false;
            if (mBidFile != null)
            {
                mBidFile.showDiscontinuityMode = 0;
            }
            mainPictureBox.Invalidate();
        }

        private void dipDirDipToolStripMenuItem_Click(object sender, EventArgs e)
        {
            strikeDipToolStripMenuItem.Checked = false;
            dipDirDipToolStripMenuItem.Checked = true;
            strikeDipRightToolStripMenuItem.Checked = false;
            if (mBidFile != null)
            {
                mBidFile.showDiscontinuityMode = 1;
            }
            mainPictureBox.Invalidate();
        }

        private void strikeDipRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            strikeDipToolStripMenuItem.Checked = false;
            dipDirDipToolStripMenuItem.Checked = false;
            strikeDipRightToolStripMenuItem.Checked = true;
            if (mBidFile != null)
            {
                mBidFile.showDiscontinuityMode = 2;
            }
            mainPictureBox.Invalidate();
        }

        /// <summary>
        /// The monitor items act as one choice: each writes its value to mSettings.Monitor, clears
        /// the other checks and reapplies the gamma filter. This one stores 0.
        /// </summary>
        private void noneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mSettings.Monitor = 0;
            noneToolStripMenuItem.Checked = true;
            gammaOnlyToolStripMenuItem.Checked = false;
            set1ToolStripMenuItem.Checked = false;
            set2ToolStripMenuItem.Checked = false;
            set3ToolStripMenuItem.Checked = false;
            set4ToolStripMenuItem.Checked = false;
            set5ToolStripMenuItem.Checked = false;
            set6ToolStripMenuItem.Checked = false;
            applyGammaFilter();
        }

        private void gammaOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gamma only stores -1.
            mSettings.Monitor = -1;
            noneToolStripMenuItem.Checked = false;
            gammaOnlyToolStripMenuItem.Checked = true;
            set1ToolStripMenuItem.Checked = false;
            set2ToolStripMenuItem.Checked = false;
            set3ToolStripMenuItem.Checked = false;
            set4ToolStripMenuItem.Checked = false;
            set5ToolStripMenuItem.Checked = false;
            set6ToolStripMenuItem.Checked = false;
            applyGammaFilter();
        }

        private void set1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The numbered sets store 1 to 6.
            mSettings.Monitor = 1;
            noneToolStripMenuItem.Checked = false;
            gammaOnlyToolStripMenuItem.Checked = false;
            set1ToolStripMenuItem.Checked = true;
            set2ToolStripMenuItem.Checked = false;
            set3ToolStripMenuItem.Checked = false;
            set4ToolStripMenuItem.Checked = false;
            set5ToolStripMenuItem.Checked = false;
            set6ToolStripMenuItem.Checked = false;
            applyGammaFilter();
        }

        private void set2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mSettings.Monitor = 2;
            noneToolStripMenuItem.Checked = false;
            gammaOnlyToolStripMenuItem.Checked = false;
            set1ToolStripMenuItem.Checked = false;
            set2ToolStripMenuItem.Checked = true;
            set3ToolStripMenuItem.Checked = false;
            set4ToolStripMenuItem.Checked = false;
            set5ToolStripMenuItem.Checked = false;
            set6ToolStripMenuItem.Checked = false;
            applyGammaFilter();
        }

        private void set3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mSettings.Monitor = 3;
            noneToolStripMenuItem.Checked = false;
            gammaOnlyToolStripMenuItem.Checked = false;
            set1ToolStripMenuItem.Checked = false;
            set2ToolStripMenuItem.Checked = false;
            set3ToolStripMenuItem.Checked = true;
            set4ToolStripMenuItem.Checked = false;
            set5ToolStripMenuItem.Checked = false;
            set6ToolStripMenuItem.Checked = false;
            applyGammaFilter();
        }

        private void set4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mSettings.Monitor = 4;
            noneToolStripMenuItem.Checked = false;
            gammaOnlyToolStripMenuItem.Checked = false;
            set1ToolStripMenuItem.Checked = false;
            set2ToolStripMenuItem.Checked = false;
            set3ToolStripMenuItem.Checked = false;
            set4ToolStripMenuItem.Checked = true;
            set5ToolStripMenuItem.Checked = false;
            set6ToolStripMenuItem.Checked = false;
            applyGammaFilter();
        }

        private void set5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mSettings.Monitor = 5;
            noneToolStripMenuItem.Checked = false;
            gammaOnlyToolStripMenuItem.Checked = false;
            set1ToolStripMenuItem.Checked = false;
            set2ToolStripMenuItem.Checked = false;
            set3ToolStripMenuItem.Checked = false;
            set4ToolStripMenuItem.Checked = false;
            set5ToolStripMenuItem.Checked = true;
            set6ToolStripMenuItem.Checked = false;
            applyGammaFilter();
        }

        private void set6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mSettings.Monitor = 6;
            noneToolStripMenuItem.Checked = false;
            gammaOnlyToolStripMenuItem.Checked = false;
            set1ToolStripMenuItem.Checked = false;
            set2ToolStripMenuItem.Checked = false;
            set3ToolStripMenuItem.Checked = false;
            set4ToolStripMenuItem.Checked = false;
            set5ToolStripMenuItem.Checked = false;
            set6ToolStripMenuItem.Checked = true;
            applyGammaFilter();
        }

        /// <summary>
        /// ヘルプメニュー⇒？
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any animation is stopped before the modal dialog opens.
            stopAnimation();

            // バージョン情報ボックスを表示する。
            this.AllowDrop = false;
            aboutForm aboutForm1 = new aboutForm();
            aboutForm1.ShowDialog();
            aboutForm1.Dispose();
            this.AllowDrop = true;

            return;
        }

        /// <summary>
        /// コア画像⇒パネルペイント
        /// </summary>
        private void corePImagePictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Repaints of the core box redraw the GL scene once GL is prepared.
            if (mGlPrepared)
            {
                mGLrender.draw(mOriginY, mMarginBottom,
                    mGLrender.rotateAngle,
                    mCoreDisplayAngle,
                    mBottomGuagePos);
            }
        }

        /// <summary>
        /// Form repaints also redraw the GL scene, after the base painting.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (mGlPrepared)
            {
                mGLrender.draw(mOriginY, mMarginBottom,
                    mGLrender.rotateAngle,
                    mCoreDisplayAngle,
                    mBottomGuagePos);
            }
        }

        /// <summary>
        /// コア画像⇒リサイズ
        /// </summary>
        private void corePImagePictureBox_Resize(object sender, EventArgs e)
        {
            // After a resize the texture is rebuilt before the GL scene is resized, and the box is
            // refreshed.
            if (mGlPrepared)
            {
                updateTex();
                mGLrender.resizeScene();
                corePImagePictureBox.Refresh();
            }
        }

        /// <summary>
        /// 表示メニュー⇒画素：距離表示
        /// </summary>
        unsafe private void mmpixelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selects proportional display; changePixelMode then redoes the layout, buffers and
            // scroll ranges, and updatePos repositions the view.
            mmpixelToolStripMenuItem.Checked = true;
            pixelpixelToolStripMenuItem.Checked = false;
            mPixelMode = 0;
            _BipHeader* header;

            // 比例表示
            header = mpBipHeader;

            if (header != null)
            {
                float scaleRatio = header->verticalScale * header->pixelAspect * 2;
                mVerticalRatio = scaleRatio;
                mVerticalRatio = (uint)header->angularResolution / 360 * scaleRatio;
            }

            changePixelMode();
            updatePos(false);
        }

        /// <summary>
        /// 表示メニュー⇒画素：画素表示
        /// </summary>
        unsafe private void pixelpixelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selects pixel display, with one screen row per image line before zoom.
            mmpixelToolStripMenuItem.Checked = false;
            pixelpixelToolStripMenuItem.Checked = true;
            mPixelMode = 1;
            mVerticalRatio = 1.0f;
            changePixelMode();
            updatePos(false);
        }

        /// <summary>
        /// 展開画像上⇒リサイズ
        /// </summary>
        unsafe private void mainPictureBox_SizeChanged(object sender, EventArgs e)
        {
            // Only the core view depends on the box height, so the guide length is recomputed and
            // the scene redrawn just in that mode.
            if (corePImagePictureBox.Visible)
            {
                // 表示行数に応じて深度ガイドの長さを調整する
                updateBottomGuagePos();
                mGLrender.setWin32Scale(mZoomScale);

                mGLrender.draw(mOriginY, mMarginBottom,
                    mGLrender.rotateAngle,
                    mCoreDisplayAngle,
                    mBottomGuagePos);
            }
        }

        /// <summary>
        /// コア画像⇒クリック
        /// </summary>
        private void corePImagePictureBox_Click(object sender, EventArgs e)
        {
            // Clicking the core view stops auto-scroll and auto-rotation.
            stopAnimation();
        }

        private void saveImageToolStripMenuItem2_Click(object sender, EventArgs e)
        {
             // Exports at half size; the other Save image entry exports at full size.
             __exportImage(0.5f);
        }

        /// <summary>
        /// 表示メニュー⇒側面から見る
        /// </summary>
        private void showCoreInternalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Switches to the inside core view: like the outside view, but the GL renderer is put
            // in inside mode before the texture is rebuilt.
            fileListBox.Focus();
            stopAnimation();

            // メニューとボタンの表示状態を同期させる。

            saveImageToolStripMenuItem.Enabled = false;
            showCoreInternalToolStripMenuItem.Checked = true;
            showCoreInternalcheckBox.Checked = true;
            coreImageToolStripMenuItem.Checked = false;
            showCoreCheckBox.Checked = false;
            projectImageToolStripMenuItem.Checked = false;
            showProjectCheckBox.Checked = false;

            rotateLeftButton.Enabled = true;
            rotateRightButton.Enabled = true;
            rotationToolStripMenuItem.Enabled = true;
            automaticRotationToolStripMenuItem.Enabled = true;

            corePImagePictureBox.Visible = true;
            renewCompassTexture(corePImagePictureBox.Width);
            mGLrender.setInsideMode(true);
            updateTex();

            recalcHorzScrollRange();
            recalcVertScrollRange();
            mainPictureBox.Invalidate();

            if (mGlPrepared)
            {
                mGLrender.resizeScene();
                corePImagePictureBox.Refresh();
                mGLrender.setWin32Scale(mZoomScale);

                if (showCoreInternalcheckBox.Checked)
                {
                    updateTex();
                }

                mGLrender.draw(mOriginY, mMarginBottom,
                    mGLrender.rotateAngle,
                    mCoreDisplayAngle,
                    mBottomGuagePos);
            }

        }

        // bidファイルでの方向補正で垂直上向きかをチェックする関数
        private void checkBidVerticalUpward()
        {
            // Looks for the first direction adjustment whose start equals the file's start depth
            // exactly. The flag is set only if that entry's inclination is exactly 90, and the
            // search stops at that entry either way.
            mIsVertUpward = false;
            Solrivo.BidFile bidRec = mBidFile;

            if (bidRec != null)
            {
                for (int i = 0; i < bidRec.arrDirAdjust.Count; i++)
                {
                    BidDirAdjust adjustedRec = mBidFile.arrDirAdjust[i];
                    if (mStartDepth == adjustedRec.startRec)
                    {
                        //補正区間の開始深度とファイルの開始深度が同じだったら
                        if (adjustedRec.adjInc == 90.0f)
                        {
                            mIsVertUpward = true;
                        }
                        break;
                    }
                }
            }
        }
        #endregion

        #region AutoGeneratedCode
        /// <summary>
        /// The attribute lets corrupted-state exceptions reach this method on .NET Framework; the
        /// finally runs base.Dispose(true) even if __destroy throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases components and the native header; the finalizer
            // path leaves the work to the base class.
            if (disposing)
            {
                try
                {
                    __destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion
    }
}
