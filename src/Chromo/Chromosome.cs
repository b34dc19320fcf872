/*
 * Holds one exam timetable as linked lists: each term records its first and last exam node, and
 * each node links to its neighbours in the same term and stores its term slot and course index.
 * AddExam appends nodes in the order exams are placed, and the scoring routines call ConnectEdges
 * first to close each term's list into a ring. They then walk the rings to build three totals:
 * same-term shared students, weighted shared students between terms whose Ids differ by at most
 * one, and seats over term capacity. Evaluate and AltDeltaEvaluate also add restriction penalties.
 * BuildPartialSolution places an exam by pheromone-weighted roulette, BuildPartialTabuSolutionAlt
 * places one greedily under a tabu table, and TabuSearch repeatedly pulls out costly and random
 * exams and reinserts them, keeping a rebuilt schedule only when its weighted score drops.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CylaTia.Chromo
{
    internal class Chromosome
    {
        #region ATTRIBUTES:
        /// <summary>
        /// Node pool with one entry per exam, filled in order by AddExam; a node's Next and
        /// Previous are positions in this array, and -1 means no link.
        /// </summary>
        private CCourse[] _cCourses;
        /// <summary>
        /// One entry per term slot; First and Last are node positions in _cCourses, and First == -1
        /// marks a term with no exams yet.
        /// </summary>
        private CTerm[] _cTerms;
        /// <summary>
        /// Count of nodes already filled, which is also the position of the next free node; AddExam
        /// needs it to stay below NumberOfCourses.
        /// </summary>
        private int _currentCourse;
        /// <summary>
        /// Score parts: [0] same-term shared students plus 100 per broken restriction, [1] weighted
        /// shared students of nearby terms, [2] students over capacity. The copy constructor does
        /// not carry it over, so a copy starts with zeros.
        /// </summary>
        private long[] _evaluation = new long[3];

        /// <summary>
        /// Distance weight indexed by the difference of term Ids: two terms with equal Ids weigh 4
        /// per shared student, terms one apart weigh 1; larger gaps are skipped before indexing.
        /// </summary>
        private static int[] _factor = new int[2] {4, 1};
        /// <summary>
        /// Weights for SumEvaluation and for the per-course blame in EvaluateAndLocate; for scores
        /// {2, 7, 10} the sum is 100*2 + 1*7 + 50*10 = 707.
        /// </summary>
        private static int[] _koefs = new int[3] {100, 1, 50};
        // One generator for all calls, as new ones made within the same clock tick repeat.
        private static Random _random = new Random();
        #endregion

        #region CONSTRUCTORS:
        public Chromosome(int numberOfTerms, int numberOfCourses) //kreira novomazivo solucijo z numberOfTerms casovnimi terminemi
        {
            _currentCourse = 0;
            _cTerms = new CTerm[numberOfTerms];
            for (int iT = 0; iT < numberOfTerms; iT++)
            {
                _cTerms[iT] = new CTerm();
            }
            _cCourses = new CCourse[numberOfCourses];
            for (int iC = 0; iC < numberOfCourses; iC++)
            {
                _cCourses[iC] = new CCourse();
            }
        }
        //konstruktjor replikacije od nekega starsa
        public Chromosome(Chromosome inputChromosome)
        {
            // Builds new CTerm and CCourse objects from the source's, so later AddExam calls on
            // the copy leave the source's arrays alone; _evaluation is left at zeros and must be
            // recomputed.
            _currentCourse = inputChromosome.CurrentCourses();
            _cTerms = new CTerm[inputChromosome.NumberOfTerms];
            for (int iT = 0; iT < inputChromosome.NumberOfTerms; iT++)
            {
                _cTerms[iT] = new CTerm(inputChromosome.GetTerm(iT));
            }
            _cCourses = new CCourse[inputChromosome.NumberOfCourses];
            for (int iC = 0; iC < inputChromosome.NumberOfCourses; iC++)
            {
                _cCourses[iC] = new CCourse(inputChromosome.GetCourse(iC));
               
            }
        }
        #endregion

        #region ACCESORS
        public int NumberOfCourses
        {
            get { return _cCourses.Length; }
        }
        public int NumberOfTerms
        {
            get { return _cTerms.Length; }
        }
        public int CurrentCourses()
        {
            return _currentCourse;
        }
        public CTerm GetTerm(int index)
        {
            return _cTerms[index];
        }
        public CCourse GetCourse(int index)
        {
            return _cCourses[index];
        }

        /// <summary>
        /// Returns the live node array, so changes made by callers alter this chromosome.
        /// </summary>
        public CCourse[] CCourses()
        {
            return _cCourses;
        }
        public CTerm[] CTerms()
        {
            return _cTerms;
        }

        /// <summary>
        /// Leaves one-element arrays with null entries, so NumberOfTerms and NumberOfCourses report
        /// 1 afterwards and element accessors return null.
        /// </summary>
        public void Dispose()
        {
            _currentCourse = 0;
            _cTerms = new CTerm[1];
            _cCourses = new CCourse[1];
        }//end of dispose

        /// <summary>
        /// One entry per node in placement order, not in course-index order, and nodes not yet
        /// filled by AddExam are included as well.
        /// </summary>
        public List<int> ReturnTerms()
        {
            List<int> terms = new List<int>();
            foreach (CCourse e in _cCourses)
            {
                terms.Add(e.Term);
            }
            return terms;
        }
        public List<int> ReturnCourses()
        {
            List<int> courses = new List<int>();
            foreach (CCourse e in _cCourses)
            {
                courses.Add(e.Index);
            }
            return courses;
        }

        public long SingleEvaluation(int index)
        {
            return _evaluation[index];
        }
        /// <summary>
        /// Weighted total that every comparison uses; lower is better.
        /// </summary>
        public long SumEvaluation()
        {
            return _koefs[0]*_evaluation[0] + _koefs[1]*_evaluation[1] + _koefs[2]*_evaluation[2];
        }
        #endregion
        #region EVALUATION
        /// <summary>
        /// Closes each non-empty term's list into a ring so that do-while walks stop when they
        /// return to First. The link is only written where Last has no successor, which is the
        /// state AddExam leaves it in; a ring already closed is left alone.
        /// </summary>
        public void ConnectEdges() //povezava zadnjega izpita v terminu s prvim
        {
            for (int iT = 0; iT < _cTerms.Length; iT++)
            {
                int first = _cTerms[iT].First;
                int last = _cTerms[iT].Last;
                if (first == -1)
                {
                    continue;
                }
                // A term with one exam gets First == Last, so that node becomes its own successor
                // and predecessor.
                if (_cCourses[last].Next == -1)
                {
                    _cCourses[last].Next = first;
                    _cCourses[first].Previous = last;
                }
            }
        }

        /// <summary>
        /// Scores this chromosome as oldEvaluation plus only the costs the exam for newCourse
        /// brings. It assumes that exam was just appended by AddExam to newTerm, so it is that
        /// term's Last node, and that oldEvaluation is the score taken before that call.
        /// </summary>
        public void AltDeltaEvaluate(List<Course> ConfCourses, List<Term> ConfTerms, int newTerm, int newCourse, long[] oldEvaluation, List<Restriction> listOfRestrictions)
        // glede na stare ukaze in stare izpite, v spremenjenem terminu in predmetu doda evalvacijo z novim izpitom in novim izpitnim rokom
        {
            _evaluation[0] = oldEvaluation[0];
            _evaluation[1] = oldEvaluation[1];
            _evaluation[2] = oldEvaluation[2];

            // Needed because AddExam left the new node without a successor; without the ring the
            // walk below would index position -1.
            ConnectEdges();
            int iT = newTerm;
            int noStudentsInTerm = 0;

            int firstCourseInTerm = _cTerms[iT].First;
            int currentCourse = firstCourseInTerm;
            CCourse coursePointer;
            do //sprehod skozi cel term, preverjanje dragih terminov in prestevenje studentov
            {
                coursePointer = _cCourses[currentCourse];
                noStudentsInTerm += ConfCourses[coursePointer.Index].NumberOfStudents(); // st studentov v terminu narase za tistega, kise nahaja v tem terminu 
              

                // The walk includes the new node itself, so the pair of newCourse with itself is
                // added too.
                _evaluation[0] += ConfCourses[coursePointer.Index].NumberOfSharedStudents(newCourse); //ovrednost je opravljena z kontrolo vseh vrstic v matriki

                //check restrictions; those of the exams already here are in oldEvaluation
                foreach (Restriction r in listOfRestrictions)
                {
                    // Only the new exam's node is checked; Convert.ToInt16 throws on a CourseId
                    // that is not numeric.
                    if (coursePointer.Index == newCourse && Convert.ToInt16(r.CourseId) == coursePointer.Index)
                    {
                        // The allowed list holds term slots as decimal strings, compared with this
                        // node's slot index.
                        if (!r.ListOfTerms().Contains(Convert.ToString(coursePointer.Term)))
                        _evaluation[0] += 100;
                    }
                }

                currentCourse = coursePointer.Next;
            } while (currentCourse != firstCourseInTerm);

            // The new exam is the term's Last node, so taking its students off the walk total
            // leaves the term's load before the placement.
            int newNoOfStudents = ConfCourses[_cCourses[_cTerms[iT].Last].Index].NumberOfStudents();
            noStudentsInTerm -= newNoOfStudents;
          
            // If the term was already over capacity, all new students count as overflow; otherwise
            // only the part above it does. With capacity 100, a load of 90 and 30 new students
            // adds 20; with a load of 110 it adds 30.
            if (noStudentsInTerm > ConfTerms[iT].Capacity)
            {
                _evaluation[2] += newNoOfStudents; 
            }
            else
            {
                if (noStudentsInTerm + newNoOfStudents > ConfTerms[iT].Capacity)
                {
                    _evaluation[2] += noStudentsInTerm + newNoOfStudents - ConfTerms[iT].Capacity;
                }
            }

            #region TERMINSKA ETAPA //
            for (iT = 0; iT < _cTerms.Length; iT++)
            {
                if (iT == newTerm) //termin v katerem je operacija
                {
                    continue;
                }
                if (_cTerms[iT].Count == 0) //termin se ni dodal in operacija ni relevantna
                {
                    continue;
                }
                // Only the new exam is paired with each exam in a nearby term; pairs between older
                // exams are already in oldEvaluation.
                int dist = Math.Abs(ConfTerms[newTerm].Id - ConfTerms[iT].Id);
                if (dist > 1)
                {
                    continue;
                }
                int firstCourseInTerm2 = _cTerms[iT].First;
                int currentCourse2 = firstCourseInTerm2;
                CCourse coursePointer2;
                do //sprehod skozi novi termin in sereje van vse ostalie termine za k-to matriko
                {
                    coursePointer2 = _cCourses[currentCourse2];
                    _evaluation[1] += _factor[dist]*
                    ConfCourses[newCourse].NumberOfSharedStudents(coursePointer2.Index);
                    currentCourse2 = _cCourses[currentCourse2].Next;
                } while (currentCourse2 != firstCourseInTerm2);
            }
            #endregion
        }

        /// <summary>
        /// Recomputes all three score parts from scratch for every non-empty term.
        /// </summary>
        public void Evaluate(List<Course> ConfCourses, List<Term> ConfTerms, List<Restriction> listOfRestrictions)
        {
            _evaluation[0] = 0; //izracun ovrednosti prekrivanji
            _evaluation[1] = 0; //izracun ovrednosti distance
            _evaluation[2] = 0; //izracun ovrednosti neskladnosti
            ConnectEdges(); //povezava xy yx
            for (int iT = 0; iT < _cTerms.Length; iT++)
            {
                if (_cTerms[iT].Count == 0)
                {
                    continue;
                }
                int noStudentsInTerm = 0;
                int firstCourseInTerm = _cTerms[iT].First;
                int currentCourse = firstCourseInTerm;
                do //sprehod skozi cel term
                {
                    CCourse coursePointer = _cCourses[currentCourse];
                    noStudentsInTerm += ConfCourses[coursePointer.Index].NumberOfStudents();

                    int nextCourse = coursePointer.Next;
                    // Walking from this node's successor up to the term's first node visits only
                    // nodes placed later, so each unordered pair in a term is counted once. For
                    // nodes A, B, C this gives A-B, A-C and B-C.
                    while (nextCourse != firstCourseInTerm)
                    {
                        //evalvacija prekrivanja znotraj termina
                        CCourse nextCoursePointer = _cCourses[nextCourse];
                        if (coursePointer != nextCoursePointer)
                        {
                            _evaluation[0] += ConfCourses[coursePointer.Index].NumberOfSharedStudents(nextCoursePointer.Index);
                        }
                        nextCourse = nextCoursePointer.Next;
                    }

                    //check restrictions
                    foreach (Restriction r in listOfRestrictions)
                    {
                        // Every exam is checked here against each restriction naming its course; a
                        // restriction matching several nodes adds 100 per violation.
                        if (Convert.ToInt16(r.CourseId) == coursePointer.Index)
                        {
                            if (!r.ListOfTerms().Contains(Convert.ToString(coursePointer.Term)))
                            _evaluation[0] += 100;
                        }
                    }

                    //evalvacija distance
                    for (int after = iT + 1; after < _cTerms.Length; after++)
                    {
                        if (after == iT)
                        {
                            continue;
                        }
                        if (_cTerms[after].Count == 0) //termin se ni dodal in operacija ni relevantna
                        {
                            continue;
                        }
                        // Only later terms are paired, so each pair of nearby terms is counted
                        // once, from the earlier term's side.
                        int dist = Math.Abs(ConfTerms[iT].Id - ConfTerms[after].Id);
                        if (dist > 1)
                        {
                            continue;
                        }
                        int firstCourseInTerm2 = _cTerms[after].First;
                        int currentCourse2 = firstCourseInTerm2;
                        CCourse coursePointer2;
                        do //sprehod skozi novi termin in sereje van vse ostalie termine za k-to matriko
                        {
                            coursePointer2 = _cCourses[currentCourse2];
                            _evaluation[1] += _factor[dist]*ConfCourses[coursePointer.Index].NumberOfSharedStudents(coursePointer2.Index);
                            currentCourse2 = _cCourses[currentCourse2].Next;
                        } while (currentCourse2 != firstCourseInTerm2);
                    }
                    currentCourse = coursePointer.Next;
                } while (currentCourse != firstCourseInTerm);

                // Only the excess over capacity is added; a term at or under capacity adds
                // nothing.
                if (noStudentsInTerm > ConfTerms[iT].Capacity)
                {
                    _evaluation[2] += noStudentsInTerm - ConfTerms[iT].Capacity;
                }
                //end of currnt term
            }//end of all terms
        }

        /// <summary>
        /// Repeats Evaluate's overlap, distance and capacity totals without restriction penalties,
        /// and also returns a blame per course index. Each cost is charged in full to both courses
        /// of the pair, weighted by _koefs. Capacity excess is summed but not charged to any
        /// course.
        /// </summary>
        public List<long> EvaluateAndLocate(List<Course> ConfCourses, List<Term> ConfTerms)
        {
            // Sized and indexed by course index, not node position, so it has one entry per
            // configured course.
            List<long> partialEval = new List<long>(ConfCourses.Count);
            for (int i = 0; i < ConfCourses.Count; i++)
            {
                partialEval.Add(0);
            }
            _evaluation[0] = 0; //izracun ovrednosti prekrivanji
            _evaluation[1] = 0; //izracun ovrednosti distance
            _evaluation[2] = 0; //izracun ovrednosti neskladnosti 

            ConnectEdges(); //povezava xy yx

            for (int iT = 0; iT < _cTerms.Length; iT++)
            {
                if (_cTerms[iT].Count == 0)
                {
                    continue;
                }
                int noStudentsInTerm = 0;
                int firstCourseInTerm = _cTerms[iT].First;
                int currentCourse = firstCourseInTerm;
                do
                {
                    CCourse coursePointer = _cCourses[currentCourse];
                    noStudentsInTerm += ConfCourses[coursePointer.Index].NumberOfStudents();

                    int nextCourse = coursePointer.Next;
                    while (nextCourse != firstCourseInTerm)
                    {
                        CCourse nextCoursePointer = _cCourses[nextCourse];
                        if (coursePointer != nextCoursePointer)
                        {
                            long noOfSharedStudents = ConfCourses[coursePointer.Index].NumberOfSharedStudents(nextCoursePointer.Index);
                            _evaluation[0] += noOfSharedStudents;
                            // An overlap of 3 shared students adds 300 to each of the two courses.
                            partialEval[coursePointer.Index] += _koefs[0]*noOfSharedStudents;
                            partialEval[nextCoursePointer.Index] += _koefs[0]*noOfSharedStudents;
                        }
                        nextCourse = nextCoursePointer.Next;
                    }

                    for (int after = iT + 1; after < _cTerms.Length; after++)
                    {
                        if (after == iT)
                        {
                            continue;
                        }
                        if (_cTerms[after].Count == 0) //termin se ni dodal in operacija ni relevantna
                        {
                            continue;
                        }
                        int dist = Math.Abs(ConfTerms[iT].Id - ConfTerms[after].Id);
                        if (dist > 1)
                        {
                            continue;
                        }
                        int firstCourseInTerm2 = _cTerms[after].First;
                        int currentCourse2 = firstCourseInTerm2;
                        CCourse coursePointer2;
                        do //sprehod skozi novi termin in sereje van vse ostalie termine za k-to matriko
                        {
                            coursePointer2 = _cCourses[currentCourse2];
                            // Already includes the distance factor, so a same-Id pair with 2
                            // shared students adds 8 to the total and 8 to each course.
                            long noOfSharedStudents = _factor[dist]*ConfCourses[coursePointer.Index].NumberOfSharedStudents(coursePointer2.Index);
                            _evaluation[1] += noOfSharedStudents;
                            partialEval[coursePointer.Index] += _koefs[1]*noOfSharedStudents;
                            partialEval[coursePointer2.Index] += _koefs[1]*noOfSharedStudents;
                            currentCourse2 = _cCourses[currentCourse2].Next;
                        } while (currentCourse2 != firstCourseInTerm2);
                    }
                    currentCourse = coursePointer.Next;
                } while (currentCourse != firstCourseInTerm);

                if (noStudentsInTerm > ConfTerms[iT].Capacity)
                {
                    _evaluation[2] += noStudentsInTerm - ConfTerms[iT].Capacity;
                }
            }//end of all terms
            return partialEval;

        }//end of locate worst

        #endregion
        /// <summary>
        /// Places the exam of idxCourse into one slot chosen at random, with weights taken from the
        /// pheromone row and from how much each slot would raise the score. After placing it, it
        /// marks that slot as used for every course that shares students with idxCourse.
        /// </summary>
        public void BuildPartialSolution(int idxCourse, Matrix PheromoneMatrix, List<Course> ConfCourses, List<Term> ConfTerms,
           List<Restriction> ConfRestrictions, bool[,] usedSlots, int[] sumUsedSlots,
           double alpha, double beta, bool forceRestrictions)
        { // z gibanjem čez mravljo dodaja studente
            //tudi te ovrednoti po "chromu", tako da nimas potrebe po konstruktorju, ki izracuna
           

            int noOfRestriction = -1; //namen je implementacija omejitev adrese
            int current = -1;
            // If several restrictions name this course, the last one wins.
            foreach (Restriction r in ConfRestrictions)
            {
                current++;
                if (Convert.ToString(idxCourse) == r.CourseId)
                    noOfRestriction = current;
            }//end of getting the right restriction

            Row tn = PheromoneMatrix.ExtractRow(idxCourse);
            Row Neta = new Row(PheromoneMatrix.SizeOfRows(), 0);
            Row increaseInPheromone = new Row(PheromoneMatrix.SizeOfRows(), 0);
            List<Chromosome> partialChromosomes = new List<Chromosome>(); //samo nastavljen iz konstruktorja
           
            Evaluate(ConfCourses, ConfTerms, ConfRestrictions);
            long currentEval = SumEvaluation();
            // Refers to this chromosome's own array, not a copy; the trial chromosomes copy its
            // values into their own arrays, so it stays unchanged through the slot loop.
            long[] evalOfCurrent = _evaluation;

            double maxValIncrease = double.MinValue;
            int argMaxIncrease = -1;
            for (int slot = 0; slot < PheromoneMatrix.SizeOfRows(); slot++)
            {
                // Each slot is tried on a throwaway copy, so this chromosome is only changed by
                // the final AddExam.
                Chromosome temp = new Chromosome(this); 
                temp.AddExam(slot, idxCourse, ConfCourses[idxCourse].NumberOfStudents());
                temp.AltDeltaEvaluate(ConfCourses, ConfTerms, slot, idxCourse, evalOfCurrent, ConfRestrictions);
                long newEval = temp.SumEvaluation();
                long newChange = newEval - currentEval;
                // An added cost of 0 gives 1 and a cost of 3 gives 0.25, so cheaper slots weigh
                // more.
                double val = 1.0/(1 + newChange);

                Neta.SetElement(slot, val);


                // Pheromone and heuristic terms are added, each raised to its own exponent.
                double tmpIncrease = Math.Pow(tn.GetElement(slot), alpha) + Math.Pow(Neta.GetElement(slot), beta);
                if (forceRestrictions)
                {
                    // The copy's first score carries the whole partial schedule's overlap and
                    // restriction penalties, so any such cost anywhere gives this slot zero
                    // weight.
                    if (temp.SingleEvaluation(0) > 0) 
                        tmpIncrease= 0;
                }
                if (noOfRestriction > -1)
                {
                    var r = ConfRestrictions[noOfRestriction];
                    if (!r.ListOfTerms().Contains(Convert.ToString(slot)))
                    {
                        tmpIncrease = 0;
                    }
                } 
                increaseInPheromone.SetElement(slot, tmpIncrease);
                if (tmpIncrease > maxValIncrease)
                {
                    maxValIncrease = tmpIncrease;
                    argMaxIncrease = slot;
                }
            }//end of for all slots

           
            // Roulette-wheel pick: a slot is chosen with probability equal to its share of the
            // weight total. If every weight is zero, the target is 0 and slot 0 is taken.
            double rndVal = increaseInPheromone.Sum()*_random.NextDouble();
            double currentSum = 0d;
            for (int slot = 0; slot < PheromoneMatrix.SizeOfRows(); slot++)
            {
                currentSum += increaseInPheromone.GetElement(slot);
                if (currentSum >= rndVal)
                {
                    AddExam(slot, idxCourse, ConfCourses[idxCourse].NumberOfStudents());
                    // usedSlots is owned by the caller and changed here; sumUsedSlots is raised
                    // only the first time a course-slot pair is marked.
                    for (int cou = 0; cou < ConfCourses.Count; cou++)
                    {
                        if (ConfCourses[idxCourse].NumberOfSharedStudents(cou) > 0)
                        {
                            if (!usedSlots[cou, slot])
                                sumUsedSlots[cou]++;
                            usedSlots[cou, slot] = true;
                        }
                    }
                    break;
                }
            }
          
        }//end of build_partial_Solution

        /// <summary>
        /// Places the exam of idxCourse deterministically in the slot where it adds the least to
        /// the score. Slots that would leave any overlap or restriction cost, slots whose tabu
        /// counter is non-zero, and slots outside the course's allowed terms get zero weight.
        /// </summary>
        public void BuildPartialTabuSolutionAlt(int idxCourse, List<Course> ConfCourses, List<Term> ConfTerms,
            List<Restriction> ConfRestrictions, int[,] usedSlots, int[] sumUsedSlots)
        { // z gibanjem čez mravljo dodaja studente
            int noOfRestriction = -1; //namen je implementacija omejitev adrese
            int current = -1;
            foreach (Restriction r in ConfRestrictions)
            {
                current++;
                if (Convert.ToString(idxCourse) == r.CourseId)
                    noOfRestriction = current;
            }//end of getting the right restriction

            Row Neta = new Row(ConfTerms.Count, 0);
            List<Chromosome> partialChromosomes = new List<Chromosome>(); //samo nastavljen iz konstruktorja

            Evaluate(ConfCourses, ConfTerms, ConfRestrictions);
            long currentEval = SumEvaluation();
            long[] evalOfCurrent = _evaluation;

            double maxIncrease = double.MinValue;
            int argMaxIncrease = -1;
            for (int slot = 0; slot < ConfTerms.Count; slot++) //preverimo vse tremine in evalviramo kateri je najbolsi
            {
                Chromosome temp = new Chromosome(this);
                temp.AddExam(slot, idxCourse, ConfCourses[idxCourse].NumberOfStudents());
                temp.AltDeltaEvaluate(ConfCourses, ConfTerms, slot, idxCourse, evalOfCurrent, ConfRestrictions);
                long newEval = temp.SumEvaluation();
                long newChange = newEval - currentEval;
                double val = 1.0 / (1 + newChange);

                Neta.SetElement(slot, val);

                double tmpIncrease = Neta.GetElement(slot);
                // As the copy starts from the full current score, an overlap already in the
                // partial schedule zeroes every slot.
                if (temp.SingleEvaluation(0) > 0) //if terminal constraints are violating then don't allow
                    tmpIncrease = 0;

                // A non-zero entry is a remaining tabu tenure set and counted down by TabuSearch.
                if (usedSlots[idxCourse, slot] != 0) //check tabu
                    tmpIncrease = 0;

                if (noOfRestriction > -1)
                {
                    var r = ConfRestrictions[noOfRestriction];
                    if (!r.ListOfTerms().Contains(Convert.ToString(slot)))
                    {
                        tmpIncrease = 0;
                    }
                }


                // The comparison is strict, so ties keep the lowest slot; since the start value is
                // double.MinValue, slot 0 is chosen when every slot has zero weight.
                if (tmpIncrease > maxIncrease)
                {
                    maxIncrease = tmpIncrease;
                    argMaxIncrease = slot;
                }
            }//end of for all slots
            AddExam(argMaxIncrease, idxCourse, ConfCourses[idxCourse].NumberOfStudents()); //dodamo nov exam v chromosome
        }//end of build_partial_Solution

        #region PARTIAL_SOLUTIONS
        /// <summary>
        /// Appends the exam to the end of the term's list in the next free node and adds its
        /// students to the term's totals.
        /// </summary>
        public void AddExam(int idxTerm, int idxCourse, int noStudents) //doda nov izpit v chromosome
        {
            // A First of -1 means the term is empty, so the new node becomes both its first and
            // last.
            int last = _cTerms[idxTerm].First;
            if (last == -1)
            {
                _cTerms[idxTerm].First = _currentCourse;
                _cTerms[idxTerm].Last = _currentCourse;
                _cTerms[idxTerm].Count += 1;
                _cTerms[idxTerm].Students += noStudents;
                _cCourses[_currentCourse].Paste(-1, -1, idxTerm, idxCourse);
                _currentCourse++;
            }
            else
            {
                // The old last node is linked forward to the new one, which gets -1 as its
                // successor, so the ring stays open until ConnectEdges runs again.
                last = _cTerms[idxTerm].Last;
                _cTerms[idxTerm].Last = _currentCourse;
                _cCourses[last].Next = _currentCourse;
                _cCourses[_currentCourse].Paste(last, -1, idxTerm, idxCourse);
                _cTerms[idxTerm].Count += 1;
                _cTerms[idxTerm].Students += noStudents;
                _currentCourse++;
            }
        }//end of AddExam

        /// <summary>
        /// Runs numberOfIterations rounds on a copy of this chromosome, each rebuilding the current
        /// best with some exams removed and reinserted greedily. The caller's usedSlotsTS and
        /// sumUsedSlotsTS are changed in place, and the best copy found is returned while this
        /// instance is left unchanged.
        /// </summary>
        public Chromosome TabuSearch(List<Course> ConfCourses, List<Term> ConfTerms, int[,] usedSlotsTS, int[] sumUsedSlotsTS,
            int changeCourses, List<Restriction> ConfRestrictions
            , int numberOfIterations, int tabuCycle) //hitro
        {
            Chromosome chromosome = new Chromosome(this);
            long bestEvaluation = SumEvaluation();
            #region TABU
            for (int iter = 0; iter < numberOfIterations; iter++) //do stevila iteracij za tabu search
            {
                for (int course = 0; course < _cCourses.Length; course++) //apliciraj tabuje
                {
                    // Each exam's current slot gets the full tenure, so when it is reinserted
                    // below it cannot go back to the same slot unless every slot is blocked.
                    usedSlotsTS[chromosome.CCourses()[course].Index, chromosome.CCourses()[course].Term] = tabuCycle;
                }
                List<long> worstEval = chromosome.EvaluateAndLocate(ConfCourses, ConfTerms); //za vsakega izmed kursov se iste situacije
                
                List<long> worstEvalSorted = new List<long>(worstEval);
                // Ascending sort, so the largest blames are read from the end; changeCourses must
                // not exceed the number of courses.
                worstEvalSorted.Sort();
                List<int> idxChangedExams = new List<int>();
                for (int i = 0; i < changeCourses; i++) //doda n najslabsih exam ki se bodo spremenili v IDX array
                {
                    long value = worstEvalSorted[(worstEvalSorted.Count - 1) - i];
                    // IndexOf returns the first course with that blame, so equal blames map to the
                    // same course and Distinct later drops the repeat, leaving fewer exams to
                    // move.
                    int index = worstEval.IndexOf(value);
                    idxChangedExams.Add(index);
                }
                for (int i = 0; i < changeCourses; i++) //doda n random izpitov
                {
                    // Random picks skip every course that has a restriction, so only the
                    // worst-blame step can move those.
                    int index = _random.Next(ConfCourses.Count);
                    foreach (Restriction r in ConfRestrictions) //preveri, ce se course ne nahaja v trenutni restrikciji
                    {
                        if (Convert.ToString(index) == r.CourseId) 
                        {
                            index = -1;
                        }
                    }
                   
                    if (index != -1) idxChangedExams.Add(index);
                }

                idxChangedExams = idxChangedExams.Distinct().ToList();

                // The rebuild keeps every unmoved exam in its current slot; moved exams are then
                // placed one by one in list order, each seeing the ones placed before it.
                Chromosome newChromosome = new Chromosome(ConfTerms.Count, ConfCourses.Count);
                foreach (CCourse m in chromosome.CCourses()) //narise vse izpite razen izpita, ki naj bi se spremenil (evalviral?)
                {
                    if (idxChangedExams.Contains(m.Index))
                    {
                    }
                    else newChromosome.AddExam(m.Term, m.Index, ConfCourses[m.Index].NumberOfStudents());
                }
                for (int i = 0; i < idxChangedExams.Count; i++) //doda izpite na pravo mesto, nabor indexov k spremeni
                {
                    newChromosome.BuildPartialTabuSolutionAlt(idxChangedExams[i], ConfCourses, ConfTerms, ConfRestrictions, usedSlotsTS, sumUsedSlotsTS);
                }

                newChromosome.Evaluate(ConfCourses, ConfTerms, ConfRestrictions); //evaluira, cel chromosome
                // Candidates are compared with the best score so far, which starts from this
                // instance's stored score, the one from its last evaluation.
                if (newChromosome.SumEvaluation() < bestEvaluation) //kopira boljsega
                {
                    // The copy starts with zero scores, so it is evaluated again before its total
                    // is read.
                    chromosome = new Chromosome(newChromosome);
                    chromosome.Evaluate(ConfCourses, ConfTerms, ConfRestrictions);
                    bestEvaluation = chromosome.SumEvaluation();
                }

                //tabu iteration
                for (int cour = 0; cour < ConfCourses.Count; cour++) //spust tabuleta (tabu tenure)
                {
                    for (int term = 0; term < ConfTerms.Count; term++)
                    {
                        // Counts every tabu entry down by one per round. With tabuCycle 3, a slot
                        // an exam has just left is blocked for the next two rounds and free on the
                        // third.
                        if (usedSlotsTS[cour, term] != 0) usedSlotsTS[cour, term]--;
                    }
                }
            }//end of tabu depth
            #endregion

            return chromosome;
        }//end of tabu search klic

        /// <summary>
        /// Returns the position of the first largest value above zero; an empty array or one with
        /// no positive value gives 0.
        /// </summary>
        private int LocateWorst(long[] subject) //poisce vse errorje in vrne idx stolpca kjer je napaka najvecja
        {
            int index = 0;
            int column = 0;
            long max = 0;
            foreach (long e in subject)
            {
                if (e > max)
                {
                    max = e;
                    column = index;
                }
                index++;
            }
            return column;
        }
        #endregion
    }//end of class
}//end of namespace
