using System.Windows.Forms;
using System.Numerics;

namespace Field_Analysis
{
    public partial class Form1 : Form
    {
        #region Zmienne 
        // dane podane
        private static double[] X ={ 0, 0.01, 0.02, 0.03, 0.05 };           //displacement vector amplitude
        /// <summary>
        /// The first entry is small but nonzero, unlike X and TW, so any division by it stays
        /// finite.
        /// </summary>
        private static double[] TD ={ 0.00001, 0.01, 0.02, 0.03, 0.05 };     // temperature vector amplitude
        private static double[] TW ={ 0, 0.01, 0.02, 0.03, 0.05 };           //flux vector amplitude
        #endregion

        /// <summary>
        /// Signatures for evaluating a complex field value at a point (x, y) with a parameter
        /// array; the bool variant lets the caller pick a branch and DelegateMES also takes a
        /// coefficient array.
        /// </summary>
        public delegate Complex DelegateFC(double x, double y, double[] P);
        public delegate Complex DelegateFCbool(bool org, double x, double y, double[] P);
        public delegate Complex DelegateMES(double x, double y, double[] P, Complex[] AMES);

        #region Parametery analizy

        public class Dane
        {
            /// <summary>
            /// Selects which fundamental solution is used; only the values 1 and 2 are described.
            /// </summary>
            public static int fSolution = 1;                     // 1 - Laplace, 2 - Helmholtz
            public static int mIntegr = 0;                       // metoda opracowywania I() 
            /// <summary>
            /// Fixed at compile time, so arrays sized by it cannot follow a change made at run
            /// time.
            /// </summary>
            public const int ilosc = 40;                        // ilosc punktow podzialu brzegu
            public static int variable = 9;         // Zmienna
            public static int war_brzegowy = 1;       // wybór warunków brzegowych
            public static byte[] ID = new byte[2];           // id byte

            /// <summary>
            /// Vacuum constants in SI units, 4π·1e-7 H/m and about 8.854e-12 F/m.
            /// </summary>
            public const double µ0 = 1.2566370614359173e-06;                    // permbility of vacum 
            public const double ε0 = 8.854187817e-12;                   // permitivity of vacum
        }

        #endregion
    }
}
