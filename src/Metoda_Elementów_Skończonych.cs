/*
 * Builds a finite-element model on a grid of nodes numbered column by column, with IC+1 nodes per
 * column (IC = P[24]). Node k of column c, with c counted from 0, gets number c·(IC+1)+k. Every
 * method reads geometry and material values by fixed index from the same array P, and all vectors
 * and matrices are 1-based with index 0 unused. Each grid cell is split into two linear triangles,
 * 'g' and 'd'; Ke or Ke_HOMOG gives a triangle's complex 3×3 matrix, Mac_K sums the Ke matrices
 * into the global matrix, Wektor_W or Wektor_W_HOMOG gives the right-hand side, CoordinateMES
 * lists node positions, and A_local_MES interpolates a nodal solution at any point.
 */
using System;
using System.Numerics;

namespace Field_Analysis
{
    class Metoda_Elementów_Skończonych
    {
        /// <summary>
        /// Put in place of a zero frequency in Ke and Ke_HOMOG, so the angular frequency there is
        /// never exactly zero (2π·1e-7 ≈ 6.3e-7).
        /// </summary>
        private static readonly double fmin = 1.0e-7;
        /// <summary>
        /// Returns the 3×3 matrix (indices 1..3) of the triangle whose first vertex is the node at
        /// column i (1-based) and row j. 'g' uses the vertices (b,m), (b,m+step), (b−G,m) and 'd'
        /// uses (b,m), (b−G,m), (b−G,m−step), where step is IB in the outer row bands when v &gt; 0
        /// and H otherwise.
        /// </summary>
        private Complex[,] Ke(char GD, int i, int j, double[] P)
        {              
            double[,] a = new double[4, 4];                                         // P*P,  Macierz elementowa                                       
            double f = 0, b = 0, e = 0, m = 0, o = 0, p = 0, r;                     // Współrzędne wierzchołków elementu i współrzędne punktu obserwacji
            int t = (int)P[12], v = (int)P[13];
            double g = P[0],  w = P[1], s = P[2], G = P[20], H = P[21], IB = P[22];
            // Row bands: rows al..ak−1 and q..y are spaced by IB, and rows ak..q−1 by H. For
            // example, v = 1 and t = 2 give al = 1, ak = 2, ai = 4, q = 6, y = 7, so a column
            // holds 7 nodes.
            int al = 1,
                ak = 1 + v,
                ai = 1 + v + t,
                q = 1 + v + t + t,
                y = 1 + v + t + t + v;
            // b is the x of column i and m the y of row j; the four ranges cover rows 1..y without
            // overlap, and a j outside them leaves m at 0.
            b = g - (i - 1) * G;
            if (al <= j && j < ak) m = -0.5 * w + (j - al) * IB;
            if (ak <= j && j < ai) m = -0.5 * s + (j - ak) * H;
            if (ai <= j && j < q) m = (j - ai) * H;
            if (q <= j && j <= y) m = 0.5 * s + (j - q) * IB;
            if (GD == 'g')
            {
                e = b;
                // The step is IB when row j lies in an outer band (below ak or from q on) and v >
                // 0, and H otherwise.
                if ((ak > j || j >= q) && v > 0) o = m + IB;
                else o = m + H;
                f = b - G;
                p = m;
            }
            if (GD == 'd')
            {
                e = b - G;
                o = m;
                f = e;
                if ((ak > j || j >= q) && v > 0) p = o - IB;
                else p = o - H;
            }            
            // r is twice the triangle's area, kept positive by Math.Abs.
            r = Math.Abs(e * p - o * f - b * (p - o) + m * (f - e));                // Wyznacznik macierzy U
            // n, dm, dk are the x-derivatives and df, db, de the y-derivatives of the three linear
            // shape functions, each a coordinate difference divided by r.
            double n = (o - p) / r,    dm = (p - m) / r,    dk = (m - o) / r;
            double df = -(e - f) / r,  db = -(f - b) / r,   de = -(b - e) / r;
            double sa = 1;
            double UP = P[10];
            // qa is the mean x of the three vertices; the factor (1+qa)^(−UP) scales both material
            // terms, e.g. qa = 1 and UP = 2 give 0.25, and UP = 0 gives 1.
            double qa = (b + e + f) / 3;
            double wa = Math.Pow((sa + qa) / sa, -UP) / Form1.Dane.µ0 / P[7];
            double xa = Math.Pow((sa + qa) / sa, -UP) / Form1.Dane.µ0 / P[8];            
            // a[k,l] = xa·∂Nk/∂x·∂Nl/∂x + wa·∂Nk/∂y·∂Nl/∂y, so the block is symmetric; the
            // x-derivatives are divided by P[8] and the y-derivatives by P[7].
            a[1, 1] = xa * n * n + wa * df * df;
            a[1, 2] = xa * n * dm + wa * df * db;
            a[1, 3] = xa * n * dk + wa * df * de;
            a[2, 1] = xa * dm * n + wa * db * df;
            a[2, 2] = xa * dm * dm + wa * db * db;
            a[2, 3] = xa * dm * dk + wa * db * de;
            a[3, 1] = xa * dk * n + wa * de * df;
            a[3, 2] = xa * dk * dm + wa * de * db;
            a[3, 3] = xa * dk * dk + wa * de * de;

            double sqrt_05 = Math.Sqrt(0.5);
            double frequency  = P[4];
            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double λ = P[9];
            if (frequency == 0) frequency = fmin;
            double w1 = 2 * Math.PI * frequency;
            // bs + i·z equals γs + εs² for s = −λ + iω (ω = w1), since s² = λ² − ω² − 2iλω.
            double bs = -λ * γ - (w1 * w1 - λ * λ) * ε;
            double z = -2 * λ * w1 * ε + w1 * γ;
            // Complex square root of bs + i*z written out by components; the imaginary part
            // takes the sign of z.
            Complex rg1 = new Complex(Math.Sqrt(Math.Sqrt(z * z + bs * bs) + bs), (z < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(z * z + bs * bs) - bs)) * sqrt_05;
            // Squaring rg1 gives back bs + i·z, so ui1 is (γs + εs²)·r/24.
            Complex ui1 = rg1 * rg1 * r / 24;
            Complex[,] c = new Complex[4, 4];
            for (int u = 1; u <= 3; u++) {
                for (int z1 = 1; z1 <= 3; z1++) {
                    // Gradient part times the area (r/2), plus the linear-triangle mass pattern
                    // area/12·(2 on the diagonal, 1 off it), which is r/24·(2,1,1).
                    if (u == z1) c[u, z1] = (a[u, z1] * 0.5 * r) + 2 * ui1;
                    else c[u, z1] = (a[u, z1] * 0.5 * r) + ui1; }}
            return c; }
        /// <summary>
        /// Same triangle geometry and vertex order as Ke, but without the x-dependent factor. The
        /// result equals Ke with P[10] = 0, multiplied by µ0·P[8]: the gradient weights become 1
        /// and P[8]/P[7], and the mass term is scaled by sb.
        /// </summary>
        private Complex[,] Ke_HOMOG(char GD, int i, int j, double[] P)
        {
            double[,] a = new double[4, 4];                                         // P*P,  Macierz elementowa                                       
            double f = 0, b = 0, e = 0, m = 0, o = 0, p = 0, r;                     // Współrzędne wierzchołków elementu i współrzędne punktu obserwacji
            int t = (int)P[12], v = (int)P[13];
            double g = P[0], w = P[1], s = P[2], G = P[20], H = P[21], IB = P[22];
            double sb = Form1.Dane.µ0 * P[8];                              // Wsp. określjący lub nie wypadkowe pole magnetyczne wewnątrz obiektu             
            double UP = P[8] / P[7];                                                // Wspolczynnik zwiazany z namagnesowaniem
            int al = 1,
                ak = 1 + v,
                ai = 1 + v + t,
                q = 1 + v + t + t,
                y = 1 + v + t + t + v;
            b = g - (i - 1) * G;
            if (al <= j && j < ak) m = -0.5 * w + (j - al) * IB;
            if (ak <= j && j < ai) m = -0.5 * s + (j - ak) * H;
            if (ai <= j && j < q) m = (j - ai) * H;
            if (q <= j && j <= y) m = 0.5 * s + (j - q) * IB;
            if (GD == 'g')
            {
                e = b;
                if ((ak > j || j >= q) && v > 0) o = m + IB;
                else o = m + H;
                f = b - G;
                p = m;
            }
            if (GD == 'd')
            {
                e = b - G;
                o = m;
                f = e;
                if ((ak > j || j >= q) && v > 0) p = o - IB;
                else p = o - H;
            }            
            r = Math.Abs(e * p - o * f - b * (p - o) + m * (f - e));                // Wyznacznik macierzy U
            double n = (o - p) / r,    dm = (p - m) / r,    dk = (m - o) / r;
            double df = -(e - f) / r,  db = -(f - b) / r,   de = -(b - e) / r;
            a[1, 1] = n * n + UP * df * df; a[1, 2] = n * dm + UP * df * db;  a[1, 3] = n * dk + UP * df * de;
            a[2, 1] = dm * n + UP * db * df; a[2, 2] = dm * dm + UP * db * db;  a[2, 3] = dm * dk + UP * db * de;
            a[3, 1] = dk * n + UP * de * df; a[3, 2] = dk * dm + UP * de * db;  a[3, 3] = dk * dk + UP * de * de;
            double sqrt_05 = 1 / Math.Sqrt(2);
            double frequency  = P[4];
            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6];
            double λ = P[9];
            if (frequency == 0) frequency = fmin;
            double w1 = 2 * Math.PI * frequency;
            double bs = (-λ * γ - (w1 * w1 - λ * λ) * ε) * sb;                 // sb -> wpływ na charakter obiektu
            double z = (-2 * λ * w1 * ε + w1 * γ) * sb;
            Complex sa = new Complex(sqrt_05 * Math.Sqrt(Math.Sqrt(z * z + bs * bs) + bs), 
                                     (z < 0 ? -1 : 1) * sqrt_05 * Math.Sqrt(Math.Sqrt(z * z + bs * bs) - bs));
            Complex ui1 = sa * sa * r / 24; 
            Complex[,] c = new Complex[4, 4];
            for (int u = 1; u <= 3; u++) {
                for (int z1 = 1; z1 <= 3; z1++) {
                    if (u == z1) c[u, z1] = (a[u, z1] * 0.5 * r) + 2 * ui1;
                    else c[u, z1] = (a[u, z1] * 0.5 * r) + ui1; }}
            return c; }
        /// <summary>
        /// Returns a 2×(ID+1) array whose row 0 holds node x and row 1 node y, for nodes 1..ID.
        /// </summary>
        public double[,] CoordinateMES(double[] P)
        {
            int IC = (int)P[24], ID = (int)P[25];
            double[] x = new double[ID + 1],                        // Współrzędne w plaszczyźnie X
                     y = new double[ID + 1];                        // Współrzędne w plaszczyźnie Y
            double[,] Coordinate = new double[2, ID + 1];
            int t1 = (int)P[12], v1 = (int)P[13];
            int al = 1,
                ak = 1 + v1,
                ai = 1 + v1 + t1,
                q  = 1 + v1 + t1 + t1,
                y1 = 1 + v1 + t1 + t1 + v1;
            int j, i;
            double g  = P[0],  w = P[1],  s = P[2],  G = P[20],  H = P[21],  IB = P[22];
            for (int e = 1; e <= ID; e++)
            {
                // The 0.01 offset keeps the last node of a column in that column: with IC = 6, e =
                // 7 gives i = trunc(6.99/7) = 0 and j = 7, while e = 8 gives i = 1, j = 1.
                i = (int)Math.Truncate((e - 0.01) / (IC + 1));
                j = e - (IC + 1) * i;
                // Columns step by G toward smaller x, starting from g = P[0] for column 0.
                x[e] = g - i * G;
                if (al <= j && j < ak) y[e] = -0.5 * w + (j - al) * IB;
                if (ak <= j && j < ai) y[e] = -0.5 * s + (j - ak) * H;
                if (ai <= j && j < q) y[e] = (j - ai) * H;
                if (q <= j && j <= y1) y[e] = 0.5 * s + (j - q) * IB;
            }
            for (int f = 1; f <= ID; f++)
            {
                Coordinate[0, f] = x[f];
                Coordinate[1, f] = y[f];
            }
            return Coordinate;
        }
        /// <summary>
        /// Loops over IA columns and IC rows of cells. Each cell (n, o) is split along the diagonal
        /// from node i+1 to node i+IC+1 into triangle 'g' (nodes i, i+1, i+IC+1) and triangle 'd'
        /// (nodes i+1, i+IC+2, i+IC+1). Entries are added with +=, so a node shared by several
        /// triangles collects all their contributions.
        /// </summary>
        public Complex[,] Mac_K(double[] P)                                                        // Funkcja budująca macierz współczynników    
        {
            int IA = (int)P[23], IC = (int)P[24];
            // Convert.ToInt16 rounds the size and throws OverflowException for values above 32767.
            int IE = Convert.ToInt16(P[25]);
            Complex[,] b = new Complex[IE + 1, IE + 1];
            int i, j, m;
            for (int n = 1; n <= IA; n++) {
                for (int o = 1; o <= IC; o++) {
                    // Example with IC = 6, n = 1, o = 1: 'g' uses nodes 1, 2, 8 and 'd' uses nodes
                    // 2, 9, 8.
                    i = (n - 1) * (IC + 1) + o;
                    j = i + 1;
                    m = i + IC + 1;
                    // Ke's local vertices 1, 2, 3 map to global nodes i, j, m, so local entry
                    // [k,l] goes to the pair formed by the k-th and l-th of these.
                    b[i, i] = b[i, i] + Ke('g', n, o, P)[1, 1];
                    b[i, j] = b[i, j] + Ke('g', n, o, P)[1, 2];
                    b[i, m] = b[i, m] + Ke('g', n, o, P)[1, 3];
                    b[j, i] = b[j, i] + Ke('g', n, o, P)[2, 1];
                    b[j, j] = b[j, j] + Ke('g', n, o, P)[2, 2];
                    b[j, m] = b[j, m] + Ke('g', n, o, P)[2, 3];
                    b[m, i] = b[m, i] + Ke('g', n, o, P)[3, 1];
                    b[m, j] = b[m, j] + Ke('g', n, o, P)[3, 2];
                    b[m, m] = b[m, m] + Ke('g', n, o, P)[3, 3];
                    i = (n - 1) * (IC + 1) + o + 1;
                    j = i + IC + 1;
                    m = j - 1;
                    b[i, i] = b[i, i] + Ke('d', n, o, P)[1, 1];
                    b[i, j] = b[i, j] + Ke('d', n, o, P)[1, 2];
                    b[i, m] = b[i, m] + Ke('d', n, o, P)[1, 3];
                    b[j, i] = b[j, i] + Ke('d', n, o, P)[2, 1];
                    b[j, j] = b[j, j] + Ke('d', n, o, P)[2, 2];
                    b[j, m] = b[j, m] + Ke('d', n, o, P)[2, 3];
                    b[m, i] = b[m, i] + Ke('d', n, o, P)[3, 1];
                    b[m, j] = b[m, j] + Ke('d', n, o, P)[3, 2];
                    b[m, m] = b[m, m] + Ke('d', n, o, P)[3, 3]; }}
            return b;                                                  // Zwracanie macierzy współczynników              
        }
        /// <summary>
        /// Loads only nodes of the first column (numbers 1..IC+1, x = P[0]) in rows 1+v1 through
        /// 1+v1+2·t1; each of the 2·t1 segments adds −0.5·sa·K to both of its end nodes.
        /// </summary>
        public Complex[] Wektor_W(double[] P)                                                         // Funkcja budująca wektor prawych stron                         
        {
            int IC = (int)P[24], ID = (int)P[25];
            int t1 = (int)P[12], v1 = (int)P[13];
            double K = P[21], r1 = P[3];  
            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6], λ = P[9];   
            double w = 2 * Math.PI * P[4];
            Complex bs = new Complex(-λ, w);
            // bs is s = −λ + iω as in Ke, so sa = P[3]·(1 + sε/γ)/P[2], which needs γ and P[2]
            // nonzero.
            Complex sa = r1 * (1 + bs * ε / γ) / P[2];
            Complex[] z = new Complex[ID + 1];
            int j, i, e;
            int al = 1 + v1,
                y = 1 + v1 + t1 + t1;
            // Example with v1 = 1, t1 = 2: e runs 2..5, so nodes 2 and 6 get −0.5·sa·K and nodes
            // 3, 4, 5 get −sa·K.
            for (e = al; e < y; e++) {
                i = e;
                j = i + 1;
                if (al <= i && i <= y) {
                    z[i] += -0.5 * sa * K;
                    z[j] += -0.5 * sa * K;
                    z[i + IC + 1] += 0;
               } }
            return z;                                                  // Zwracanie wektora prawych stron
        }
        /// <summary>
        /// Gives Wektor_W's vector multiplied by µ0·P[8], the same factor that separates Ke_HOMOG
        /// from Ke with P[10] = 0.
        /// </summary>
        public Complex[] Wektor_W_HOMOG(double[] P)                                                         // Funkcja budująca wektor prawych stron                        
        {
            int IC = (int)P[24], ID = (int)P[25];
            int t1 = (int)P[12], v1 = (int)P[13];
            double K = P[21], r1 = P[3];
            double ε = Form1.Dane.ε0 * P[5];
            double γ = P[6], sb = Form1.Dane.µ0 * P[8];  
            double λ =       P[9], w = 2 * Math.PI * P[4];
            Complex bs = new Complex(-λ, w);
            Complex sa = r1 * (1 + bs * ε / γ);
            Complex ss = sb * sa / P[2];
            Complex[] z = new Complex[ID + 1];
            int j, i, e,
                al = 1 + v1,
                y  = 1 + v1 + t1 + t1;
            for (e = al; e < y; e++) {
                i = e;
                j = i + 1;
                if (al <= i && i <= y) {
                    z[i] += -0.5 * ss * K;
                    z[j] += -0.5 * ss * K;
                    z[i + IC + 1] += 0;
                } }
            return z;                                                  // Zwracanie wektora prawych stron
        }
        /// <summary>
        /// Finds the cell column o and row p that hold (x, y), picks triangle 'g' or 'd' by the
        /// cell's diagonal, and returns the nodal values Aei of that triangle's three nodes
        /// weighted by their linear shape functions at the point.
        /// </summary>
        public Complex A_local_MES(double x, double y, double[] P, Complex[] Aei)  // Funkcja przeliczjaca macierz na wspolczynniki jeden ze sasiednich elementów
        {
            char ch;
            int IA1 = (int)P[23], IC1 = (int)P[24];
            int ae = (int)P[12], ak = (int)P[13];
            int o, p, n, q, r;
            double h  = P[0],  v = P[1],  s = P[2],  w = P[20],  z = P[21],   a1 = P[22];
            double u, U, b = 0, c = 0, e = 0, f = 0, g = 0, m = 0, ar, A;
            int al = 1,
                ax = 1 + ak,
                ag = 1 + ak + ae,
                ai = 1 + ak + ae + ae,
                y1 = 1 + ak + ae + ae + ak;
            // Counts steps of w until x is used up: with IA1 = 4, w = 1, x = 2.5 the loop runs
            // three times and leaves o = 2. The loop runs at least once, so o is at most IA1.
            u = x;
            o = IA1 + 1;
            do
            {
                u = u - w;
                o--;
            } while (u > 0);
            // Adds row spacings from −0.5·v (z in rows ax..ai−1, a1 elsewhere) until U reaches y;
            // p ends at least 1, with rows p and p+1 around y.
            U = -0.5 * v;
            p = 0;
            do
            {
                p++;
                if (ax <= p && p < ai) A = z;
                else A = a1;
                U = U + A;
            } while (U < y);

            // b is the x of column o as in Ke, e = c = b − w the next column, m the y of row p,
            // and g = f the y of row p+1, with the same band steps as Ke.
            b = h - (o - 1) * w;
            if (al <= p && p < ax) f = -0.5 * v + (p - al) * a1;
            if (ax <= p && p < ag) f = -0.5 * s + (p - ax) * z;
            if (ag <= p && p < ai) f = (p - ag) * z;
            if (ai <= p && p <= y1) f = 0.5 * s + (p - ai) * a1;
            e = b - w;
            m = f;
            c = e;
            if ((ax > p || p >= ai) && ak > 0) f = f + a1;
            else f = f + z;                                            // Wspolrzedne punktu P z rysunku                                               
            g = f;
            // The defaults are the 'd' triangle's nodes: n at (b, g), q at (b−w, g), r at (b−w,
            // m).
            n = (o - 1) * (IC1 + 1) + p + 1;
            q = n + IC1 + 1;
            r = q - 1;
            // l is the height at x of the diagonal from (b−w, m) to (b, g); a point below it lies
            // in 'g', otherwise in 'd'.
            double l = m + (x - c) * (m - f) / (c - b);
            if (y < l) ch = 'g';
            else ch = 'd';
            if (ch == 'g')
            {
                // 'g' switches to vertices (b, m), (b, g), (b−w, m), with nodes n, n+1, n+IC1+1.
                e = b;
                c = b - w;
                f = m;
                n = (o - 1) * (IC1 + 1) + p;
                q = n + 1;
                r = n + IC1 + 1;
            }
            // ar is twice the triangle area; the three bracketed terms are the linear weights of
            // vertices (b, f), (e, g), (c, m), which are paired with Aei[n], Aei[q], Aei[r].
            ar = Math.Abs(e * m - g * c - b * (m - g) + f * (c - e));
            return (x * (g - m) + y * (c - e) + (e * m - c * g)) / ar * Aei[n]
                + (x * (m - f) + y * (b - c) + (c * f - b * m)) / ar * Aei[q]
                + (x * (f - g) + y * (e - b) + (b * g - e * f)) / ar * Aei[r];
        }
    }
}
