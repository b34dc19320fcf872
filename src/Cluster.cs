using System;
using System.Collections.Generic;
using System.Linq;

namespace CylaTia
{
    class Cluster
    {
        //A cluster holds the IDs and the names of all the courses that are considered to belong to it.
        //The longer the cluster goes the larger the IDs tied to it.

        //_lastIndex property should be initated at the beginning of the program
        private static int _lastIndex = 0;

        private string _name;
        private List<string> _listOfCourses;
        private List<string> _listOfCourseNames;

        public Cluster()
        {
            _lastIndex++;
            _listOfCourses = new List<string>();
            _listOfCourseNames = new List<string>();
            _name = "CLUSTER_" + _lastIndex;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public void AddCourse(string inputId, string inputName)
        {
            // The two lists are filled together, so the same index gives a matching Id and name.
            _listOfCourses.Add(inputId);
            _listOfCourseNames.Add(inputName);
        }

        public string GetCourseId(int index)
        {
            return _listOfCourses[index];
        }

        public string GetCourseName(int index)
        {
            return _listOfCourseNames[index];
        }

        public int NumberOfCourses() //Number of members in cluster (mostly for testing)
        {
            return _listOfCourses.Count();
        }
    }
}
