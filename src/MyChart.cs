/*
 * Draws a line chart of a table of values onto a Graphics sized to a PictureBox. The constructor
 * fixes the table size, InputData copies values in, and DrawChart then reads them. Row 0 and
 * column 0 are skipped; each remaining row is an x position and each column a separate series. The
 * y scale comes from FindMax rounded up by RoundUp, and the two Convert helpers map values to
 * pixels.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace CylaTia {
    internal class MyChart {
        /// <summary>
        /// Series colours: point columns j and j+1 share a colour when j is even, since the index
        /// is (j/2) cycled over these eight.
        /// </summary>
        private readonly Color[] _defaultColors = {
                                                   Color.Green, Color.Blue, Color.Red, Color.Yellow,
                                                   Color.Magenta,
                                                   Color.Cyan, Color.Orange, Color.Brown
                                               };

        private PictureBox _drawOn;
        /// <summary>
        /// Indexed [row, column]; plotted cells must hold boxed doubles, because DrawChart unboxes
        /// them with a direct cast.
        /// </summary>
        private object[,] _values;
        private int _sizeX;
        private int _sizeY;

        public MyChart(PictureBox reference, int sizeX, int sizeY) {
            _drawOn = reference;
            _values = new object[sizeX,sizeY];
            _sizeX = sizeX;
            _sizeY = sizeY;
        }

        /// <summary>
        /// Copies only the sizeX by sizeY block; a smaller inputValues array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void InputData(object[,] inputValues) {
            for (var i = 0; i < _sizeX; i++) {
                for (var j = 0; j < _sizeY; j++) {
                    _values[i, j] = inputValues[i, j];
                }
            }
        }

        public void DrawChart(Graphics canvas) {
            var ySegments = 5;
            // The largest value rounded up to a multiple of 1000, at least 1000, so the five grid
            // steps are whole numbers.
            var yMax = RoundUp(FindMax(), ySegments);
            var pictureCover = new Rectangle(new Point(0, 0), _drawOn.Size);
            // Plot area starts 10% in from the left and spans 88% of width and height, leaving
            // room for labels at the left and bottom.
            var graphCover = new Rectangle(pictureCover.X + (int) (0.1*pictureCover.Width),
                                           pictureCover.Y, (int) (0.88*pictureCover.Width),
                                           (int) (0.88*pictureCover.Height));
            canvas.DrawRectangle(new Pen(Color.Black), graphCover);

            // Shifted down by one index because row 0 and column 0 are skipped.
            var points = new PointF[_sizeX - 1,_sizeY - 1];

            for (var i = 1; i < _sizeX; i++) {
                for (var j = 1; j < _sizeY; j++) {
                    points[i - 1, j - 1] = new PointF(ConvertToXPosition(i - 1, _sizeX - 2, graphCover),
                                                      ConvertToYPosition((double) _values[i, j], yMax, graphCover));
                }
                // Up to 20 rows every row gets a grid line and label; beyond that only rows
                // divisible by (sizeX-1)/20, e.g. 50 rows give a step of 2.
                var printIteration = false;
                if ((_sizeX - 1) <= 20)
                    printIteration = true;
                if ((_sizeX - 1 > 20) && (_sizeX - 1 < 100) && (i%((_sizeX - 1)/20) == 0))
                    printIteration = true;
                if ((_sizeX - 1 >= 100) && (_sizeX - 1 < 1000) && (i%((_sizeX - 1)/20) == 0))
                    printIteration = true;
                if ((_sizeX - 1 >= 1000) && (i%((_sizeX - 1)/20) == 0))
                    printIteration = true;
                if (printIteration) {
                    canvas.DrawLine(new Pen(new SolidBrush(Color.Black), 0.5f),
                                    new PointF(ConvertToXPosition(i - 1, _sizeX - 2, graphCover), 0),
                                    new PointF(ConvertToXPosition(i - 1, _sizeX - 2, graphCover), graphCover.Height));
                    StringFormat printFormat = new StringFormat();
                    printFormat.Alignment = StringAlignment.Center;
                    canvas.DrawString(Convert.ToString(i), new Font("Arial", 8, FontStyle.Italic),
                                      new SolidBrush(Color.Black),
                                      new PointF(ConvertToXPosition(i - 1, _sizeX - 2, graphCover),
                                                 graphCover.Height + 5), printFormat);
                }
            }
            // Six horizontal grid lines from 0 to yMax in fifths, labelled right-aligned against
            // the plot's left edge.
            for (var i = 0; i <= ySegments; i++) {
                canvas.DrawLine(new Pen(new SolidBrush(Color.Black), 0.5f),
                                new PointF(graphCover.X, ConvertToYPosition((yMax*i)/ySegments, yMax, graphCover)),
                                new PointF(graphCover.X + graphCover.Width,
                                           ConvertToYPosition((yMax*i)/ySegments, yMax, graphCover)));
                StringFormat printFormat = new StringFormat();
                printFormat.Alignment = StringAlignment.Far;
                canvas.DrawString(Convert.ToString((yMax*i)/ySegments), new Font("Arial", 8, FontStyle.Italic),
                                  new SolidBrush(Color.Black),
                                  new PointF(graphCover.X, ConvertToYPosition((yMax*i)/ySegments, yMax, graphCover)),
                                  printFormat);
            }

            // Joins consecutive points of each series; odd columns are 4 pixels wide and even ones
            // 2, so two columns sharing a colour differ in width.
            for (var i = 0; i < (_sizeX - 2); i++) {
                for (var j = 0; j < (_sizeY - 1); j++) {
                    if (j%2 == 0)
                        using (var pen = new Pen(_defaultColors[(j/2)%_defaultColors.Length], 2)) canvas.DrawLine(pen, points[i, j], points[i + 1, j]);
                    else
                        using (var pen = new Pen(_defaultColors[(j/2)%_defaultColors.Length], 4)) canvas.DrawLine(pen, points[i, j], points[i + 1, j]);
                }
            }
        }

        /// <summary>
        /// Starting at 0 means negative values never raise the result and an all-negative table
        /// gives 0, which RoundUp lifts to 1000.
        /// </summary>
        private double FindMax() {
            double result = 0;

            for (var i = 1; i < _sizeX; i++) {
                for (var j = 1; j < _sizeY; j++) {
                    if (Convert.ToDouble(_values[i, j]) > result) {
                        result = Convert.ToDouble(_values[i, j]);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Rounds up to the next thousand, at least 1000, then steps by 1000 until divisible by
        /// division; e.g. 2300 gives 3000.
        /// </summary>
        private double RoundUp(double maxValue, int division) {
            // With division 5, as DrawChart passes, any multiple of 1000 already divides evenly,
            // so the loop ends on its first pass.
            var isRounded = false;
            var result = Math.Max(Math.Ceiling(maxValue/1000), 1)*1000;
            do {
                if (result%division == 0) isRounded = true;
                else
                    result += 1000;
            } while (!isRounded);

            return result;
        }

        private float ConvertToXPosition(double value, double max, Rectangle rectangle) {
            return (float) (rectangle.X + ((rectangle.Width*value)/max));
        }

        /// <summary>
        /// Screen y grows downward, so max maps to the top and 0 to the bottom; e.g. height 88, max
        /// 1000, value 250 gives Y+66.
        /// </summary>
        private float ConvertToYPosition(double value, double max, Rectangle rectangle) {
            return (float) (rectangle.Y + ((rectangle.Height*(max - value))/max));
        }
    }
}
