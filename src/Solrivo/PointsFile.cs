using System;
using System.Globalization;
using System.IO;

namespace Solrivo
{
    public partial class PointsFile
    {
        /// <summary>
        /// Writes one line a measured pair: start angle, start depth, end angle, end depth, comma
        /// separated (degrees, metres). False when the file cannot be written.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool save(string fileName)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    foreach (BipPoint point in this.m_arrPoints)
                    {
                        writer.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:F0},{1:F3},{2:F0},{3:F3}",
                            point.x1, point.y1, point.x2, point.y2));
                    }
                }
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            this.m_FileName = fileName;
            return true;
        }

        public void clear()
        {
            this.m_arrPoints.Clear();
        }
    }
}
