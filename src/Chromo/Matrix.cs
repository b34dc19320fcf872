using System;
using System.Collections.Generic;
using System.Linq;

namespace CylaTia.Chromo
{
    class Matrix
    {
        List<Row> _listOfRows;

        /// <summary>
        /// The first index picks a Row (one per course) and the second index picks the element
        /// within it (one per term), as the update steps use _listOfRows[c.Index] with element
        /// c.Term.
        /// </summary>
        public Matrix(int sizeR, int sizeC, double initialValue)
        {
            _listOfRows = new List<Row>();

            for (int i = 0; i < sizeR; i++)
            {
                _listOfRows.Add(new Row(sizeC, 0.0));
                for (int j = 0; j < sizeC; j++)
                {
                    _listOfRows[i].SetElement(j, initialValue);
                }  
            }
   
        }

        /// <summary>
        /// Returns the length of a row, that is the number of columns, taken from the first row. An
        /// empty matrix gives 0.
        /// </summary>
        public int SizeOfRows()
        {
            if (_listOfRows.Count > 0)
                return _listOfRows[0].Size();
            else
                return 0;
        }

        /// <summary>
        /// Returns the number of rows.
        /// </summary>
        public int SizeOfCollumns()
        {
            return _listOfRows.Count();
        }

        public Row ExtractRow(int rowIndex)
        {
            return _listOfRows[rowIndex];
        }

        public double GetElement(int idxR, int idxC)
        {
            return _listOfRows[idxR].GetElement(idxC);
        }

        //Not yet for real use
        public void AddMatrices(Matrix firstMatrix, Matrix secondMatrix, float firstCoef, float secondCoef)
        {
            for(int i = 0; i < this.SizeOfCollumns(); i++)
            {
                for(int j = 0; j < this.SizeOfRows(); j++)
                {
                    double temp = (firstCoef * firstMatrix._listOfRows[i].GetElement(j)) + (secondCoef * secondMatrix._listOfRows[i].GetElement(j));
                    _listOfRows[i].SetElement(j, temp);
                }
            }
        }



        //Updates the matrix pheromone level based on all possible strategies. 

