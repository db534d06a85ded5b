using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Numerics;


namespace Field_Analysis
{
    public partial class Form1 : Form
    {
        //=============================================================================================================
        private void Helmholtz_MEB_Click(object sender, EventArgs e)
        {
            // Marks the button red and disabled and calls Refresh so the change paints before the
            // long computation; the work runs on the UI thread and blocks painting until the
            // handler returns, and the last lines restore the button.
            Helmholtz_MEB.BackColor = Color.Red;
            Helmholtz_MEB.Enabled = false;
            Helmholtz_MEB.Refresh();
            gBox1.Visible = true; gBox1.Refresh();gBox2.Visible = true;gBox2.Refresh();
            this.tabControl1.SelectTab(this.MEB_wykresy);this.tabControl1.Refresh();
            // Elapsed time is measured twice, by a DateTime difference and by a Stopwatch, and
            // both results replace the "???" placeholders in status items 1 and 2 at the end.
            DateTime startTime = DateTime.Now;
            statusStrip1.Items[0].Text = startTime.ToString();
            statusStrip1.Items[1].Text = "        ......???..........";
            statusStrip1.Items[1].BackColor = Color.WhiteSmoke;
            System.Diagnostics.Stopwatch stopWatch2 = new System.Diagnostics.Stopwatch();stopWatch2.Start();
            statusStrip1.Items[2].Text = "         ......???..........";
            statusStrip1.Items[2].BackColor = Color.WhiteSmoke;
            // retrieval of problem parameters -----------------------------------------------------------------------------------
            Dane_odczyt(false, DGV1, par);
           
            // variables            
            int m0, NumberOfNodes, N, i, j = 1;
            double[,] k;                  // Tablica współrzędnych węzłów siatki MEB
            string[] tekst;
            double x, y, w;
            double[] U, V;
            double e1, h, g, q, r, t, s;      // parameters
            Complex ZR;
            Complex[] B1;       // wektor pomocniczy
            double uMax, uMin;  // parameters
            //  clear all  charts ----------------------------------------------------------------------------------------
            for (int j0 = 0; j0 < chartBEM.Series.Count; j0++)
            {
                chartBEM.Series[j0].Points.Clear();
            }
            //  create BEM internal grid  ------------------------------------------------------------------------------------
            m0 = (int)(par[12]);
            // par[27] is the element count N; the coordinate arrays hold N+1 nodes, so element i
            // runs from node i to node i+1.
            NumberOfNodes = (int)(par[27]);
            N = NumberOfNodes;
            k = new double[2, N + 1]; tekst = new string[N + 1]; U = new double[N + 1]; V = new double[N + 1];
            statusStrip1.Items[3].Text = " Nodes for BEM = " + N.ToString();
            statusStrip1.Refresh();
            // =====================
            // ==material data======
            // =====================
            e1 = par[3];
            g = par[4];
            // q and r are par[5] and par[8] scaled by the constants Dane.ε0 and Dane.µ0.
            q = par[5] * Dane.ε0;
            h = par[6];
            r = par[8] * Dane.µ0;
            s = par[9];
            // K1 = -s + i·2πg and K2 = e1·(1 + K1·q/h); K2 scales the boundary value A0 below and
            // divides the Hy line integral shown later.
            Complex K1 = new Complex(-s, 2 * Math.PI * g);
            Complex K2 = e1 * (1 + K1 * q / h);
            // The array allocated above for k is replaced by the one CoordinateMEB returns; the
            // copy loop reads columns 0..N of it, so it must have at least N+1 columns.
            k = MEB.CoordinateMEB(par);
            for (i = 0; i < N + 1; i++)
            {
                U[i] = k[0, i];
                V[i] = k[1, i];
            }    //  end of  create BEM grid
            k = null;    // destroy the matrix of BEM boudary points coordinates
            for (int i2 = 0; i2 <= N; i2++)
            {
                // Lists each node with a two-digit index and four decimals, e.g. node 3 at (0.01,
                // 0) becomes "pkt. 03 ( x,y)   =   0.0100,    0.0000" in a culture with a dot
                // decimal separator.
                tekst[i2] = "pkt. " + i2.ToString("00") + " ( x,y)   =   "
                                + U[i2].ToString("0.0000") + ",    " + V[i2].ToString("0.0000");
            }
            richTextBox1.Lines = tekst;
            // create the BEM matrix of SIE
            Complex[,] C = new Complex[N, N];
            Complex[,] ZE = new Complex[N, N];
            for (i = 0; i < N; i++)
            {
                for (int j1 = 0; j1 < N; j1++)
                {
                    // Row i collocates at the midpoint of element i, e.g. nodes (0, 0) and (0.01,
                    // 0) give (0.005, 0); column j1 is the integral over element j1, with the
                    // Dirichlet integrand for C here and the Neumann integrand for ZE on the next
                    // line.
                    C[i,j1] = MEB.INTEGRAL(Dane.mIntegr, Dane.fSolution, new Metoda_Elementów_Brzegowych.typIntegrand( MEB.integrandDirichlet), 0.5 * (U[i] + U[i + 1]), 0.5 * (V[i] + V[i + 1]), j1, U, V, par);
                    ZE[i,j1] = MEB.INTEGRAL(Dane.mIntegr, Dane.fSolution, new Metoda_Elementów_Brzegowych.typIntegrand(MEB.integrandNeumann), 0.5 * (U[i] + U[i + 1]), 0.5 * (V[i] + V[i + 1]), j1, U, V, par);
                }
            }
            // ====    (2.45)    =====
            // end calculate global matrix  C & ZE
            Complex[] B2 = new Complex[N];
            // A0 = -r·K2/par[2] is the value set on the first m0 and last m0 elements; B1 is zero
            // on all other elements.
            Complex  A0 = -r * K2 / par[2];
            B1 = new Complex[N];
            for (i = 0; i < N; i++) { B1[i] = 0; }
            // With N = 40 and m0 = 5, elements 0–4 and 35–39 get A0; if 2·m0 exceeds N the two
            // ranges overlap and write the same value twice.
            for (int i2 = 0; i2 <= m0 - 1; i2++)
            { B1[i2] = A0; }
            for (int i2 = N - m0; i2 < N; i2++)
            { B1[i2] = A0; }

            // B2 = C·B1, summing only the columns where B1 can be nonzero, since all other terms
            // would add zero.
            for (i = 0; i < N; i++)
            { for (int j2 = 0; j2 <= m0 - 1; j2++)
                { B2[i] = B2[i] + C[i, j2] * B1[j2]; }
                for (int j2 = N - m0; j2 < N; j2++)
                { B2[i] = B2[i] + C[i, j2] * B1[j2]; }
            }

            // Solves ZE·A = B2 for the element values; A_MEB is a field, read again below by the
            // grids, the point evaluation and the chart.
            A_MEB = Axb_Gauss(true, ZE, B2);

            // display the matrix ===============================================================================
            Format_dataGridView(dGV_BC, N, N);
            // Shows C when Dane.war_brzegowy is 0 and ZE when it is 1; any other value writes no
            // values. The DataGridView indexer takes the column first, so row i2, column j2 shows
            // entry (i2, j2), and nonzero entries turn yellow.
            if (Dane.war_brzegowy == 0)
            {
                for (int i2 = 0; i2 < N; i2++)
                {
                    for (int j2 = 0; j2 < N; j2++)
                    {
                        dGV_BC[j2, i2].Value = C[i2, j2].ToString("G3");
                        if (C[i2, j2] != 0) { dGV_BC[j2, i2].Style.BackColor = Color.Yellow; }
                    }
                }
            }
            if (Dane.war_brzegowy == 1)
            {
                for (int i2 = 0; i2 < N; i2++)
                {
                    for (int j2 = 0; j2 < N; j2++)
                    {
                        dGV_BC[j2, i2].Value = ZE[i2, j2].ToString("G3");
                        if (ZE[i2, j2] != 0) { dGV_BC[j2, i2].Style.BackColor = Color.Yellow; }
                    }
                }
            }

            // The combo boxes hold fractions of the slot size, scaled by par[0] and par[1], read in
            // the current culture; a text that is not a number there is replaced by 0,5 and 0.
            if (!Double.TryParse(cBx.Text, out x)) cBx.Text = "0,5";
            if (!Double.TryParse(cBy.Text, out y)) cBy.Text = "0";
            // Evaluates the BEM potential at the point given by the combo boxes as fractions of
            // par[0] and par[1], e.g. 0.5 and 0 give (0.5·par[0], 0); A_local_MEB receives both
            // the solved A_MEB and the boundary data B1.
            ZR = new Metoda_Elementów_Brzegowych.typPotential_A_inside(MEB.A_local_MEB).Invoke((Double.Parse(cBx.Text)) * par[0], (Double.Parse(cBy.Text)) * par[1], A_MEB, B1, U, V, par);
            // If none of the three radio buttons is checked, fA keeps the delegate it held before.
            if (rB_H.Checked)
                fA = new Analytical_Solution().Az;
            if (rB_NH.Checked)
                fA = new Analytical_Solution().AzNH;
            if (rB_NHg.Checked)
                fA = new Analytical_Solution().AzNH_great;
            Complex At = fA((Double.Parse(cBx.Text)) * par[0], (Double.Parse(cBy.Text)) * par[1], par);
            textBox3.Text = "A_meb( x, y) = " + ZR.ToString("G5");
            textBox4.Text = "A_teor( x, y) = " + At.ToString("G5");
            // The complex ratio of BEM to analytical value; a result near 1 + 0i means the two
            // agree at that point.
            textBox14.Text = " accuracy = " + (ZR / At).ToString("G5");

            Complex sum = 0;
            // Sums row 5 of C, so this step needs N of at least 6.
            for (int i2 = 0; i2 < N; i2++) { sum += C[5, i2]; }
            textBox5.Text = "Sum of hij = " + sum.Magnitude.ToString("G5");
            // clear matrizes  .......................
            C = null; ZE = null;
            // Integrates Hy along the line x = par[0] from y = -par[1]/2 to +par[1]/2 and divides
            // by K2; the next line integrates jz over a rectangle and divides by par[3].
            textBox6.Text = "integral of Hdl over gap/Ic = " +
                (Rozw_analityczne.INTEGRAL_1D(Dane.mIntegr, Rozw_analityczne.Hy, par[0], -0.5 * par[1], +0.5 * par[1], par) / K2).ToString("G4");
            textBox7.Text = "integral of jdS over slot/I  = " +
                            (Rozw_analityczne.INTEGRAL_2D_rect(Rozw_analityczne.jz, 10, par) / par[3]).ToString("G4");
            // =====================================================================================
            //                    MAGNETIC POTENTIAL 
            // =====================================================================================
            Format_dataGridView(dataGridView3, N, 1);
            // display the magnetic vector potential on the internal grid  ---------------------------------------------
            for (i = 0; i < N; i++)
            {
                dataGridView3[0, i].Value = A_MEB[i].ToString("G5");
            }
            dataGridView3.Columns[0].HeaderCell.Value = " Magnetic vector potential Az";
            // A_t is a field, resized to N and filled with the analytical potential at the same
            // element midpoints used for collocation, so entry i of A_t lines up with entry i of
            // A_MEB.
            Array.Resize(ref A_t, N);
            for (i = 0; i < N; i++)
            {
                A_t[i] = fA(0.5 * (U[i] + U[i + 1]), 0.5 * (V[i] + V[i + 1]), par);
            }
            // U and V are released here; nothing after this point reads node coordinates.
            U = null; V = null; //    destroy  Tablica
            //  ===============================================================
            //                   MAGNITUDE AND PHASE
            //  ===============================================================
            Format_dataGridView(dataGridView4, N, 1);
            // w tracks the largest absolute error, t the sum of absolute errors and j its row;
            // magnitudes are never negative, so uMin stays at its starting 0 and the range below
            // is uMax - 0.
            w = 0; t = 0; uMax = 0; uMin = 0;
            for (i = 0; i < N; i++)
            {
                x = A_MEB[i].Magnitude;
                if (x > uMax)
                {uMax = x;}
                if (x < uMin)
                {uMin = x;}
                // The error is the signed difference of magnitudes, BEM minus analytical; only its
                // absolute value enters the average and the maximum.
                y = x - A_t[i].Magnitude;
                dataGridView4[0, i].Value = y.ToString("G2");
                t += Math.Abs(y);
                // Strict > keeps the first row among equal maxima; if every error is 0, j keeps
                // the value it had before the loop.
                if (Math.Abs(y) > w)
                {
                    w = Math.Abs(y);
                    j = i;
                }
            }        //end of i loop


            dataGridView4.Columns[0].HeaderCell.Value = " error / magnitude";
            textBox1.Text = "average error of magnitude = " + (t / N).ToString("G2") + " Wb/m";
            // Average error relative to the value range in percent: t = 0.02, N = 20, uMax = 0.5,
            // uMin = 0 give 100·0.02/0.5/20 = 0.2 %. If uMax equals uMin the double division
            // yields infinity or NaN.
            textBox1b.Text = "errorAv/(Max-Min) of Magnitude = " + (100 * t / (uMax - uMin) / N).ToString("G3") + " %";

            dataGridView4[0, j].Style.BackColor = Color.Red;
            dataGridView4[0, j].ErrorText = "max error of magnitude";

            Format_dataGridView(dataGridView5, N, 1);
            // Same statistics for the phase; Complex.Phase lies in (-π, π], so here uMin can go
            // negative and the range spans both signs.
            w = 0; t = 0; uMax = 0; uMin = 0;
            for (i = 0; i < N; i++)
            {
                x = A_MEB[i].Phase;
                if (x > uMax) { uMax = x;}
                if (x < uMin) { uMin = x;}
                y = x - A_t[i].Phase;
                dataGridView5[0, i].Value = y.ToString("G2");
                t += Math.Abs(y);
                if (Math.Abs(y) > w)
                {
                    w = Math.Abs(y);
                    j = i;
                }
            }
            dataGridView5.Columns[0].HeaderCell.Value = " error / phase";
            textBox2.Text = "average error of phase  = " + (t / N).ToString("G2") + " deg";
            textBox2b.Text = "errorAv/(Max-Min) of Phase = " + (100 * t / (uMax - uMin) / N).ToString("G3") + " %";

            dataGridView5[0, j].Style.BackColor = Color.Red;
            dataGridView5[0, j].ErrorText = "max error of phase";
            // ======================================================
            // display max  ERROR in different color   --------------v
            // ======================================================
            dataGridView3.RowHeadersDefaultCellStyle.ForeColor = Color.Yellow;
            // The phase loop has overwritten j, so the row marked red in the potential grid is the
            // row of the largest phase error.
            dataGridView3[0, j].Style.BackColor = Color.Red;
            chartBEM.Series[0]["PointWidth"] = "0.5";
            string str =cB_meb.Text;
            // Plots series 0 from A_MEB and series 1 from A_t over indices 0 to Length/2-1, e.g. N
            // = 40 gives 0..19; cB_meb.Text is passed along unchanged.
            Wykres_1D_int(true,chartBEM, 0, A_MEB, 0, A_MEB.Length/2-1,str );
            Wykres_1D_int(true, chartBEM, 1, A_t, 0, A_t.Length/2-1, str);
            str = null;

            // =========================  TIME  =========================
            // stop the clock & calc the time
            var ts = DateTime.Now - startTime;
            var ms2 = ts.TotalMilliseconds;
            statusStrip1.Items[1].Text = "    Calculation time (DateTime) =  " + ms2.ToString() + "   ms  ";
            statusStrip1.Items[1].BackColor = Color.Aquamarine;

            stopWatch2.Stop();
            statusStrip1.Items[2].Text = "    Czas obliczeń (System.Diagnostics) =  " + stopWatch2.ElapsedMilliseconds.ToString() + "   ms  ";
            statusStrip1.Items[2].BackColor = Color.Bisque;
            statusStrip1.Refresh();

            Helmholtz_MEB.BackColor = Color.LightGray;
            // One chained assignment re-enables the button and restores UseVisualStyleBackColor,
            // undoing the red state set at the start.
            Helmholtz_MEB.Enabled =Helmholtz_MEB.UseVisualStyleBackColor = true;
        }

