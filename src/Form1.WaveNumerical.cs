/*
 * Solves a damped wave equation, (1/v²)u_tt + (1/a²)u_t = u_xx, on x in [-0.1, 0.1] and t in [0,
 * 0.1] with an explicit three-level finite-difference scheme when the numerical-solution button is
 * clicked, then plots chosen slices of the result. The handler reads the grid sizes, the
 * coefficient a and the shape sliders from form controls. It writes slider-derived values into the
 * shared DAT array, which the initial-condition delegates u0 and du0 receive, and fills the matrix
 * wnn row by row in time. It then draws either u(t) at fixed X positions or u(x) at fixed TW times
 * into chartDW, one series per ticked checkbox, and reports the elapsed time in the status strip.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Field_Analysis
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs synchronously on the UI thread; the button is disabled at the start and re-enabled
        /// at the end, and the status strip is refreshed first so the placeholder text shows before
        /// the computation blocks.
        /// </summary>
        private void EM_Numerical_Solution_Click(object sender, EventArgs e)
        {
            bool diverged = false;
            this.EM_Numerical_Solution.Enabled = false;
            System.DateTime now = System.DateTime.Now;
            this.statusStrip1.Items[0].Text = now.ToString();
            this.statusStrip1.Items[1].Text = "        ......???..........";
            this.statusStrip1.Items[1].BackColor = Color.WhiteSmoke;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            this.statusStrip1.Items[2].Text = "         ......???..........";
            this.statusStrip1.Items[2].BackColor = Color.WhiteSmoke;
            this.statusStrip1.Refresh();                                               // odświeżenie paska 
            // Points from earlier runs stay unless chB_clear is ticked; every series is restyled
            // dotted and hidden from the legend, and only the series filled below are shown in it
            // again.
            for (int i = 0; i <= (this.chartDW.Series.Count - 1); i++) 
            {
                if (this.chB_clear.Checked == true) 
                {
                    this.chartDW.Series[i].Points.Clear();
                }
                this.chartDW.Series[i].BorderDashStyle = ChartDashStyle.Dot;
                this.chartDW.Series[i].BorderWidth = 2;
                this.chartDW.Series[i].IsVisibleInLegend = false;
            }
            this.tB_derivative.Visible = true;
            this.gB_derivative.Visible = true;
            // Courves collects the indices of the ticked checkboxes cB_0..cB_4 in ascending order;
            // each index selects both a chart series and an entry of X or TW. With none ticked it
            // stays empty and nothing is plotted.
            int[] Courves = new int[0];
            int cn = 0;
            if (this.cB_0.Checked == true) 
            {
                cn++;
                Array.Resize(ref Courves, cn);
                Courves[cn - 1] = 0;
            }
            if (this.cB_1.Checked == true) 
            {
                cn++;
                Array.Resize(ref Courves, cn);
                Courves[cn - 1] = 1;
            }
            if (this.cB_2.Checked == true) 
            {
                cn++;
                Array.Resize(ref Courves, cn);
                Courves[cn - 1] = 2;
            }
            if (this.cB_3.Checked == true) 
            {
                cn++;
                Array.Resize(ref Courves, cn);
                Courves[cn - 1] = 3;
            }
            if (this.cB_4.Checked == true) 
            {
                cn++;
                Array.Resize(ref Courves, cn);
                Courves[cn - 1] = 4;
            }
            double pDTZP=0.1;    // analysis time END (Analysis time start=0)
            double pDXL=-0.1;    // space area START 
            double pDXP=0.1;     // space area END
            double anWartWzglX = this.DAT[1];
            double anWartWzglV = this.DAT[2];
            double minY=-0.1;
            double maxY=1.1;
            int Nt = (int)this.nUD_Nt.Value;                     // liczba podziału czasu t (kolumny macierzy wynikowej wnn)
            int Nx2 = Convert.ToInt32(this.nUD_Nx2.Value);                   // liczba podziału czasu x: 2-połowówka
            // Nx is always even, so x = 0 falls exactly on column Nx2; e.g. Nx2 = 50 gives Nx =
            // 100, dx = 0.002 and GDXS[50] = 0.
            int Nx = 2 * Nx2;                                           // czasu x: 1-nas rozważana połówka   
            // wnn has Nt + 2 rows because the step at row i writes row i + 1, up to row Nt + 1,
            // which is computed but not plotted.
            double[,] wnn = new double[(Nt + 1 + 1), (Nx + 1)];     // macierz wyników 'wartość funkcji'
            double[] GDTS = new double[(Nt + 1)];                    // tablica wypełniona gęstościami DT
            double[] GDXS = new double[(Nx + 1)];                    // tablica wypełnona gęstościami DX
            double dt; 
            double dx, Rx, Ra, B, ra, rBm, rB, p;
            Complex r1, r2;                                          // wartości dla deltaCz
            double condition;                                           // warunek stabilności (>1-niestabilne rozwiązanie np. r=0
            // a is the tB_a slider fraction Value/Maximum and replaces the DAT[1] value read
            // above.
            anWartWzglX = ((double)(this.tB_a.Value)) / (Convert.ToDouble(this.tB_a.Maximum));           // wartość współczynnika .
            // DAT[3..6] hold symmetric ± values scaled by the function and derivative sliders;
            // e.g. tB_function at half its maximum gives DAT[3] = -0.05 and DAT[4] = 0.05. They
            // reach u0 and du0 through the DAT argument.
            this.DAT[3] = (-pDXP) * ((double)this.tB_function.Value) / (Convert.ToDouble(this.tB_function.Maximum));
            this.DAT[4] = -this.DAT[3];
            this.DAT[5] = (-pDXP) * ((double)this.tB_derivative.Value) / (Convert.ToDouble(this.tB_derivative.Maximum));
            this.DAT[6] = -this.DAT[5];
            dt = pDTZP / Nt;                                            // gęstość w czasie
            dx = (pDXP - pDXL) / Nx;                                    // gęstość w przestrzeni
            // Rx and Ra weight the second and first time differences: writing (1/v²)(u⁺ - 2u +
            // u⁻)/dt² + (1/a²)(u⁺ - u)/dt = (uR - 2u + uL)/dx² and collecting terms gives B·u⁺ +
            // p·u + Rx·u⁻ = (uR + uL)/dx², which is the update in the inner loop.
            Rx = 1.0 / anWartWzglV / anWartWzglV / dt / dt;
            Ra = 1.0 / anWartWzglX / anWartWzglX / dt;
            B = Rx + Ra;
            p = -2 * Rx - Ra + 2 / dx / dx;
            this.converg.Text = " a = " + anWartWzglX.ToString() + ";    v = " + anWartWzglV.ToString("0.0");
            ra = Rx;
            // r1 and r2 solve B·r² + p·r + ra = 0, the update with its neighbour term removed;
            // deltaCz is complex so a negative discriminant yields complex roots, and r2 comes
            // from the root sum r1 + r2 = -p/B. A magnitude above 1 means that part of the
            // solution grows with every time step.
            Complex deltaCz = p * p - 4 * B * ra;
            r1 = 0.5 * (-p + Fun.PowC(deltaCz, 0.5)) / B;
            r2 = -(p / B) - r1;
            this.roots.Text = " delta = " + deltaCz.ToString("G3") + ";   | r1 | = " + (r1.Magnitude).ToString("F5") + ";    | r2 | = " + (r2.Magnitude).ToString("F5");
            // If no button of a radio group is checked, u0 or du0 keeps the delegate from an
            // earlier run.
            if (rB_IC1.Checked == true) {this.u0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(this.uo_wave_1); }
            if (rB_IC2.Checked == true) { this.u0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(this.uo_wave_trapez); }
            if (rB_IC3.Checked == true) { this.u0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(this.uo_wave_cos); }
            if (rB_D1.Checked == true) {this.du0=new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(this.duo_wave_1); }
            if (rB_D2.Checked == true) { this.du0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(this.duo_wave_trapez); }
            if (rB_D3.Checked == true) { this.du0 = new Analytical_Solution.typ_Diff_Wave_AnalyticalSolution(this.duo_wave_cos); }
            // Row 0 is the initial shape and row 1 advances it one forward-Euler step with the
            // initial velocity du0, giving the two past levels the three-level scheme needs;
            // GDTS[0] keeps its default 0.
            for (int j = 0; j <= Nx; j++)                              // wartości w pierwszym wierszu n=0 , t = 0
            {
                GDXS[j] = pDXL + (dx * (j));
                wnn[0, j] = this.u0(this.DAT, 0.0, 0.0, GDXS[j]);
                wnn[1, j] = wnn[0, j] + (dt * du0(this.DAT, 0.0, 0.0, GDXS[j]));
            }
            for (int i = 1; i <= Nt; i++)                              // kolejne wiersze z macierzy wnn
            {
                GDTS[i] = dt * (i);
                for (int j = 0; j <= Nx; j++)                         // wartości w kolumnach kolejnych wierszy dla x
                {     
                    // At the edges the missing neighbour is replaced by the edge value itself, so
                    // at j = Nx the sum is wnn[i, Nx-1] + wnn[i, Nx], a zero-slope boundary.
                    rBm = (j < Nx) ? wnn[i, j + 1] : wnn[i, Nx];   // osobne obliczenie dla warunku brzegowego (strona +)
                    rB = (j > 0) ? wnn[i, j - 1] : wnn[i, 0];    
                    if (diverged == false) 
                    {
                        // Each new value depends only on rows i and i-1, so the order of columns
                        // within a row does not matter.
                        wnn[i + 1, j] = (-p * wnn[i, j] - ra * wnn[i - 1, j] + (rBm + rB) / dx / dx) / B; // próby dla strony (-) do działania na tablicy
                        condition=Math.Abs(wnn[i + 1, j]);
                        // Once any value passes 1e20 the run is treated as divergent; every later
                        // value is written as zero so the plot shows only the early rows, and the
                        // message box appears once because diverged stays true.
                        if (condition>1e20)
                        {                                                                                     // warunki spełnione
                            diverged = true;
                            MessageBox.Show("Rozbieżność algorytmu. Zmień Nt  i/lub  Nx  tak aby |r1| <= 1.0  !  (na wykresie pokazano tylko warunek początkowy, a funkcje rozbieżne wyzerowano !)", " Rozbieżność algorytmu", MessageBoxButtons.OK);
                        }
                    }
                    else 
                    {
                        wnn[i + 1, j] = 0.0;
                    }
                }
            }
            // With rB_t checked, u is plotted against time at the positions in X, otherwise
            // against x at the times in TW; the Khaki back colour marks the chosen mode.
            if (this.rB_t.Checked == true)
            {
                this.rB_t.BackColor = Color.Khaki;
                this.rB_x.BackColor = Color.Transparent;
                // Worked example for the mapping below: Nx2 = 50 and X = 0.05 give 50 +
                // round(100·0.05/0.2) = 75, and GDXS[75] = 0.05.
                int[] Idx = new int[X.Length];               // indeksy 
                for (int i = 0; i < X.Length; i++)
                {
                    // Maps a coordinate X to a column; with X in the same units as the grid, X = 0
                    // gives column Nx2, the centre. X values outside ±0.1 give an index outside wnn.
                    Idx[i] = Nx2 + Convert.ToInt32(2 * Nx2 * X[i] / (pDXP - pDXL));
                }
                this.chartDW.Titles["t/x"].Text = "time t";
                for (int k = 0; k <= (Courves.Length - 1); k++) 
                {
                    for (int i = 0; i <= Nt; i++)
                    {
                        double yi = wnn[i, Idx[Courves[k]]];
                        this.chartDW.Series[Courves[k]].Points.AddXY(GDTS[i], yi);         // dodawanie punktu (x,y)-zakres(MIN-MAX)t
                        // minY and maxY start at -0.1 and 1.1 and only widen to include the data.
                        if (yi > maxY) { maxY = yi;}
                        if (yi < minY) { minY = yi;}
                    }
                    this.chartDW.Series[Courves[k]].IsVisibleInLegend = true;
                    this.chartDW.Series[Courves[k]].LegendText = " x = " + X[Courves[k]].ToString();
                }
                // The limits are rounded outward to the next 0.1: maxY 1.23 gives ceil(12.3)/10 =
                // 1.3, and minY -0.14 gives floor(-1.4)/10 = -0.2.
                maxY = (Math.Round(Math.Ceiling(maxY * 10) / 10, 1)); // robocze
                minY = Math.Round(Math.Floor(minY * 10) / 10, 1);
                Chart_set(this.chartDW, 10, 0, pDTZP, minY, maxY);
            }
            else
            {
                this.rB_t.BackColor = Color.Transparent;
                this.rB_x.BackColor = Color.Khaki;
                int[] Idt = new int[TW.Length];
                for (int i = 0; i < TW.Length; i++)
                {
                    // Converts a time to a row index: Nt = 1000 and TW = 0.05 give row 500, where
                    // GDTS[500] = 0.05; Convert.ToInt32 rounds to nearest, with ties going to the
                    // even value.
                    Idt[i] = Convert.ToInt32(Nt * TW[i] / pDTZP);
                }
                this.chartDW.Titles["t/x"].Text = "coordinate x";
                for (int k = 0; k <= (Courves.Length - 1); k++) 
                {
                    for (int j = 0; j <= Nx; j++)
                    {
                        double yi = wnn[Idt[Courves[k]], j];
                        this.chartDW.Series[Courves[k]].Points.AddXY(GDXS[j], yi);    // dodawanie punktu (x,y)-zakres(MIN-MAX) x2
                        if (yi > maxY) { maxY = yi; }
                        if (yi < minY) { minY = yi; }
                    }
                    this.chartDW.Series[Courves[k]].IsVisibleInLegend = true;
                    this.chartDW.Series[Courves[k]].LegendText = " t = " + TW[Courves[k]].ToString();
                }
                maxY = Math.Round(Math.Ceiling(maxY * 10) / 10, 1);    // robocze
                minY = Math.Round(Math.Floor(minY * 10) / 10, 1);
                Chart_set(this.chartDW, 10, pDXL, pDXP, minY, maxY);
            }
            GDTS = null;
            GDXS = null;
            wnn = null;
            // Two timings are reported: the wall-clock difference from the DateTime taken at the
            // start, and the Stopwatch reading.
            double ts = (System.DateTime.Now - now).TotalMilliseconds;
            this.statusStrip1.Items[1].Text = "    Calculation time (DateTime) =  " + ts.ToString() + "   ms  ";
            this.statusStrip1.Items[1].BackColor = Color.Aquamarine;
            sw.Stop();
            // Start resumes the stopwatch without resetting it, so ElapsedMilliseconds still holds
            // the whole run.
            sw.Start();
            this.statusStrip1.Items[2].Text = "    Czas obliczeń (System.Diagnostics) =  " + sw.ElapsedMilliseconds.ToString() + "   ms  ";
            this.statusStrip1.Items[2].BackColor = Color.Bisque;
            this.statusStrip1.Refresh();                                               // odświeżenie paska 
            this.EM_Numerical_Solution.Enabled = true;
            this.Levitation.UseVisualStyleBackColor = true;
        }
    }
}
