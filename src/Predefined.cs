/*
 * Pairs a course ID string with a DateTime, both stored as given and settable with no checks.
 */
using System;

namespace CylaTia
{
    class Predefined
    {
        private string _courseId;
        private DateTime _specifiedDate;

        /// <summary>
        /// The date comes first, then the ID.
        /// </summary>
        public Predefined(DateTime inputDate, string inputId)
        {
            _specifiedDate = inputDate;
            _courseId = inputId;
        }

        public string CourseId
            {
            get { return _courseId; }
            set { _courseId = value; }
        }

        public DateTime SpecifiedDate
        {
            get { return _specifiedDate; }
            set { _specifiedDate = value; }
        }
    }
}
