/*
 * Keeps a course's enrolled student IDs and a list of shared-student counts, one per course of a
 * reference list, filled by CountSharedStudents or parsed by CopySharedStudents from a
 * '#'-separated string. Both methods append, so the list has to be filled once before
 * NumberOfSharedStudents or NumberOfConflicts read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CylaTia
{
    class Course
    {
        private string _id;
        private string _name;
        private List<String> _listOfStudents;
        private List<int> _sharedStudents;
       
        public Course(string inputId, string inputName)
        {
            _id = inputId;
            _name = inputName;
            _listOfStudents = new List<String>();
            _sharedStudents = new List<int>();
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public void AddStudent(string inputId)
        {
            _listOfStudents.Add(inputId);
        }

        public int NumberOfStudents()
        {
            return _listOfStudents.Count();
        }

        public bool FindStudent(string inputId)
        {
            foreach (string s in _listOfStudents)
            {
                if (s == inputId) return true;
            }
            return false;
        }

        public List<String> ListOfStudents { get { return _listOfStudents; } }



        /// <summary>
        /// Runs a linear search over the other course's students for each of this course's
        /// students. Duplicate IDs here count twice, and any course with the same Id as this one
        /// gets 0.
        /// </summary>
        public void CountSharedStudents(List<Course> referenceList)
        {
            int shared;
            foreach (Course c in referenceList)
            {
                if (c.Id == _id)
                {
                    _sharedStudents.Add(0); //Copmaring to itself
                    continue;
                }
                shared = 0;
                foreach(string s in _listOfStudents)
                {
                    if (c.FindStudent(s)) shared++;
                }
                _sharedStudents.Add(shared);
            }
        }

        /// <summary>
        /// For example, "3#0#5" adds 3, 0 and 5. Empty pieces are dropped, and a non-numeric piece
        /// makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public void CopySharedStudents(string counts)
        {
            string[] pieces;
            String[] separator = new String[1] { "#" };
            pieces = counts.Split(separator, StringSplitOptions.RemoveEmptyEntries);
            foreach (String s in pieces)
            {
                _sharedStudents.Add(Convert.ToInt32(s));
            }
        }

        public int NumberOfSharedStudents(int inputId)
        {
            return _sharedStudents[inputId];
        }

        /// <summary>
        /// Counts courses sharing at least one student, not students, so counts 3, 0 and 5 give 2.
        /// </summary>
        public int NumberOfConflicts()
        {
            int ans = 0;
            foreach(int i in _sharedStudents)
            {
                if (i > 0)
                {
                    ans++;
                }
            }
            return ans;
        }

    }
}
