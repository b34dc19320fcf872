/*
 * Holds one student ID. CheckIfUnique scans referenceList and returns false at the first student
 * with an equal Id, or true when none matches, including for an empty list.
 */
using System.Collections.Generic;

namespace CylaTia
{
    class Student
    {
        private string _id;

        public Student(string inputId)
        {
            _id = inputId;
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool CheckIfUnique(List<Student> referenceList)
        {
            foreach (Student s in referenceList)
            {
                if (s.Id == _id) return false;
            }
            return true;
        }
    }
}
