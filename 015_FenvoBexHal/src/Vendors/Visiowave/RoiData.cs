/*
 * Builds the XML text of a region-of-interest scenario. A scenario holds ROIs and each ROI holds
 * points, and each level's ToString nests the output of the level below. The scenario's output
 * opens with a resource template and ends with closing tags, so the result is one whole document
 * and not a fragment.
 */
using System.Collections.Generic;
using System.Text;

using FenvoBex.Hal.Properties;

namespace FenvoBex.Hal.Vendors.Visiowave
{
    public sealed class Dc105RoiSenario
    {
        List<Dc105Roi> roiValues;

        public List<Dc105Roi> RoiValues { get { return roiValues; } }

        public Dc105RoiSenario()
        {
            roiValues = new List<Dc105Roi>();
        }

        public void AddRoi(Dc105Roi roi)
        {
            roiValues.Add(roi);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The template comes first, and the closing ACTIVE_AREAS and PARAMETERS tags added at
            // the end close elements that the template must open.
            sb.Append(Resources.Tvn40RoiTemplate);
            sb.Append("<SCENARIO>");
            foreach (Dc105Roi roi in roiValues)
            {
                sb.Append(roi.ToString());
            }
            sb.Append("</SCENARIO>");
            sb.Append("</ACTIVE_AREAS></PARAMETERS>");

            return sb.ToString();
        }
    }

    public class Dc105Roi
    {
        private int _id;
        List<RoiPoint> _points;

        public List<RoiPoint> Points { get { return _points; } }

        public Dc105Roi(int id)
        {
            _id = id;
            _points = new List<RoiPoint>();
        }

        public void AddPoint(RoiPoint p)
        {
            _points.Add(p);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<ROI>");
            sb.Append(string.Format("<ID>{0}</ID>",_id));
            // Every ROI gets the same active flag, titles and priority; only the ID and the points
            // vary.
            sb.Append("<Active>1</Active>");
            sb.Append("<Alarm_title>ROI Alarm</Alarm_title>");
            sb.Append("<Default_title>ROI</Default_title>");
            sb.Append("<Priority>3</Priority>");
            sb.Append("<Points>");
            foreach (RoiPoint p in _points)
            {
                sb.Append(p.ToString());
            }
            sb.Append("</Points>");
            sb.Append("</ROI>");

            return sb.ToString();
        }
    }

    public class RoiPoint
    {
        public int X;
        public int Y;

        public RoiPoint(int x, int y)
        {
            X = x;
            Y = y;
        }

        public override string ToString()
        {
            // For example, point (3, 7) renders as
            // <Point><X_ppt>3</X_ppt><Y_ppt>7</Y_ppt></Point>.
            return string.Format("<Point><X_ppt>{0}</X_ppt><Y_ppt>{1}</Y_ppt></Point>",X,Y);
        }
    }
}
