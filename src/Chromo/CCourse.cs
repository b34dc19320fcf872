using System;
using System.Linq;

namespace CylaTia.Chromo
{
    /// <summary>
    /// Each course in a solution, holding its matrix row (Index), its term column (Term) and its
    /// neighbouring course indices. -1 marks unset.
    /// </summary>
    class CCourse
    {
        private int _index;
        private int _previous;//course index num
        private int _next;//course index num
        private int _term; //column index (actual cell)

        public CCourse()
        {
            _previous = -1;
            _next = -1;
            _term = -1;
            _index = -1;
        }

        /// <summary>
        /// The argument order is term first and then course, which is the reverse of the property
        /// order.
        /// </summary>
        public CCourse(int inputTerm, int inputCourse)
        {
            _previous = -1;
            _next = -1;
            _term = inputTerm;
            _index = inputCourse;
        }

        public CCourse(int inputPrevious, int inputNext, int inputTerm, int inputIndex)
        {
            _previous = inputPrevious;
            _next = inputNext;
            _term = inputTerm;
            _index = inputIndex;
        }

        public CCourse(CCourse inputCCourse)
        {
            _previous = inputCCourse.Previous;
            _next = inputCCourse.Next;
            _term = inputCCourse.Term;
            _index = inputCCourse.Index;
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public int Previous
        {
            get { return _previous; }
            set { _previous = value; }
        }

        public int Next
        {
            get { return _next; }
            set { _next = value; }
        }

        public int Term
        {
            get { return _term; }
            set { _term = value; }
        }
        public void Paste(int inputPrevious, int inputNext, int inputTerm, int inputIndex)
        {
            _previous = inputPrevious;
            _next = inputNext;
            _term = inputTerm;
            _index = inputIndex;
        }
        //The number of ACO attributes to be kept for a ACO data element improved from 2 (for Course) to 4 (for CCourse). 
        //This means that we do not need to link our ACO data elements to our general elements anymore, since we gathered all the needed for ACO info there. 
    }
}
