/*
 * Holds one run's ACO parameters, with static DEF values as defaults and each instance keeping its
 * own values from the constructor. The three strategy letters are always set to E, A and G rather
 * than taken as arguments. The copy constructor reproduces all fifteen fields through the
 * properties, so changing one instance leaves the other as it was. This type is separate from the
 * generated CylaTia.Properties.Settings.
 */
namespace CylaTia
{
    class Settings
    {
        //Default settings
        public static double DEFalpha = 1;
        public static double DEFbeta = 1;
        /// <summary>
        /// With subject P in Matrix.UpdateUniversal, gama scales the ratio of the global-best to
        /// the iteration-best evaluation sum into the chance of depositing with the iteration best,
        /// e.g. 0.65 * 100 / 130 = 0.5.
        /// </summary>
        public static double DEFgama = 0.65;  //0.05 reccomended in Bachelor's thesis  //0.65 reccommendation by myself for this specific task
        /// <summary>
        /// Matrix.UpdateFirstStep multiplies every entry by 1 - rho, so 0.4 keeps 60% of each value
        /// per update. UpdatePheromoneStrategyB also deposits with (1 - rho) * tMax, which is 0.6 *
        /// 2.5 = 1.5 with these defaults.
        /// </summary>
        public static double DEFrho = 0.4;    //0.2 reccommended in Bachelor's thesis  //0.4 confirmed in TEST as good
        public static int DEFnumberOfAnts = 5;
        /// <summary>
        /// When pheromone limits are on, Matrix clamps each updated entry into the range tMin to
        /// tMax, so with these defaults 3.1 becomes 2.5 and 0.001 becomes 0.002.
        /// </summary>
        public static double DEFtMin = 0.002;   //0 confirmed in TEST as good
        public static double DEFtMax = 2.5;     //2.0882008 reccommended in Bachelor's thesis  //2.5 reccommended by myself for this specific task
        public static int DEFiterations = 100;

        public static bool DEFrestrictions = true;

        public static bool DEFpheromoneLimit = true;
        
        public static bool DEFlocalSearch = false;
        
        public static bool DEFstagnationRestart = false;
        //Separate settings
        private char _orderStrategy;
        private char _updateFormula;
        private char _updateSubject;

        private double _alpha;
        private double _beta;
        private double _gama;
        private double _rho;
        private int _numberOfAnts;
        private double _tMin;
        private double _tMax;
        private int _iterations;
        private bool _restrictions;
        private bool _pheromoneLimit;
        private bool _localSearch;
        private bool _stagnationRestart;

        //Constructor
        public Settings(double Alpha, double Beta, double Gama, double Rho, int NumberOfAnts, double TMin, double TMax, int Iterations, bool restrictions, bool pheromone, bool local, bool restart)
        {
            _alpha = Alpha;
            _beta = Beta;
            _gama = Gama;
            _rho = Rho;
            _numberOfAnts = NumberOfAnts;
            _tMin = TMin;
            _tMax = TMax;
            // Only the OrderStrategy setter can change this afterwards.
            _orderStrategy = 'E'; //E - combined approach (A2+D)
            // These letters match the A to D cases of Matrix.UpdateUniversal, and any other letter
            // makes it skip both evaporation and deposit.
            _updateFormula = 'A'; //A - pheromone update A, B - pheromone update B, C - pheromone update C, D - pheromone update D
            // These letters match Matrix.UpdateUniversal, where B deposits the iteration best and
            // then the global best without evaporating a second time. Any other letter, such as H,
            // leaves the iteration-best flag false, so the global best is used.
            _updateSubject = 'G'; //G - global best, I - iteration best, P - probability, B - both iteration best and global best
            _iterations = Iterations;
            _restrictions = restrictions;
            _pheromoneLimit = pheromone;
            _localSearch = local;
            _stagnationRestart = restart;
        }

        //Copy constructor
        public Settings(Settings copySettings)
        {
            _alpha = copySettings.Alpha;
            _beta = copySettings.Beta;
            _gama = copySettings.Gama;
            _rho = copySettings.Rho;
            _numberOfAnts = copySettings.NumberOfAnts;
            _tMin = copySettings.TMin;
            _tMax = copySettings.TMax;
            _orderStrategy = copySettings.OrderStrategy;
            _updateFormula = copySettings.UpdateFormula;
            _updateSubject = copySettings.UpdateSubject;
            _iterations = copySettings.Iterations;
            _restrictions = copySettings.Restrictions;
            _pheromoneLimit = copySettings.PheromoneLimit;
            _localSearch = copySettings.LocalSearch;
            _stagnationRestart = copySettings.StagnationRestart;
        }


        public char OrderStrategy
        {
            get { return _orderStrategy; }
            set { _orderStrategy = value; }
        }

        public char UpdateFormula
        {
            get { return _updateFormula; }
            set { _updateFormula = value; }
        }

        public char UpdateSubject
        {
            get { return _updateSubject; }
            set { _updateSubject = value; }
        }

        public double Alpha
        {
            get { return _alpha; }
            set { _alpha = value; }
        }

        public double Beta
        {
            get { return _beta; }
            set { _beta = value; }
        }

        public double Gama
        {
            get { return _gama; }
            set { _gama = value; }
        }

        public double Rho
        {
            get { return _rho; }
            set { _rho = value; }
        }

        public int NumberOfAnts
        {
            get { return _numberOfAnts; }
            set { _numberOfAnts = value; }
        }

        public double TMin
        {
            get { return _tMin; }
            set { _tMin = value; }
        }

        public double TMax
        {
            get { return _tMax; }
            set { _tMax = value; }
        }

        public int Iterations
        {
            get { return _iterations; }
            set { _iterations = value; }
        }

        public bool Restrictions
        {
            get { return _restrictions; }
            set { _restrictions = value; }
        }

        public bool PheromoneLimit
        {
            get { return _pheromoneLimit; }
            set { _pheromoneLimit = value; }
        }

        public bool LocalSearch
        {
            get { return _localSearch; }
            set { _localSearch = value; }
        }

        public bool StagnationRestart
        {
            get { return _stagnationRestart; }
            set { _stagnationRestart = value; }
        }
    }
}
