/*
 * Holds the records of a data set as classes with public, mutable fields: header, site geometry,
 * boring details, image file lists, discontinuities, widths, comments and lead lines. It also
 * converts recorded depths to adjusted depths. BidDepthAdjust keeps a table of record/adjust pairs
 * framed by startRec/startAdj and endRec/endAdj. getDepth either applies one averaged slope, which
 * calcInterpolation must compute first, or interpolates between the neighbouring table rows found
 * by searchIndex. calcAdjustedDepth walks the table as a chain of line segments instead. The
 * isEqual methods compare content fields only, and BidLeadLineStartDepthComp orders lead lines by
 * y.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace Solrivo
{
    /// <summary>
    /// A pair of points, (x1, y1) and (x2, y2); PointsFile.add fills them from arguments given in
    /// x1, y1, x2, y2 order.
    /// </summary>
    public class BipPoint
    {
        public float x1;
        public float x2;
        public float y1;
        public float y2;

        public BipPoint()
        {
        }
    }
    public partial class PointsFile : IDisposable
    {
        private string m_FileName;

        /// <summary>
        /// Points stay in the order add was called; nothing sorts or removes duplicates.
        /// </summary>
        private List<BipPoint> m_arrPoints;

        public PointsFile()
        {
            this.m_arrPoints = new List<BipPoint>();
        }

        public void add(float x1, float y1, float x2, float y2)
        {
            BipPoint item = new BipPoint();
            item.x1 = x1;
            item.y1 = y1;
            item.x2 = x2;
            item.y2 = y2;
            this.m_arrPoints.Add(item);
        }
 
        /// <summary>
        /// Only the explicit Dispose path (disposing true) empties the points through clear; with
        /// false nothing is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.clear();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }



    public class BidHeader : IDisposable
    {
        public string fileName;
        public int version;
        public string date;
        public string time;
        public int widthDecimals;
        public int widthStep;
        public int calcMethodOfWidth;
        public int enableAzimuth;

        public BidHeader()
        {
            this.fileName = "";
            this.version = 0;
            this.date = "";
            this.time = "";
            // The only non-zero defaults are widthDecimals 1, widthStep 50 and calcMethodOfWidth
            // 1; every string starts empty rather than null.
            this.widthDecimals = 1;
            this.widthStep = 50;
            this.calcMethodOfWidth = 1;
            this.enableAzimuth = 0;
        }
        
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class BidGeometry : System.IDisposable
    {
        public string locality;
        public string latitude;
        public string longitude;
        public float height;
        public int locType;
        public string locImg;
        public float loc_x;
        public float loc_y;
        public float loc_z;

        public BidGeometry()
        {
            this.locality = "";
            this.latitude = "";
            this.longitude = "";
            this.height = 0f;
            this.locType = 0;
            this.locImg = "";
            this.loc_x = 0f;
            this.loc_y = 0f;
            this.loc_z = 0f;
        }
        protected virtual void Dispose(bool disposing)
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    public class BidBoring
    {
        public string title;
        public string subTitle;
        public string boring;
        public string index;
        public string operatorName;
        public string client;
        public string agent;
        public string coreMan;
        public string boreMan;
        public string dateFrom;
        public string dateTo;
        public float length;
        public float diameter;
        public float stDir;
        public float stInc;
        public float slope;
        public string machine;

        public BidBoring()
        {
            this.title = "";
            this.subTitle = "";
            this.boring = "";
            this.index = "";
            this.operatorName = "";
            this.client = "";
            this.agent = "";
            this.coreMan = "";
            this.boreMan = "";
            this.dateFrom = "";
            this.dateTo = "";
            this.length = 0f;
            this.diameter = 0f;
            this.stDir = 0f;
            this.stInc = 0f;
            this.slope = 0f;
            this.machine = "";
        }
    }

    public class Depth
    {
        public float record;
        public float adjust;

        public Depth()
        {
            this.record = 0f;
            this.adjust = 0f;
        }
    }
    public class BidBipAnalysis
    {
        public string rxIndex;
        public string bipsMan;
        public float startRec;
        public float endRec;

        public BidBipAnalysis()
        {
            this.rxIndex = "";
            this.bipsMan = "";
            this.startRec = 0f;
            this.endRec = 0f;
        }
    }

    /// <summary>
    /// The four counters are separate fields; nothing here keeps bipNum and the others in step with
    /// the lengths of the matching lists.
    /// </summary>
    public class BidImageList
    {
        public int bipNum;
        public int btvNum;
        public int imgNum;
        public int movNum;
        public List<string> arrBip;
        public List<string> arrBtv;
        public List<string> arrBmp;
        public List<string> arrMov;

        public BidImageList()
        {
            this.bipNum = 0;
            this.btvNum = 0;
            this.imgNum = 0;
            this.movNum = 0;
            this.arrBip = new List<string>();
            this.arrBtv = new List<string>();
            this.arrBmp = new List<string>();
            this.arrMov = new List<string>();
        }
    }
    /// <summary>
    /// Maps recorded depth to adjusted depth from the rows in arrData, with startRec/startAdj and
    /// endRec/endAdj as the two ends. interpolation picks getDepth's mode: non-zero uses the single
    /// slope dAsp, zero interpolates between table rows.
    /// </summary>
    public class BidDepthAdjust
    {
        public List<Depth> arrData;
        public int interpolation;
        public int measurement;
        public float startRec;
        public float endRec;
        public float startAdj;
        public float endAdj;
        /// <summary>
        /// Set only by calcInterpolation and 0 until then, so in interpolation mode getDepth
        /// returns startAdj for every input until that method has run.
        /// </summary>
        private float dAsp;

        public BidDepthAdjust()
        {
            this.interpolation = 0;
            this.measurement = 0;
            this.startRec = 0f;
            this.startAdj = 0f;
            this.endRec = 0f;
            this.endAdj = 0f;
            this.arrData = new List<Depth>();
            this.dAsp = 0f;
        }

    
        /// <summary>
        /// Averages the rows into one slope: the sum of adjust offsets from startAdj divided by the
        /// sum of record offsets from startRec. With an empty table it changes nothing.
        /// </summary>
        public void calcInterpolation()
        {
            if (this.arrData.Count != 0)
            {
                Depth depth = this.arrData[0];
                float adjustSum;
                float recordSum;
                // When the first row sits exactly on startRec, its adjust becomes the anchor and
                // that row adds 0 to both sums. Otherwise startAdj is reset to startRec, so the
                // adjusted scale begins where the recorded one does.
                if (depth.record == this.startRec)
                {
                    this.startAdj = depth.adjust;
                    recordSum = 0f;
                    adjustSum = 0f;
                }
                else
                {
                    this.startAdj = this.startRec;
                    // The first row is folded in here because the loop below starts at index 1.
                    recordSum = depth.record - this.startRec;
                    adjustSum = depth.adjust - this.startAdj;
                }
                int index = 1;
                if (1 < this.arrData.Count)
                {
                    do
                    {
                        depth = this.arrData[index];
                        // Example with startRec 0 and rows (10, 12) and (20, 22): the first row is
                        // off startRec, so startAdj is 0. The sums become 10+20 = 30 and 12+22 =
                        // 34, and the slope is 34/30, about 1.133.
                        recordSum = (depth.record - this.startRec) + recordSum;
                        adjustSum = (depth.adjust - this.startAdj) + adjustSum;
                        index++;
                    }
                    while (index < this.arrData.Count);
                }
                float slope = adjustSum;
                // If the record offsets sum to 0, the division is skipped and the adjust sum
                // itself is used as the slope. A single row at startRec gives 0 for both sums, so
                // dAsp is 0 and endAdj equals startAdj.
                if (recordSum != 0f)
                {
                    slope = adjustSum / recordSum;
                }
                // endAdj is projected along the averaged line; in the example above, endRec 30
                // gives an endAdj of 34.
                this.endAdj = ((this.endRec - this.startRec) * slope) + this.startAdj;
                this.dAsp = slope;
            }
        }

        /// <summary>
        /// With no rows, or when recordDepth falls in no row bracket, the input is returned
        /// unchanged.
        /// </summary>
        public float getDepth(float recordDepth)
        {
            if (this.arrData.Count == 0)
            {
                return recordDepth;
            }
            if (this.interpolation != 0)
            {
                return (((recordDepth - this.startRec) * this.dAsp) + this.startAdj);
            }
            // Finds the first row i with arrData[i].record <= recordDepth <= arrData[i+1].record;
            // see searchIndex.
            int index = this.searchIndex(recordDepth);
            if (index < 0)
            {
                return recordDepth;
            }
            Depth lower = this.arrData[index];
            // A value within 1e-7 of the lower row's record takes that row's adjust directly, with
            // no division.
            if (Math.Abs((float)(recordDepth - lower.record)) < 1E-07f)
            {
                return lower.adjust;
            }
            Depth upper = this.arrData[index + 1];

			// Linear interpolation between the two rows: for rows (10, 12) and (20, 22) and an
			// input of 15, the result is 10*5/10 + 12 = 17.
			return (((upper.adjust - lower.adjust) * (recordDepth - lower.record)) / (upper.record - lower.record)) + lower.adjust;
        }
        /// <summary>
        /// Treats (startRec, startAdj), every row in order and then (endRec, endAdj) as one chain
        /// of segments. The first segment whose record span holds depth gives the result; past the
        /// last row, the segment to the end point extrapolates.
        /// </summary>
        public float calcAdjustedDepth(float depth)
        {
            int index;
            float record = this.startRec;
            double diff;
            float adjust = this.startAdj;
            // Stays 1 while a segment has zero record length, and otherwise keeps the last
            // computed segment slope.
            float slope = 1f;
            float result;
            index = 0;
            if (0 < this.arrData.Count)
            {
                do
                {
                    float nextRecord = this.arrData[index].record;
                    float nextAdjust = this.arrData[index].adjust;
                    diff = nextRecord - record;
                    if (diff != 0.0)
                    {
                        slope = (float)((nextAdjust - adjust) / diff);
                    }
                    // Example with start (0, 0), one row (10, 12) and end (20, 22): depth 5 lies
                    // in the first segment, whose slope is 12/10, so the result is 6.
                    if ((record <= depth) && (depth <= this.arrData[index].record))
                    {
                        result = (float)(((depth - record) * slope) + adjust);
                        // A negative interpolated value leaves the loop without moving
                        // record/adjust forward. The final segment is then measured from the
                        // previous point to the end point, not from the row that matched.
                        if (!(result < 0f))
                        {
                            return result;
                        }
                        break;
                    }
                    record = this.arrData[index].record;
                    adjust = this.arrData[index].adjust;
                    index++;
                }
                while (index < this.arrData.Count);
            }
            // Reached when no row segment holds depth. In the example, depth 15 goes from (10, 12)
            // toward (20, 22) with slope 1 and gives 17.
            float lastRecord = this.endRec;
            float lastAdjust = this.endAdj;
            diff = lastRecord - record;
            if (diff != 0.0)
            {
                slope = (float)((lastAdjust - adjust) / diff);
            }
            result = (float)(((depth - record) * slope) + adjust);
            return result;
        }

        /// <summary>
        /// The lowest adjusted depth among startAdj and every row's adjust; with no rows it is
        /// startAdj.
        /// </summary>
        public float getMinAdustedDepth()
        {
            int index;
            float minDepth = this.startAdj;
            index = 0;
            if (0 < this.arrData.Count)
            {
                do
                {
                    Depth depth = this.arrData[index];
                    if (depth.adjust < minDepth)
                    {
                        minDepth = depth.adjust;
                    }
                    index++;
                }
                while (index < this.arrData.Count);
            }
            return minDepth;
        }

        /// <summary>
        /// The highest adjusted depth among endAdj and every row's adjust; with no rows it is
        /// endAdj.
        /// </summary>
        public float getMaxAdustedDepth()
        {
            int index;
            float maxDepth = this.endAdj;
            index = 0;
            if (0 < this.arrData.Count)
            {
                do
                {
                    Depth depth = this.arrData[index];
                    if (maxDepth < depth.adjust)
                    {
                        maxDepth = depth.adjust;
                    }
                    index++;
                }
                while (index < this.arrData.Count);
            }
            return maxDepth;
        }

        /// <summary>
        /// Returns the first index whose record and the next row's record bracket recordDepth, or
        /// -1. With records in ascending order, that is the segment holding the value.
        /// </summary>
        private int searchIndex(float recordDepth)
        {
            int index;
            int result = -1;
            index = 0;
            if (0 < this.arrData.Count)
            {
                float upper;
                float lower;
                do
                {
                    // A null row, or a missing next row, counts as 0. The last index can therefore
                    // only match a value between its record and 0.
                    lower = 0f;
                    upper = 0f;
                    Depth depth = this.arrData[index];
                    if (depth != null)
                    {
                        lower = depth.record;
                    }
                    if (index + 1 < this.arrData.Count)
                    {
                        Depth depth2 = this.arrData[index + 1];
                        if (depth2 != null)
                        {
                            upper = depth2.record;
                        }
                    }
                    if ((lower <= recordDepth) && (recordDepth <= upper))
                    {
                        result = index;
                        break;
                    }
                    index++;
                }
                while (index < this.arrData.Count);
            }
            return result;
        }
    }
    public class BidDirAdjust
    {
        public float startRec;
        public float endRec;
        public float adjDir;
        public float adjInc;
        public int type;

        public BidDirAdjust()
        {
            this.startRec = 0f;
            this.endRec = 0f;
            this.adjDir = 0f;
            this.adjInc = 0f;
            this.type = 0;
        }
    }
    public class BidDiscontinuity
    {
        public int number;
        public float depth;
        public float adjustmentDepth;
        public float azimuth;
        public float inclination;
        public float sinStart;
        public float sinHeight;
        public float leadLine;
        public float width;
        public int widthIndex;
        public int commentIndex;
        public int lineStyle;
        public int lineWidth;
        public int lineColor;
        public int attr1;
        public int attr2;
        public int attr3;
        public int attr4;

        public BidDiscontinuity()
        {
            this.number = 0;
            this.depth = 0f;
            this.adjustmentDepth = 0f;
            this.azimuth = 0f;
            this.inclination = 0f;
            this.sinStart = 0f;
            this.sinHeight = 0f;
            this.leadLine = 0f;
            this.width = 0f;
            this.widthIndex = 0;
            this.commentIndex = 0;
            this.lineStyle = 0;
            this.lineWidth = 0;
            this.lineColor = 0;
            this.attr1 = 0;
            this.attr2 = 0;
            this.attr3 = 0;
            this.attr4 = 0;
        }
        
        /// <summary>
        /// Compares the geometry, style and attribute fields with exact float equality. number,
        /// widthIndex and commentIndex are left out, so renumbered copies still match. A null item
        /// throws.
        /// </summary>
        public bool isEqual(BidDiscontinuity item)
        {
            bool result = false;
            if ((this.depth == item.depth) && (this.adjustmentDepth == item.adjustmentDepth) && (this.azimuth == item.azimuth) && (this.inclination == item.inclination) && (this.sinStart == item.sinStart) && (this.sinHeight == item.sinHeight) && (this.leadLine == item.leadLine) && (this.width == item.width) && (this.lineStyle == item.lineStyle) && (this.lineWidth == item.lineWidth) && (this.lineColor == item.lineColor) && (this.attr1 == item.attr1) && (this.attr2 == item.attr2) && (this.attr3 == item.attr3) && (this.attr4 == item.attr4))
            {
                result = true;
            }
            return result;
        }
    }
    public class BidWidth
    {
        public int number;
        public float startRec;
        public float startAdj;
        public float endRec;
        public float endAdj;
        public float startDir;
        public float endDir;
        public float width;
        public int commentIndex;
        public int lineStyle;
        public int lineWidth;
        public int lineColor;

        public BidWidth()
        {
            this.number = 0;
            this.startRec = 0f;
            this.startAdj = 0f;
            this.endRec = 0f;
            this.endAdj = 0f;
            this.startDir = 0f;
            this.endDir = 0f;
            this.width = 0f;
            this.commentIndex = 0;
            this.lineStyle = 0;
            this.lineWidth = 0;
            this.lineColor = 0;
        }
        
        /// <summary>
        /// Compares every field except number and commentIndex, with exact float equality.
        /// </summary>
        public bool isEqual(BidWidth item)
        {
            bool result = false;
            if ((this.startRec == item.startRec) && (this.startAdj == item.startAdj) && (this.endRec == item.endRec) && (this.endAdj == item.endAdj) && (this.startDir == item.startDir) && (this.endDir == item.endDir) && (this.width == item.width) && (this.lineStyle == item.lineStyle) && (this.lineWidth == item.lineWidth) && (this.lineColor == item.lineColor))
            {
                result = true;
            }
            return result;
        }
    }
    public class BidComment
    {
        public int number;
        public string type;
        public float startRec;
        public float startAdj;
        public float endRec;
        public float endAdj;
        public float startDir;
        public float endDir;
        public int lineStyle;
        public int lineWidth;
        public int lineColor;
        public string text;

        public BidComment()
        {
            this.number = 0;
            this.type = "";
            this.startRec = 0f;
            this.startAdj = 0f;
            this.endRec = 0f;
            this.endAdj = 0f;
            this.startDir = 0f;
            this.endDir = 0f;
            this.lineStyle = 0;
            this.lineWidth = 0;
            this.lineColor = 0;
            this.text = "";
        }
        /// <summary>
        /// Compares every field except number; type and text use string value equality.
        /// </summary>
        public bool isEqual(BidComment item)
        {
            bool result = false;
            if ((this.type == item.type) && (this.startRec == item.startRec) && (this.startAdj == item.startAdj) && (this.endRec == item.endRec) && (this.endAdj == item.endAdj) && (this.startDir == item.startDir) && (this.endDir == item.endDir) && (this.lineStyle == item.lineStyle) && (this.lineWidth == item.lineWidth) && (this.lineColor == item.lineColor) && (this.text == item.text))
            {
                result = true;
            }
            return result;
        }
    }
    /// <summary>
    /// Has no constructor, so its strings start as null and its numbers as 0, unlike the classes
    /// above.
    /// </summary>
    public class BidLeadLine
    {
        public float startRec;
        public string type;
        public float x;
        public float ex;
        public float y;
        public float ey;
        public int lineStyle;
        public int lineWidth;
        public int lineColor;
        public float azimuth;
        public float inclination;
        public float width;
        public int commentIndex;
        public string text;

    }
    internal class BidLeadLineStartDepthComp : IComparer<BidLeadLine>
    {
        /// <summary>
        /// Orders lead lines by y ascending; startRec and the other fields aren't consulted, and
        /// equal y values give 0.
        /// </summary>
        public virtual int Compare(BidLeadLine a, BidLeadLine b)
        {
            if (a.y < b.y)
            {
                return -1;
            }
            if (b.y < a.y)
            {
                return 1;
            }
            return 0;
        }
    }

}
