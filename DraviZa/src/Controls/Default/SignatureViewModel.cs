/*
 * Encodes a drawn signature as compact text when OK is chosen, and forwards Cancel. The owning
 * view supplies points through OnGetPoints and receives results through OnOk and OnCancel. OK does
 * nothing unless both OnOk and OnGetPoints are set. The points are scanned twice: first for their
 * bounding box, then to scale, shift and encode each one as a pen-down or pen-up entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using XamlViewModel.Xamarin;
using Xamarin.Forms;

namespace DraviZa.Controls.Default
{
    public class SignatureViewModel : ViewModelBase
    {
        public delegate void OnCancelEvent();

        public delegate void OnOkEvent(SignatureResult signature);

        public delegate IEnumerable<Point> GetPointsEvent();

        public OnOkEvent OnOk = null;
        public OnCancelEvent OnCancel = null;
        public GetPointsEvent OnGetPoints = null;

        /// <summary>
        /// MARGIN pads every side of the output, and QUALITY caps the longer side of the scaled
        /// signature.
        /// </summary>
        private const int
            MARGIN = 5,
            QUALITY = 500;
        public ICommand OkButtonClick
        {
            get
            {
                // The command is looked up in the base class's Commands by this property's name.
                return Commands[nameof(OkButtonClick)];
            }
        }

        public void Execute_OkButtonClick()
        {
            if (OnOk != null && OnGetPoints != null)
            {
                IEnumerable<Point> points = OnGetPoints.Invoke();
                double
                    maxX = double.NegativeInfinity,
                    maxY = double.NegativeInfinity,
                    minX = double.PositiveInfinity,
                    minY = double.PositiveInfinity;
                // The points are materialized once because they are enumerated twice below.
                Point[] pointArray = points as Point[] ?? points.ToArray();
                // Empty points separate strokes, so they are left out of the bounds.
                foreach (Point point in pointArray.Where(p => !p.IsEmpty))
                {
                    (double X, double Y) = point;
                    maxX = System.Math.Max(maxX, X);
                    maxY = System.Math.Max(maxY, Y);
                    minX = System.Math.Min(minX, X);
                    minY = System.Math.Min(minY, Y);
                }
                // With no non-empty points nothing was drawn, and the bounds stay infinite, so
                // confirming does nothing.
                if (double.IsPositiveInfinity(minX))
                {
                    return;
                }
                int SigWidth = (int)(maxX - minX);
                int SigHeight = (int)(maxY - minY);
                int maxCoord = System.Math.Max(SigWidth,SigHeight);
                // Only a signature whose longer side is at least QUALITY shrinks, and it shrinks
                // until that side equals QUALITY; for a 1000 by 400 box, Zoom is 0.5, which gives
                // a Width of 510 and a Height of 210 after the margins.
                float Zoom = maxCoord < QUALITY ? 1 : (float)QUALITY / maxCoord;
                SignatureResult Result = new SignatureResult
                {
                    Width = ((int)(SigWidth * Zoom)) + (MARGIN * 2),
                    Height = ((int)(SigHeight * Zoom)) + (MARGIN * 2),
                };
                // The offsets move the scaled top-left corner to MARGIN: with a minX of 100 and a
                // Zoom of 0.5, XAdj is -45, so a point at X 100 scales to 50 and is written as 5.
                int XAdj = (int)System.Math.Round(-minX * Zoom, System.MidpointRounding.AwayFromZero) + MARGIN;
                int YAdj = (int)System.Math.Round(-minY * Zoom, System.MidpointRounding.AwayFromZero) + MARGIN;
                System.Text.StringBuilder SigPoints = new System.Text.StringBuilder();
                bool First = true;
                // Appends one comma-separated entry of the form flag:x:y, where flag 1 means pen
                // down and 0 means pen up; it truncates the already scaled coordinates and adds
                // the offsets.
                void PointString(bool mouseDown, Point point)
                {
                    if (!First)
                    {
                        SigPoints.Append(',');
                    }
                    else
                    {
                        First = false;
                    }
                    string
                        x = (((int)point.X) + XAdj).ToString(),
                        y = (((int)point.Y) + YAdj).ToString();
                    SigPoints.Append
                        (mouseDown ?
                        "1:" :
                        "0:"
                        )
                        .Append(x)
                        .Append(':')
                        .Append(y);
                }
                bool
                    NewGesture = true;
                Point
                    PrevPoint = Point.Zero;
                foreach (Point point in pointArray)
                {
                    Point AdjustedPoint = point;
                    if (AdjustedPoint.IsEmpty)
                    {
                        // An empty point ends the current stroke, and the next real point starts a
                        // new one.
                        NewGesture = true;
                    }
                    else
                    {
                        AdjustedPoint.X = (float)System.Math.Round(AdjustedPoint.X * Zoom, System.MidpointRounding.AwayFromZero);
                        AdjustedPoint.Y = (float)System.Math.Round(AdjustedPoint.Y * Zoom, System.MidpointRounding.AwayFromZero);
                        // A new stroke first lifts the pen at the previous stroke's last point,
                        // then moves pen-up to the new start and puts the pen down there; before
                        // the first stroke, PrevPoint is still the empty Point.Zero, so nothing is
                        // lifted.
                        if (NewGesture)
                        {
                            NewGesture = false;
                            if (!PrevPoint.IsEmpty)
                            {
                                PointString(false, PrevPoint);
                            }
                            PointString(false, AdjustedPoint);
                            PointString(true, AdjustedPoint);
                        }
                        else if (((int)PrevPoint.X != AdjustedPoint.X) || ((int)PrevPoint.Y != AdjustedPoint.Y))
                        {
                            PointString(true, AdjustedPoint);
                        }
                        // Only real points are kept, so the next stroke still finds the last
                        // point of this one to lift the pen from.
                        PrevPoint = AdjustedPoint;
                    }
                }
                // Closes the last stroke with pen up.
                if (!PrevPoint.IsEmpty)
                {
                    PointString(false, PrevPoint);
                }
                Result.Points = SigPoints.ToString();
                OnOk(Result);
            }
        }
        public ICommand CancelButtonClick
        {
            get
            {
                return Commands[nameof(CancelButtonClick)];
            }
        }

        public void Execute_CancelButtonClick()
        {
            OnCancel?.Invoke();
        }
    }
}
