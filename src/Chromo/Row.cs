/*
 * Wraps a fixed-length double array as one row of the Matrix pheromone table: Matrix evaporates
 * entries with MultiplyElement and deposits with IncreaseElement, while clamping to tMin and tMax
 * is done in Matrix, not here.
 */
namespace CylaTia.Chromo
{
    class Row
    {
        private double[] _rowValues;

        /// <summary>
        /// The length is fixed here, and any index outside 0 to size - 1 in later calls throws
        /// IndexOutOfRangeException.
        /// </summary>
        public Row(int size, double initialValue)
        {
            _rowValues = new double[size];
            for (int i = 0; i < Size(); i++)
            {
                _rowValues[i] = initialValue;
            }
        }

        public int Size()
        {
            return _rowValues.Length;
        }

        public double GetElement(int idx)
        {
            return _rowValues[idx];
        }

        public void SetElement(int idx, double value)
        {
            _rowValues[idx] = value;
        }

        public void IncreaseElement(int idx, double value)
        {
            _rowValues[idx] += value;
        }
        public void MultiplyElement(int idx, double value)
        {
            _rowValues[idx] *= value;
        }

        public double Sum()
        {
            double sum = 0;
            for (int i = 0; i < Size(); i++)
            {
                sum = sum + _rowValues[i];
            }
            return sum;
        }
    }
}
