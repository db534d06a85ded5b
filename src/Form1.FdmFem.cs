/*
 * Both handlers compute a complex two-dimensional field, shown in the grids as the potential Az,
 * and compare it node by node with an analytical solution. Helmholtz_MRS_Click builds one or two
 * finite-difference systems on a rectangular grid of Nm rows by Nn columns, solves each with
 * Axb_Gauss and can average them. Helmholtz_MES_Click takes a finite-element matrix and vector
 * from MES, solves them the same way and also evaluates the result at one chosen point. Each
 * handler first refreshes par through Dane_odczyt and then fills form fields (A_MRSi, A_MRSo,
 * A_MRS, A_e, A_MES, A_T and the delegate fA), which its charts and the 2D image read afterwards.
 * Error grids, summary text boxes, charts and two timings on the status strip finish each run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Numerics;
using System.Windows.Forms.DataVisualization.Charting;

namespace Field_Analysis
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Finite-difference run. The button is turned red and disabled here and is only set back
        /// on the handler's last line.
        /// </summary>
        private void Helmholtz_MRS_Click(object sender, EventArgs e)
        {
            Helmholtz_MRS.BackColor = Color.Red;
            Helmholtz_MRS.Enabled = false;
            Helmholtz_MRS.Refresh();
            DateTime dt1 = DateTime.Now;
            statusStrip1.Items[0].Text = dt1.ToString();
            statusStrip1.Items[1].Text = "        ......???..........";
            statusStrip1.Items[1].BackColor = Color.WhiteSmoke;
            System.Diagnostics.Stopwatch StopWatch1 = new System.Diagnostics.Stopwatch();
            StopWatch1.Start();
            statusStrip1.Items[2].Text = "         ......???..........";
            statusStrip1.Items[2].BackColor = Color.WhiteSmoke;
            // Every size and constant below is read from par, so par must be refreshed from DGV1
            // before anything else.
            Dane_odczyt(false, DGV1, par);

            double odl, odl_max, tmp, max, min;
            int no = 1;  // numer węzła z największym błędem

            for (int i = 0; i < chartFDM.Series.Count; i++)
            {
                chartFDM.Series[i].Points.Clear();
            }
            // Normal appearance is needed to save the charts as jpg
            // files, so it is set before the tab is shown.
            tabControl1.Appearance = TabAppearance.Normal; // jest niezbędne żeby zapisywać wykresy*.jpg.************************
            tabControl1.SelectTab(MRS_wykresy);
            MRS_wykresy.Refresh();
            gBox1.Visible = false;
            gBox2.Visible = false;
            // Example: Ns=10, Nr1=2 and Nr2=3 give Nm=11 rows, Nn=11 columns and N1=121 unknowns.
            // Node k = j + (i-1)*Nn for row i and column j, both counted from 1. Every array
            // therefore has N1+1 slots, and slot 0 stays unused.
            int Ns = (int)par[11], Nr1 = (int)par[12], Nr2 = (int)par[13];
            int Nm = Ns + 1, Nn = 2 * (Nr1 + Nr2) + 1;   // Nm - siatka wewnętrzna; Nn - siatka zewnętrzna
            int N1 = Nm * Nn;
            // A1 and B1 belong to the first scheme and A2 and B2 to the second. The matrices are
            // dense, so N1=121 already needs 122*122 complex entries each.
            Complex[,] A1 = new Complex[N1 + 1, N1 + 1];
            Complex[] B1 = new Complex[N1 + 1];
            Complex[,] A2 = new Complex[N1 + 1, N1 + 1];
            Complex[] B2 = new Complex[N1 + 1];
            statusStrip1.Items[3].Text = " Nodes for FDM = " + N1.ToString();
            statusStrip1.Refresh();
            double xo, a, b1, u, d1, I, sigma2, eps, Mi, Mio;
            double alfa, beta;
            Complex j1, j2;
            double wsp1, wsp2;
            Complex j1j2j3;
            // a is the row spacing across xo and u is the column spacing across b1. With Nm-1 and
            // Nn-1 steps, the grid spans exactly xo by b1.
            xo = par[0]; a = xo / (Nm - 1); b1 = par[1]; u = b1 / (Nn - 1); d1 = par[2]; I = par[3]; eps = Dane.ε0 * par[5]; sigma2 = par[6]; Mi = Dane.µ0 * par[7]; Mio = Dane.µ0 * par[8];
            alfa = par[9]; beta = 2 * Math.PI * par[4]; j1 = new Complex(-alfa, beta);
            j2 = I * (1 + j1 * eps / sigma2);
            // wsp1 weighs the neighbours one row away (k±Nn) and wsp2 the neighbours one column
            // away (k±1) in both stencils below.
            wsp1 = Mi / a / a; wsp2 = Mio / u / u;
            // j1j2j3 is the constant that every stencil adds to its diagonal. Its real and
            // imaginary parts are written out in alfa, beta, eps and sigma2.
            j1j2j3 = new Complex((alfa * sigma2 + (beta * beta - alfa * alfa) * eps) * Mio * Mi, (2 * alfa * beta * eps - beta * sigma2) * Mio * Mi);
            double[] y1 = new double[N1 + 1];
            double[] y2 = new double[N1 + 1];
            // A_MRSi and A_MRSo start as zeros on every run, so a scheme whose checkbox is off
            // adds nothing to the sum at the end.
            A_MRSi = new Complex[N1 + 1];
            A_MRSo = new Complex[N1 + 1];

            if (cB_MRSi.Checked || cB_MRSav.Checked)
            {
                // Boundary equations of the first scheme have the form node minus one inner
                // neighbour. n1 holds column 1 of rows 2..Nm-1, each paired with column 2. For
                // example, with Nn=11 the first entry is node 12.
                int k1 = Nn + 1;
                int[] n1 = new int[Nm - 2];
                for (int i = 0; i < Nm - 2; i++)
                {
                    n1[i] = k1 + i * Nn;
                }
                foreach (int i in n1)
                {
                    A1[i, i] = 1.0;
                    A1[i, i + 1] = -1.0;
                }
                // n2 holds column Nn of rows 2..Nm-1, paired with column Nn-1. The start value
                // 2*Nn is the last node of row 2.
                k1 = 2 * Nn;
                int[] n2 = new int[Nm - 2];
                for (int i = 0; i < Nm - 2; i++)
                {
                    n2[i] = k1 + i * Nn;
                }
                foreach (int i in n2)
                {
                    A1[i, i] = 1.0;
                    A1[i, i - 1] = -1.0;
                }
                // n3 covers all of row Nm, corners included, each paired with row Nm-1. This is
                // why n1 and n2 stop short of rows 1 and Nm, so that no node gets two equations.
                k1 = (Nm - 1) * Nn + 1;
                int[] n3 = new int[Nn];
                for (int i = 0; i < Nn; i++)
                {
                    n3[i] = k1 + i;
                }
                foreach (int i in n3)
                {
                    A1[i, i] = 1.0;
                    A1[i, i - Nn] = -1.0;
                }
                // n4 covers all of row 1, paired with row 2. Each of these rows reads node minus
                // the node below equals B1, so only the source columns set in n5 have a nonzero
                // difference.
                k1 = 1;
                int[] n4 = new int[Nn];
                for (int i = 0; i < Nn; i++)
                {
                    n4[i] = k1 + i;
                }
                foreach (int i in n4)
                {
                    A1[i, i] = 1.0;
                    A1[i, i + Nn] = -1.0;
                }
                // n5 holds the 2*Nr1+1 middle columns of row 1, starting at Nr2+1. Example: Nr1=2,
                // Nr2=3, Nn=11 gives nodes 4..8, centred on column 6. The value -a*Mio*j2/d1 is
                // halved at nodes 4 and 8.
                k1 = Nr2 + 1;
                int[] n5 = new int[2 * Nr1 + 1];
                for (int i = 0; i <= 2 * Nr1; i++)
                {
                    n5[i] = k1 + i;
                }
                foreach (int i in n5)
                {
                    B1[i] = -a * Mio * j2 / d1;
                    if (i == n5[0] || i == n5[n5.Length - 1])
                    {
                        B1[i] = 0.5 * B1[i];
                    }
                }
                // Interior nodes (rows 2..Nm-1, columns 2..Nn-1) get the five-point stencil with
                // diagonal j1j2j3 - 2*(wsp1+wsp2). Together with the boundary rows above, every
                // one of the N1 nodes has exactly one equation.
                for (int i = 2; i < Nm; i++)
                {
                    for (int j = 2; j < Nn; j++)
                    {
                        k1 = j + (i - 1) * Nn;
                        A1[k1, k1] += (j1j2j3 - 2.0 * (wsp1 + wsp2));
                        A1[k1, k1 - 1] += wsp2;
                        A1[k1, k1 + 1] += wsp2;
                        A1[k1, k1 - Nn] += wsp1;
                        A1[k1, k1 + Nn] += wsp1;
                    }
                }
                // The zero array set above is replaced by the solved values, read from 1 to N1.
                A_MRSi = Axb_Gauss(false, A1, B1);
            }
            if (cB_MRSo.Checked || cB_MRSav.Checked)
            {
                // The second scheme uses the same source columns in row 1. There B2 =
                // wsp1*a*Mio*j2/d1, because the two minus signs cancel, and it is halved at both
                // end nodes.
                int k1 = Nr2 + 1;
                int[] n5 = new int[2 * Nr1 + 1];
                for (int i = 0; i <= 2 * Nr1; i++)
                {
                    n5[i] = k1 + i;
                }
                foreach (int i in n5)
                {
                    B2[i] = -wsp1 * (-a * Mio * j2 / d1);
                    if (i == n5[0] || i == n5[n5.Length - 1])
                    {
                        B2[i] = 0.5 * B2[i];
                    }
                }
                // The second scheme writes a stencil on every node and has no separate boundary
                // equations. The first line gives each node j1j2j3 - wsp1 - wsp2, and the branches
                // below add only what its position allows. A missing neighbour also leaves its
                // weight out of the diagonal, so an interior node ends at j1j2j3 - 2*(wsp1+wsp2)
                // with four neighbours.
                for (int i = 1; i <= Nm; i++)
                {
                    for (int j = 1; j <= Nn; j++)
                    {
                        k1 = j + (i - 1) * Nn;
                        A2[k1, k1] += j1j2j3 - wsp1 - wsp2;
                        // Edge nodes that are not corners lose the neighbour across the edge: row
                        // 1 has no k-Nn, row Nm has no k+Nn, column Nn has no k+1 and column 1 has
                        // no k-1. Their diagonal drops that one weight.
                        if (i == 1 && j > 1 && j < Nn)
                        {
                            A2[k1, k1] += -wsp2;
                            A2[k1, k1 - 1] += wsp2;
                            A2[k1, k1 + 1] += wsp2;
                            A2[k1, k1 + Nn] += wsp1;
                        }
                        if (i == Nm && j > 1 && j < Nn)
                        {
                            A2[k1, k1] += -wsp2;
                            A2[k1, k1 - 1] += wsp2;
                            A2[k1, k1 + 1] += wsp2;
                            A2[k1, k1 - Nn] += wsp1;
                        }
                        if (j == Nn && i > 1 && i < Nm)
                        {
                            A2[k1, k1] += -wsp1;
                            A2[k1, k1 - 1] += wsp2;
                            A2[k1, k1 - Nn] += wsp1;
                            A2[k1, k1 + Nn] += wsp1;
                        }
                        if (j == 1 && i > 1 && i < Nm)
                        {
                            A2[k1, k1] += -wsp1;
                            A2[k1, k1 + 1] += wsp2;
                            A2[k1, k1 - Nn] += wsp1;
                            A2[k1, k1 + Nn] += wsp1;
                        }
                        // Corners add nothing more to the diagonal, so the base value from the
                        // first line is their full diagonal, with two neighbours.
                        if (i == 1 && j == 1)
                        {
                            A2[k1, k1] += 0.0;
                            A2[k1, k1 + 1] += wsp2;
                            A2[k1, k1 + Nn] += wsp1;
                        }
                        if (i == 1 && j == Nn)
                        {
                            A2[k1, k1] += 0.0;
                            A2[k1, k1 - 1] += wsp2;
                            A2[k1, k1 + Nn] += wsp1;
                        }
                        if (i == Nm && j == 1)
                        {
                            A2[k1, k1] += 0.0;
                            A2[k1, k1 + 1] += wsp2;
                            A2[k1, k1 - Nn] += wsp1;
                        }
                        if (i == Nm && j == Nn)
                        {
                            A2[k1, k1] += 0.0;
                            A2[k1, k1 - 1] += wsp2;
                            A2[k1, k1 - Nn] += wsp1;
                        }
                        if (i > 1 && i < Nm && j > 1 && j < Nn)
                        {
                            A2[k1, k1] += -wsp1 - wsp2;
                            A2[k1, k1 - 1] += wsp2;
                            A2[k1, k1 + 1] += wsp2;
                            A2[k1, k1 - Nn] += wsp1;
                            A2[k1, k1 + Nn] += wsp1;
                        }
                    }
                }
                A_MRSo = Axb_Gauss(false, A2, B2);
            }
            // Array.Resize keeps any old values, but every slot from 1 to N1 is overwritten by the
            // loop below.
            Array.Resize(ref A_MRS, N1 + 1);
            // When both schemes are run, war = 0.5 gives their mean. Otherwise the sum relies
            // on the scheme that was not run adding nothing.
            double war = 1.0;
            // && binds before ||, so the test reads cB_MRSav || (cB_MRSi && cB_MRSo). cB_MRSav
            // alone also makes both solver blocks run. With none of the three boxes checked, A_MRS
            // is all zeros.
            if (cB_MRSav.Checked || cB_MRSi.Checked && cB_MRSo.Checked) war = 0.5;
            for (int i = 1; i <= N1; i++)
            {
                A_MRS[i] = war * (A_MRSi[i] + A_MRSo[i]);
            }
// WRITE AND VIEW MATRIX A2 & B2 ************************
            if (checkB2.Checked)
            {
                // Only the second scheme's A2 and B2 are shown. If that scheme did not run, they
                // hold only zeros. The DataGridView indexer takes the column first, so A2[st, ij]
                // goes to column ij-1, row st-1. Yellow marks nonzero entries.
                Format_dataGridView(dataGridViewHelmholtz, N1, N1);
                Format_dataGridView(data_Forced, N1, 1);
                for (int st = 1; st <= N1; st++)
                {
                    if (B2[st] != 0)
                    {
                        data_Forced[0, st - 1].Value = B2[st].ToString("G4");
                        data_Forced[0, st - 1].Style.BackColor = Color.Yellow;
                    }
                    {
                        for (int ij = 1; ij <= N1; ij++)
                        {
                            dataGridViewHelmholtz[ij - 1, st - 1].Value = A2[st, ij].ToString("G4");
                            if (A2[st, ij] != 0)
                            {
                                dataGridViewHelmholtz[ij - 1, st - 1].Style.BackColor = Color.Yellow;
                            }
                        }
                    }
                }
            }
// SOLVE ****
            double value_MRS;
            // A_e receives the analytical value at every grid node, using the same 1..N1 numbering
            // as A_MRS.
            Array.Resize(ref A_e, N1 + 1);
            for (int i = 1; i <= N1; i++)
            {
                // The row comes from the integer division (i-1)/Nn and the column from its
                // remainder. Row 1 lies at x = xo and row Nm at x = 0, while the columns run from
                // -b1/2 to +b1/2. Example: Nn=11, i=13 gives row index 1 and column index 1, so x
                // = xo - a and y = -b1/2 + u.
                y1[i] = xo - a * Math.Truncate(1.0 * (i - 1) / Nn);
                y2[i] = -0.5 * b1 + u * (i - 1 - Nn * Math.Floor(1.0 * (i - 1) / Nn));
                // The radio buttons choose the analytical function stored in the field fA. If none
                // is checked, fA keeps whatever function it held before.
                if (rB_H.Checked) fA = new DelegateFC((new Analytical_Solution()).Az);
                if (rB_NH.Checked) fA = new DelegateFC((new Analytical_Solution()).AzNH);
                if (rB_NHg.Checked) fA = new DelegateFC((new Analytical_Solution()).AzNH_great);
                A_e[i] = fA(y1[i], y2[i], par);
            }
            y2 = null;
            y1 = null;
            Format_dataGridView(dataGridView11, N1, 1);
            for (int i = 1; i <= N1; i++)
            {
                dataGridView11[0, i - 1].Value = A_e[i].ToString("G4");
            }
            dataGridView11.Columns[0].HeaderCell.Value = " Magnetic vector potential Az";
// WRITE only ERROR A_mag ******************************
            Format_dataGridView(dataGridView12, N1, 1);
            // tmp is the signed difference |MRS| - |analytical| and is shown per node. odl adds
            // the absolute values for the average, and odl_max with no tracks the largest one. max
            // and min start at 0, so the range max - min always includes 0.
            odl = 0.0; min = odl; tmp = odl; max = odl; odl_max = odl;
            for (int i = 1; i <= N1; i++)
            {
                value_MRS = A_MRS[i].Magnitude;
                if (value_MRS > max)
                {
                    max = value_MRS;
                }
                if (value_MRS < min)
                {
                    min = value_MRS;
                }
                tmp = value_MRS - A_e[i].Magnitude;
                dataGridView12[0, i - 1].Value = tmp.ToString("G2");
                odl += Math.Abs(tmp);
                if (Math.Abs(tmp) > odl_max)
                {
                    odl_max = Math.Abs(tmp);
                    // no is the 0-based grid row. If no error exceeds 0, no keeps its earlier
                    // value: 1 in the magnitude loop, and the magnitude result in the phase loop.
                    no = i - 1;
                }
            }
            dataGridView12.Columns[0].HeaderCell.Value = " error / magnitude";
            tB1.Text = "average error of magnitude = " + (odl / N1).ToString("G2") + " Wb/m"; ;
            // Example: odl=0.5, N1=100 and max-min=0.01 give 100*0.5/0.01/100 = 50 %. A zero range
            // prints an infinite or NaN value.
            tB1b.Text = "errorAv/(Max-Min) of Magnitude = " + (100.0 * odl / (max - min) / N1).ToString("G3") + " %"; ;
            dataGridView12[0, no].Style.BackColor = Color.Red;
            dataGridView12[0, no].ErrorText = "max error of magnitude";
// WRITE only ERROR A_pha        
            Format_dataGridView(dataGridView13, N1, 1);
            odl = 0.0; min = odl; tmp = odl; max = odl; odl_max = odl;
            for (int i = 1; i <= N1; i++)
            {
                // The same steps as above, applied to Complex.Phase of each node.
                value_MRS = A_MRS[i].Phase;
                if (value_MRS > max)
                {
                    max = value_MRS;
                }
                if (value_MRS < min)
                {
                    min = value_MRS;
                }
                tmp = value_MRS - A_e[i].Phase;
                dataGridView13[0, i - 1].Value = tmp.ToString("G2");
                odl += Math.Abs(tmp);
                if (Math.Abs(tmp) > odl_max)
                {
                    odl_max = Math.Abs(tmp);
                    no = i - 1;
                }
            }
            dataGridView13.Columns[0].HeaderCell.Value = " error / phase";
            tB2.Text = "average error of phase  = " + (odl / N1).ToString("G2") + " deg"; ;
            tB2b.Text = "errorAv/(Max-Min) of Phase = " + (100.0 * odl / (max - min) / N1).ToString("G3") + " %"; ;
            dataGridView13[0, no].Style.BackColor = Color.Red;
            dataGridView13[0, no].ErrorText = "max error of phase";
// GRAPH ****************************
            string tra = cB_MRS.Text;
            int k;
            // With cB_MRS2 checked, only nodes 1..Nn are plotted, which is row 1 holding the
            // source columns. Otherwise all N1 nodes are plotted.
            if (cB_MRS2.Checked)
            {
                k = Nn;
            }
            else
            {
                k = N1;
            }
            // Series 0 is analytical, 1 the first scheme, 2 the second and 3 the average. Each
            // series is drawn only when its own box is checked, so with cB_MRSav alone series 1
            // and 2 stay empty even though both schemes ran.
            Wykres_1D_int(false, chartFDM, 0, A_e, 1, k, tra);  // analytical
            if (cB_MRSi.Checked)
            {
                Wykres_1D_int(false, chartFDM, 1, A_MRSi, 1, k, tra);
            }
            if (cB_MRSo.Checked)
            {
                Wykres_1D_int(false, chartFDM, 2, A_MRSo, 1, k, tra);
            }
            if (cB_MRSav.Checked)
            {
                Wykres_1D_int(false, chartFDM, 3, A_MRS, 1, k, tra);
            }
            tra = null;
            for (int i = 1; i <= 3; i++)
            {
                (chartFDM.Series[i])["PointWidth"] = "0.25"; // Set PointWidth(0.25 = 25 % of allocated width).
            }
// CALCULATION TIME 
            double tim1 = (DateTime.Now - dt1).TotalMilliseconds;
            // Two timings are shown: wall-clock time since dt1 and the Stopwatch. Both include the
            // grid and chart work, not only the solving.
            statusStrip1.Items[1].Text = "    Calculation time (DateTime) =  " + tim1.ToString() + "   ms  ";
            statusStrip1.Items[1].BackColor = Color.Aquamarine;
            StopWatch1.Stop();
            statusStrip1.Items[2].Text = "    Czas obliczeń (System.Diagnostics) =  " + StopWatch1.ElapsedMilliseconds.ToString() + "   ms  ";
            statusStrip1.Items[2].BackColor = Color.Bisque;
            statusStrip1.Refresh();

            // The button gets back its normal look and can be clicked again.
            Helmholtz_MRS.BackColor = Color.LightGray; Helmholtz_MRS.Enabled = true; Helmholtz_MRS.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Finite-element run, with the same button and status-strip handling as the
        /// finite-difference run.
        /// </summary>
        private void Helmholtz_MES_Click(object sender, EventArgs e)
        {
            Helmholtz_MES.BackColor = Color.Red;
            Helmholtz_MES.Enabled = false;
            Helmholtz_MES.Refresh();
            DateTime dt1 = DateTime.Now;
            statusStrip1.Items[0].Text = dt1.ToString();
            statusStrip1.Items[1].Text = "        ......???..........";
            statusStrip1.Items[1].BackColor = Color.WhiteSmoke;
            System.Diagnostics.Stopwatch StopWatch1 = new System.Diagnostics.Stopwatch();
            StopWatch1.Start();
            statusStrip1.Items[2].Text = "         ......???..........";
            statusStrip1.Items[2].BackColor = Color.WhiteSmoke;
            gBox1.Visible = gBox2.Visible = false;
            Dane_odczyt(false, DGV1, par);

            double odl, odl_max, tmp, max, min, err;
            int no = 1;  // numer węzła z największym błędem
            for (int i = 0; i < chartFEM.Series.Count; i++)
            {
                chartFEM.Series[i].Points.Clear();
            }
            tabControl1.SelectTab(MES_wykresy);
            tabControl1.Appearance = TabAppearance.Normal; // jest niezbędne żeby zapisywać wykresy*;jpg, a teraz nieisemy.
            MES_wykresy.Refresh();
            no = 1;
            // par[25] is the node count Nm, and every array here is read from 1 to Nm with slot 0
            // unused. No is used only to limit the chart.
            int No = (int)par[24], Nm = (int)par[25]; // liczba węzłów
            textBox8.Text = "number of mesh nodes for FEM = " + Nm.ToString(); // liczba węzłów
            Complex[,] A1 = new Complex[Nm + 1, Nm + 1];
            // The array just allocated is replaced by the result of MES.Mac_K, which is used below
            // as the matrix of the solved system. B1 is handled the same way with Wektor_W.
            A1 = MES.Mac_K(par);
            Complex[] B1 = new Complex[Nm + 1];
            B1 = MES.Wektor_W(par);
            statusStrip1.Items[3].Text = " Nodes for FEM = " + Nm.ToString();
            statusStrip1.Refresh();

            // With checkB1 checked, the system is shown before it is solved. The indexer takes the
            // column first, and yellow marks nonzero entries.
            if (checkB1.Checked)
            {
                Format_dataGridView(dataGridView6, Nm, Nm);
                for (int i = 1; i <= Nm; i++)
                {
                    for (int j = 1; j <= Nm; j++)
                    {
                        dataGridView6[j - 1, i - 1].Value = A1[i, j].ToString("G3");
                        if (A1[i, j] != 0)
                        {
                            dataGridView6[j - 1, i - 1].Style.BackColor = Color.Yellow;
                        }
                    }
                }
                Format_dataGridView(dataGridView7, Nm, 1);
                for (int i = 1; i <= Nm; i++)
                {
                    dataGridView7[0, i - 1].Value = B1[i].ToString("G4");
                    if (B1[i] != 0)
                    {
                        dataGridView7[0, i - 1].Style.BackColor = Color.Yellow;
                    }
                }
            }
            // The solved values go to the field A_MES, which the point evaluation and the 2D image
            // read later. A1 is then released.
            A_MES = Axb_Gauss(false, A1, B1);
            A1 = null;
            Format_dataGridView(dataGridView8, Nm, 1);
            for (int i = 1; i <= Nm; i++)
            {
                dataGridView8[0, i - 1].Value = A_MES[i].ToString("G4");
            }
            dataGridView8.Columns[0].Width = 135;
            dataGridView8.Columns[0].HeaderCell.Value = " Magnetic potential vector Az";
            //View A_theoretical ********
            double[,] T = new double[2, Nm + 1];
            double[] yax = new double[Nm + 1];
            double[] yay = new double[Nm + 1];
            // CoordinateMES returns x in row 0 and y in row 1 for each node 1..Nm. These points
            // are where the analytical values are taken.
            T = MES.CoordinateMES(par);
            for (int i = 1; i <= Nm; i++)
            {
                yax[i] = T[0, i];
                yay[i] = T[1, i];
            }
            T = null;
            Array.Resize(ref A_T, Nm + 1);
            // fA is chosen once here and used both for all nodes and for the single point
            // evaluated further down.
            if (rB_H.Checked) fA = new DelegateFC((new Analytical_Solution()).Az);
            if (rB_NH.Checked) fA = new DelegateFC((new Analytical_Solution()).AzNH);
            if (rB_NHg.Checked) fA = new DelegateFC((new Analytical_Solution()).AzNH_great);
            for (int i = 1; i <= Nm; i++)
            {
                A_T[i] = fA(yax[i], yay[i], par);
            }

            yax = null;
            yay = null;
            // View lack of accuracy  (DATA) *********************                     
            Format_dataGridView(dataGridView9, Nm, 1);
            // In the first pass, err is the absolute difference of magnitudes. Here no is 1-based,
            // which is why the row is marked with no - 1.
            odl = 0.0; min = odl; tmp = odl; max = odl; odl_max = odl;
            for (int i = 1; i <= Nm; i++)
            {
                tmp = A_MES[i].Magnitude;
                if (tmp > max)
                {
                    max = tmp;
                }
                if (tmp < min)
                {
                    min = tmp;
                }
                err = tmp - A_T[i].Magnitude;
                dataGridView9[0, i - 1].Value = err.ToString("G2");
                odl += Math.Abs(err);
                if (Math.Abs(err) > odl_max)
                {
                    odl_max = Math.Abs(err);
                    no = i;
                }
            }
            dataGridView9.Columns[0].HeaderCell.Value = " error / magnitude";
            tB9.Text = "average error of magnitude = " + (odl / Nm).ToString("G2") + " Wb/m";
            tB9b.Text = "errorAv/(Max-Min) of Magnitude = " + (100.0 * odl / (max - min) / Nm).ToString("G3") + " %"; ;
            dataGridView9[0, no - 1].Style.BackColor = Color.Red;
            dataGridView9[0, no - 1].ErrorText = "max error of magnitude";
            // The same absolute comparison for the phase fills dataGridView10, tB10 and tB10b.
            Format_dataGridView(dataGridView10, Nm, 1);
            odl = 0.0; min = odl; tmp = odl; max = odl; odl_max = odl;
            for (int i = 1; i <= Nm; i++)
            {
                tmp = A_MES[i].Phase;
                if (tmp > max)
                {
                    max = tmp;
                }
                if (tmp < min)
                {
                    min = tmp;
                }
                err = tmp - A_T[i].Phase;
                dataGridView10[0, i - 1].Value = err.ToString("G2");
                odl += Math.Abs(err);
                if (Math.Abs(err) > odl_max)
                {
                    odl_max = Math.Abs(err);
                    no = i;
                }
            }
            dataGridView10.Columns[0].HeaderCell.Value = " error / phase";
            tB10.Text = "average error of phase  = " + (odl / Nm).ToString("G2") + " deg"; ;
            tB10b.Text = "errorAv/(Max-Min) of Phase = " + (100.0 * odl / (max - min) / Nm).ToString("G3") + " %"; ;
            dataGridView10[0, no - 1].Style.BackColor = Color.Red;
            dataGridView10[0, no - 1].ErrorText = "max error of phase";
            // The second pass reformats grids 9 and 10 and rewrites every cell with a relative
            // error in percent. tB9 and tB10 are replaced too, while tB9b and tB10b keep the
            // first-pass values.
            Format_dataGridView(dataGridView9, Nm, 1);
            odl = 0.0; odl_max = odl;
            for (int i = 1; i <= Nm; i++)
            {
                // Example: |A_MES| = 1.02 and |A_T| = 1.00 give err = 0.02, shown as "2.0 %". A
                // node whose analytical magnitude is zero gives an infinite or NaN entry.
                err = A_MES[i].Magnitude / A_T[i].Magnitude - 1.0;
                dataGridView9[0, i - 1].Value = (err * 100.0).ToString("F1") + " %";
                odl += Math.Abs(err);
                if (Math.Abs(err) > odl_max)
                {
                    odl_max = Math.Abs(err);
                    no = i;
                }
            }
            dataGridView9.Columns[0].HeaderCell.Value = " error / magnitude";
            tB9.Text = "error Magnitude  = " + (100.0 * odl / Nm).ToString("0.00") + " %";
            dataGridView9[0, no - 1].Style.BackColor = Color.Red;
            dataGridView9[0, no - 1].ErrorText = "max error of magnitude";
            Format_dataGridView(dataGridView10, Nm, 1);
            odl = 0.0; odl_max = odl;
            for (int io = 1; io <= Nm; io++)
            {
                // The phase error is taken as a ratio of phases, so a node whose analytical phase
                // is 0 gives an infinite or NaN entry.
                err = A_MES[io].Phase / A_T[io].Phase - 1.0;
                dataGridView10[0, io - 1].Value = (err * 100.0).ToString("F1") + " %";
                odl += Math.Abs(err);
                if (Math.Abs(err) > odl_max)
                {
                    odl_max = Math.Abs(err);
                    no = io;
                }
            }
            dataGridView10.Columns[0].HeaderCell.Value = " error / phase";
            tB10.Text = "error phase  = " + (100.0 * odl / Nm).ToString("0.00") + " %";
            dataGridView10[0, no - 1].Style.BackColor = Color.Red;
            dataGridView10[0, no - 1].ErrorText = "max error of phase";
            double x1, y1;
            Complex CMES, Ctheor;
            // cB_x and cB_y hold fractions of xo and b1, read in the current culture; a text that
            // is not a number there is replaced by the middle of the slot, 0,5 and 0.
            if (!Double.TryParse(cB_x.Text, out x1)) cB_x.Text = "0,5";
            if (!Double.TryParse(cB_y.Text, out y1)) cB_y.Text = "0";
            // The fractions are scaled to lengths: x1 = fraction*par[0] and y1 = fraction*par[1].
            // For example, "0,5" parsed as one half gives the middle of xo.
            x1 = Double.Parse(cB_x.Text) * par[0];
            y1 = Double.Parse(cB_y.Text) * par[1];
            // A_local_MES evaluates the solved A_MES at (x1, y1). The ratio to the analytical
            // value is 1 when both agree.
            CMES = MES.A_local_MES(x1, y1, par, A_MES);
            Ctheor = fA(x1, y1, par);
            textBox12.Text = "A_mes( x, y) = " + CMES.ToString("G5");
            textBox11.Text = "A_teor( x, y) = " + Ctheor.ToString("G5");
            textBox13.Text = " accuracy = " + (CMES / Ctheor).ToString("G5");
            string tra = cB_MES.Text;
            int k;
            // With cB_mes2 checked, nodes 1..No+1 are plotted. Otherwise all Nm nodes are plotted.
            if (cB_mes2.Checked)
            {
                k = No + 1;
            }
            else
            {
                k = Nm;
            }
            if (chB8.Checked) // Draw a spline when checkbox is true
            {
                chartFEM.Series[0].ChartType = SeriesChartType.Spline; 
            }
            else //Draw a marker when the checkbox is false
            {
                chartFEM.Series[0].ChartType = SeriesChartType.Point;
            }

            // Series 0 holds the finite-element values, as a spline or as points depending on
            // chB8. Series 1 holds the analytical values over the same node range.
            Wykres_1D_int(false, chartFEM, 0, A_MES, 1, k, tra);
            chartFEM.Series[0]["PointWidth"] = "0.25";
            Wykres_1D_int(false, chartFEM, 1, A_T, 1, k, tra);
            tra = null;
            double tim1 = (DateTime.Now - dt1).TotalMilliseconds;
            statusStrip1.Items[1].Text = "    Calculation time (DateTime) =  " + tim1.ToString() + "   ms  ";
            statusStrip1.Items[1].BackColor = Color.Aquamarine;
            StopWatch1.Stop();
            statusStrip1.Items[2].Text = "    Czas obliczeń (System.Diagnostics) =  " + StopWatch1.ElapsedMilliseconds.ToString() + "   ms  ";
            statusStrip1.Items[2].BackColor = Color.Bisque;
            statusStrip1.Refresh();

            // fA is set to an error function evaluated at (0,0), and it stays set afterwards. Both
            // handlers set fA again from the radio buttons before their own evaluations, when one
            // of them is checked.
            if (cB_ERR.Checked)
            {
                if (rB_H.Checked)
                {
                    fA = new DelegateFC((new Analytical_Solution()).ERROR_H);
                    tB_ERROR_H.Text = fA(0.0, 0.0, par).ToString("E3");
                }
                if (rB_NH.Checked)
                {
                    fA = new DelegateFC((new Analytical_Solution()).ERROR_NH);
                    tB_ERROR_NH.Text = fA(0.0, 0.0, par).ToString("E3");
                }
            }
            // A_local_MES is wrapped in a DelegateMES so that Image_2D_MES can evaluate the
            // solution anywhere in the slot. The Image2D tab is shown first.
            if (cB1_Image2D.Checked)
            {
                DelegateMES fa = new DelegateMES(MES.A_local_MES);
                tabControl1.SelectTab(Image2D);
                Image_2D_MES(fa, A_MES, par, cB_Image_2D.Text);
            }
            // The button is enabled again and its normal look is restored.
            Helmholtz_MES.Enabled = true; Helmholtz_MES.BackColor = Color.LightGray; Helmholtz_MES.UseVisualStyleBackColor = true;
        }
    }
}