        //=============================================================================================================
        double uo_diff_1(double[] P, double t, double x, double z)
        {
            // Heat kernel 1/(2D√(πt))·exp(-(x-z)²/(4D²t)) with D = P[1], a Gaussian in z centred
            // on x with variance 2D²t; integrating it over z in [a, b] gives the solution for an
            // initial value of 1 on [a, b]. t must be positive, as t = 0 divides by zero.
            double D = P[1]; double r;
            r = 1 / (2 * D * Math.Sqrt(Math.PI * t)) * Math.Exp(-Math.Pow(x - z, 2.0) / (4 * D * D * t));
            return r;
        }
        /// <summary>
        /// Trapezoid profile times the same kernel: 1 on [P[3], P[4]], rising linearly over the
        /// first 20 % of the width and falling over the last 20 % (the fraction is set to 0.20
        /// inside), 0 outside. With a = -0.05, b = 0.05 the ramps are 0.02 wide, so z = -0.04 gives
        /// 0.01/0.2/0.1 = 0.5.
        /// </summary>
        double uo_diff_trapez(double[] P, double t, double x, double z)
        {
            double v = P[0]; double D = P[1]; double a = P[3]; double b = P[4];
            v = 0.20;
            double r;
            r = 0;
            // Order matters: the plateau value is set first, and the two ramp tests then overwrite
            // it inside their open intervals.
            if (a <= z && z <= b) { r = 1; }
            if (a < z && z < (a + v * (b - a))) { r = (z - a) / v / (b - a); }
            if ((b - v * (b - a)) < z && z < b) { r = -(z - b) / v / (b - a); }
            return 1 / (2 * D * Math.Sqrt(Math.PI * t)) * r * Math.Exp(-Math.Pow(x - z, 2.0) / (4 * D * D * t));
        }
        double uo_diff_cos(double[] P, double t, double x, double z)
        {
            double D = P[1];
            // The cosine profile cos(70z) has no window of its own; its extent comes only from the
            // integration limits the caller passes.
            return 1 / (2 * D * Math.Sqrt(Math.PI * t)) * Math.Cos(70 * z) * Math.Exp(-Math.Pow(x - z, 2.0) / (4 * D * D * t));
        }
        /// <summary>
        /// Wave initial displacement: 1 on [P[3], P[4]] and 0 elsewhere; t and x are unused, so
        /// only z matters.
        /// </summary>
        double uo_wave_1(double[] P, double t, double x, double z)
        {
            double a = P[3]; double b = P[4];  
            if (a <= z && z <= b) { return 1; }
            else { return 0; }
        }
        /// <summary>
        /// The bare trapezoid with the same 20 % ramps, without a kernel; the diffusion branch also
        /// uses these wave profiles for its t = 0 point, where the kernel cannot be evaluated.
        /// </summary>
        double uo_wave_trapez(double[] P, double t, double x, double z)
        {
            double v = P[0]; double a = P[3]; double b = P[4];
            v = 0.20;
            double r;
            r = 0;
            if (a <= z && z <= b) { r = 1; }
            if (a < z && z < (a + v * (b - a))) { r = (z - a) / v / (b - a); }
            if ((b - v * (b - a)) < z && z < b) { r = -(z - b) / v / (b - a); }
            return r;
        }
        /// <summary>
        /// cos(70z) limited to [P[3], P[4]].
        /// </summary>
        double uo_wave_cos(double[] P, double t, double x, double z)
        {
            double a = P[3]; double b = P[4];
            if (a <= z && z <= b) { return 1 * Math.Cos(70 * z); }
            else { return 0; }
        }
        /// <summary>
        /// Initial velocity profiles use the interval [P[5], P[6]] and height 10 instead of the
        /// displacement window.
        /// </summary>
        double duo_wave_1(double[] P, double t, double x, double z)
        {
            double c = P[5]; double d = P[6];
            if (c <= z && z <= d) { return 10; }
            else { return 0; }
        }
        /// <summary>
        /// Same 20 % trapezoid on [c, d] scaled to 10: c = -0.05, d = 0.05, z = -0.04 gives
        /// 10·0.01/0.2/0.1 = 5.
        /// </summary>
        double duo_wave_trapez(double[] P, double t, double x, double z)
        {
            double v = P[0]; double c = P[5]; double d = P[6];
            v = 0.20;
            double r;
            r = 0;
            if (c <= z && z <= d) { r = 10; }
            if (c < z && z < (c + v * (d - c))) { r = 10 * (z - c) / v / (d - c); }
            if ((d - v * (d - c)) < z && z < d) { r = -10 * (z - d) / v / (d - c); }
            return r;
        }
        /// <summary>
        /// 10·cos(50z) limited to [c, d].
        /// </summary>
        double duo_wave_cos(double[] P, double t, double x, double z)
        {
            double c = P[5]; double d = P[6];
            if (c <= z && z <= d) { return 10 * Math.Cos(50 * z); }
            else { return 0; }
        }
        //=============================================================================================================
        private void EM_Analytical_Solution_Click(object sender, EventArgs e)
        {
            // For each checked series, draws either the diffusion solution (a kernel integral of
            // u0) or d'Alembert's wave solution ½[u0(x−vt) + u0(x+vt)] + (1/2v)∫du0. It plots
            // against t at a fixed x from X[], or against x at a fixed time from TD[] or TW[].
            DateTime startTime = DateTime.Now;
            statusStrip1.Items[0].Text = startTime.ToString();
            statusStrip1.Items[1].Text = "        ......???..........";
            statusStrip1.Items[1].BackColor = Color.WhiteSmoke;
            System.Diagnostics.Stopwatch stopWatch2 = new System.Diagnostics.Stopwatch();stopWatch2.Start();
            statusStrip1.Items[2].Text = "         ......???..........";
            statusStrip1.Items[2].BackColor = Color.WhiteSmoke;
            statusStrip1.Refresh();
            gBox2.Visible = true; gBox2.Refresh();

            double l;                                        // max value of x
            double r;                                        // min value of x
            double u;                                        // max value of t
            double g;                                        // max value of phi, A or u in PDE
            double q;                                        // min value of phi, A or u in PDE
            double v;                                        
            double t;
            double o, m, n;
            int[] f;
            // ======  clear data ======
            for (int i0 = 0; i0 < chartDW.Series.Count; i0++)
            {
                // Points are cleared only when chB_clear is checked, so otherwise new curves add
                // to old ones; each series is reset to solid, width 2 and hidden from the legend,
                // and only series drawn in this run reappear in it.
                if (chB_clear.Checked) { chartDW.Series[i0].Points.Clear(); }
                chartDW.Series[i0].BorderDashStyle = ChartDashStyle.Solid;
                chartDW.Series[i0].BorderWidth = 2;
                chartDW.Series[i0].IsVisibleInLegend = false;
            }
            // DAT[1] is the trackbar position as a fraction of its maximum, e.g. 30 of 100 gives
            // 0.3; the diffusion kernels read it as D from P[1].
            DAT[1] = (double)(tB_a.Value) / Convert.ToDouble(tB_a.Maximum);     //D,       parameter  dyfuzji
            // parameters for x and t
            l = +0.1;        // max x value
            r = -l;          // min x value
            u = 0.1;         // max t value
            // g and q start at 1.1 and -0.1 and only widen as values are found; they are not reset
            // between series, so the final axis fits every curve of this run.
            g = 1.1;         // initial max value of the solution
            q = -0.1;        // initial min value of the solution
            v = DAT[1];      // outside a
            t = DAT[2];      // inside  v,                                     parameter D = dyfuzja lub V = velocity
            DAT[9] = (int)nUDN.Value;
            // the spatial resolution of charts
            int r2 = 500;
            // With r2 = 500 the time step is m = 0.1/500/3 ≈ 6.67e-5 (about 1500 points) and the x
            // step is n = 0.2/500 = 0.0004 (about 500 points).
            m = Math.Abs(u) / r2/3;              // t step  m
            n = Math.Abs(l - r) / r2;            // x step  n
            // charts to ckeck
            f = new int[0];
            int fh = 0;
            // f collects the indices 0–4 of the checked boxes in order, e.g. boxes 1 and 3 give f
            // = {1, 3}; these index chartDW.Series, X, TD and TW.
            if (cB_0.Checked) { fh++; Array.Resize(ref f, fh); f[fh - 1] = 0; }
            if (cB_1.Checked) { fh++; Array.Resize(ref f, fh); f[fh - 1] = 1; }
            if (cB_2.Checked) { fh++; Array.Resize(ref f, fh); f[fh - 1] = 2; }
            if (cB_3.Checked) { fh++; Array.Resize(ref f, fh); f[fh - 1] = 3; }
            if (cB_4.Checked) { fh++; Array.Resize(ref f, fh); f[fh - 1] = 4; }
            // scaling parameter of  initial condition u0(P,z)
            DAT[3] = -l * tB_function.Value / tB_function.Maximum;   // inside curve
            // The initial-value window is symmetric about 0: a trackbar at half its maximum gives
            // DAT[3] = -0.05 and DAT[4] = 0.05. The profile functions read these as a and b, and
            // the diffusion branch also uses them as integration limits.
            DAT[4] = -DAT[3]; // outside curve
            // BEGIN the loop for all chart
            for (int chN = 0; chN < f.Length; chN++)
            {
                chartDW.Series[f[chN]].IsVisibleInLegend = true; // display legend only for visible charts

                // Each series first resets the axes to the time range and the default value range;
                // the Chart_set after the branch replaces this with the fitted range.
                Chart_set(chartDW,  10, 0, u, -0.1, 1.1); chartDW.Titles["t/x"].Text = "time t";
                tB_1.Text = " a = " + v.ToString() + ";    v = infinity";
                // DIFFUSION equation +++++++++++++++++++++++++++++++++++++++++++++
                if (DE_diff.Checked)            // equation
                {
                    //  set start  condition u0=u(x,0)
                    tB_derivative.Visible = false;
                    gB_derivative.Visible = false;
                    DE_diff.BackColor = Color.PaleGreen; DE_wave.BackColor = Color.Transparent;
                    // u0 is a field; if no initial-condition radio button is checked it keeps its
                    // last delegate.
                    if (rB_IC1.Checked) { u0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(uo_diff_1); }
                    if (rB_IC2.Checked) { u0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(uo_diff_trapez); }  //2 
                    if (rB_IC3.Checked) { u0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(uo_diff_cos); }  //3
                    if (rB_t.Checked)    //  time domain - at selected point X = const   
                    {
                        // только в этом случае не описывается форма волны только темп ее.затухания.
                        rB_t.BackColor = Color.Khaki;
                        rB_x.BackColor = Color.Transparent;
                        double s1 = u;
                        // The loop steps down from u while s1 > 0, so the point t = 0 is added
                        // separately after it, as the initial condition itself.
                        while (s1 > 0)
                        {
                            // Each point integrates the kernel-weighted profile over z in [DAT[3],
                            // DAT[4]] at time s1 and position X[f[chN]].
                            o = Rozw_analityczne.INTEGRAL(Dane.mIntegr, DAT, u0, DAT[3], DAT[4], s1, X[f[chN]]);
                            chartDW.Series[f[chN]].Points.AddXY( s1, o);     // =====================
                            if (o > g) { g = o; };
                            if (o < q) { q = o; };
                            s1 = s1 - m;
                        }
                        chartDW.Series[f[chN]].LegendText = "x = " + X[f[chN]];
                        // At t = 0 the kernel divides by zero, so this point uses the bare wave
                        // profile for the selected condition; the nested conditional falls back to
                        // the cosine profile when neither IC1 nor IC2 is checked.
                        o = rB_IC1.Checked ? uo_wave_1(DAT, 0, 0, X[f[chN]]) : rB_IC2.Checked ? uo_wave_trapez(DAT, 0, 0, X[f[chN]]) : uo_wave_cos(DAT, 0, 0, X[f[chN]]);
                        chartDW.Series[f[chN]].Points.AddXY( 0, o );     // =====================
                    }
                    else //   SPACE domain - at selected time
                    {
                        Chart_set(chartDW, 10, r, l, -0.1, 1.1); chartDW.Titles["t/x"].Text = "coordinate x";
                        rB_t.BackColor = Color.Transparent;
                        rB_x.BackColor = Color.Khaki;
                        double s1 = l;
                        // Steps down from x = l while s1 > r, so the point x = r is added after
                        // the loop.
                        while (s1 > r)
                        {
                            o = Rozw_analityczne.INTEGRAL(Dane.mIntegr, DAT, u0, DAT[3], DAT[4], TD[f[chN]], s1);
                            chartDW.Series[f[chN]].Points.AddXY( s1, o);     // =====================
                            if (o > g) { g = o; };
                            if (o < q) { q = o; };
                            s1 = s1 - n;
                        }
                        chartDW.Series[f[chN]].LegendText = "t = " + TD[f[chN]];
                        o = Rozw_analityczne.INTEGRAL(Dane.mIntegr, DAT, u0, DAT[3], DAT[4], TD[f[chN]], r);
                        chartDW.Series[f[chN]].Points.AddXY( r, o);     // =====================
                    }
                }
                // WAVE equation   +++++++++++++++++++++++++++++++++++++++++++++
                else
                {
                    tB_derivative.Visible = true;
                    gB_derivative.Visible = true;
                    DE_diff.BackColor = Color.Transparent; DE_wave.BackColor = Color.PaleGreen;
                    //  select initial condition u0=u(x,0)
                    if (rB_IC1.Checked) { u0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(uo_wave_1); }
                    if (rB_IC2.Checked) { u0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(uo_wave_trapez); }
                    if (rB_IC3.Checked) { u0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(uo_wave_cos); }
                    //  select initial DERIVATIVE condition u_t(x,0)
                    if (rB_D1.Checked) { du0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(duo_wave_1); }
                    if (rB_D2.Checked) { du0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(duo_wave_trapez); }
                    if (rB_D3.Checked) { du0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(duo_wave_cos); }
                    // In the wave branch t holds the velocity DAT[2]; o/t below supplies the 1/v
                    // factor of the integral term, together with the 0.5, and needs DAT[2] to be
                    // nonzero.
                    tB_1.Text = " a = infinity;    v = " + t.ToString("0.0");
                    // scaling parameter of  initial DERIVATIVE condition u_t(x,0)
                    DAT[5] = -l * tB_derivative.Value / tB_derivative.Maximum;   // inside curve
                    DAT[6] = -DAT[5]; // outside curve

                    int c1 = 0;
                    // With checkBox4 checked, each value of series k is multiplied by 1 - k/50,
                    // e.g. series 3 by 0.94; unchecked, c1 = 0 and the factor is 1.
                    if (checkBox4.Checked) { c1 = 1; }

                    if (rB_t.Checked)   //   dependency on TIME domain ++++++++++++++++++++++++++++++++++++++++++
                    {
                        rB_t.BackColor = Color.Khaki;
                        rB_x.BackColor = Color.Transparent;
                        // Runs from t = 0 up to the last step not above u + m, so a point just
                        // past u can be drawn; at t = 0 the two integration limits coincide.
                        for (double s1 = 0; s1 <= u + m; s1 = s1 + m)
                        {
                            // Integrates du0 over the interval [x - v·t, x + v·t], e.g. x = 0.02,
                            // v = 1, t = 0.01 gives [0.01, 0.03].
                            o = Rozw_analityczne.INTEGRAL(Dane.mIntegr, DAT, du0, X[f[chN]] - t * s1, X[f[chN]] + t * s1, s1, X[f[chN]]);
                            chartDW.Series[f[chN]].LegendText = "x = " + X[f[chN]];
                            // The average of u0 at the two ends x ∓ v·t plus the integral divided
                            // by 2v, times the optional series factor.
                            o = (1 - f[chN] * c1 / 50.0) * 0.5 * (o / t + u0(DAT, 0, 0, X[f[chN]] - t * s1) + u0(DAT, 0, 0, X[f[chN]] + t * s1));
                            chartDW.Series[f[chN]].Points.AddXY( s1, o);     // =====================
                            if (o > g) { g = o; };
                            if (o < q) { q = o; };
                        }
                    }
                    else               //   dependency of SPACE domain +++++++++++++++++++++++++++++++++++++++++
                    {
                        chartDW.Titles["t/x"].Text = "coordinate x";
                        rB_t.BackColor = Color.Transparent;
                        rB_x.BackColor = Color.Khaki;
                        for (double s1 = r; s1 <= l + n; s1 = s1 + n)
                        {
                            // The same formula with x varying and time fixed at TW[f[chN]].
                            o = Rozw_analityczne.INTEGRAL(Dane.mIntegr, DAT, du0, s1 - t * TW[f[chN]], s1 + t * TW[f[chN]], TW[f[chN]], s1);
                            chartDW.Series[f[chN]].LegendText = "t = " + TW[f[chN]];
                            o = (1 - f[chN] * c1 / 50.0) * 0.5 * (o / t + u0(DAT, 0, 0, s1 - t * TW[f[chN]]) + u0(DAT, 0, 0, s1 + t * TW[f[chN]]));
                            chartDW.Series[f[chN]].Points.AddXY( s1, o);     // =====================
                            if (o > g) { g = o; };
                            if (o < q) { q = o; };
                        }
                    }
                }
                // Rounds the found extremes outward to one decimal: g = 1.03 gives ceil(10.3)/10 =
                // 1.1, and q = -0.04 gives floor(-0.4)/10 = -0.1.
                g = Math.Round(Math.Ceiling(g * 10) / 10, 1);
                q = Math.Round(Math.Floor(q * 10) / 10, 1);
                // The horizontal range is [0, u] in time mode or [r, l] in space mode, and the
                // vertical range is the rounded [q, g].
                Chart_set(chartDW, 10, rB_t.Checked ? 0 : r, rB_t.Checked ? u : l, q, g);
            }  // END the loop for all chart

            // =========================  TIME  =========================
            // stop the clock & calc the time
            var ts = DateTime.Now - startTime;
            var ms = ts.TotalMilliseconds;
            statusStrip1.Items[1].Text = "    Calculation time (DateTime) =  " + ms.ToString() + "   ms  ";
            statusStrip1.Items[1].BackColor = Color.Aquamarine;
            // stop the clock & calc the time
            stopWatch2.Stop();
            stopWatch2.Start();
            statusStrip1.Items[2].Text = "    Czas obliczeń (System.Diagnostics) =  " + stopWatch2.ElapsedMilliseconds.ToString() + "   ms  ";
            statusStrip1.Items[2].BackColor = Color.Bisque;
            statusStrip1.Refresh();

        }


    }
}
