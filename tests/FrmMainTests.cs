/*
 * Tests the main window's settings reading, problem loading and colony run by setting its controls
 * and calling its methods directly. Each test then checks the courses, terms, restrictions, best
 * timetable or chart data that the window keeps.
 */
using System;
using System.IO;
using System.Linq;
using CylaTia.Chromo;
using Xunit;

namespace CylaTia.Tests
{
    /// <summary>
    /// Reading the settings, loading a problem and running the colony in the window. Constructing
    /// it needs an X display (Xvfb where there is no screen).
    /// </summary>
    public class FrmMainTests
    {
        /// <summary>
        /// Holds a blank line among the terms and lists S1 twice for course A; the tests expect
        /// three terms and two students in A, so both are tolerated.
        /// </summary>
        private const string Problem =
            "[terms]\n1;Mon 8:00;2027-01-18 08:00;60\n1;Mon 12:00;2027-01-18 12:00;60\n\n2;Tue 8:00;2027-01-19 08:00;60\n" +
            "[students]\nS1;A;Course A\nS2;A;Course A\nS1;A;Course A\nS1;B;Course B\nS2;B;Course B\nS3;C;Course C\n" +
            "[restrictions]\nB;Tue 8:00\n[predefined]\nC;2027-01-18\n";

        /// <summary>
        /// Each call writes to a new temporary file, since LoadProblem takes a path.
        /// </summary>
        private static string WriteProblem(string text)
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllText(fileName, text);
            return fileName;
        }

        [Fact]
        public void ReadSettingsCarriesWhatTheUserTypedAndPicked()
        {
            using (FrmMain frm = new FrmMain())
            {
                frm.txtIterations.Text = "7";
                frm.cmbUpdateFormula.SelectedItem = "C";
                // Only iterations and formula are set; Rho and UpdateSubject are checked to keep
                // their defaults.
                Settings settings = frm.ReadSettings();
                Assert.Equal(7, settings.Iterations);
                Assert.Equal('C', settings.UpdateFormula);
                Assert.Equal(Settings.DEFrho, settings.Rho);
                Assert.Equal('G', settings.UpdateSubject);
            }
        }

        [Fact]
        public void LoadProblemReadsCoursesAndTurnsRestrictionsIntoTermPositions()
        {
            using (FrmMain frm = new FrmMain())
            {
                frm.LoadProblem(WriteProblem(Problem));
                Assert.Equal(new[] {"A", "B", "C"}, frm._courses.Select(c => c.Id));
                Assert.Equal(2, frm._courses[0].NumberOfStudents());
                Assert.Equal(2, frm._courses[0].NumberOfSharedStudents(1));
                Assert.Equal(3, frm._terms.Count);
                // Restrictions name courses and terms by position: B is course 1 and its Tuesday
                // term is term 2, while C's predefined day matches the two Monday terms, 0 and 1.
                Assert.Equal("1", frm._restrictions[0].CourseId);
                Assert.Equal(new[] {"2"}, frm._restrictions[0].ListOfTerms());
                Assert.Equal("2", frm._restrictions[1].CourseId);
                Assert.Equal(new[] {"0", "1"}, frm._restrictions[1].ListOfTerms());
            }
        }

        [Fact]
        public void LoadProblemThatFailsKeepsTheProblemBefore()
        {
            using (FrmMain frm = new FrmMain())
            {
                frm.LoadProblem(WriteProblem(Problem));
                // The dotted date and the line before any section header each throw
                // FormatException; the course count of 3 afterwards shows the earlier problem
                // survives.
                Assert.Throws<FormatException>(() => frm.LoadProblem(WriteProblem("[terms]\n1;Mon 8:00;18.1.2027;60\n")));
                Assert.Throws<FormatException>(() => frm.LoadProblem(WriteProblem("S1;A;Course A\n")));
                Assert.Equal(3, frm._courses.Count);
            }
        }

        [Fact]
        public void RunColonyPlacesEveryCourseOnceWithoutSameTermClash()
        {
            // A-B, B-C and A-D share students; four terms on days far apart leave clash-free timetables.
            const string tiny = "[terms]\n1;T1;2027-01-18;10\n3;T2;2027-01-20;10\n5;T3;2027-01-22;10\n7;T4;2027-01-24;10\n" +
                                "[students]\nS1;A;A\nS1;B;B\nS2;B;B\nS2;C;C\nS3;D;D\nS3;A;A\n";
            using (FrmMain frm = new FrmMain())
            {
                frm.LoadProblem(WriteProblem(tiny));
                frm.txtIterations.Text = "15";
                // Turns on local search and stagnation restarts so the run goes through them as
                // well.
                frm.chkLocalSearch.Checked = true;
                frm.chkStagnationRestart.Checked = true;
                Chromosome best = frm.RunColony(frm.ReadSettings());
                // Each of the four course indices must appear exactly once, and no course may be
                // left with term -1.
                Assert.Equal(new[] {0, 1, 2, 3}, best.ReturnCourses().OrderBy(c => c));
                Assert.DoesNotContain(-1, best.ReturnTerms());
                Assert.Equal(0, best.SingleEvaluation(0));
                // Rows 1 to 15 hold one iteration each; column 2 must never rise from one row to
                // the next.
                for (int i = 2; i <= 15; i++)
                    Assert.True((double) frm._chartData[i, 2] <= (double) frm._chartData[i - 1, 2]);
            }
        }
    }
}
