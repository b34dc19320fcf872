/*
 * Checks one pheromone matrix update on a two-course, two-term timetable.
 */
using CylaTia.Chromo;
using Xunit;

namespace CylaTia.Tests
{
    public class MatrixTests
    {
        [Fact]
        public void UpdateUniversalEvaporatesDepositsOnTheBestsCellsAndClamps()
        {
            // Course 0 in term 0 and course 1 in term 1.
            Chromosome best = new Chromosome(2, 2);
            best.AddExam(0, 0, 1);
            best.AddExam(1, 1, 1);

            // Cells off the best timetable fall from 2.0 to 1.2, which is 2.0 × (1 − 0.4), and the
            // best's two cells end one higher, at 2.2.
            Matrix free = new Matrix(2, 2, 2.0);
            free.UpdateUniversal('A', 'G', 0.65, false, best, best, null, 0.4, 1.5, 2.0);
            Assert.Equal(1.2, free.GetElement(0, 1), 9);
            Assert.Equal(2.2, free.GetElement(0, 0), 9);
            Assert.Equal(2.2, free.GetElement(1, 1), 9);

            Matrix limited = new Matrix(2, 2, 2.0);
            // With the flag true, results are kept within 1.5 and 2.0, the last two arguments, so
            // 1.2 rises to 1.5 and 2.2 falls to 2.0.
            limited.UpdateUniversal('A', 'G', 0.65, true, best, best, null, 0.4, 1.5, 2.0);
            Assert.Equal(1.5, limited.GetElement(0, 1), 9);
            Assert.Equal(2.0, limited.GetElement(0, 0), 9);
        }
    }
}
