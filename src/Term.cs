/*
 * Describes one term by date, capacity, numeric Id and Name. Restriction.MakeRestrictionFriendly
 * matches terms by Name, and Matrix.UpdateSecondStepB divides by Capacity, so a zero capacity
 * yields an infinite or NaN deposit.
 */
using System;

namespace CylaTia
{
    class Term
    {
        private DateTime _date;
        private int _capacity;
        private int _id;
        private string _name;

        public Term(DateTime inputDate, int inputCapacity, int inputId, string inputName)
        {
            _date = inputDate;
            _capacity = inputCapacity;
            _id = inputId;
            _name = inputName;
        }

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public int Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