        //QUESTION: in more general versions - if beta is greater than 1 then the order strategy will be always 'B'?
        //Since you can always order by course.
        public void UpdateUniversal(char HowStrategy, char WhoStrategy, double gama, bool includeLimits, Chromosome iterationBest, Chromosome globalBest, List<Term> ConfTerms, double rho, double tmin, double tmax)
        {
            //convert variables into "yes/no" var
            bool Ibest = false;

            // 'G' leaves only the global best updating. 'I' and 'B' start with the iteration best,
            // and 'B' then adds the global best too. 'H' and unknown letters keep the default of
            // false, so the global best updates.
            switch (WhoStrategy)
            {
                //Who updates the pheromone (Iteration best, Global best...)
                case 'I':
                    Ibest = true;
                    break;

                case 'G':
                    Ibest = false;
                    break;

                case 'B':
                    Ibest = true;
                    break;

                case 'P':  //PROBABILITY DISRIBUTION
                    // The iteration best is picked with probability gama * global/iteration
                    // evaluation. For example gama 0.65, global 80 and iteration 100 give 0.52. A
                    // value of 1 or more always picks it.
                    double probability = gama * ((double)globalBest.SumEvaluation() / iterationBest.SumEvaluation());
                    Random rand = new Random();
                    double draw = rand.NextDouble();
                    Ibest = false;  //Concidering best_so_far by default
                    if (draw < probability) Ibest = true;

                    break;

                case 'H':
                    break;

                default:
                    
                    break;
            }



            //convert variables into "yes/no" strings
            bool skipFirstStep;
            //Shall the skip be possible?
            skipFirstStep = false;
            switch (HowStrategy)
            {
                //Which strategy: A, B, C or D

                case 'A':
                    // The order matters for 'B': evaporation runs once, with the iteration-best
                    // deposit, and then skipFirstStep stops the global-best deposit from evaporating
                    // the matrix a second time.
                    if(Ibest)UpdatePheromoneStrategyA(skipFirstStep, iterationBest.CCourses(), rho, tmin, tmax, includeLimits);   //Update with Ibest
                    if (WhoStrategy == 'B')     //Updating the pheromone matrix with ibest and with gbest at the same time
                    {
                         Ibest = false;
                         skipFirstStep = true;
                    }
                    if(!Ibest)UpdatePheromoneStrategyA(skipFirstStep, globalBest.CCourses(), rho, tmin, tmax, includeLimits);   //Update with Gbest

                    break;

                case 'B':
                    if (Ibest) UpdatePheromoneStrategyB(skipFirstStep, iterationBest.CCourses(), iterationBest.CTerms(), ConfTerms, rho, tmin, tmax, includeLimits);
                    if (WhoStrategy == 'B')     //Updating the pheromone matrix with ibest and with gbest at the same time
                    {
                        Ibest = false;
                        skipFirstStep = true;
                    }
                    if (!Ibest) UpdatePheromoneStrategyB(skipFirstStep, globalBest.CCourses(), globalBest.CTerms(), ConfTerms, rho, tmin, tmax, includeLimits);

                    break;

                case 'C':
                    if (Ibest) UpdatePheromoneStrategyC(skipFirstStep, iterationBest.CCourses(), rho, tmin, tmax, iterationBest.SumEvaluation(), globalBest.SumEvaluation(), includeLimits);
                    if (WhoStrategy == 'B')     //Updating the pheromone matrix with ibest and with gbest at the same time
                    {
                        Ibest = false;
                        skipFirstStep = true;
                    }
                    // Both evaluations passed are the global best's, so the factor here is always
                    // 1.
                    if (!Ibest) UpdatePheromoneStrategyC(skipFirstStep, globalBest.CCourses(), rho, tmin, tmax, globalBest.SumEvaluation(), globalBest.SumEvaluation(), includeLimits);

                    break;

                case 'D':
                    if (Ibest) UpdatePheromoneStrategyD(skipFirstStep, iterationBest.CCourses(), rho, tmin, tmax, iterationBest.SumEvaluation(), globalBest.SumEvaluation(), includeLimits);
                    if (WhoStrategy == 'B')     //Updating the pheromone matrix with ibest and with gbest at the same time
                    {
                        Ibest = false;
                        skipFirstStep = true;
                    }
                    // Both evaluations passed are the global best's, so the factor here is always
                    // 1.
                    if (!Ibest) UpdatePheromoneStrategyD(skipFirstStep, globalBest.CCourses(), rho, tmin, tmax, globalBest.SumEvaluation(), globalBest.SumEvaluation(), includeLimits);


                    break;
            }
        }

        //Update in strategy A - orders by courses 
        public void UpdatePheromoneStrategyA(bool skipFirstStep, CCourse[] cCourses, double rho, double tmin, double tmax, bool includeLimits)
        {
            if(!skipFirstStep) UpdateFirstStep(rho, tmin, tmax, includeLimits);

            double factor = 1.0;
            UpdateSecondStepA(cCourses, tmin, tmax, factor, includeLimits);
        }

        //Update in strategy B - uses the share of the term capacity taken by its students
        public void UpdatePheromoneStrategyB(bool skipFirstStep, CCourse[] cCourses, CTerm[] cTerms, List<Term> ConfTerms, double rho, double tmin, double tmax, bool includeLimits)
        {
            if (!skipFirstStep) UpdateFirstStep(rho, tmin, tmax, includeLimits);

            // Each deposit is (1 - rho) * tmax times the term's share of capacity. For example rho
            // 0.4, tmax 2.5 and 30 students in a term of capacity 60 give 1.5 * 0.5 = 0.75.
            double selectionProbability = (1.0 - rho) * tmax;
            //QUESTION: Is it possible that fitness is 0? is it possible to divide by 0? Can fitness be negative?
            //Like in the example there is no fixed number of students but there are unfixed courses - so availability is negative?
            UpdateSecondStepB(cCourses, cTerms, ConfTerms, tmin, tmax, selectionProbability, includeLimits);
        }

