using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CylaTia.Chromo;

namespace CylaTia
{
    /// <summary>
    /// The main window: loads a problem, holds the colony's settings, runs the colony and shows
    /// the best timetable with a chart of the iteration-best and global-best evaluations.
    /// </summary>
    public partial class FrmMain : Form
    {
        // Local search: courses changed per tabu iteration (at most the number of courses),
        // tabu iterations and tabu tenure.
        private const int TabuChangeCourses = 3;
        private const int TabuIterations = 10;
        private const int TabuCycle = 3;
        // Iterations in a row without a lower global best before a stagnation restart.
        private const int StagnationLimit = 10;

        // The loaded problem; internal for the tests.
        internal List<Course> _courses = new List<Course>();
        internal List<Term> _terms = new List<Term>();
        internal List<Restriction> _restrictions = new List<Restriction>();
        // Row i holds the iteration-best and global-best evaluation of iteration i in columns 1
        // and 2; MyChart skips row 0 and column 0.
        internal object[,] _chartData;
        private MyChart _chart;

        public FrmMain()
        {
            InitializeComponent();
            Settings defaults = new Settings(Settings.DEFalpha, Settings.DEFbeta, Settings.DEFgama, Settings.DEFrho,
                Settings.DEFnumberOfAnts, Settings.DEFtMin, Settings.DEFtMax, Settings.DEFiterations,
                Settings.DEFrestrictions, Settings.DEFpheromoneLimit, Settings.DEFlocalSearch, Settings.DEFstagnationRestart);
            txtAlpha.Text = Convert.ToString(defaults.Alpha);
            txtBeta.Text = Convert.ToString(defaults.Beta);
            txtGama.Text = Convert.ToString(defaults.Gama);
            txtRho.Text = Convert.ToString(defaults.Rho);
            txtNumberOfAnts.Text = Convert.ToString(defaults.NumberOfAnts);
            txtTMin.Text = Convert.ToString(defaults.TMin);
            txtTMax.Text = Convert.ToString(defaults.TMax);
            txtIterations.Text = Convert.ToString(defaults.Iterations);
            chkRestrictions.Checked = defaults.Restrictions;
            chkPheromoneLimit.Checked = defaults.PheromoneLimit;
            chkLocalSearch.Checked = defaults.LocalSearch;
            chkStagnationRestart.Checked = defaults.StagnationRestart;
            cmbUpdateFormula.SelectedItem = Convert.ToString(defaults.UpdateFormula);
            cmbUpdateSubject.SelectedItem = Convert.ToString(defaults.UpdateSubject);
        }

        /// <summary>
        /// Builds the settings of a run from the controls. A value that is not a number throws
        /// FormatException.
        /// </summary>
        internal Settings ReadSettings()
        {
            Settings settings = new Settings(Convert.ToDouble(txtAlpha.Text), Convert.ToDouble(txtBeta.Text),
                Convert.ToDouble(txtGama.Text), Convert.ToDouble(txtRho.Text), Convert.ToInt32(txtNumberOfAnts.Text),
                Convert.ToDouble(txtTMin.Text), Convert.ToDouble(txtTMax.Text), Convert.ToInt32(txtIterations.Text),
                chkRestrictions.Checked, chkPheromoneLimit.Checked, chkLocalSearch.Checked, chkStagnationRestart.Checked);
            settings.UpdateFormula = Convert.ToChar(cmbUpdateFormula.SelectedItem);
            settings.UpdateSubject = Convert.ToChar(cmbUpdateSubject.SelectedItem);
            return settings;
        }

