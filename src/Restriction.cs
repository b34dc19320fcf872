/*
 * Lists the term names allowed for one course, and MakeRestrictionFriendly rewrites the course ID
 * and those names in place into their positions in reference lists, stored as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CylaTia
{
    class Restriction
    {
        private string _courseId;
        private List<string> _listOfTerms;

        public Restriction(string inputId)
        {
            _courseId = inputId;
            _listOfTerms = new List<String>();
        }

        public string CourseId
        {
            get { return _courseId; }
            set { _courseId = value; }
        }

        public void AddTerm(string inputId)
        {
            _listOfTerms.Add(inputId);
            
        }

        public List<String> ListOfTerms()
        {
            return _listOfTerms;
        }

        public int NumberOfTerms()
        {
            return _listOfTerms.Count();
        }

        /// <summary>
        /// For example, a term name found at position 2 of refTermList becomes "2". Values with no
        /// match stay unchanged, and if several courses share the ID, the last matching index wins.
        /// </summary>
        public void MakeRestrictionFriendly(List<Course> refCourseList, List<Term> refTermList)
        {
            for (int i = 0; i < refCourseList.Count; i++)
            {
                if (_courseId == refCourseList[i].Id) _courseId = Convert.ToString(i);
            }

            for (int i = 0; i < _listOfTerms.Count; i++)
            {
                for (int j = 0; j < refTermList.Count; j++)
                {
                    if (refTermList[j].Name == _listOfTerms[i]) _listOfTerms[i] = Convert.ToString(j);
                }
            }
        }
        
    }
}
