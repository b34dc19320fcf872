using System;
using System.Collections.Generic;
using System.Linq;
using CylaTia.Chromo;
using Xunit;

namespace CylaTia.Tests
{
    public class ChromosomeTests
    {
        // Course i is named by letter and takes the space-separated students of argument i.
        private static List<Course> Courses(params string[] studentsOfCourse)
        {
            List<Course> courses = studentsOfCourse.Select((students, i) =>
            {
                Course course = new Course(Convert.ToString((char) ('A' + i)), "Course");
                foreach (string s in students.Split(' ')) course.AddStudent(s);
                return course;
            }).ToList();
            foreach (Course c in courses) c.CountSharedStudents(courses);
            return courses;
        }

        private static List<Term> Terms(int capacity, params int[] ids)
        {
            return ids.Select((id, i) => new Term(new DateTime(2027, 1, 18).AddDays(id), capacity, id, "T" + i)).ToList();
        }

        // Places course c in term termOfCourse[c] and evaluates.
        private static Chromosome Place(List<Course> courses, List<Term> terms, List<Restriction> restrictions, params int[] termOfCourse)
        {
            Chromosome chromosome = new Chromosome(terms.Count, termOfCourse.Length);
            for (int c = 0; c < termOfCourse.Length; c++) chromosome.AddExam(termOfCourse[c], c, courses[c].NumberOfStudents());
            chromosome.Evaluate(courses, terms, restrictions);
            return chromosome;
        }

        [Fact]
        public void EvaluateWeighsSameDayFourNeighbouringDayOneAndCapacityExcess()
        {
            List<Course> courses = Courses("S1 S2 S3", "S1 S2");
            List<Term> terms = Terms(4, 1, 1, 2, 4);
            List<Restriction> none = new List<Restriction>();
            Assert.Equal(new long[] {0, 8, 0}, Enumerable.Range(0, 3).Select(Place(courses, terms, none, 0, 1).SingleEvaluation));
            Assert.Equal(new long[] {0, 2, 0}, Enumerable.Range(0, 3).Select(Place(courses, terms, none, 0, 2).SingleEvaluation));
            Assert.Equal(new long[] {0, 0, 0}, Enumerable.Range(0, 3).Select(Place(courses, terms, none, 0, 3).SingleEvaluation));
            Chromosome sameTerm = Place(courses, terms, none, 0, 0);
            Assert.Equal(new long[] {2, 0, 1}, Enumerable.Range(0, 3).Select(sameTerm.SingleEvaluation));
            Assert.Equal(100 * 2 + 50 * 1, sameTerm.SumEvaluation());
        }

        [Fact]
        public void EvaluateAndDeltaEvaluateCountARestrictionBreachOncePerExam()
        {
            List<Course> courses = Courses("S1", "S2", "S3");
            List<Term> terms = Terms(10, 1, 5);
            Restriction onlySecond = new Restriction("0");
            onlySecond.AddTerm("1");
            List<Restriction> restrictions = new List<Restriction> {onlySecond};
            Assert.Equal(100, Place(courses, terms, restrictions, 0).SingleEvaluation(0));
            Assert.Equal(100, Place(courses, terms, restrictions, 0, 0, 0).SingleEvaluation(0));
            Assert.Equal(0, Place(courses, terms, restrictions, 1, 0, 0).SingleEvaluation(0));
            // Adding B next to the breaching A charges nothing more for A.
            Chromosome delta = new Chromosome(2, 2);
            delta.AddExam(0, 0, 1);
            delta.Evaluate(courses, terms, restrictions);
            delta.AddExam(0, 1, 1);
            delta.AltDeltaEvaluate(courses, terms, 0, 1, new long[] {100, 0, 0}, restrictions);
            Assert.Equal(100, delta.SingleEvaluation(0));
        }

        [Fact]
        public void BuildPartialSolutionReachesTermsBeyondTheNumberOfCourses()
        {
            List<Course> courses = Courses("S1");
            List<Term> terms = Terms(10, 1, 3, 5, 7, 9, 11, 13, 15);
            Restriction onlyLast = new Restriction("0");
            onlyLast.AddTerm("7");
            Chromosome chromosome = new Chromosome(8, 1);
            chromosome.BuildPartialSolution(0, new Matrix(1, 8, 1.0), courses, terms, new List<Restriction> {onlyLast},
                new bool[1, 8], new int[1], 1, 1, false);
            Assert.Equal(7, chromosome.GetCourse(0).Term);
        }

        [Fact]
        public void TabuSearchKeepsTheStudentsOfTheCoursesItKeeps()
        {
            List<Course> courses = Courses("S1 S2", "S1 S2 S3", "S4", "S5 S6");
            List<Term> terms = Terms(100, 1, 3, 5, 7);
            List<Restriction> none = new List<Restriction>();
            // A and B clash in the first term, so the search moves one of them.
            Chromosome result = Place(courses, terms, none, 0, 0, 1, 2).TabuSearch(courses, terms, new int[4, 4], new int[4], 1, none, 2, 3);
            result.Evaluate(courses, terms, none);
            Assert.Equal(0, result.SingleEvaluation(0));
            for (int t = 0; t < terms.Count; t++)
            {
                int students = result.CCourses().Where(c => c.Term == t).Sum(c => courses[c.Index].NumberOfStudents());
                Assert.Equal(students, result.GetTerm(t).Students);
            }
        }

        [Fact]
        public void TabuSearchKeepsTheBestTimetableItFinds()
        {
            List<Course> courses = Courses("S1 S2 S3 S4 S5 S6 S7 S8 S9 S10");
            List<Term> terms = new[] {0, 10, 5}.Select((capacity, i) => new Term(new DateTime(2027, 1, 18).AddDays(2 * i), capacity, 2 * i, "T" + i)).ToList();
            List<Restriction> none = new List<Restriction>();
            // The first iteration moves A to the roomy second term; the second, with both used terms tabu, can only try the third.
            Chromosome result = Place(courses, terms, none, 0).TabuSearch(courses, terms, new int[1, 3], new int[1], 1, none, 2, 3);
            Assert.Equal(1, result.GetCourse(0).Term);
        }
    }
}