        /// <summary>
        /// Reads a problem file of [terms], [students], [restrictions] and [predefined] sections
        /// whose fields are separated by ';'. The window keeps its old problem if reading fails.
        /// </summary>
        internal void LoadProblem(string fileName)
        {
            List<Course> courses = new List<Course>();
            List<Student> students = new List<Student>();
            List<Term> terms = new List<Term>();
            List<Restriction> restrictions = new List<Restriction>();
            List<Predefined> predefined = new List<Predefined>();
            string section = "";
            int lineNumber = 0;
            foreach (string line in File.ReadAllLines(fileName))
            {
                lineNumber++;
                string text = line.Trim();
                if (text.Length == 0) continue;
                if (text.StartsWith("["))
                {
                    section = text;
                    continue;
                }
                string[] fields = text.Split(';');
                switch (section)
                {
                    case "[terms]": //id;name;date;capacity
                        terms.Add(new Term(ReadDate(fields[2]), Convert.ToInt32(fields[3]), Convert.ToInt32(fields[0]), fields[1]));
                        break;

                    case "[students]": //student id;course id;course name
                        Course course = courses.Find(c => c.Id == fields[1]);
                        if (course == null)
                        {
                            course = new Course(fields[1], fields[2]);
                            courses.Add(course);
                        }
                        if (!course.FindStudent(fields[0])) course.AddStudent(fields[0]);
                        Student student = new Student(fields[0]);
                        if (student.CheckIfUnique(students)) students.Add(student);
                        break;

                    case "[restrictions]": //course id;term name;term name;...
                        Restriction restriction = new Restriction(fields[0]);
                        for (int i = 1; i < fields.Length; i++) restriction.AddTerm(fields[i]);
                        restrictions.Add(restriction);
                        break;

                    case "[predefined]": //course id;date
                        predefined.Add(new Predefined(ReadDate(fields[1]), fields[0]));
                        break;

                    default:
                        throw new FormatException("Line " + lineNumber + " is outside [terms], [students], [restrictions] and [predefined]: " + text);
                }
            }

            // A predefined course may only take the terms on its date.
            foreach (Predefined p in predefined)
            {
                Restriction restriction = new Restriction(p.CourseId);
                foreach (Term t in terms)
                {
                    if (t.Date.Date == p.SpecifiedDate.Date) restriction.AddTerm(t.Name);
                }
                restrictions.Add(restriction);
            }
            foreach (Course c in courses) c.CountSharedStudents(courses);
            foreach (Restriction r in restrictions) r.MakeRestrictionFriendly(courses, terms);

            _courses = courses;
            _terms = terms;
            _restrictions = restrictions;
            lblProblem.Text = Path.GetFileName(fileName) + ": " + courses.Count + " courses, " + students.Count + " students, "
                + terms.Count + " terms, " + restrictions.Count + " restrictions";
            btnRun.Enabled = true;
        }

