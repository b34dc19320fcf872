using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CylaTia.Tests
{
    public class MyChartTests
    {
        [Fact]
        public void DrawChartPutsZeroValuesOnTheBottomLine()
        {
            // Three iterations of one series, every value 0 (a timetable without penalties).
            object[,] values = new object[4, 2];
            for (int i = 1; i < 4; i++) values[i, 1] = 0d;
            using (PictureBox picture = new PictureBox {Size = new Size(200, 100)})
            using (Bitmap bitmap = new Bitmap(200, 100))
            {
                MyChart chart = new MyChart(picture, 4, 2);
                chart.InputData(values);
                using (Graphics canvas = Graphics.FromImage(bitmap)) chart.DrawChart(canvas);
                // The plot area is 88 pixels high, so 0 lies on row 88.
                Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(100, 88).ToArgb());
            }
        }
    }
}