        //Update in strategy C - uses the difference between this and the best evaluation
        public void UpdatePheromoneStrategyC(bool skipFirstStep, CCourse[] cCourses, double rho, double tmin, double tmax, long thisEvaluation, long bestEvaluation, bool includeLimits)
        {
            if (!skipFirstStep) UpdateFirstStep(rho, tmin, tmax, includeLimits);

            // A solution that equals the best gets 1. One that is 4 worse gets 1/5 = 0.2.
            double factor = 1.0 / (1.0 + thisEvaluation - bestEvaluation);
            UpdateSecondStepA(cCourses, tmin, tmax, factor, includeLimits);
        }

        //Update in strategy D - uses the best evaluation divided by this evaluation
        public void UpdatePheromoneStrategyD(bool skipFirstStep, CCourse[] cCourses, double rho, double tmin, double tmax, long thisEvaluation, long bestEvaluation, bool includeLimits)
        {         
            if (!skipFirstStep) UpdateFirstStep(rho, tmin, tmax, includeLimits);

            // A solution that equals the best gets 1. Best 80 against this 100 gives 0.8.
            double factor = (double)bestEvaluation / thisEvaluation;
            UpdateSecondStepA(cCourses, tmin, tmax, factor, includeLimits);
        }

        //First step is the same for all types of update
        private void UpdateFirstStep(double rho, double tmin, double tmax, bool includeLimits)
        {
            // Evaporation keeps a fraction 1 - rho of every cell. For example rho 0.4 turns 2.0
            // into 1.2 before the clamp is applied.
            for (int i = 0; i < SizeOfCollumns(); i++)
            {
                for (int j = 0; j < SizeOfRows(); j++)
                {
                    _listOfRows[i].MultiplyElement(j, (1.0 - rho));
                    if(includeLimits)
                    {
                        if (_listOfRows[i].GetElement(j) < tmin) _listOfRows[i].SetElement(j, tmin);
                        else if (_listOfRows[i].GetElement(j) > tmax) _listOfRows[i].SetElement(j, tmax);
                    }
                }
            }
        }

        private void UpdateSecondStepA(CCourse[] cCourses, double tmin, double tmax, double factor, bool includeLimits)
        {
            // Only the cells the solution used, (course row, term column), receive a deposit. Each
            // course adds to its own cell once.
            foreach (CCourse c in cCourses)
            {
                _listOfRows[c.Index].IncreaseElement(c.Term, factor);
                if (includeLimits)
                {
                    if (_listOfRows[c.Index].GetElement(c.Term) < tmin) _listOfRows[c.Index].SetElement(c.Term, tmin);
                    else if (_listOfRows[c.Index].GetElement(c.Term) > tmax) _listOfRows[c.Index].SetElement(c.Term, tmax);
                }
            }
        }

        private void UpdateSecondStepB(CCourse[] cCourses, CTerm[] cTerms, List<Term> ConfTerms, double tmin, double tmax, double factor, bool includeLimits)
        {
            foreach (CCourse c in cCourses)
            {
                // A term with Capacity 0 makes the division give Infinity or NaN.
                int cap = ConfTerms[c.Term].Capacity;
                int stu = cTerms[c.Term].Students;
                _listOfRows[c.Index].IncreaseElement(c.Term, ((factor * stu) / cap));
                if (includeLimits)
                {
                    if (_listOfRows[c.Index].GetElement(c.Term) < tmin) _listOfRows[c.Index].SetElement(c.Term, tmin);
                    else if (_listOfRows[c.Index].GetElement(c.Term) > tmax) _listOfRows[c.Index].SetElement(c.Term, tmax);
                }
            }
        }

    }
}
