/*
 * Runs one levitation analysis when the Levitation button is clicked. It loads the parameter array
 * par and picks a sweep variable from the mode radio buttons: frequency, inverse time constant,
 * harmonic order, one material component, conductivity, shape or height, displacement, or power.
 * At each point it evaluates the Levitation force or power delegates. Each sweep writes its
 * current value into par before the calls, and most leave par changed after the loop. Results go
 * to chartLev through Wykres_wektory, to the summary grid dGV2, to a balance-error line in
 * tB_error and to timings in statusStrip1. Everything runs on the UI thread, so controls are
 * repainted explicitly around the work.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Numerics;
using System.Linq;

namespace Field_Analysis
{
	public partial class Form1 : Form
	{
        /// <summary>
        /// Resets the chart and status bar, then runs every mode block whose radio button is
        /// checked. The blocks are separate if statements, and each rebuilds the delegates it
        /// needs. Shared locals (kN, kNo, kpσ, A_Bres, mno, units, the error accumulators and the
        /// wykres_* arrays) carry values from the setup into the block that runs, and then into the
        /// common error and timing output at the end.
        /// </summary>
        private void Levitation_Click(object sender, EventArgs e)
        {
            // btn is the Levitation button itself, so disabling btn here disables the same control
            // that is enabled again at the end of the handler.
            Button btn = Levitation;
            GroupBox gB = gBox1;

            gB.Visible = gBox2.Visible = false; btn.Enabled = false;        // wyłączenie przycisku       
            // The handler blocks the UI thread until the sweep finishes, so Refresh is what makes
            // the red colour and the disabled group appear before the calculation starts.
            Levitation.BackColor = Color.Red; Levitation.Refresh();  // zmiana koloru przycisku
            gB_14.Refresh(); gB_14.Enabled = false;

            chartLev.ChartAreas[0].AxisX.Title = "frequency f [kHz]";
            
            // All force/power option boxes are hidden first. The force-type and power blocks below
            // make their own subset visible again, and the group box is shown only if at least one
            // box in it is visible.
            GroupBox gB_1 = gB_FP; CheckBox cB_1, cB_2, cB_3, cB_4, cB_5; 
            cB_1 = cB_mat; cB_2 = cB_ΔF; cB_3 = cB_Lorentz; cB_4 = cB_Maxwell; cB_5 = cB_lim;
            cB_1.Visible = cB_2.Visible = cB_3.Visible = cB_4.Visible = cB_5.Visible = cB_error.Visible = false;
            gB_1.Visible = cB_1.Visible || cB_2.Visible || cB_3.Visible || cB_4.Visible || cB_5.Visible || cB_error.Visible;

            label_Plik.Text = " ";
            
            // czas1 and the Stopwatch both start here and are read again after all mode blocks.
            // They give two separate run-time figures in items 1 and 2 of the status strip.
            DateTime czas1 = DateTime.Now;
            statusStrip1.Items[0].Text = czas1.ToString();
            statusStrip1.Items[1].Text = "        ......???.........."; statusStrip1.Items[1].BackColor = Color.WhiteSmoke;
            Stopwatch stopWatch = new Stopwatch(); stopWatch.Start();
            statusStrip1.Items[2].Text = "         ......???.........."; statusStrip1.Items[2].BackColor = Color.WhiteSmoke;
            statusStrip1.Items[3].Text = ""; statusStrip1.Refresh();
            
            tabControl1.SelectTab(EM_levitation); tabControl1.Refresh();
            // After Dane_odczyt runs on DGV1 and par, par[29] and par[30] are overwritten from
            // nUD_iN and cB_cM. These two controls are tinted AliceBlue for the run and turned red
            // when it ends.
            Dane_odczyt(true, DGV1, par); par[29] = (int)nUD_iN.Value;

            par[29] = (int)nUD_iN.Value; nUD_iN.BackColor = Color.AliceBlue; nUD_iN.Refresh();
            par[30] = (cB_cM.Checked == true) ? 1 : 0; cB_cM.BackColor = Color.AliceBlue; cB_cM.Refresh();  
            
            // Every series is emptied and removed from the legend, so only the series a mode block
            // plots again will appear.
            for (int ij = 0; ij < chartLev.Series.Count; ij++) // kasowanie punktów na wykresie (wszystkich serii)
            { 
                chartLev.Series[ij].Points.Clear(); chartLev.Series[ij].IsVisibleInLegend = false;
            }

            // The checkbox is shown only for ratio plots in force or power mode. Its state is read
            // once into bfmin_for_FL_inf, which is passed as the bool argument of every FL_inf and
            // PγS_inf call below, even in modes where the box stays hidden.
            if (rB_ratioF.Checked == true && (rB_F.Checked == true || rB_P.Checked == true))
            { cB_fmin_for_FL_inf.Visible = true; } else { cB_fmin_for_FL_inf.Visible = false; }
            cB_fmin_for_FL_inf.Update();

            bool bfmin_for_FL_inf = cB_fmin_for_FL_inf.Checked;

            // deklaracja funkcji (delegatów)
            DelegateFC FN, FM, ΔF, L, fL;

            // DelegateFCbool takes a leading bool before the two numeric arguments and par, while
            // DelegateFC takes only those three. Both return a Complex: Real is used for force and
            // power, and Imaginary is read in Q mode.
            DelegateFCbool PγS_inf, FL_inf;

            //---------- Levitation class ----------                       
            ΔF = new DelegateFC(new Levitation(par).ΔF);
            new Levitation(par);
            // PγS_inf and FL_inf are built once here and reused by all modes. FN is the default
            // that the material modes call for their isotropic reference before they rebuild it.
            PγS_inf = new DelegateFCbool(new Levitation(par).PγS_inf);
            FL_inf = new DelegateFCbool(new Levitation(par).FL_inf);
            FN = new DelegateFC(new Levitation(par).FN);

            // The maxima start at 0 and the averages at NaN. Each mode block resets only its own
            // family's average to 0, so a NaN average in tB_error marks the quantity (force or
            // power) this run did not compute.
            double errorF_max = 0; double errorF_average = Double.NaN;
            
            // kpσ is the number of extra points inserted into each of the first kNo coarse
            // intervals. The fine step is the coarse step divided by kpσ + 1.
            int kpσ = (int)pN_nUD.Value;
            
            // kN is the number of coarse intervals in a sweep, which gives kN + 1 coarse points.
            int kN = (int)N_nUD.Value;

            // Modes without the refined grid get kNo = 0 and disabled kNo/kpσ inputs, which are
            // enabled again when the run ends. kpσ itself keeps its value, but with kNo = 0 the
            // product kpσ * kNo adds no points.
            if (rB_F.Checked == false && rB_P.Checked == false && rB_Q.Checked == false && rB_gamma.Checked == false && rB_hight.Checked == false) { No_nUD.Value = 0; No_nUD.Enabled = pN_nUD.Enabled = false; }

            // kNo is capped at kN, since at most all kN coarse intervals can be refined.
            int kNo = (int)No_nUD.Value; if (kNo > kN) { kNo = kN; No_nUD.Value = kN; }
            // Harmonic mode is tied to the 11-entry tab_x_harm table. It forces kN = 10 with no
            // refined points, before the arrays below are sized from these values.
            if (rB_harm.Checked == true) { kN = 10; N_nUD.Value = 10; kNo = 0; No_nUD.Value = 0; }
            
            N_nUD.Update(); No_nUD.Update(); pN_nUD.Update();

            // The sweeps write x * 1000.0 back into par[4] and par[9], so those hold hertz. These
            // kHz copies fix the end of the frequency and 1/T axes before the sweeps overwrite
            // par.
            double fmax_kHz = 1.0 * par[4] * 0.001;
            double Wfmax_kHz = 1.0 * par[9] * 0.001;
            double errorP_max = 0.0; double errorP_average = Double.NaN;

            // A_Bres is the divisor for frequency-sweep forces. Its default 0.001 multiplies by
            // 1000, e.g. 0.0025 / 0.001 = 2.5, the same scale as mno = 1000 that the other modes
            // use with their mN labels. In ratio plots mno becomes 1 / reference instead.
            double mno = 1000.0; double A_Bres = 0.001;
            double temp; double answer = 0;

            // All series arrays have length kN + 1 + kpσ * kNo: kN + 1 coarse points plus kpσ
            // extra points in each of the kNo refined intervals. Example: kN = 10, kNo = 2, kpσ =
            // 1 give 13 entries, indices 0..12 = k_kN. Modes that sweep only 0..kN leave the tail
            // at zero.
            double[] wykres_x = new double[kN + 1 + kpσ * kNo]; double[] wykres_yFL = new double[kN + 1 + kpσ * kNo]; double[] wykres_yM = new double[kN + 1 + kpσ * kNo];
            double[] wykres_yN = new double[kN + 1 + kpσ * kNo]; double[] wykres_yΔF = new double[kN + 1 + kpσ * kNo]; double[] wykres_yMΔF = new double[kN + 1 + kpσ * kNo]; double[] wykres_yERROR = new double[kN + 1 + kpσ * kNo]; double[] wykres_yLIM = new double[kN + 1 + kpσ * kNo];
            double[] tab_x_harm = new double[11];

            // dGV2 shows seven label/value rows. Column 2 is hidden here; only harmonic mode shows
            // it and widens the grid.
            dGV2.RowCount = 7; dGV2.Columns[2].Visible = false; dGV2.Width = 213;
            int k_kN = kN + kpσ * kNo;
            string units = "?";

            // coeff_pow is the exponent for force plots divided by (f/fmax)^p, and coeff_f the
            // exponent for power plots. Both are read from cB_exp only when par[16] is 0;
            // otherwise they stay at 0 and 0.5.
            double coeff_pow = 0.0, coeff_f = 0.5;
            // With par[16] = 1 in force mode the box only displays 0, which matches the unchanged
            // coeff_pow.
            if (par[16] == 1 && rB_F.Checked == true) { cB_exp.Text = "0"; }
            // double.Parse uses the current culture. A text such as "0,5" is read as one half only
            // where the comma is the decimal separator.
            // A text that is not a number there is replaced by 0, as for code 1.
            if (par[16] == 0 && !double.TryParse(cB_exp.Text, out coeff_pow)) { cB_exp.Text = "0"; }

            // Force-type modes share the same option boxes and radio texts. The ratio2 text shows
            // the exponent actually used, e.g. "... / ( f/ fmax )^0" whenever par[16] is not 0.
            if (rB_F.Checked == true || rB_T_1.Checked == true || rB_harm.Checked == true || rB_εµrr.Checked == true || rB_εµθθ.Checked == true || rB_gamma.Checked == true || rB_stab.Checked == true || rB_hight.Checked == true)
            {
                GroupBox gB_F = gB_FP; CheckBox cB_Fmat, cB_FΔF, cB_FLorentz, cB_FMaxwell, cB_FLIM;
                cB_Fmat = cB_mat; cB_FΔF = cB_ΔF; cB_FLorentz = cB_Lorentz; cB_FMaxwell = cB_Maxwell; cB_FLIM = cB_lim;
                cB_Fmat.Visible = cB_FΔF.Visible = cB_FLorentz.Visible = cB_FMaxwell.Visible = cB_FLIM.Visible = cB_error.Visible = true;
                gB_F.Visible = cB_Fmat.Visible || cB_FΔF.Visible || cB_FLorentz.Visible || cB_FMaxwell.Visible || cB_error.Visible;
                rB_unitSI.Text = "Forces [mN]"; rB_ratioF.Text = "to FL_lim / FN_iso / FLP_γ0";
                rB_ratio2.Text = "Forces [mN] / ( f/ fmax )^" + coeff_pow;
            }

            // Comes after the TryParse above, so when par[16] is 0 the Parse below reads text in
            // the same culture that TryParse already accepted or replaced with "0". When par[16]
            // is 1 the box only displays 0,5; it is not parsed, and coeff_f keeps its initial 0.5.
            if (par[16] == 1 && rB_P.Checked == true) { cB_exp.Text = "0,5"; }
            if (par[16] == 0) { coeff_f = double.Parse(cB_exp.Text); }  
            
            // Power mode reuses the same three radio buttons with power labels, and it always
            // shows cB_lim.
            if (rB_P.Checked == true) 
            {
                GroupBox gB_P = gB_FP; RadioButton rB_Punit, rB_Pratio, rB_Pratio2; 
                rB_Punit = rB_unitSI; rB_Pratio = rB_ratioF; rB_Pratio2 = rB_ratio2; cB_lim.Visible = true;
                rB_Pratio2.Visible = rB_Pratio.Visible = rB_Punit.Visible = cB_lim.Visible;
                gB_P.Visible = rB_Punit.Visible || rB_Pratio.Visible || rB_Pratio2.Visible || cB_lim.Visible;
                rB_unitSI.Text = "Power [W]"; rB_ratioF.Text = "Power / Power limit approximation [-]";
                rB_ratio2.Text = "Power [W] / ( f/ fmax )^" + coeff_f;
            }
            rB_unitSI.Update(); rB_ratioF.Update(); rB_ratio2.Update();


            chartLev.ChartAreas[0].AxisX.Title = (cB_Polish.Checked == false) ? "frequency f [kHz]" : "częstotliwość f [kHz]";

            // vm_SI = 9.81 * par[15] * π * par[0]² * Mp, with Mp chosen from the shape code
            // par[16]. For codes 1 to 3, Mp = 4·par[0]/3, giving 9.81·par[15]·(4/3)π·par[0]³. Any
            // other code leaves Mp = 0, so vm_SI = 0. vm_SI is printed as FQ and used in stability
            // mode.
            double Mp = 0.0; double vm_SI = 9.81 * par[15] * Math.PI * par[0] * par[0];
            if (par[16] == -1) { Mp = par[1]; }  // sharp 2(0) and disc (-1) with const volum
            if (par[16] ==  0) { Mp = par[2]; }  // disc with t = const
            if (par[16] ==  1 || par[16] == 2 || par[16] == 3) { Mp = 4 * par[0] / 3; }  // sphere and ellipsoids
            vm_SI *= Mp;

            par[30] = (cB_cM.Checked == true) ? 1 : 0;   

            // Frequency sweep of the force terms. FLP, FN, FM and ΔF are evaluated at each point,
            // divided by A_Bres, and checked against the balance FM + ΔF = FLP + FN.
            if (rB_F.Checked == true)
            {
                if (rB_unitSI.Checked == true) { units = "Force [mN]"; }
                // For ratio plots the limit FL_inf is evaluated once here, with the frequency read
                // from the table. Only shape code 1 keeps this fixed value; the other shapes
                // recompute it at every swept frequency.
                if (rB_ratioF.Checked == true) { units = "Force / FL_lim [-]"; var val_PL = FL_inf(bfmin_for_FL_inf, 0, 0, par); answer = val_PL.Real; }
                if (rB_ratio2.Checked == true) { units = "Forces [mN] / [ f / fmax ]^" + coeff_pow; }

                fL = new DelegateFC(new Levitation(par).FLP);
                FN = new DelegateFC(new Levitation(par).FN);
                FM = new DelegateFC(new Levitation(par).FM);
                ΔF = new DelegateFC(new Levitation(par).ΔF);

                // ix is the array slot for sweep step i. It differs from i only when cB_NOorder is
                // checked.
                int ix;
                errorF_average = 0;
                // Points i = 0..(kpσ+1)·kNo form the fine grid with step fmax/kN/(kpσ+1); later
                // points use the coarse step fmax/kN, shifted back by kpσ·kNo. Example: kN = 10,
                // kNo = 2, kpσ = 1, fmax = 100 kHz. Steps i = 0..4 give 0, 5, 10, 15, 20 kHz and i
                // = 5..12 give 30..100 kHz. Both branches meet at 20 kHz, and i = k_kN always
                // lands on fmax.
                for (int i = 0; i <= k_kN; i++)
                {
                    if (cB_NOorder.Checked == true)
                    {
                        // With cB_NOorder the fine block is stored after the coarse block. In the
                        // example above, the fine points 0..20 kHz go to slots 8..12 and the
                        // coarse points 30..100 kHz to slots 0..7. Each slot 0..k_kN is still
                        // filled once, but wykres_x is no longer ascending. Slot k_kN then holds
                        // the last fine frequency, which the table row below shows as fmax.
                        if (i <= (kpσ + 1) * kNo) { ix = i + kN - kNo; wykres_x[ix] = i * fmax_kHz / kN / (kpσ + 1); }
                        else { ix = i - (kpσ + 1) * kNo - 1; wykres_x[ix] = (i - kpσ * kNo) * fmax_kHz / kN; }
                    }
                    else
                    {
                        ix = i;
                        if (i <= (kpσ + 1) * kNo) { wykres_x[ix] = i * fmax_kHz / kN / (kpσ + 1); }
                        else { wykres_x[ix] = (i - kpσ * kNo) * fmax_kHz / kN; }
                    }

                    // The swept frequency goes back into par in hertz before the delegates are
                    // called. A_Bres is reset each step, so a ratio divisor from one point never
                    // carries over to the next.
                    par[4] = wykres_x[ix] * 1000.0; A_Bres = 0.001;
                    if (rB_ratioF.Checked == true && par[16] == 1) { A_Bres = answer; }
                    // Shapes other than code 1 recompute the FL_inf limit at the current
                    // frequency, so each point is divided by its own limit.
                    if (rB_ratioF.Checked == true && par[16] != 1)
                    {
                        var val_PL = FL_inf(bfmin_for_FL_inf, 0, 0, par); A_Bres = val_PL.Real;
                    }

                    // Example: coeff_pow = 0.5 and f = fmax/4 give A_Bres = 1e-3 · 0.5, so values
                    // are multiplied by 2000 instead of 1000. At f = 0 with coeff_pow > 0, A_Bres
                    // becomes 0 and the point is skipped below; with coeff_pow = 0, Math.Pow(0, 0)
                    // is 1.
                    if (rB_ratio2.Checked == true) { A_Bres = 1e-3 * Math.Pow(par[4] * 0.001 / fmax_kHz, coeff_pow); }


                    // A zero divisor skips the whole point. Its array entries stay 0 and it adds
                    // nothing to the error sums, while the average below still divides by all k_kN
                    // + 1 points.
                    if (A_Bres != 0.0)
                    {
                        // The asymptote is computed only when cB_lim is checked, ratio2 is off and
                        // par[28] · par[0] exceeds 20. Otherwise the series holds NaN, except at
                        // the final step, where it is set to 0 so the series ends on a finite
                        // value.
                        if (cB_lim.Checked == true && rB_ratio2.Checked == false && (par[28] * par[0]) > 20) { var val_FL_inf = FL_inf(bfmin_for_FL_inf, 0, 0, par); wykres_yLIM[ix] = val_FL_inf.Real / A_Bres; }
                        else
                        {
                            wykres_yLIM[ix] = double.NaN;
                            if (i == k_kN) { wykres_yLIM[ix] = 0.0; }
                        }
                        var val_FMaxwell = FM(0, 0, par); wykres_yM[ix] = val_FMaxwell.Real / A_Bres; var val_dΔF = ΔF(0, 0, par); wykres_yΔF[ix] = val_dΔF.Real / A_Bres;
                        // cB_no_ΔF removes ΔF from the Maxwell sum used in the plots and in the
                        // balance check, while wykres_yΔF still holds it for its own series.
                        wykres_yMΔF[ix] = wykres_yM[ix] + ((cB_no_ΔF.Checked == true) ? 0.0 : wykres_yΔF[ix]);
                        var val_FN = FN(0, 0, par); wykres_yN[ix] = val_FN.Real / A_Bres; var val_FL = fL(0, 0, par); wykres_yFL[ix] = val_FL.Real / A_Bres;
                        // The balance residual |(FM + ΔF) − FLP − FN| is stored per point. With
                        // cB_eRA it is divided by FM + ΔF to give a relative error. Only values
                        // greater than 0 enter the sums, so exact zeros and the NaN from 0 / 0 are
                        // left out.
                        wykres_yERROR[ix] = Math.Abs(wykres_yMΔF[ix] - wykres_yFL[ix] - wykres_yN[ix]);
                        temp = Math.Abs(wykres_yERROR[ix] / ((cB_eRA.Checked == true) ? wykres_yMΔF[ix] : 1));
                        if (temp > 0) { errorF_average += temp; errorF_max = Math.Max(errorF_max, temp); }
                    }
                }
                
                // The Maxwell series is always drawn: plain FM when cB_Maxwell is checked,
                // otherwise FM + ΔF. Each of the other series is drawn only when its box is
                // checked.
                if (cB_lim.Checked == true) { Wykres_wektory(chartLev, "asymptote FL or PS", 10, wykres_x, wykres_yLIM, false); }
                if (cB_Lorentz.Checked == true) { Wykres_wektory(chartLev, "Lorentz_Poynting", 10, wykres_x, wykres_yFL, false); }
                if (cB_Maxwell.Checked == true) { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yM, false); }
                else { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yMΔF, false); }
                if (cB_mat.Checked == true) { Wykres_wektory(chartLev, "Material", 10, wykres_x, wykres_yN, false); }
                if (cB_ΔF.Checked == true) { Wykres_wektory(chartLev, "ΔF", 10, wykres_x, wykres_yΔF, false); }

                // errorF_average holds the sum of residuals until here; the division turns it into the
                // average shown in tB_error.
                errorF_average /= (1 + k_kN);

                // The table reports the values at slot k_kN, which is fmax when the points are in
                // normal order.
                dGV2[0, 0].Value = "fmax [kHz] ="; dGV2[1, 0].Value = wykres_x[k_kN];
                dGV2[0, 1].Value = "FL + FP ="; dGV2[1, 1].Value = wykres_yFL[k_kN].ToString("G5");
                dGV2[0, 2].Value = "FN ="; dGV2[1, 2].Value = wykres_yN[k_kN].ToString("G5");
                dGV2[0, 3].Value = "FM ="; dGV2[1, 3].Value = wykres_yM[k_kN].ToString("G5");
                dGV2[0, 4].Value = "FM + ΔF ="; dGV2[1, 4].Value = wykres_yMΔF[k_kN].ToString("G5");
                dGV2[0, 5].Value = "ΔF ="; dGV2[1, 5].Value = wykres_yΔF[k_kN].ToString("G5");
                dGV2[0, 6].Value = "ErrorF ="; dGV2[1, 6].Value = (wykres_yMΔF[k_kN] - wykres_yFL[k_kN] - wykres_yN[k_kN]).ToString("G3");
            }

            // Sweeps the signed inverse time constant par[9] from −(1/T)max to +(1/T)max in kN
            // steps; the refined grid is not used here. Example: kN = 10 and 5 kHz give −5, −4, …,
            // 5 kHz.
            if (rB_T_1.Checked == true)
            {
                // This mode always plots in mN, so SI units are selected whatever ratio option was
                // chosen.
                rB_unitSI.Checked = true; units = "Force [mN]"; mno = 1000.0;  
                bool half = cB_half.Checked;

                fL = new DelegateFC(new Levitation(par).FLP);
                FN = new DelegateFC(new Levitation(par).FN);
                FM = new DelegateFC(new Levitation(par).FM);
                ΔF = new DelegateFC(new Levitation(par).ΔF);

                errorF_average = 0;
                chartLev.ChartAreas[0].AxisX.Title = (cB_Polish.Checked == false) ? "inverse of time-constant" : "odwrotność stałej czasowej";
                chartLev.ChartAreas[0].AxisX.Title += " 1/T [kHz]";

                dGV2.Columns[2].Visible = false; dGV2.Width = 214;
                // mno becomes 1000 · (1 − e^(−2π)) / (2π), about 158.86, and it multiplies every
                // term of this sweep.
                mno = mno * (1.0 - Math.Exp(-2.0 * Math.PI)) / (2.0 * Math.PI);

                for (int i = 0; i <= kN; i++)
                {
                    wykres_x[i] = -Wfmax_kHz + 2.0 * i * Wfmax_kHz / kN;
                    par[9] = wykres_x[i] * 1000.0;

                    var val_FMaxwell = FM(0, 0, par); wykres_yM[i] = val_FMaxwell.Real * mno;  var val_ΔF = ΔF(0, 0, par); wykres_yΔF[i] = val_ΔF.Real * mno;
                    wykres_yMΔF[i] = wykres_yM[i] + wykres_yΔF[i];
                    var val_FN = FN(0, 0, par); wykres_yN[i] = val_FN.Real * mno; var val_FL = fL(0, 0, par); wykres_yFL[i] = val_FL.Real * mno;
                    errorF_average += Math.Abs(wykres_yMΔF[i] - wykres_yFL[i] - wykres_yN[i]); errorF_max = Math.Max(errorF_max, Math.Abs(wykres_yMΔF[i] - wykres_yFL[i] - wykres_yN[i]));
                }

                if (cB_Lorentz.Checked == true) { Wykres_wektory(chartLev, "Lorentz_Poynting", 10, wykres_x, wykres_yFL, false); }
                if (cB_Maxwell.Checked == true) { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yM, false); }
                else { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yMΔF, false); }
                if (cB_mat.Checked == true) { Wykres_wektory(chartLev, "Material", 10, wykres_x, wykres_yN, false); }
                if (cB_ΔF.Checked == true) { Wykres_wektory(chartLev, "ΔF", 10, wykres_x, wykres_yΔF, false); }

                errorF_average /= (1 + kN);

                dGV2[0, 0].Value = "(1/T)max [kHz] ="; dGV2[1, 0].Value = wykres_x[kN];
                // The table sums the two end points of the sweep, −(1/T)max and +(1/T)max; with
                // cB_half only the positive end is used. The ErrorF row is built from these sums,
                // not from the per-point residuals.
                double sumFL = (wykres_yFL[0] + wykres_yFL[kN]); if (half == true) { sumFL = wykres_yFL[kN]; }
                dGV2[0, 1].Value = "FL + FP ="; dGV2[1, 1].Value = sumFL;
                double sumN = (wykres_yN[0] + wykres_yN[kN]); if (half == true) { sumN = wykres_yN[kN]; }
                dGV2[0, 2].Value = "FN ="; dGV2[1, 2].Value = sumN;
                temp = (wykres_yM[0] + wykres_yM[kN]); if (half == true) { temp = wykres_yM[kN]; }
                dGV2[0, 3].Value = "FM ="; dGV2[1, 3].Value = temp;
                double sumMΔF = (wykres_yMΔF[0] + wykres_yMΔF[kN]); if (half == true) { sumMΔF = wykres_yMΔF[kN]; }
                dGV2[0, 4].Value = "FM + ΔF ="; dGV2[1, 4].Value = sumMΔF;
                temp = (wykres_yΔF[0] + wykres_yΔF[kN]); if (half == true) { temp = wykres_yΔF[kN]; }
                dGV2[0, 5].Value = "ΔF ="; dGV2[1, 5].Value = temp;
                dGV2[0, 6].Value = "ErrorF ="; dGV2[1, 6].Value = (sumMΔF - sumFL - sumN).ToString("G3");
                
            }

            // Evaluates the force terms for harmonic orders 0 to 10. Each order scales the base
            // values of par[3], par[10], par[11] and par[12] by its tab_x_harm factor, with par[9]
            // at +(1/T)max. Unless cB_half is checked, a second pass repeats this at −(1/T)max.
            if (rB_harm.Checked == true)
            {
                rB_unitSI.Checked = true; units = "Force [mN]"; mno = 1000.0;
                // The base values are saved once, because par[3] and par[10..12] are overwritten
                // with scaled copies at every step. They are not written back afterwards, so par
                // keeps the order-10 scaling for the calls that follow this block.
                double Ic0 = par[3], Bresw = par[10], Bresh = par[11], Bresd = par[12];

                fL = new DelegateFC(new Levitation(par).FLP);
                FN = new DelegateFC(new Levitation(par).FN);
                FM = new DelegateFC(new Levitation(par).FM);
                ΔF = new DelegateFC(new Levitation(par).ΔF);

                errorF_average = 0;
                chartLev.ChartAreas[0].AxisX.Title = (cB_Polish.Checked == false) ? "harmonics order" : "rząd harmonicznej";
                chartLev.ChartAreas[0].AxisX.Title += " h [-]";

                dGV2.Columns[2].Visible = true; dGV2.Width = 314;
                tab_x_harm[0] = 0.3045043773;
                tab_x_harm[1] = 0.3319560333; tab_x_harm[2] = 0.1217214662; tab_x_harm[3] = 0.0663034881; tab_x_harm[4] = 0.0357291995;
                tab_x_harm[5] = 0.0254333052; tab_x_harm[6] = 0.0163609675; tab_x_harm[7] = 0.0131715153; tab_x_harm[8] = 0.0092684847467;
                tab_x_harm[9] = 0.0079868221534; tab_x_harm[10] = 0.005927077967;

                for (int i = 0; i <= kN; i++)
                {
                    // wykres_x holds the harmonic order itself, 0 to 10.
                    par[9] = Wfmax_kHz * 1000.0;
                    wykres_x[i] = i;
                    par[3] = tab_x_harm[i] * Ic0;
                    par[10] = tab_x_harm[i] * Bresw;
                    par[11] = tab_x_harm[i] * Bresh;
                    par[12] = tab_x_harm[i] * Bresd;

                    // Order 0 is weighted 1000 and higher orders 500 in each pass. With both
                    // passes, order 0 therefore gets 1000 + 1000 and every other order 500 + 500.
                    mno = (i == 0) ? 1000 : 500;
                    var val_FMaxwell = FM(0, 0, par); wykres_yM[i] = val_FMaxwell.Real * mno;  var val_ΔF = ΔF(0, 0, par); wykres_yΔF[i] = val_ΔF.Real * mno;
                    wykres_yMΔF[i] = wykres_yM[i] + wykres_yΔF[i];
                    var val_FN = FN(0, 0, par); wykres_yN[i] = val_FN.Real * mno; var val_FL = fL(0, 0, par); wykres_yFL[i] = val_FL.Real * mno;
                    wykres_yERROR[i] = wykres_yMΔF[i] - wykres_yFL[i] - wykres_yN[i];
                    // errorF_max is taken from this positive-1/T pass only. The second pass adds to
                    // errorF_average alone.
                    errorF_max = Math.Max(errorF_max, Math.Abs(wykres_yERROR[i])); errorF_average += Math.Abs(wykres_yERROR[i]);
                }

                // The second pass at negative 1/T adds into the same arrays and then rebuilds FM +
                // ΔF from the summed parts. wykres_yERROR keeps the first-pass residual.
                if (cB_half.Checked == false)
                {
                    for (int i = 0; i <= kN; i++)
                    {
                        par[9] = -Wfmax_kHz * 1000.0;
                        wykres_x[i] = i;
                        par[3] = tab_x_harm[i] * Ic0;
                        par[10] = tab_x_harm[i] * Bresw;
                        par[11] = tab_x_harm[i] * Bresh;
                        par[12] = tab_x_harm[i] * Bresd;

                        mno = 500.0 * ((i == 0) ? 2 : 1);
                        var val_FMaxwell = FM(0, 0, par); wykres_yM[i] += val_FMaxwell.Real * mno; var val_ΔF = ΔF(0, 0, par); wykres_yΔF[i] += val_ΔF.Real * mno;
                        wykres_yMΔF[i] = wykres_yM[i] + wykres_yΔF[i];
                        var val_FN = FN(0, 0, par); wykres_yN[i] += val_FN.Real * mno; var val_FL = fL(0, 0, par); wykres_yFL[i] += val_FL.Real * mno;
                        // This residual is taken from the accumulated two-pass values.
                        errorF_average += Math.Abs(wykres_yMΔF[i] - wykres_yFL[i] - wykres_yN[i]);
                    }
                }

                if (cB_Lorentz.Checked == true) { Wykres_wektory(chartLev, "Lorentz_Poynting", 10, wykres_x, wykres_yFL, false); }
                if (cB_Maxwell.Checked == true) { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yM, false); }
                else { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yMΔF, false); }
                if (cB_mat.Checked == true) { Wykres_wektory(chartLev, "Material", 10, wykres_x, wykres_yN, false); }
                if (cB_ΔF.Checked == true) { Wykres_wektory(chartLev, "ΔF", 10, wykres_x, wykres_yΔF, false); }
                errorF_average /= (1 + kN);

                // Harmonic results go to column 2, which this block made visible; each value is a
                // sum over all orders.
                dGV2[0, 0].Value = "hmax [-] ="; dGV2[2, 0].Value = wykres_x[kN];
                double sumFL = 0, sumN = 0, sumM = 0, sumMΔF = 0, sumΔF = 0;
                for (int ig = 0; ig <= kN; ig++)
                {
                    sumFL += wykres_yFL[ig]; sumN += wykres_yN[ig]; sumM += wykres_yM[ig]; sumMΔF += wykres_yMΔF[ig]; sumΔF += wykres_yΔF[ig];
                }
                dGV2[0, 1].Value = "FL + FP ="; dGV2[2, 1].Value = sumFL;
                dGV2[0, 2].Value = "FN ="; dGV2[2, 2].Value = sumN;
                dGV2[0, 3].Value = "FM ="; dGV2[2, 3].Value = sumM;
                dGV2[0, 4].Value = "FM + ΔF ="; dGV2[2, 4].Value = sumMΔF;
                dGV2[0, 5].Value = "ΔF ="; dGV2[2, 5].Value = sumΔF;
                dGV2[0, 6].Value = "ErrorF ="; dGV2[2, 6].Value = (sumMΔF - sumFL - sumN).ToString("G3");
            }

            // Sweeps par[ielem], named by co1, around the value of par[jelem], named by co2, which
            // stays fixed during the sweep.
            if (rB_εµrr.Checked == true)
            {
                // Indices 7/8 serve the permeability models, and 5/13 the LbE and LsE models that
                // the axis title calls permittivity.
                int ielem = 7, jelem = 8; if (rB_LbE.Checked == true || rB_LsE.Checked == true) { ielem = 5; jelem = 13; }
                // Copying par[jelem] into par[ielem] starts the sweep from the isotropic case.
                // δ = 0.1 * trackbar value, so a value of 5 sweeps coeff from 0.5*coeff to
                // 1.5*coeff.
                double coeff = par[jelem]; par[ielem] = coeff; tBδ.Visible = true; double δ = 0.1 * tBδ.Value; var val_FN0 = FN(0, 0, par);
                // When the isotropic FN is 0, rB_unitSI is checked. In ratio mode mno = 1 /
                // FN_iso; e.g. FN_iso = 0.004 gives mno = 250, so a point with FN = 0.005 plots as
                // 1.25.
                if (val_FN0.Real == 0) { rB_unitSI.Checked = true; }
                if (rB_ratioF.Checked == true) { units = "Force / FN(isotropy) [-]"; var val_FN1 = FN(0, 0, par); mno = 1.0 / val_FN1.Real; } else { units = "Force [mN]"; mno = 1000.0; }               
                    fL = new DelegateFC(new Levitation(par).FLP);                    
                    FN = new DelegateFC(new Levitation(par).FN);
                    FM = new DelegateFC(new Levitation(par).FM);
                    ΔF = new DelegateFC(new Levitation(par).ΔF);

                    errorF_average = 0;
                    // co1 names the swept component and co2 the fixed one. The axis title ends
                    // with the fixed value coeff.
                    var co1 = "µrr"; if (rB_LbE.Checked == true) { co1 = "εrr"; } if (rB_LsE.Checked == true) { co1 = "εηη"; } if (rB_LcH1.Checked == true || rB_LcH2.Checked == true) { co1 = "µρρ"; }
                    var co2 = "µθθ"; if (rB_LsE.Checked == true) { co2 = "εθθ"; } if (rB_LbE.Checked == true) { co2 = "εθθ"; } if (rB_LcH1.Checked == true || rB_LcH2.Checked == true) { co2 = "µφφ"; }                    
                    chartLev.ChartAreas[0].AxisX.Title = (cB_Polish.Checked == false) ? "relative " + (rB_LbE.Checked == true || rB_LsE.Checked == true ? "permittivity" : "permeability") : "przenikalność względna";
                    chartLev.ChartAreas[0].AxisX.Title += " " + co1 + " [-],  " + co2 + " [-] = " + coeff.ToString();
                    
                    for (int i = 0; i <= kN; i++)
                    {
                        // The sweep goes from coeff*(1 - δ) to coeff*(1 + δ) and passes
                        // through coeff at i = kN/2 when kN is even.
                        wykres_x[i] = coeff * (1.0 + (2 * i - kN) * δ / kN);
                        // Each point writes the swept value into par before all four delegates are
                        // called, so every term at that point uses the same material value.
                        par[ielem] = wykres_x[i];                        

                        var val_FL = fL(0, 0, par); wykres_yFL[i] = val_FL.Real * mno;
                        var val_FMaxwell = FM(0, 0, par); wykres_yM[i] = val_FMaxwell.Real * mno; var val_ΔF = ΔF(0, 0, par); wykres_yΔF[i] = val_ΔF.Real * mno;
                        wykres_yMΔF[i] = wykres_yM[i] + ((cB_no_ΔF.Checked == true) ? 0.0 : wykres_yΔF[i]);
                        var val_FN = FN(0, 0, par); wykres_yN[i] = val_FN.Real * mno;
                        wykres_yERROR[i] = wykres_yMΔF[i] - wykres_yFL[i] - wykres_yN[i];
                        temp = Math.Abs(wykres_yERROR[i] / ((cB_eRA.Checked == true) ? wykres_yMΔF[i] : 1));
                        if (temp > 0) { errorF_average += temp; errorF_max = Math.Max(errorF_max, temp); }
                    }
                    errorF_average /= (1 + kN);

                    if (cB_Lorentz.Checked == true) { Wykres_wektory(chartLev, "Lorentz_Poynting", 10, wykres_x, wykres_yFL, false); }
                    if (cB_Maxwell.Checked == true) { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yM, false); }
                    else { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yMΔF, false); }
                    if (cB_mat.Checked == true) { Wykres_wektory(chartLev, "Material", 10, wykres_x, wykres_yN, false); }
                    if (cB_ΔF.Checked == true) { Wykres_wektory(chartLev, "ΔF", 10, wykres_x, wykres_yΔF, false); }
                    if (cB_error.Checked == true) { Wykres_wektory(chartLev, "error", 10, wykres_x, wykres_yERROR, false); }

                    // The table shows the last point, coeff · (1 + δ). Example: coeff = 2 and
                    // trackbar 5 give δ = 0.5 and a sweep from 1 to 3, so the row reads 3.
                    dGV2[0, 0].Value = co1 + " max [-]"; dGV2[1, 0].Value = wykres_x[kN].ToString("G5");
                    dGV2[0, 1].Value = "FL + FP ="; dGV2[1, 1].Value = wykres_yFL[kN].ToString("G5");
                    dGV2[0, 2].Value = "FN ="; dGV2[1, 2].Value = wykres_yN[kN].ToString("G5");
                    dGV2[0, 3].Value = "FM ="; dGV2[1, 3].Value = wykres_yM[kN].ToString("G5");
                    dGV2[0, 4].Value = "FM + ΔF ="; dGV2[1, 4].Value = wykres_yMΔF[kN].ToString("G5");
                    dGV2[0, 5].Value = "ΔF ="; dGV2[1, 5].Value = wykres_yΔF[kN].ToString("G5");
                    dGV2[0, 6].Value = "errorF ="; dGV2[1, 6].Value = wykres_yERROR[kN].ToString("G5");                                         
            }

            // Mirror of the previous block: par[ielem] is copied into par[jelem] and par[jelem] is
            // swept. Here co2 names the swept component and co1 the fixed one.
            if (rB_εµθθ.Checked == true)
            {
                  int ielem = 7, jelem = 8; if (rB_LbE.Checked == true || rB_LsE.Checked == true) { ielem = 5; jelem = 13; }
                  double coeff = par[ielem]; par[jelem] = coeff; tBδ.Visible = true; double δ = 0.1 * tBδ.Value; var val_FN0 = FN(0, 0, par);
                  if (val_FN0.Real == 0) { rB_unitSI.Checked = true; }
                  if (rB_ratioF.Checked == true) { units = "Force / FN(isotropy) [-]"; var val_FN1 = FN(0, 0, par); mno = 1.0 / val_FN1.Real;  }
                     else { units = "Force [mN]"; mno = 1000.0; }                  
                  fL = new DelegateFC(new Levitation(par).FLP);
                  FN = new DelegateFC(new Levitation(par).FN);
                  FM = new DelegateFC(new Levitation(par).FM);
                  ΔF = new DelegateFC(new Levitation(par).ΔF);

                  errorF_average = 0;
                  var co1 = "µrr"; if (rB_LbE.Checked == true) { co1 = "εrr"; } if (rB_LsE.Checked == true) { co1 = "εηη"; } if (rB_LcH1.Checked == true || rB_LcH2.Checked == true) { co1 = "µρρ"; }
                  var co2 = "µθθ"; if (rB_LsE.Checked == true) { co2 = "εθθ"; } if (rB_LbE.Checked == true) { co2 = "εθθ"; } if (rB_LcH1.Checked == true || rB_LcH2.Checked == true) { co2 = "µφφ"; }
                  chartLev.ChartAreas[0].AxisX.Title = (cB_Polish.Checked == false) ? "relative " + (rB_LbE.Checked == true || rB_LsE.Checked == true ? "permittivity" : "permeability") : "przenikalność względna";
                  chartLev.ChartAreas[0].AxisX.Title += " " + co2 + " [-],  " + co1 + " [-] = " + coeff.ToString();

                  for (int i = 0; i <= kN; i++)
                  {
                      wykres_x[i] = coeff * (1.0 + (2*i-kN) * δ / kN);
                      par[jelem] = wykres_x[i];

                      var val_FL = fL(0, 0, par); wykres_yFL[i] = val_FL.Real * mno;
                      var val_FMaxwell = FM(0, 0, par); wykres_yM[i] = val_FMaxwell.Real * mno; var val_ΔF = ΔF(0, 0, par); wykres_yΔF[i] = val_ΔF.Real * mno;
                      wykres_yMΔF[i] = wykres_yM[i] + ((cB_no_ΔF.Checked == true) ? 0.0 : wykres_yΔF[i]);
                      var val_FN = FN(0, 0, par); wykres_yN[i] = val_FN.Real * mno;
                      wykres_yERROR[i] = wykres_yMΔF[i] - wykres_yFL[i] - wykres_yN[i];
                      temp = Math.Abs(wykres_yERROR[i] / ((cB_eRA.Checked == true) ? wykres_yMΔF[i] : 1));
                      if (temp > 0) { errorF_average += temp; errorF_max = Math.Max(errorF_max, temp); }
                  }
                  errorF_average /= (1 + kN);

                  if (cB_Lorentz.Checked == true) { Wykres_wektory(chartLev, "Lorentz_Poynting", 10, wykres_x, wykres_yFL, false); }
                  if (cB_Maxwell.Checked == true) { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yM, false); }
                  else { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yMΔF, false); }
                  if (cB_mat.Checked == true) { Wykres_wektory(chartLev, "Material", 10, wykres_x, wykres_yN, false); }
                  if (cB_ΔF.Checked == true) { Wykres_wektory(chartLev, "ΔF", 10, wykres_x, wykres_yΔF, false); }
                  if (cB_error.Checked == true) { Wykres_wektory(chartLev, "error", 10, wykres_x, wykres_yERROR, false); }

                  dGV2[0, 0].Value = co2 + " max [-]"; dGV2[1, 0].Value = wykres_x[kN].ToString("G5");
                  dGV2[0, 1].Value = "FL + FP ="; dGV2[1, 1].Value = wykres_yFL[kN].ToString("G5");
                  dGV2[0, 2].Value = "FN ="; dGV2[1, 2].Value = wykres_yN[kN].ToString("G5");
                  dGV2[0, 3].Value = "FM ="; dGV2[1, 3].Value = wykres_yM[kN].ToString("G5");
                  dGV2[0, 4].Value = "FM + ΔF ="; dGV2[1, 4].Value = wykres_yMΔF[kN].ToString("G5");
                  dGV2[0, 5].Value = "ΔF ="; dGV2[1, 5].Value = wykres_yΔF[kN].ToString("G5");
                  dGV2[0, 6].Value = "ErrorF ="; dGV2[1, 6].Value = wykres_yERROR[kN].ToString("G5");                    
             }

             // Sweeps conductivity from 0.5γ to 1.5γ on the refined grid, with γ = par[6] in MS/m.
             // Example: par[6] = 10e6 gives γ = 10 and a range of 5 to 15 MS/m, ending at slot
             // k_kN.
             if (rB_gamma.Checked == true)
             {
                 double γ = par[6] * 0.000001, γmin = 0.5 * γ, γmax = 1.5 * γ;
                
                 fL = new DelegateFC(new Levitation(par).FLP); 
                 // The ratio reference is FLP at the unswept γ, the middle of the range. A zero
                 // reference checks rB_unitSI, as in the material modes.
                 var val_FL = fL(0, 0, par); if (val_FL.Real == 0) { rB_unitSI.Checked = true; }
                      if (rB_ratioF.Checked == true) { units = "Force / FLP(γ_middle) [-]"; var val_FL1 = fL(0, 0, par); mno = 1.0/val_FL1.Real; } else { units = "Force [mN]"; mno = 1000.0; }                    
                 FN = new DelegateFC(new Levitation(par).FN);
                 FM = new DelegateFC(new Levitation(par).FM);
                 ΔF = new DelegateFC(new Levitation(par).ΔF);
                 
                 chartLev.ChartAreas[0].AxisX.Title = (cB_Polish.Checked == false) ? "conductivity" : "przewodność";
                 chartLev.ChartAreas[0].AxisX.Title += " γ [MS/m]";
                 
                 
                 errorF_average = 0;
                 for (int i = 0; i <= k_kN; i++)
                 {
                     // Same fine/coarse layout as the frequency sweep, but always stored in
                     // ascending order; cB_NOorder is not read here.
                     wykres_x[i] = γmin + i * (γmax - γmin) / kN / (kpσ + 1);
                     if (i > (kpσ + 1) * kNo) { wykres_x[i] = γmin + (i - kpσ * kNo) * (γmax - γmin) / kN; }
                     // par[6] is stored back in S/m.
                     par[6] = wykres_x[i] * 1e6; 

                      var val_FMaxwell = FM(0, 0, par); wykres_yM[i] = val_FMaxwell.Real * mno; var val_ΔF = ΔF(0, 0, par); wykres_yΔF[i] = val_ΔF.Real * mno;
                      wykres_yMΔF[i] = wykres_yM[i] + ((cB_no_ΔF.Checked == true) ? 0.0 : wykres_yΔF[i]);
                      var val_FN = FN(0, 0, par); wykres_yN[i] = val_FN.Real * mno; var val_FL1 = fL(0, 0, par); wykres_yFL[i] = val_FL1.Real * mno;
                      wykres_yERROR[i] = wykres_yMΔF[i] - wykres_yFL[i] - wykres_yN[i];
                      temp = Math.Abs(wykres_yERROR[i] / ((cB_eRA.Checked == true) ? wykres_yMΔF[i] : 1));
                      if (temp > 0) { errorF_average += temp; errorF_max = Math.Max(errorF_max, temp); }
                 }
                 errorF_average /= (1 + k_kN);

                 if (cB_Lorentz.Checked == true) { Wykres_wektory(chartLev, "Lorentz_Poynting", 10, wykres_x, wykres_yFL, false); }
                 if (cB_Maxwell.Checked == true) { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yM, false); }
                 else { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yMΔF, false); }
                 if (cB_mat.Checked == true) { Wykres_wektory(chartLev, "Material", 10, wykres_x, wykres_yN, false); }
                 if (cB_ΔF.Checked == true) { Wykres_wektory(chartLev, "ΔF", 10, wykres_x, wykres_yΔF, false); }
                 if (cB_error.Checked == true) { Wykres_wektory(chartLev, "error", 10, wykres_x, wykres_yERROR, false); }

                 dGV2[0, 0].Value = "γ max ="; dGV2[1, 0].Value = wykres_x[k_kN].ToString()+" MS/m";
                dGV2[0, 1].Value = "FL + FP ="; dGV2[1, 1].Value = wykres_yFL[k_kN];
                dGV2[0, 2].Value = "FN ="; dGV2[1, 2].Value = wykres_yN[k_kN];
                dGV2[0, 3].Value = "FM ="; dGV2[1, 3].Value = wykres_yM[k_kN];
                dGV2[0, 4].Value = "FM + ΔF ="; dGV2[1, 4].Value = wykres_yMΔF[k_kN];
                dGV2[0, 5].Value = "ΔF ="; dGV2[1, 5].Value = wykres_yΔF[k_kN];
                dGV2[0, 6].Value = "ErrorF ="; dGV2[1, 6].Value = (wykres_yMΔF[k_kN] - wykres_yFL[k_kN] - wykres_yN[k_kN]).ToString("G5");
             }

             // Changes the shape at fixed length l_b = par[0], with x from −1 to 1 on the refined
             // grid. For x < 0, par[2] shrinks to (1 + x)·l_b; for x ≥ 0, par[0] shrinks to (1 −
             // x)·l_b. Example: x = −0.25 gives par[2] = 0.75·l_b, x = 0.25 gives par[0] =
             // 0.75·l_b, and x = 0 gives two equal axes.
             if (rB_hight.Checked == true && cB_rel.Checked == true)
             {
                 double l_b = par[0], hmin_relative = -1, hmax_relative = 1;

                 fL = new DelegateFC(new Levitation(par).FLP);
                 // The ratio reference is FLP for the shape as read, before either axis is
                 // changed.
                 var val_FLP0 = fL(0, 0, par); if (val_FLP0.Real == 0) { rB_unitSI.Checked = true; }
                 if (rB_ratioF.Checked == true) { units = "Force / FLP(γ_middle) [-]"; var val_FLP1 = fL(0, 0, par); mno = 1.0 / val_FLP1.Real; } else { units = "Force [mN]"; mno = 1000.0; }                
                 fL = new DelegateFC(new Levitation(par).FLP);
                 FN = new DelegateFC(new Levitation(par).FN);
                 FM = new DelegateFC(new Levitation(par).FM);
                 ΔF = new DelegateFC(new Levitation(par).ΔF);
                  
                 errorF_average = 0;
                 chartLev.ChartAreas[0].AxisX.Title = (cB_Polish.Checked == false) ? "relative axes difference" : "względna różnica osi";
                 chartLev.ChartAreas[0].AxisX.Title += "  ±(b-a)/a  ";
                 chartLev.ChartAreas[0].AxisX.Title += (cB_Polish.Checked == false) ? "(+ oblate spheroid, - prolate spheroid)" : "(+ spłaszczona sferoida, - wydłużona sferoida)";

                 for (int i = 0; i <= k_kN; i++)
                 {
                     wykres_x[i] = hmin_relative + i * (hmax_relative - hmin_relative) / kN / (kpσ + 1);
                     if (i > (kpσ + 1) * kNo) { wykres_x[i] = hmin_relative + (i - kpσ * kNo) * (hmax_relative - hmin_relative) / kN; }

                     if (wykres_x[i] < 0) { par[0] = l_b; par[2] = (1.0 + wykres_x[i]) * l_b; }
                     else { par[0] = (1.0 - wykres_x[i]) * l_b; par[2] = l_b; }

                     var val_FLP = fL(0, 0, par); wykres_yFL[i] = val_FLP.Real * mno;
                     var val_FMaxwell = FM(0, 0, par); wykres_yM[i] = val_FMaxwell.Real * mno; var val_ΔF = ΔF(0, 0, par); wykres_yΔF[i] = val_ΔF.Real * mno;
                     wykres_yMΔF[i] = wykres_yM[i] + ((cB_no_ΔF.Checked == true) ? 0.0 : wykres_yΔF[i]);
                     var val_FN = FN(0, 0, par); wykres_yN[i] = val_FN.Real * mno;
                     wykres_yERROR[i] = wykres_yMΔF[i] - wykres_yFL[i] - wykres_yN[i];
                     temp = Math.Abs(wykres_yERROR[i] / ((cB_eRA.Checked == true) ? wykres_yMΔF[i] : 1));
                     if (temp > 0) { errorF_average += temp; errorF_max = Math.Max(errorF_max, temp); }
                 }
                 errorF_average /= (1 + k_kN);

                 if (cB_Lorentz.Checked == true) { Wykres_wektory(chartLev, "Lorentz_Poynting", 10, wykres_x, wykres_yFL, false); }
                 if (cB_Maxwell.Checked == true) { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yM, false); }
                 else { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yMΔF, false); }
                 if (cB_mat.Checked == true) { Wykres_wektory(chartLev, "Material", 10, wykres_x, wykres_yN, false); }
                 if (cB_ΔF.Checked == true) { Wykres_wektory(chartLev, "ΔF", 10, wykres_x, wykres_yΔF, false); }
                 
                 // The table reads slot kN − 1, not the last slot k_kN. With kNo = 0 that is the
                 // point one coarse step before the end.
                 int ik = 1;
                 dGV2[0, 0].Value = " h = "; dGV2[1, 0].Value = wykres_x[kN - ik].ToString() + " mm";
                 dGV2[0, 1].Value = "FL + FP ="; dGV2[1, 1].Value = wykres_yFL[kN - ik].ToString("G5");
                 dGV2[0, 2].Value = "FN ="; dGV2[1, 2].Value = wykres_yN[kN - ik].ToString("G5");
                 dGV2[0, 3].Value = "FM ="; dGV2[1, 3].Value = wykres_yM[kN - ik].ToString("G5");
                 dGV2[0, 4].Value = "FM + ΔF ="; dGV2[1, 4].Value = wykres_yMΔF[kN - ik].ToString("G5");
                 dGV2[0, 5].Value = "ΔF ="; dGV2[1, 5].Value = wykres_yΔF[kN - ik].ToString("G5");
                 dGV2[0, 6].Value = "ErrorF ="; dGV2[1, 6].Value = (wykres_yMΔF[kN - ik] - wykres_yFL[kN - ik] - wykres_yN[kN - ik]).ToString("G5");

                 // Both axes are set back to l_b, and FN for that equal-axis shape is plotted as a
                 // single point at x = 0.
                 chartLev.Series["one_point"].Points.Clear(); par[0] = par[2] = l_b;
                 var val_FN1 = FN(0, 0, par); chartLev.Series["one_point"].Points.AddXY(0.0, val_FN1.Real * mno);
                 chartLev.Series["tangent"].Points.Clear();
                 // Fγ is the slope of a tangent drawn from (−1, 0) to (−0.5, 0.5·Fγ). It is
                 // Dane.ε0 · (1 − 1/par[5]) by default, or the shape-2 constant with par[7],
                 // scaled by 1000 · par[3] · par[10] · π · l_b³.
                 double Fγ = Dane.ε0 * (1.0 - 1.0 / par[5]); if ((int)par[16] == 2) { Fγ = 795774.7154594767 * (1.0 - 1.0 / par[7]); }
                 Fγ *= 1000.0 * par[3] * par[10] * Math.PI * l_b * l_b * l_b;
                 chartLev.Series["tangent"].Points.AddXY(-1, 0); chartLev.Series["tangent"].Points.AddXY(-1.0/2.0, 0.5 * Fγ);
            
             }

             // Sweeps par[2] in millimetres. l_b is par[0] in mm: when par[2] < par[0] the range
             // is 0 to l_b, otherwise l_b to 2·l_b. Example: par[0] = 0.01 m and par[2] = 0.005 m
             // give 0 to 10 mm, written back as par[2] = x · 0.001 m.
             if (rB_hight.Checked == true && cB_rel.Checked == false)
             {
                 double l_b = par[0] * 1000.0, hmin = (par[2] < par[0] ? 0 : 1) * l_b, hmax = (par[2] < par[0] ? 1 : 2) * l_b;
                 fL = new DelegateFC(new Levitation(par).FLP);
                 var val_FLP0 = fL(0, 0, par); if (val_FLP0.Real == 0) { rB_unitSI.Checked = true; }
                 if (rB_ratioF.Checked == true) { units = "Force / FLP(γ_middle) [-]"; var val_FLP1 = fL(0, 0, par); mno = 1.0 / val_FLP1.Real; } else { units = "Force [mN]"; mno = 1000.0; }                
                 fL = new DelegateFC(new Levitation(par).FLP);
                 FN = new DelegateFC(new Levitation(par).FN);
                 FM = new DelegateFC(new Levitation(par).FM);
                 ΔF = new DelegateFC(new Levitation(par).ΔF);
                 
                 errorF_average = 0;
                 chartLev.ChartAreas[0].AxisX.Title = (cB_Polish.Checked == false) ? "hight" : "wysokość";
                 chartLev.ChartAreas[0].AxisX.Title += " h [mm]";

                 for (int i = 0; i <= k_kN; i++)
                 {
                     wykres_x[i] = hmin + i * (hmax - hmin) / kN / (kpσ + 1);
                     if (i > (kpσ + 1) * kNo) { wykres_x[i] = hmin + (i - kpσ * kNo) * (hmax - hmin) / kN; }
                     par[2] = wykres_x[i] * 0.001;

                     var val_FLP = fL(0, 0, par); wykres_yFL[i] = val_FLP.Real * mno;
                     var val_FMaxwell = FM(0, 0, par); wykres_yM[i] = val_FMaxwell.Real * mno; var val_ΔF = ΔF(0, 0, par); wykres_yΔF[i] = val_ΔF.Real * mno;
                     wykres_yMΔF[i] = wykres_yM[i] + ((cB_no_ΔF.Checked == true) ? 0.0 : wykres_yΔF[i]);
                     var val_FN = FN(0, 0, par); wykres_yN[i] = val_FN.Real * mno;
                     wykres_yERROR[i] = wykres_yMΔF[i] - wykres_yFL[i] - wykres_yN[i];
                     temp = Math.Abs(wykres_yERROR[i] / ((cB_eRA.Checked == true) ? wykres_yMΔF[i] : 1));
                     if (temp > 0) { errorF_average += temp; errorF_max = Math.Max(errorF_max, temp); }
                 }
                 errorF_average /= (1 + k_kN);

                 if (cB_Lorentz.Checked == true) { Wykres_wektory(chartLev, "Lorentz_Poynting", 10, wykres_x, wykres_yFL, false); }
                 if (cB_Maxwell.Checked == true) { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yM, false); }
                 else { Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yMΔF, false); }
                 if (cB_mat.Checked == true) { Wykres_wektory(chartLev, "Material", 10, wykres_x, wykres_yN, false); }
                 if (cB_ΔF.Checked == true) { Wykres_wektory(chartLev, "ΔF", 10, wykres_x, wykres_yΔF, false); }

                 int ik = 1;
                 dGV2[0, 0].Value = " h = "; dGV2[1, 0].Value = wykres_x[kN - ik].ToString() + " mm";
                 dGV2[0, 1].Value = "FL + FP ="; dGV2[1, 1].Value = wykres_yFL[kN - ik].ToString("G5");
                 dGV2[0, 2].Value = "FN ="; dGV2[1, 2].Value = wykres_yN[kN - ik].ToString("G5");
                 dGV2[0, 3].Value = "FM ="; dGV2[1, 3].Value = wykres_yM[kN - ik].ToString("G5");
                 dGV2[0, 4].Value = "FM + ΔF ="; dGV2[1, 4].Value = wykres_yMΔF[kN - ik].ToString("G5");
                 dGV2[0, 5].Value = "ΔF ="; dGV2[1, 5].Value = wykres_yΔF[kN - ik].ToString("G5");
                 dGV2[0, 6].Value = "ErrorF ="; dGV2[1, 6].Value = (wykres_yMΔF[kN - ik] - wykres_yFL[kN - ik] - wykres_yN[kN - ik]).ToString("G5");

                 // par[2] is reset to par[0] (also stored in answer), and FN at that value is
                 // drawn as one point at h = l_b in mm. par[2] keeps this value after the block.
                 chartLev.Series["one_point"].Points.Clear(); par[2] = answer = l_b * 0.001;
                 var val_FN1 = FN(0, 0, par); chartLev.Series["one_point"].Points.AddXY(par[0] * 1000.0, val_FN1.Real * mno);
                 chartLev.Series["tangent"].Points.Clear(); chartLev.Series["tangent"].Points.AddXY(0, 0);
                 // The tangent runs from the origin to (Hmg, Fγ), with Hmg half of l_b in mm. Fγ
                 // uses ε0 and par[5] for shape code 3, and the other constant with par[7]
                 // otherwise, times Hmg · par[3] · par[10] · π · par[0]². Because Fγ is
                 // proportional to Hmg, the slope does not depend on Hmg.
                 double Hmg = 0.5 * (par[0] * 1000.0); double Fγ = ((int)par[16] == 3) ? Dane.ε0 * (1.0 - 1.0 / par[5]) : 795774.7154594767 * (1.0 - 1.0 / par[7]); Fγ *= Hmg * (par[3] * par[10]) * Math.PI * par[0] * par[0];
                 chartLev.Series["tangent"].Points.AddXY(Hmg, Fγ);
             }

             // Covers Δz from −par[0] to +par[0] (in mm) by shifting par[3] linearly: par[3] = Ic0
             // − par[10] · Δz. Example: par[0] = 0.01 m and kN = 10 give Δz = −10, −8, …, 10 mm.
             if (rB_stab.Checked == true)
             {
                 double Ic0 = par[3];

                 // Ratio plots here divide by the FL_inf limit. A zero limit checks rB_unitSI, as
                 // elsewhere.
                 var val_FLP0 = FL_inf(bfmin_for_FL_inf, 0, 0, par); if (val_FLP0.Real == 0) { rB_unitSI.Checked = true; }
                 if (rB_ratioF.Checked == true) { units = "Force / FL_max [-]"; var val_FLP1 = FL_inf(bfmin_for_FL_inf, 0, 0, par); mno = 1.0 / val_FLP1.Real; } else { units = "Force [mN]"; mno = 1000.0; }                
                 fL = new DelegateFC(new Levitation(par).FLP);
                 FN = new DelegateFC(new Levitation(par).FN);
                 FM = new DelegateFC(new Levitation(par).FM);
                 ΔF = new DelegateFC(new Levitation(par).ΔF);
                errorF_average = 0;
                chartLev.ChartAreas[0].AxisX.Title = (cB_Polish.Checked == false) ? "displacement Δz [mm]" : "przesunięcie Δz [mm]";

                for (int i = 0; i <= kN; i++) 
                {
                    wykres_x[i] = par[0] * 1000.0 * (-1.0 + 2.0 * i / kN); // displacement z [mm]
                    par[3] = Ic0 - par[10] * wykres_x[i] * 0.001;

                    var val_FN = FN(0, 0, par); wykres_yN[i] = val_FN.Real * mno;
                    var val_FLP = fL(0, 0, par); wykres_yFL[i] = val_FLP.Real * mno;
                    // wykres_yM already includes ΔF here whatever cB_no_ΔF says, and the Maxwell
                    // series below is always drawn from it.
                    var val_ΔF = ΔF(0, 0, par); wykres_yΔF[i] = val_ΔF.Real * mno;  wykres_yM[i] = wykres_yΔF[i] + (FM(0, 0, par).Real) * mno;
                    wykres_yERROR[i] = wykres_yM[i] - wykres_yFL[i] - wykres_yN[i];
                    errorF_average += Math.Abs(wykres_yERROR[i]); errorF_max = Math.Max(errorF_max, Math.Abs(wykres_yERROR[i]));
                }
                errorF_average /= (1 + kN);
                
                if (cB_Lorentz.Checked == true) { Wykres_wektory(chartLev, "Lorentz_Poynting", 10, wykres_x, wykres_yFL, false); }
                Wykres_wektory(chartLev, "Maxwell", 10, wykres_x, wykres_yM, false);
                if (cB_mat.Checked == true) { Wykres_wektory(chartLev, "Material", 10, wykres_x, wykres_yN, false); }
                if (cB_ΔF.Checked == true) { Wykres_wektory(chartLev, "ΔF", 10, wykres_x, wykres_yΔF, false); }

                // Only for SI plots: yM is in mN and Δz in mm, so the secant slope over the whole
                // sweep comes out in N/m, and k is its negative. Example: yM falling from 20 to
                // −20 mN over −10 to 10 mm gives k = 2 N/m.
                if (rB_unitSI.Checked == true)
                {
                    double k = -(wykres_yM[kN] - wykres_yM[0])/(wykres_x[kN] - wykres_x[0]);
                    // vm_SI / 9.81 acts as the mass both in fo = √(k·9.81 / vm_SI) / (2π) and in
                    // τ. With vm_SI = 0 (an unlisted shape code), fo becomes infinite or NaN.
                    double fo = Math.Sqrt(9.81*k/vm_SI)/2.0/Math.PI;
                    tB_Control.Text = " k = " + k.ToString("G2") + " N/m,  fo = " + fo.ToString("G4") + " Hz,";
                    double τ = Math.PI * Math.PI * par[6] * par[10] * par[10] * Math.Pow(par[0], 5) / (40.0 * vm_SI/9.81);
                    // The damped value √(fo² − (τ/2π)²) is NaN when τ/2π exceeds fo, because
                    // Math.Sqrt returns NaN for negative input.
                    tB_Control.Text += "  β = " + τ.ToString("G2") + " rad/s,   f = " + (Math.Sqrt(fo*fo - Math.Pow(τ / 2 / Math.PI, 2))).ToString("G4") + " Hz.";
                }
             }

             // Frequency sweep of power. The delegate variables fL, ΔF and L are reassigned to Pγ,
             // ΔS and S, so wykres_yFL holds Joule + ΔS and wykres_yN holds the Poynting power S.
             if (rB_P.Checked == true)
             {
                 fL = new DelegateFC(new Levitation(par).Pγ);
                 ΔF = new DelegateFC(new Levitation(par).ΔS);
                 L = new DelegateFC(new Levitation(par).S);
                 if (rB_unitSI.Checked == true) { units = "Power losses [W]"; }
                 if (rB_ratioF.Checked == true) { units = "Power / Power limit approximation [-]"; }
                 if (rB_ratio2.Checked == true) { units = "Power losses [W] / ( f/ fmax )^" + coeff_f; }
                 
                 errorP_average = 0;
                 for (int i = 0; i <= k_kN; i++)
                 {
                     if (i <= (kpσ+1) * kNo) { wykres_x[i] = i * fmax_kHz / kN / (kpσ + 1); }
                     else { wykres_x[i] = (i - kpσ * kNo) * fmax_kHz / kN; }
                     // A_Bres defaults to 1 here, so SI values stay in watts without scaling.
                     par[4] = wykres_x[i] * 1000.0; A_Bres = 1.0;
                     
                     // ratioF divides each point by its own PγS_inf limit, and ratio2 by
                     // (f/fmax)^coeff_f, e.g. 0.5 at f = fmax/4 with coeff_f = 0.5. At f = 0 with
                     // coeff_f > 0 the divisor is 0 and the point is skipped.
                     if (rB_ratioF.Checked == true) { A_Bres = PγS_inf(bfmin_for_FL_inf, 0, 0, par).Real; }
                     if (rB_ratio2.Checked == true) { A_Bres = Math.Pow(par[4] * 0.001 / fmax_kHz, coeff_f); }

                     if (A_Bres != 0)
                     {
                         var val_L = L(0, 0, par); wykres_yN[i] = val_L.Real / A_Bres;
                         // Joule loss plus the ΔS correction is compared against the Poynting
                         // power S. The residual goes into errorP_average/errorP_max, not errorF_average/errorF_max.
                         var val_fL = fL(0, 0, par); var val_ΔF = ΔF(0, 0, par); wykres_yFL[i] = (val_fL.Real + val_ΔF.Real) / A_Bres;
                         wykres_yERROR[i] = wykres_yFL[i] - wykres_yN[i]; temp = Math.Abs(wykres_yERROR[i] / ((cB_eRA.Checked == true) ? wykres_yN[i] : 1));
                         if (temp > 0) { errorP_average += temp; errorP_max = Math.Max(errorP_max, temp); }
                         // The limit series is filled whether or not cB_lim is checked; the box
                         // only decides whether it is plotted.
                         if (rB_ratio2.Checked == false) { var val_PL = PγS_inf(bfmin_for_FL_inf, 0, 0, par); wykres_yLIM[i] = val_PL.Real / A_Bres; }
                         else { wykres_yLIM[i] = double.NaN;  if (i == k_kN) { wykres_yLIM[i] = 0.0; } }
                     }
                 }
                 errorP_average /= (1 + k_kN);
                 // Both power series are always drawn.
                 Wykres_wektory(chartLev, "Joule + ΔP", 10, wykres_x, wykres_yFL, false); Wykres_wektory(chartLev, "Poynting", 10, wykres_x, wykres_yN, false);
                 if (cB_lim.Checked == true) { Wykres_wektory(chartLev, "asymptote FL or PS", 10, wykres_x, wykres_yLIM, false); }

             }
             // Reactive counterpart of the power sweep. The Imaginary parts of S and of Pγ + ΔS
             // are compared without any divisor, so the unit radio buttons do not change the
             // values.
             if (rB_Q.Checked == true) 
             {   
                 units = "Q [var]";

                 fL = new DelegateFC(new Levitation(par).Pγ);
                 ΔF = new DelegateFC(new Levitation(par).ΔS);
                 L = new DelegateFC(new Levitation(par).S); 
                     errorP_average = 0;
                     for (int i = 0; i <= k_kN; i++)
                     {
                         if (i <= (kpσ + 1) * kNo) { wykres_x[i] = i * fmax_kHz / kN / (kpσ + 1); }
                         else { wykres_x[i] = (i - kpσ * kNo) * fmax_kHz / kN; }
                         par[4] = wykres_x[i] * 1000.0;
                         var val_L = L(0, 0, par); wykres_yN[i] = val_L.Imaginary;
                         var val_fL = fL(0, 0, par); var val_ΔF = ΔF(0, 0, par); wykres_yFL[i] = val_fL.Imaginary + val_ΔF.Imaginary;
                         wykres_yERROR[i] = wykres_yFL[i] - wykres_yN[i]; temp = Math.Abs(wykres_yERROR[i] / ((cB_eRA.Checked == true) ? wykres_yN[i] : 1));
                         if (temp > 0) { errorP_average += temp; errorP_max = Math.Max(errorP_max, temp); }
                     }
                     errorP_average /= (1 + k_kN);
                     Wykres_wektory(chartLev, "Joule + ΔP", 10, wykres_x, wykres_yFL, false); Wykres_wektory(chartLev, "Poynting", 10, wykres_x, wykres_yN, false);                
                
             }         

            // Draws a 2D image from the fL delegate of a Levitation built from par as left by any
            // sweep above, on the Image2D tab.
            if (rB_2D.Checked == true)
            {
                DelegateFC fkC = new DelegateFC(new Levitation(par).fL);

                tabControl1.SelectTab(Image2D);
                tB_coeff_2D.Update(); toolTip1.SetToolTip(tB_coeff_2D, "expf = " + tB_coeff_2D.Value.ToString());
                Image_2D_circ(fkC, par, cB_Image_2D.Text, tB_plot_2D.Value);
                tB_plot_2D.Update(); toolTip1.SetToolTip(tB_plot_2D, "plot type = " + tB_plot_2D.Value.ToString());
            }

            // Translates the Y-axis title by plain substring replacement, applied in order.
            // Example: "Power losses [W]" becomes "Straty losses [W]" and then "Straty mocy [W]".
            if (cB_Polish.Checked == true)
            {
                units = units.Replace("Forces [N] comparison for disc and ball", "Porównanie sił [N] dla walca i kuli przy");
                units = units.Replace("Force", "Siła"); units = units.Replace("FN(isotropy)", "FN(izotropia)");
                units = units.Replace("Power", "Straty"); units = units.Replace("limit approximation", "asymptota"); units = units.Replace("losses", "mocy"); units = units.Replace("asymptote","asymptota"); 
                units = units.Replace("frequency", "częstotliwość");
                units = units.Replace("at volume", "przy objętości");
                units = units.Replace("radius", "promień");
            }
            chartLev.ChartAreas[0].AxisY.Title = units;
            
            // Both error pairs are printed. The unit is "-" for ratio or relative errors,
            // otherwise mN or V*A. FQ is vm_SI · 1000, the same scale as the force plots.
            tB_error.Text = "Force MAX / AVERAGE error [" + (rB_ratioF.Checked == true || cB_eRA.Checked == true ? "-" : "mN") + "] = " + errorF_max.ToString("E3") + " / " + errorF_average.ToString("E3") + ".   FQ = " + (vm_SI * 1000.0).ToString("G3") + " mN.    ";
            tB_error.Text += "Power MAX / AVERAGE error [" + (rB_ratioF.Checked == true || cB_eRA.Checked == true ? "-" : "V*A") + "] = " + errorP_max.ToString("E3") + " / " + errorP_average.ToString("E3") + ".";

            
            // Items 1 and 2 show the DateTime difference in seconds and the Stopwatch elapsed
            // TimeSpan.
            DateTime czas2 = DateTime.Now; double calculation_time = (czas2 - czas1).TotalSeconds;
            statusStrip1.Items[1].Text = "    Calculation time (DateTime) =  " + calculation_time.ToString("0.000") + "   s  "; statusStrip1.Items[1].BackColor = Color.Aquamarine;
            stopWatch.Stop(); statusStrip1.Items[2].Text = "    Czas obliczeń (System.Diagnostics) =  " + stopWatch.Elapsed.ToString() + "   s  "; statusStrip1.Items[2].BackColor = Color.Bisque;
            statusStrip1.Refresh();

            // Sprawdzenia is evaluated with par as left by the sweep, and its Real and Imaginary
            // parts are shown as two separate magnitudes.
            Complex ss_Complex = new DelegateFC(new Levitation(par).Sprawdzenia).Invoke(0, 0, par);
            tB_Ctrl.Text = " |Bρρ(φ=π/2)| = " + ss_Complex.Real.ToString("G3") + "    |Bφφ(φ=0)| = " + ss_Complex.Imaginary.ToString("G3");
            statusStrip1.Refresh();


            // Enables again the controls disabled at the start, including the kNo and kpσ inputs
            // that modes without refinement turned off. gBox1 and gBox2 stay hidden.
            Levitation.Enabled = gB_14.Enabled = No_nUD.Enabled = pN_nUD.Enabled = true; 
            Levitation.BackColor = Color.LightGray; Levitation.UseVisualStyleBackColor = true;

            // nUD_iN and cB_cM go from AliceBlue to red once the run ends.
            nUD_iN.BackColor = Color.Red; nUD_iN.Refresh();
            cB_cM.BackColor = Color.Red; cB_cM.Refresh();

        }
    }
}
