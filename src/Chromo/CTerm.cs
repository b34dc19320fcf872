/*
 * Holds per-term counters that Matrix.UpdateSecondStepB reads, taking Students divided by the
 * matching Term.Capacity as the deposit share for each course placed in that term; every field is
 * a plain int, so copies share nothing.
 */
namespace CylaTia.Chromo
{
    class CTerm
        //used as an addition to the pheromone matrix for some strategies
    {
        private int _firstCourse;
        private int _lastCourse;
        private int _numberOfCourses;
        private int _numberOfStudents;

        public CTerm()
        {
            // A value of -1 marks a term with no first or last course yet, the same sentinel
            // CCourse uses for unset links, and both counts start at zero.
            _firstCourse = -1;
            _lastCourse = -1;
            _numberOfCourses = 0;
            _numberOfStudents = 0;
        }

        public CTerm(int inputFirst, int inputLast, int inputNumber, int inputStudents)
        {
            _firstCourse = inputFirst;
            _lastCourse = inputLast;
            _numberOfCourses = inputNumber;
            _numberOfStudents = inputStudents;
        }

        /// <summary>
        /// Reads each field through its property.
        /// </summary>
        public CTerm(CTerm inputCTerm)
        {
            _firstCourse = inputCTerm.First;
            _lastCourse = inputCTerm.Last;
            _numberOfCourses = inputCTerm.Count;
            _numberOfStudents = inputCTerm.Students;
        }


        //Properties
        public int First
        {
            get { return _firstCourse; }
            set { _firstCourse = value; }
        }

        public int Last
        {
            get { return _lastCourse; }
            set { _lastCourse = value; }
        }

        public int Count
        {
            get { return _numberOfCourses; }
            set { _numberOfCourses = value; }
        }

        public int Students
        {
            get { return _numberOfStudents; }
            set { _numberOfStudents = value; }
        }
    }
}
