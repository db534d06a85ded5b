/*
 * Implements a two-dimensional boundary element method: a closed contour, symmetric about y=0, is
 * split into straight elements, kernel integrands are evaluated along each element, and selectable
 * quadrature rules integrate them to give a potential inside the region. CoordinateMEB produces
 * the contour nodes from the counts and dimensions in P. integrandDN gives both kernel terms at a
 * parameter t along element j, integrandDirichlet and integrandNeumann each pick one term, and
 * INTEGRAL sums one of them over quadrature nodes. A_local_MEB combines the integrals over every
 * element with the boundary values A and normal derivatives dAdn, using the rule and equation type
 * from Form1.Dane.mIntegr and Form1.Dane.fSolution.
 */
using System;
using System.Windows.Forms;
using System.Numerics;

// Metoda Elementów Brzegowych

namespace Field_Analysis
{  
    class Metoda_Elementów_Brzegowych
    {
        private delegate Complex typSolution(Complex z);
        /// <summary>
        /// The kernel pair is chosen by FS on each integrandDN call and kept in these instance
        /// fields; an FS outside 0–2 keeps whatever pair was set before.
        /// </summary>
        private typSolution w, dw;
        /// <summary>
        /// Signature shared by integrandDirichlet and integrandNeumann, so INTEGRAL can take either
        /// one.
        /// </summary>
        public delegate Complex typIntegrand(int FS, double parametr_t_calkowania_po_elem_j, double wsp_xi, double wsp_yi, int indeks_elementu_brzegowego_j, double[] X, double[] Y, double[] P);
        public delegate Complex typPotential_A_inside(double x, double y, Complex[] A, Complex[] dAdn, double[] X, double[] Y, double[] P);
        private static readonly double fmin = 1E-7;  // wartość zastępcza częstotliwości dla f=0
        //---------------------------------------
        // Procedura oblicza współrzędne poziome i pionowe geometryczne punktów podziału brzegu:
        public double[,] CoordinateMEB(double[] P)
        {
            // Counts arrive as doubles in P: n1 steps along y=b/2, n2 on each half of height d, n3
            // on each stretch between d/2 and b/2, nhalf the last upper-half node and n the last
            // node overall.
            int n1 = Convert.ToInt32(P[11]);
            int n2 = Convert.ToInt32(P[12]);
            int n3 = Convert.ToInt32(P[13]);
            int nhalf = Convert.ToInt32(P[26]);
            int n = Convert.ToInt32(P[27]);
            var a = P[0];
            var b = P[1];
            var d = P[2];
            // Steps are h1=a/n1, h2=d/(2·n2) and h3=(b−d)/(2·n3); for example d=0.04 and n2=2 give
            // h2=0.01 and y = 0, 0.01, 0.02 on the first side, and with n3=0 h3 stays 0 and both
            // n3 loops run zero times.
            var h1 = P[0] / n1;
            var h2 = P[2] / (2 * n2);
            var h3 = 0.0;

            if (n3 > 0)
                h3 = (b - d) / (2 * n3);  // krok podziału odcinka ukośnego

            var x = new double[n + 1];
            var y = new double[n + 1];

            // The upper half runs from (a,0) up the side x=a to y=b/2, left along y=b/2 to x=0,
            // then down x=0, and each loop starts at the index after the one the previous loop
            // ended on.
            for (int i = 0; i <= n2; i++)  // dla połowy elementu poziomego
            {
                y[i] = i * h2;
                x[i] = a;
            }

            for (int i = n2 + 1; i <= n2 + n3; i++)   // dla zukosnego elementu poziomego
            {
                y[i] = y[n2] + (i - n2) * h3;
                x[i] = a;
            }

            for (int i = n2 + n3 + 1; i <= n2 + n3 + n1; i++)   // dla  elementu pionowego
            {
                y[i] = 0.5 * b;
                x[i] = a - (i - n2 - n3) * h1;
            }

            for (int i = n2 + n3 + n1 + 1; i <= n2 + n3 + n1 + n3; i++)   // dla zukosnego elementu poziomego
            {
                y[i] = 0.5 * b - (i - n2 - n3 - n1) * h3;
                x[i] = 0;
            }

            // If nhalf equals n1+2·n2+2·n3, this loop ends exactly at (0,0), since its last y is
            // d/2 − n2·h2 = 0.
            for (int i = n2 + n3 + n1 + n3 + 1; i <= nhalf; i++)   // dla połówki dolnego elementu poziomego
            {
                y[i] = 0.5 * d - (i - n2 - n3 - n1 - n3) * h2;
                x[i] = 0;
            }

            // The lower half mirrors the upper one in y and is walked in reverse: node i copies
            // node n−i with y negated, so with n = 2·nhalf node n copies node 0 and the contour
            // closes at (a,0).
            for (int i = nhalf + 1; i <= n; i++)
            {
                y[i] = -y[n - i];
                x[i] = x[n - i];
            }

            // Row 0 holds x and row 1 holds y for n+1 nodes, which define n elements.
            var result = new double[2, n + 1];

            for (int i = 0; i < n + 1; i++)
            {
                result[0, i] = x[i];
                result[1, i] = y[i];
            }

            return result;
        }
        //---------------------------------------
        // Procedura oblicza macierz funkcji normalnej do brzegu:
        public Complex[] integrandDN(int FS, double t, double xi, double yi, int j, double[] X, double[] Y, double[] P)
        {
            var sqrt_05 = 1 / Math.Sqrt(2);
            var a = P[0];
            var b = P[1];
            var d = P[2];
            var f = P[4];
            var ε = Form1.Dane.ε0 * P[5];
            var γ = P[6];
            var μ = Form1.Dane.µ0 * P[8];
            var λ = P[9];

            // Zero frequency is replaced by fmin in a local copy only; P is not changed here.
            if (f == 0)
                f = fmin;
          
            var ω = 2 * Math.PI * f;
            var k0x = (-λ * γ - ((ω * ω) - λ * λ) * ε) * μ;      // re(k*2)
            var k0y = (-2 * λ * ω * ε + ω * γ) * μ;              // im(k*2)
            // Same complex square root as in Levitation.s2, k = √(k0x + i·k0y) with the imaginary
            // sign taken from k0y.
            var k = new Complex(sqrt_05 * Math.Sqrt(Math.Sqrt(k0y * k0y + k0x * k0x) + k0x), (k0y < 0 ? -1 : 1) * sqrt_05 * Math.Sqrt(Math.Sqrt(k0y * k0y + k0x * k0x) - k0x));

           
            if (FS == 0)      // Laplace's Equation
            {
                w = Fun.wLaplace;
                dw = Fun.dwLaplace;
                // For the Laplace kernels k is forced to 1, so kRj is just the distance Rj.
                k = 1;
            }

            if (FS == 1)       // Helmholtz's Equation 1
            {
                w = Fun.wHelmholtz1;
                dw = Fun.dwHelmholtz1;

            }

            if (FS == 2)      // Helmholtz's Equation 2
            {
                w = Fun.wHelmholtz2; // potrzebne do obliczeń macierzy współczynników wpływu
                dw = Fun.dwHelmholtz2;

            }

            Complex kRj = new Complex (0, 0);
            var W = new double[2];
            var Nj = new double[2];
            var P_ti = new double[2];
            var OdcSrodkaElem = new double[2];

            // Element j runs from node j to node j+1, so X and Y need at least j+2 entries; for an
            // upward step W=(0,h) the normal Nj is (h,0), pointing to +x.
            W[0] = X[j + 1] - X[j];
            W[1] = Y[j + 1] - Y[j];
            Nj[0] = W[1];
            Nj[1] = -W[0];              // to jest wektor normalny do brzegu skierowany na zewnątrz obszaru
            P_ti[0] = xi;
            P_ti[1] = yi;
            OdcSrodkaElem[0] = 0.5 * (X[j + 1] + X[j]);
            OdcSrodkaElem[1] = 0.5 * (Y[j + 1] + Y[j]);
            var eb_length = Math.Sqrt(W[0] * W[0] + W[1] * W[1]);
            var r1 = new Complex(0, 0);
            var r2 = new Complex(0, 0);

            // The point at parameter t lies on the element, with t=−1 giving node j, t=1 node j+1
            // and t=0 the midpoint; px and py are its offset from the source point (xi, yi).
            var px = OdcSrodkaElem[0] + t * 0.5 * W[0] - P_ti[0];
            var py = OdcSrodkaElem[1] + t * 0.5 * W[1] - P_ti[1];

            var Rj = Math.Sqrt(px * px + py * py);      // odległość punktu (xi,yi) do (x(t),y(t)) 
            kRj = k * Rj;

            // The comparison is exact, so only a source point placed at this element's midpoint
            // takes this branch, where the second term is the constant 0.25 instead of a dw value.
            if ((P_ti[0] == OdcSrodkaElem[0] && P_ti[1] == OdcSrodkaElem[1]))    // punkt wstawienia należy do brzegu
            {
                // 0.5·eb_length is the length factor of the t-mapping, because a step dt covers
                // (L/2)·dt along the element.
                r1 += (w(kRj) * 0.5) * eb_length;
                r2 = 0.25;  // (g. 3.33)
            }
            else
            {
                var PRODSKAL = (Nj[0] * px + Nj[1] * py);    // iloczyn skalarny
                // Dividing by |Nj| and Rj turns the dot product into the cosine between the normal
                // and the vector from the source point, and the dw term is then also multiplied by
                // k.
                PRODSKAL = PRODSKAL / Math.Sqrt(Nj[0] * Nj[0] + Nj[1] * Nj[1]) / Rj;   // wsp. cosinusa
                r1 += (w(kRj) * 0.5) * eb_length;
                r2 += (dw(kRj) * 0.5) * eb_length * k * PRODSKAL;
            }

            return new Complex[] { r1, r2 }; 

            /*  zwraca wektor liczby zespolonych: first składowa macierzy wspł. wpływu G, a second składowa macierzy wspł. wpływu H */

        }
        //---------------------------------------
        // Załóżmy jednak, że funkcja pod całką to argument tej funkcji ;-)
        public Complex integrandDirichlet(int FS, double t, double xi, double yi, int j, double[] X, double[] Y, double[] P)
        {
            // Takes element [0] of integrandDN, the term built from w.
            return integrandDN(FS, t, xi, yi, j, X, Y, P)[0];
        }
        //---------------------------------------
        // Załóżmy jednak, że funkcja pod całką to argument tej funkcji ;-)
        public Complex integrandNeumann(int FS, double t, double xi, double yi, int j, double[] X, double[] Y, double[] P)
        {
            // Takes element [1], the term built from dw and the normal cosine, or 0.25 at the
            // element's own midpoint.
            return integrandDN(FS, t, xi, yi, j, X, Y, P)[1];
        }
        //---------------------------------------
        // Procedura oblicza całkę z określonej funkcji w szablonie (f)
        public Complex INTEGRAL(int Meth, int FS, typIntegrand F, double xi, double yi, int j, double[] X, double[] Y, double[] P)
        {
            // Calka accumulates weighted integrand values, and a Meth outside 0–4 returns zero.
            var Calka = new Complex(0,0);
            double t;

            if (Meth == 0)
            {
                // Eight symmetric nodes on [−1,1] whose weights sum to 2, the length of the
                // interval.
                double[] hg_x = { -0.96028986, -0.79666648, -0.52553242, -0.18343464, 0.18343464, 0.52553242, 0.79666648, 0.96028986 };
                double[] hg_w = { 0.10122854, 0.22238104, 0.31370664, 0.36268378, 0.36268378, 0.31370664, 0.22238104, 0.10122854 };

                for (int i = 0; i <= 7; i++)
                    Calka += (hg_w[i] * F(FS, hg_x[i], xi, yi, j, X, Y, P));
            }


            if (Meth == 1)
            {
                // Ten-node rule of the same form, with the weights again summing to 2.
                double[] hg_x = { -0.973906528517172, -0.865063366688985, -0.679409568299024, -0.433395394129247, -0.148874338981631, 0.148874338981631, 0.433395394129247, 0.679409568299024, 0.865063366688985, 0.973906528517172 };
                double[] hg_w = { 0.066671344308688, 0.149451349150581, 0.219086362515982, 0.269266719309996, 0.295524224714753, 0.295524224714753, 0.269266719309996, 0.219086362515982, 0.149451349150581, 0.066671344308688 };

                for (int i = 0; i <= 9; i++)
                    Calka += (hg_w[i] * F(FS, hg_x[i], xi, yi, j, X, Y, P));
            }


            if (Meth == 2)
            {
                double[] hg_x = { -0.987992518020485, -0.937273392400706, -0.848206583410427, -0.72441773136017, -0.570972172608539, -0.394151347077563, -0.201194093997435, 0.0, 0.201194093997435, 0.394151347077563, 0.570972172608539, 0.72441773136017, 0.848206583410427, 0.937273392400706, 0.987992518020485 };
                double[] hg_w = { 0.030753241996117, 0.070366047488108, 0.107159220467172, 0.139570677926154, 0.166269205816994, 0.186161000115562, 0.198431485327111, 0.202578241915561, 0.198431485327111, 0.186161000115562, 0.166269205816994, 0.139570677926154, 0.107159220467172, 0.070366047488108, 0.030753241996117 };

                for (int i = 0; i <= 14; i++)
                {
                    // Each node x is mapped to t=(x−1)/2 in [−1,0] and t=(x+1)/2 in [0,1] with
                    // half its weight in each, so node 0.0 gives t = −0.5 and 0.5 and t=0 is never
                    // sampled.
                    t = 0.5 * (hg_x[i] - 1);
                    Calka += ((0.5 * hg_w[i]) * F(FS, t, xi, yi, j, X, Y, P));
                    t = 0.5 * (hg_x[i] + 1);
                    Calka += ((0.5 * hg_w[i]) * F(FS, t, xi, yi, j, X, Y, P));
                }
            }

            if (Meth == 3)
            {
                double[] hg_x = { -0.866247, -0.422519, -0.266635, 0.266635, 0.422519, 0.866247 };

                // Six nodes with the equal weight 1/3, so the weights total 2.
                for (int i = 0; i <= 5; i++)
                    Calka += (0.3333333333333333 * F(FS, hg_x[i], xi, yi, j, X, Y, P));
            }

            if (Meth == 4)
            {
                double[] hg_x = { -0.883862, -0.529657, -0.323912, 0, 0.323912, 0.529657, 0.883862 };

                for (int i = 0; i <= 6; i++)
                {
                    // Like Meth 2, the 7-point rule is mapped onto [−1,0] and [0,1] with halved
                    // weights, so its middle node never falls on the collocation point (ln 0).
                    t = 0.5 * (hg_x[i] - 1);
                    // Each node has weight 2/7, halved on each half-interval, so the 14 samples of
                    // 1/7 each again total 2.
                    Calka += ((0.5 * 0.2857142857142857) * F(FS, t, xi, yi, j, X, Y, P));
                    t = 0.5 * (hg_x[i] + 1);
                    Calka += ((0.5 * 0.2857142857142857) * F(FS, t, xi, yi, j, X, Y, P));
                }
            }

            return Calka;
        }
        //---------------
        // Procedura obliczają współczynniki dla potencjału w wewnątrz obszaru (przypadek: 2-ogólnego oraz 3-harmonicznego)
        public Complex A_local_MEB(double x, double y, Complex[] A, Complex[] dAdn, double[] X, double[] Y, double[] P)
        {
            // Elements are indexed like A, so X and Y need A.Length+1 nodes, which CoordinateMEB
            // provides when n equals A.Length.
            var ILOSC_H = A.Length;
            var G = new Complex[ILOSC_H];
            var H = new Complex[ILOSC_H];
            var A_local = new Complex(0,0); // wynik kończowy procedury

            for (int i = 0; i < ILOSC_H; i++)
            {
                // wyznaczenie G[] - dla każdego elementu brzegu  dA/dn
                G[i] = INTEGRAL(Form1.Dane.mIntegr, Form1.Dane.fSolution, integrandNeumann, x, y, i, X, Y, P); // powinno generować G[] dla tych samych x,y i zmiennym j
            }

            for (int j = 0; j < ILOSC_H; j++)
            {
                // wyznaczenie H[] - dla każdego elementu brzegu  A
                H[j] = INTEGRAL(Form1.Dane.mIntegr, Form1.Dane.fSolution, integrandDirichlet, x, y, j, X, Y, P); // powinno generować H[] dla tych samych x,y i zmiennym j
            }

            // ===========================
            A_local = 0;
           
            // Boundary values are weighted by the dw-term integrals with a minus sign, and normal
            // derivatives by the w-term integrals.
            for (int i = 0; i < ILOSC_H; i++)
                A_local += (-1) * G[i] * A[i] + H[i] * dAdn[i];
           
            return A_local;
        }
    }
}