        private static DateTime ReadDate(string text)
        {
            return DateTime.ParseExact(text, new[] {"yyyy-MM-dd HH:mm", "yyyy-MM-dd"}, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        /// <summary>
        /// Runs the ant colony on the loaded problem, fills _chartData and returns the global best.
        /// </summary>
        internal Chromosome RunColony(Settings settings)
        {
            int numberOfCourses = _courses.Count;
            int numberOfTerms = _terms.Count;
            Matrix matrix = new Matrix(numberOfCourses, numberOfTerms, settings.TMax);
            Chromosome globalBest = null;
            int stagnation = 0;
            _chartData = new object[settings.Iterations + 1, 3];
            for (int iteration = 1; iteration <= settings.Iterations; iteration++)
            {
                Chromosome iterationBest = null;
                for (int ant = 0; ant < settings.NumberOfAnts; ant++)
                {
                    Chromosome chromosome = new Chromosome(numberOfTerms, numberOfCourses);
                    bool[,] usedSlots = new bool[numberOfCourses, numberOfTerms];
                    int[] sumUsedSlots = new int[numberOfCourses];
                    bool[] placed = new bool[numberOfCourses];
                    for (int step = 0; step < numberOfCourses; step++)
                    {
                        int course = NextCourse(placed, sumUsedSlots);
                        placed[course] = true;
                        chromosome.BuildPartialSolution(course, matrix, _courses, _terms, _restrictions, usedSlots, sumUsedSlots,
                            settings.Alpha, settings.Beta, settings.Restrictions);
                    }
                    chromosome.Evaluate(_courses, _terms, _restrictions);
                    if (iterationBest == null || chromosome.SumEvaluation() < iterationBest.SumEvaluation())
                        iterationBest = chromosome;
                }

                if (settings.LocalSearch)
                {
                    // TabuSearch returns a copy whose stored evaluation may lack the restriction penalties.
                    iterationBest = iterationBest.TabuSearch(_courses, _terms, new int[numberOfCourses, numberOfTerms], new int[numberOfCourses],
                        Math.Min(TabuChangeCourses, numberOfCourses), _restrictions, TabuIterations, TabuCycle);
                    iterationBest.Evaluate(_courses, _terms, _restrictions);
                }

                stagnation++;
                if (globalBest == null || iterationBest.SumEvaluation() < globalBest.SumEvaluation())
                {
                    globalBest = new Chromosome(iterationBest);
                    globalBest.Evaluate(_courses, _terms, _restrictions);
                    stagnation = 0;
                }

                matrix.UpdateUniversal(settings.UpdateFormula, settings.UpdateSubject, settings.Gama, settings.PheromoneLimit,
                    iterationBest, globalBest, _terms, settings.Rho, settings.TMin, settings.TMax);
                if (settings.StagnationRestart && stagnation == StagnationLimit)
                {
                    matrix = new Matrix(numberOfCourses, numberOfTerms, settings.TMax);
                    stagnation = 0;
                }

                _chartData[iteration, 1] = (double) iterationBest.SumEvaluation();
                _chartData[iteration, 2] = (double) globalBest.SumEvaluation();
            }
            return globalBest;
        }

        /// <summary>
        /// Order strategy 'E', the combined approach: the unplaced course with the most used slots,
        /// ties to the most conflicts, then to list order.
        /// </summary>
        private int NextCourse(bool[] placed, int[] sumUsedSlots)
        {
            int next = -1;
            for (int c = 0; c < _courses.Count; c++)
            {
                if (placed[c]) continue;
                if (next == -1 || sumUsedSlots[c] > sumUsedSlots[next]
                    || (sumUsedSlots[c] == sumUsedSlots[next] && _courses[c].NumberOfConflicts() > _courses[next].NumberOfConflicts()))
                    next = c;
            }
            return next;
        }

        private void ShowResult(Chromosome best)
        {
            StringBuilder result = new StringBuilder();
            for (int t = 0; t < _terms.Count; t++)
            {
                result.AppendLine(_terms[t].Name + "  " + _terms[t].Date.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture)
                    + "  students " + best.GetTerm(t).Students + " / " + _terms[t].Capacity);
                foreach (CCourse c in best.CCourses())
                {
                    if (c.Term == t) result.AppendLine("    " + _courses[c.Index].Id + "  " + _courses[c.Index].Name);
                }
            }
            result.AppendLine();
            result.AppendLine("Same-term clashes and restriction breaches: " + best.SingleEvaluation(0));
            result.AppendLine("Clashes on the same or neighbouring days: " + best.SingleEvaluation(1));
            result.AppendLine("Students over capacity: " + best.SingleEvaluation(2));
            result.AppendLine("Total: " + best.SumEvaluation());
            txtResult.Text = result.ToString();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (dlgOpen.ShowDialog() != DialogResult.OK) return;
            try
            {
                LoadProblem(dlgOpen.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CylaTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            Settings settings;
            try
            {
                settings = ReadSettings();
            }
            catch (FormatException ex)
            {
                MessageBox.Show(ex.Message, "CylaTia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Chromosome best = RunColony(settings);
            ShowResult(best);
            _chart = new MyChart(picChart, settings.Iterations + 1, 3);
            _chart.InputData(_chartData);
            picChart.Invalidate();
        }

        private void picChart_Paint(object sender, PaintEventArgs e)
        {
            if (_chart != null) _chart.DrawChart(e.Graphics);
        }
    }
}
