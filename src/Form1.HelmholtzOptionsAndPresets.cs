/*
 * Handles the Form1 events that choose solver options, redraw result plots and fill the DGV1 input
 * grid with preset cases. The option radio buttons write small integer codes into the static
 * Form1.Dane fields (variable, fSolution, mIntegr, war_brzegowy), which the rest of the form reads
 * later. The plot handlers redraw the FDM, FEM and BEM charts through Wykres_1D_int. They read the
 * result arrays (A_e, A_MRSi, A_MRSo, A_MRS, A_MES, A_T, A_MEB, A_t) and the counts in par as they
 * stand when the event fires. The preset handlers write labels and values into DGV1 as text, and
 * their row numbers must match the rows the option handlers use, such as row 4 for f and row 9 for
 * 1/T.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Numerics;



namespace Field_Analysis
{
    public partial class Form1 : Form
    {





        #region METODY
        /// <summary>
        /// Switches to 1/T as the variable. It zeroes the f cell (row 4) and makes sure the 1/T
        /// cell (row 9) is not zero, so afterwards only row 9 holds a nonzero value of the two.
        /// </summary>
        private void rB_inverse_T_CheckedChanged(object sender, EventArgs e)
        {

            // Makes 1/T the variable parameter. The code 9 matches the DGV1 row of 1/T, just as 4
            // matches the row of f in rB_frequency_CheckedChanged.
            Form1.Dane.variable = 9;
            //--------------------
            DGV1[1, 4].Value = 0;
            if (Convert.ToDouble(DGV1[1, 9].Value) == 0)
            {
                DGV1[1, 9].Value = 100;
                // The message box appears only when the replacement took place, and the new value
                // is already in the grid while it is open.
                MessageBox.Show("ponieważ 1/T = 0, to przyjeto: 1/T = 100 Hz !");
            }
            //--------------------
        }
        private void rB_frequency_CheckedChanged(object sender, EventArgs e)
        {
            // Makes f the variable parameter (row 4 of DGV1); 1/T is set to zero in turn.
            Form1.Dane.variable = 4;
            //--------------------
            DGV1[1, 9].Value = 0;
            // A zero f is replaced by 500 Hz, for the same reason as the 1/T case.
            if (Convert.ToDouble(DGV1[1, 4].Value) == 0)
            {
                // Example: choosing f while its cell holds 0 leaves f = 500, 1/T = 0 and
                // Dane.variable = 4.
                DGV1[1, 4].Value = 500;
                MessageBox.Show("ponieważ f = 0, to przyjeto: f = 500 Hz !");
            }
            //--------------------
        }
        /// <summary>
        /// None of these option handlers reads the sender's Checked state. Each writes its constant
        /// whenever its event is raised, so the code left in the Dane field is the one from the
        /// last handler that ran.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
            {
            // fSolution is 0, 1 or 2, set by radioButton1..3.
            Form1.Dane.fSolution = 0;
            }
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
            {
            Form1.Dane.fSolution = 1;
            }
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
            {
            Form1.Dane.fSolution = 2;
            }
        /// <summary>
        /// The mapping from button to mIntegr code lives only in these five handlers, so
        /// renumbering or swapping the buttons changes the stored codes.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            // mIntegr is 0..4, one value for each of radioButton4..8.
            Form1.Dane.mIntegr = 0;
        }
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            Form1.Dane.mIntegr = 1;
        }
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            Form1.Dane.mIntegr = 2;
        }
        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            Form1.Dane.mIntegr = 3;
        }
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            Form1.Dane.mIntegr = 4;
        }
        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            // war_brzegowy is 0 or 1, set by radioButton10 and radioButton11.
            Form1.Dane.war_brzegowy = 0;
        }
        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
            Form1.Dane.war_brzegowy = 1;
        }
        //------------------------
        private void chartFDM_DoubleClick(object sender, EventArgs e)
        {
            // Double-click on any chart saves it as JPEG; the 2-D picture below is saved as GIF.
            Zapis_do_pliku_JPEG(chartFDM);
        }
        private void chartFEM_DoubleClick(object sender, EventArgs e)
        {
            Zapis_do_pliku_JPEG(chartFEM);
        }
        private void chartBEM_DoubleClick(object sender, EventArgs e)
        {
            Zapis_do_pliku_JPEG(chartBEM);
        }
        private void chartDW_DoubleClick(object sender, EventArgs e)
        {
            Zapis_do_pliku_JPEG(chartDW);
        }
        private void chartSolution_DoubleClick(object sender, EventArgs e)
        {
            Zapis_do_pliku_JPEG(chartSolution);
        }
        private void chartLev_DoubleClick(object sender, EventArgs e)
        {
            Zapis_do_pliku_JPEG(chartLev);
        }
        /// <summary>
        /// Passes the Image object held by the picture box rather than the control itself, unlike
        /// the chart handlers above.
        /// </summary>
        private void pB_Image_2D_DoubleClick(object sender, EventArgs e)
        {
            Zapis_do_pliku_GIF(pB_Image_2D.Image);
        }
        /// <summary>
        /// Redraws chartFDM for the result function named in cB_MRS. Series 0 always gets A_e, and
        /// series 1–3 get A_MRSi, A_MRSo and A_MRS only when their check boxes are on. Every call
        /// uses a start index of 1 and ends at dlugosc_x.
        /// </summary>
        private void cB_MRS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // wykres funkcji 1-D
            //-------------------
            string option = cB_MRS.Text;  // wybor funkcji wynikowej z cB !
            //------
            int Nr = (int)par[11];
            int Nc = (int)par[12];
            int Nd = (int)par[13];
            // Nodes across one row: nc/2 and nd/2 each count on both sides of a centre node, hence
            // 2*(Nc + Nd) + 1.
            int ile = 2 * (Nc + Nd) + 1;
            // Total node count over nh + 1 rows; each row holds ile nodes, so the rows sit end to
            // end in the result arrays.
            int dl_y = (Nr + 1) * ile;
            // Example: if par[11..13] hold 20, 4 and 2, then ile = 2·(4 + 2) + 1 = 13 and dl_y =
            // 21·13 = 273. With cB_MRS2 on the range ends at 13 (one row); otherwise it ends at
            // 273.
            int dlugosc_x;
            //--------
            if (cB_MRS2.Checked) dlugosc_x = ile; else dlugosc_x = dl_y;
            //--------
            //--------
            Wykres_1D_int(false, chartFDM, 0, A_e, 1, dlugosc_x, option);
            //--------
            if (cB_MRSi.Checked) Wykres_1D_int(false, chartFDM, 1, A_MRSi, 1, dlugosc_x, option);
            // Each optional series keeps a fixed index (1 A_MRSi, 2 A_MRSo, 3 A_MRS). The legend
            // handler and the marker-size loop address the series by these same numbers.
            if (cB_MRSo.Checked) Wykres_1D_int(false, chartFDM, 2, A_MRSo, 1, dlugosc_x, option);
            if (cB_MRSav.Checked) Wykres_1D_int(false, chartFDM, 3, A_MRS, 1, dlugosc_x, option);
            //-------
            option = null;
            //--------------------
        }
        /// <summary>
        /// Runs the same redraw as cB_MRS_SelectedIndexChanged, so switching between one row and
        /// the whole grid shows at once.
        /// </summary>
        private void cB_MRS2_CheckedChanged(object sender, EventArgs e)
        {
            // wykres funkcji 1-D
            //-------------------
            string option = cB_MRS.Text;  // wybor funkcji wynikowej z cB !
            //------
            int Nr = (int)par[11];
            int Nc = (int)par[12];
            // Same range rule as cB_MRS_SelectedIndexChanged: ile nodes for one row, (Nr + 1) *
            // ile for the whole grid. The body is repeated here, so a change to one handler must
            // be made in all three.
            int Nd = (int)par[13];
            int ile = 2 * (Nc + Nd) + 1;
            int dl_y = (Nr + 1) * ile;
            int dlugosc_x;
            //--------
            if (cB_MRS2.Checked) dlugosc_x = ile; else dlugosc_x = dl_y;
            //--------
            //--------
            Wykres_1D_int(false, chartFDM, 0, A_e, 1, dlugosc_x, option);
            //--------
            if (cB_MRSi.Checked) Wykres_1D_int(false, chartFDM, 1, A_MRSi, 1, dlugosc_x, option);
            if (cB_MRSo.Checked) Wykres_1D_int(false, chartFDM, 2, A_MRSo, 1, dlugosc_x, option);
            if (cB_MRSav.Checked) Wykres_1D_int(false, chartFDM, 3, A_MRS, 1, dlugosc_x, option);
            //-------
            option = null;
            //--------------------
        }
        /// <summary>
        /// The new size goes to series 1–3 only, so series 0 (A_e) keeps its own marker size. The
        /// int cast truncates the NumericUpDown decimal, and then the whole FDM plot is redrawn
        /// with the current range.
        /// </summary>
        private void nUD_MarkerSize_ValueChanged(object sender, EventArgs e)
        {
            // zmiana wielkosci markera na jedynym dostepnym wykresie: chartFDM
            //-------------------
            for (int k = 1; k <= 3; k++)
                chartFDM.Series[k].MarkerSize = (int)nUD_MarkerSize.Value;
            //--------------------
            // wykres funkcji 1-D
            //-------------------
            string option = cB_MRS.Text;  // wybor funkcji wynikowej z cB !
            //------
            int Nr = (int)par[11];
            int Nc = (int)par[12];
            int Nd = (int)par[13];
            // Same node count as in the other FDM handlers; par[11..13] must already hold nh, nc/2
            // and nd/2 as numbers before this runs.
            int ile = 2 * (Nc + Nd) + 1;
            int dl_y = (Nr + 1) * ile;
            int dlugosc_x;
            //--------
            if (cB_MRS2.Checked) dlugosc_x = ile; else dlugosc_x = dl_y;
            //--------
            //--------
            Wykres_1D_int(false, chartFDM, 0, A_e, 1, dlugosc_x, option);
            //--------
            if (cB_MRSi.Checked) Wykres_1D_int(false, chartFDM, 1, A_MRSi, 1, dlugosc_x, option);
            if (cB_MRSo.Checked) Wykres_1D_int(false, chartFDM, 2, A_MRSo, 1, dlugosc_x, option);
            if (cB_MRSav.Checked) Wykres_1D_int(false, chartFDM, 3, A_MRS, 1, dlugosc_x, option);
            //-------
            option = null;
            //--------------------
        }
        /// <summary>
        /// Turning the legend on always shows series 0, and shows series 1–3 only where their check
        /// boxes are on. Turning it off hides all four. Series whose box is off are left untouched
        /// when turning on, so they keep the hidden state from the last time the legend was off.
        /// </summary>
        private void cB_L_CheckedChanged(object sender, EventArgs e)
        {
            if (cB_L.Checked)
            {
                chartFDM.Series[0].IsVisibleInLegend = true;
                if (cB_MRSi.Checked) chartFDM.Series[1].IsVisibleInLegend = true;
                if (cB_MRSo.Checked) chartFDM.Series[2].IsVisibleInLegend = true;
                if (cB_MRSav.Checked) chartFDM.Series[3].IsVisibleInLegend = true;
            }
            else
                for (int i = 0; i <= 3; i++) chartFDM.Series[i].IsVisibleInLegend = false;
        }
        /// <summary>
        /// Redraws chartBEM from A_MEB (series 0) and A_t (series 1). Each range runs from 0 to
        /// half the array length minus one; for example, an array of length 200 gives 0..99. No
        /// check box limits this range, unlike the FDM and FEM plots.
        /// </summary>
        private void cB_meb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // wykres funkcji 1-D
            //-------------------
            string option2 = cB_meb.Text;  // wybor funkcji wynikowej z cB !
            //--------
            Wykres_1D_int(true, chartBEM, 0, A_MEB, 0, A_MEB.Length / 2 - 1, option2);
            Wykres_1D_int(true, chartBEM, 1, A_t, 0, A_t.Length / 2 - 1, option2);
            //-------
            option2 = null;
            //--------------------
        }
        /// <summary>
        /// Range end n_2 for both FEM series: with cB_mes2 on it is par[24] + 1 (par[24] = 10 gives
        /// 11). Otherwise it is A_MES.Length - 1, the last index of A_MES. The same n_2 is used for
        /// A_T, so both arrays are read up to that bound.
        /// </summary>
        private void cB_mes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // wykres funkcji 1-D
            //-------------------
            string option2 = cB_MES.Text;  // wybor funkcji wynikowej z cB !
            //--------
            int n_2;
            //--------
            if (cB_mes2.Checked) n_2 = (int)par[24] + 1; else n_2 = A_MES.Length - 1;
            //--------
            Wykres_1D_int(false, chartFEM, 0, A_MES, 1, n_2, option2);
            Wykres_1D_int(false, chartFEM, 1, A_T, 1, n_2, option2);
            //-------
            option2 = null;
            //--------------------
        }
        /// <summary>
        /// Same redraw as cB_mes_SelectedIndexChanged, repeated here so that a change of the
        /// cB_mes2 range shows at once.
        /// </summary>
        private void cB_mes2_CheckedChanged(object sender, EventArgs e)
        {
            // wykres funkcji 1-D
            //-------------------
            string option2 = cB_MES.Text;  // wybor funkcji wynikowej z cB !
            //--------
            int n_2;
            //--------
            if (cB_mes2.Checked) n_2 = (int)par[24] + 1; else n_2 = A_MES.Length - 1;
            //--------
            Wykres_1D_int(false, chartFEM, 0, A_MES, 1, n_2, option2);
            Wykres_1D_int(false, chartFEM, 1, A_T, 1, n_2, option2);
            //-------
            option2 = null;
            //--------------------
        }
        /// <summary>
        /// Switches series 0 of chartFEM between a spline and plain markers before redrawing,
        /// because the chart type must be set before the points are drawn again. Series 1 (A_T)
        /// keeps whatever chart type it already had.
        /// </summary>
        private void chB8_CheckedChanged(object sender, EventArgs e)
        {
            // wykres funkcji 1-D
            //-------------------
            string option2 = cB_MES.Text;  // wybor funkcji wynikowej z cB !
            //--------
            int n_2;
            //--------
            if (cB_mes2.Checked) n_2 = (int)par[24] + 1; else n_2 = A_MES.Length - 1;
            //--------
            if (chB8.Checked)
                chartFEM.Series[0].ChartType = SeriesChartType.Spline; // Spline
            else
                chartFEM.Series[0].ChartType = SeriesChartType.Point; // markers
            //--------
            Wykres_1D_int(false, chartFEM, 0, A_MES, 1, n_2, option2);
            Wykres_1D_int(false, chartFEM, 1, A_T, 1, n_2, option2);
            //-------
            option2 = null;
            //--------------------
        }
        //----------------------------------
        private void rB_rect_CheckedChanged(object sender, EventArgs e)
        {
            // The rectangle group is shown only while rB_rect is on; rB_circ hides it.
            grBox_Rect.Visible = true;
        }
        private void rB_circ_CheckedChanged(object sender, EventArgs e)
        {
            grBox_Rect.Visible = false;

        }
        //--------------------------
        private void bREAD_Click(object sender, EventArgs e)
        {
            // Fills DGV1 from a text file; writing below uses both DGV1 and dGV2.
            ODCZYT_z_pliku_TXT(DGV1); // do odczytu danych z plikow
        }
        private void bWRITE_Click(object sender, EventArgs e)
        {
            ZAPIS_do_pliku_TXT(DGV1, dGV2); // do zapisu danych do plikow
        }
        //----------------
        private void rB_dane1_CheckedChanged(object sender, EventArgs e)
        {
            // Preset case: each row holds a label in column 0 and a value in column 1. Values are
            // text with a decimal comma, so they are read in a culture that uses the comma. Row 14
            // is left as it was.
            DGV1[0, 0].Value = "  h = ";
            DGV1[1, 0].Value = "0,02";
            //--------
            DGV1[0, 1].Value = "  a = ";
            DGV1[1, 1].Value = "0,006";
            //--------
            DGV1[0, 2].Value = "  c = ";
            DGV1[1, 2].Value = "0,004";
            //--------
            DGV1[0, 3].Value = "  I = ";
            DGV1[1, 3].Value = "31,831";
            DGV1[0, 3].Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
            //--------
            DGV1[0, 4].Value = "  f = ";
            // This preset pairs f = 50 with 1/T = 0 below, the same split that
            // rB_frequency_CheckedChanged makes, but it does not change Dane.variable.
            DGV1[1, 4].Value = "50";
            //--------
            DGV1[0, 5].Value = " εr =";
            DGV1[1, 5].Value = "1,0";
            //--------
            DGV1[0, 6].Value = "γ > 0";
            // γ is written in exponent form; "56e+6" stands for 5.6·10^7 once parsed.
            DGV1[1, 6].Value = "56e+6";
            //--------
            DGV1[0, 7].Value = "µxr =";
            DGV1[1, 7].Value = "1,0";
            //--------
            DGV1[0, 8].Value = "µyr =";
            DGV1[1, 8].Value = "1,0";
            //--------
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            //--------
            DGV1[0, 10].Value = " χ (chi) = ";
            DGV1[1, 10].Value = "0";
            // Leaves the cursor on the χ cell.
            DGV1.CurrentCell = DGV1[1, 10];
            //--------
            DGV1[0, 11].Value = "  nh  =";
            DGV1[1, 11].Value = "20";
            // Green marks the grid counts nh, nc/2 and nd/2, which set the array sizes used by the
            // FDM plots.
            DGV1[0, 11].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 12].Value = " nc/2 =";
            DGV1[1, 12].Value = "4";
            DGV1[0, 12].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 13].Value = " nd/2 =";
            DGV1[1, 13].Value = "2";
            DGV1[0, 13].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 15].Value = "series items =";
            // Row 15 gets 3 here and 10 in the other presets.
            DGV1[1, 15].Value = "3";
            //--------
            DGV1[0, 16].Value = "0 - rect / 1 - circ";
            // Row 16 chooses the shape: 0 rectangle, 1 circle.
            DGV1[1, 16].Value = "0";
            //--------
        }
        /// <summary>
        /// Second rectangular case with larger geometry (h = 0,15, a = 0,05, c = 0,025), f = 5, and
        /// µyr different from µxr. Its grid is taller: nh = 40 with nc/2 = nd/2 = 2 gives rows of
        /// 2·4 + 1 = 9 nodes and 41·9 = 369 nodes in all. Row 14 and the label colours of rows 5
        /// and 10 are not set, so they keep what an earlier preset wrote.
        /// </summary>
        private void rB_dane2_CheckedChanged(object sender, EventArgs e)
        {
            DGV1[0, 0].Value = "  h = ";
            DGV1[1, 0].Value = "0,15";
            //--------
            DGV1[0, 1].Value = "  a = ";
            DGV1[1, 1].Value = "0,05";
            //--------
            DGV1[0, 2].Value = "  c = ";
            DGV1[1, 2].Value = "0,025";
            //--------
            DGV1[0, 3].Value = "  I = ";
            DGV1[1, 3].Value = "10";
            DGV1[0, 3].Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
            //--------
            DGV1[0, 4].Value = "  f = ";
            DGV1[1, 4].Value = "5";
            // CurrentCell is set again at row 10 below, so the cursor ends on χ, not on f.
            DGV1.CurrentCell = DGV1[1, 4];
            //--------
            DGV1[0, 5].Value = " εr =";
            DGV1[1, 5].Value = "1,0";
            //--------
            DGV1[0, 6].Value = "γ > 0";
            DGV1[1, 6].Value = "56e+6";
            //--------
            DGV1[0, 7].Value = "µxr =";
            DGV1[1, 7].Value = "1,0";
            //--------
            DGV1[0, 8].Value = "µyr =";
            DGV1[1, 8].Value = "1,1";
            //--------
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            //--------
            DGV1[0, 10].Value = " χ (chi) = ";
            DGV1[1, 10].Value = "0";
            DGV1.CurrentCell = DGV1[1, 10];
            //--------
            DGV1[0, 11].Value = "  nh  =";
            DGV1[1, 11].Value = "40";
            DGV1[0, 11].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 12].Value = " nc/2 =";
            DGV1[1, 12].Value = "2";
            DGV1[0, 12].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 13].Value = " nd/2 =";
            DGV1[1, 13].Value = "2";
            DGV1[0, 13].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 15].Value = "series items =";
            DGV1[1, 15].Value = "10";
            //--------
            DGV1[0, 16].Value = "0 - rect / 1 - circ";
            DGV1[1, 16].Value = "0";
            //--------
        }
        /// <summary>
        /// Third rectangular case with f = 50e+6 (5·10^7), a low γ = 1e+3 and χ = 20. It is the
        /// only preset here with a nonzero χ. The grid nh = 10, nc/2 = 4, nd/2 = 2 gives 13 nodes
        /// per row and 11·13 = 143 in all.
        /// </summary>
        private void rB_dane3_CheckedChanged(object sender, EventArgs e)
        {
            //--------------------------------
            DGV1[0, 0].Value = "  h = ";
            DGV1[1, 0].Value = "0,008";
            //--------
            DGV1[0, 1].Value = "  a = ";
            DGV1[1, 1].Value = "0,006";
            //--------
            DGV1[0, 2].Value = "  c = ";
            DGV1[1, 2].Value = "0,004";
            //--------
            DGV1[0, 3].Value = "  I = ";
            DGV1[1, 3].Value = "15,915";
            DGV1[0, 3].Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
            //--------
            DGV1[0, 4].Value = "  f = ";
            DGV1[1, 4].Value = "50e+6";
            // The f cell gets the cursor first, but the χ row below moves it again.
            DGV1.CurrentCell = DGV1[1, 4];
            //--------
            DGV1[0, 5].Value = " εr =";
            DGV1[1, 5].Value = "1,0";
            //--------
            DGV1[0, 6].Value = "γ > 0";
            DGV1[1, 6].Value = "1e+3";
            //--------
            DGV1[0, 7].Value = "µxr =";
            DGV1[1, 7].Value = "1,0";
            //--------
            DGV1[0, 8].Value = "µyr =";
            DGV1[1, 8].Value = "1,2";
            //--------
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            //--------
            DGV1[0, 10].Value = " χ (chi) = ";
            DGV1[1, 10].Value = "20";
            DGV1.CurrentCell = DGV1[1, 10];
            //--------
            DGV1[0, 11].Value = "  nh  =";
            DGV1[1, 11].Value = "10";
            DGV1[0, 11].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 12].Value = " nc/2 =";
            DGV1[1, 12].Value = "4";
            DGV1[0, 12].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 13].Value = " nd/2 =";
            DGV1[1, 13].Value = "2";
            DGV1[0, 13].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 15].Value = "series items =";
            DGV1[1, 15].Value = "10";
            //--------
            DGV1[0, 16].Value = "0 - rect / 1 - circ";
            DGV1[1, 16].Value = "0";
            //--------
        }
        /// <summary>
        /// Circular case with a = 2π, c = π, f = 2e+9 and γ = 1e-4. The grid nh = 20, nc/2 = 3,
        /// nd/2 = 2 gives 2·5 + 1 = 11 nodes per row and 21·11 = 231 in all.
        /// </summary>
        private void Book1_CheckedChanged(object sender, EventArgs e)
        {
            // Only column 1 is written; the labels in column 0 stay from the preset shown before.
            // Row 16 = 1 selects the circular case.
            DGV1[1, 0].Value = "0,1";
            // 2π and π are turned into text with the current culture, so the decimal separator
            // matches the other values.
            DGV1[1, 1].Value = (2 * Math.PI).ToString();
            // Unlike the literal strings of the other presets, ToString() writes π at the default
            // double precision rather than a rounded value.
            DGV1[1, 2].Value = (Math.PI).ToString();
            DGV1[1, 3].Value = "32";
            DGV1[0, 3].Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
            DGV1[1, 4].Value = "2e+9";
            DGV1.CurrentCell = DGV1[1, 4];
            DGV1[1, 5].Value = "1,0";
            DGV1[1, 6].Value = "1e-4";
            DGV1[1, 7].Value = "1,0";
            DGV1[1, 8].Value = "1,0";
            DGV1[1, 9].Value = "0";
            DGV1[1, 10].Value = "0";
            DGV1.CurrentCell = DGV1[1, 10];
            DGV1[1, 11].Value = "20";
            DGV1[0, 11].Style.BackColor = Color.LightGreen;
            DGV1[1, 12].Value = "3";
            DGV1[0, 12].Style.BackColor = Color.LightGreen;
            DGV1[1, 13].Value = "2";
            DGV1[0, 13].Style.BackColor = Color.LightGreen;
            DGV1[1, 15].Value = "10";
            DGV1[1, 16].Value = "1";
        }
        /// <summary>
        /// Like Book1_CheckedChanged, it writes only column 1 and some label styles. Labels, row 14
        /// and any back colours left by a cylindrical preset stay as the last full preset set them.
        /// </summary>
        private void Book2_CheckedChanged(object sender, EventArgs e)
        {
            DGV1[1, 0].Value = "0,1";
            DGV1[1, 1].Value = (2 * Math.PI).ToString();
            // Differs from Book1 only in c = π/2.
            DGV1[1, 2].Value = (Math.PI / 2).ToString();
            DGV1[1, 3].Value = "32";
            DGV1[0, 3].Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
            DGV1[1, 4].Value = "2e+9";
            DGV1.CurrentCell = DGV1[1, 4];
            DGV1[1, 5].Value = "1,0";
            DGV1[1, 6].Value = "1e-4";
            DGV1[1, 7].Value = "1,0";
            DGV1[1, 8].Value = "1,0";
            DGV1[1, 9].Value = "0";
            DGV1[1, 10].Value = "0";
            DGV1.CurrentCell = DGV1[1, 10];
            DGV1[1, 11].Value = "20";
            DGV1[0, 11].Style.BackColor = Color.LightGreen;
            DGV1[1, 12].Value = "3";
            DGV1[0, 12].Style.BackColor = Color.LightGreen;
            DGV1[1, 13].Value = "2";
            DGV1[0, 13].Style.BackColor = Color.LightGreen;
            DGV1[1, 15].Value = "10";
            DGV1[1, 16].Value = "1";
        }


        //--------------------------------

        private void rB_Wyklad1_CheckedChanged(object sender, EventArgs e)
        {
            // Rectangular case with a = c = 0,005, I = 1 and f = 100, with χ = 0 and 1/T = 0.
            DGV1[0, 0].Value = "  h = ";
            DGV1[1, 0].Value = "0,020";
            //--------
            DGV1[0, 1].Value = "  a = ";
            DGV1[1, 1].Value = "0,005";
            //--------
            DGV1[0, 2].Value = "  c = ";
            DGV1[1, 2].Value = "0,005";
            //--------
            DGV1[0, 3].Value = "  I = ";
            DGV1[1, 3].Value = "1";
            DGV1[0, 3].Style.Font = new Font(Control.DefaultFont, FontStyle.Italic);
            //--------
            DGV1[0, 4].Value = "  f = ";
            DGV1[1, 4].Value = "100";  // 100 Hz
            DGV1.CurrentCell = DGV1[1, 4];
            //--------
            DGV1[0, 5].Value = " εr =";
            DGV1[1, 5].Value = "1,0";
            //--------
            DGV1[0, 6].Value = "γ > 0";
            DGV1[1, 6].Value = "35e+6";
            //--------
            DGV1[0, 7].Value = "µxr =";
            DGV1[1, 7].Value = "1,0";
            //--------
            DGV1[0, 8].Value = "µyr =";
            DGV1[1, 8].Value = "1,0";
            //--------
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            //--------
            DGV1[0, 10].Value = " χ (chi) = ";
            DGV1[1, 10].Value = "0";
            DGV1.CurrentCell = DGV1[1, 10];
            //--------
            DGV1[0, 11].Value = "  nh  =";
            // With nh = 10 and 9-node rows (nc/2 = 4, nd/2 = 0), the whole grid holds 11·9 = 99
            // nodes.
            DGV1[1, 11].Value = "10";
            DGV1[0, 11].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 12].Value = " nc/2 =";
            DGV1[1, 12].Value = "4";
            DGV1[0, 12].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 13].Value = " nd/2 =";
            // nd/2 = 0, so a row holds 2*4 + 1 = 9 nodes.
            DGV1[1, 13].Value = "0";
            DGV1[0, 13].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 15].Value = "series items =";
            DGV1[1, 15].Value = "10";
            //--------
            DGV1[0, 16].Value = "0 - rect / 1 - circ";
            DGV1[1, 16].Value = "0";
            //--------
        }

        /// <summary>
        /// Cylindrical preset. It first clears cB_C0..cB_C3 and cB_1_T; each box that was checked
        /// raises its CheckedChanged event before any grid cell changes. It then rewrites all rows
        /// 0–16, labels included, and finally sets cB_exp, which lies outside the grid, to "2,10"
        /// (rB_LcH2_Click uses "2,50").
        /// </summary>
        private void rB_LcH1_Click(object sender, EventArgs e)
        {
            //---------------------------
            cB_C0.Checked = cB_C1.Checked = cB_C2.Checked = cB_C3.Checked = cB_1_T.Checked = false;
            //---------------------------
            DGV1[0, 0].Value = "  R = ";
            // Cylindrical preset: the rows mean something other than in the rectangle cases (R,
            // Rin, h, ao, µρρ, µφφ, a1..a3, Mv), so the grid row numbers take on new meanings.
            DGV1[1, 0].Value = "0,005";
            //--------
            DGV1[0, 1].Value = " Rin = ";
            DGV1[1, 1].Value = "0";
            //--------
            DGV1[0, 2].Value = "  h = ";
            DGV1[1, 2].Value = "0,01";
            //--------
            DGV1[0, 3].Value = "  ao = ";
            DGV1[1, 3].Value = "0";
            // Here green marks ao and a1..a3 (rows 3 and 10–12), not the grid counts the rectangle
            // presets mark. Rows 11 and 12 therefore carry a2 and a3 in this case.
            DGV1[0, 3].Style.BackColor = Color.LightGreen;
            DGV1[0, 3].Style.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold);
            //--------
            DGV1[0, 4].Value = "  f = ";
            DGV1[1, 4].Value = "30e+3";
            DGV1.CurrentCell = DGV1[1, 4];
            //--------
            DGV1[0, 5].Value = "  ε = ";
            DGV1[1, 5].Value = "1,0";
            DGV1[0, 5].Style.BackColor = Color.FromArgb(255, 255, 192);
            //--------
            DGV1[0, 6].Value = " γ > 0 ";
            DGV1[1, 6].Value = "35e+6";
            //--------
            DGV1[0, 7].Value = " µρρ = ";
            DGV1[1, 7].Value = "3,0";
            //--------
            DGV1[0, 8].Value = " µφφ = ";
            DGV1[1, 8].Value = "1,5";
            //--------
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            //--------
            DGV1[0, 10].Value = " a1 = ";
            // a1 and a2 get opposite values (+100 and −100) and a3 gets 0; rB_LcH2_Click uses
            // ±200. The explicit plus sign is accepted when the text is parsed as a number.
            DGV1[1, 10].Value = "+100";
            DGV1[0, 10].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 11].Value = " a2 = ";
            DGV1[1, 11].Value = "-100";
            DGV1[0, 11].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 12].Value = " a3 = ";
            // The spaces around 0 are allowed by the default number parsing, so this cell still
            // reads as 0.
            DGV1[1, 12].Value = " 0 ";
            DGV1[0, 12].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 13].Value = "-----";
            // Rows 13 and 14 are not used here and hold a blank.
            DGV1[1, 13].Value = " ";
            DGV1[0, 13].Style.BackColor = Color.FromArgb(255, 255, 192);
            //--------
            DGV1[0, 14].Value = "-----";
            DGV1[1, 14].Value = " ";
            //--------
            DGV1[0, 15].Value = " Mv = ";
            // Mv mixes a decimal comma with an exponent; parsed with a comma culture it gives
            // 2720.
            DGV1[1, 15].Value = "2,72e+3";
            // Row 16 here reads 0 or 1÷3, as its label says.
            DGV1[0, 16].Value = "0 - c.  1÷3 - b./s.";
            DGV1[1, 16].Value = "0";
            //--------
            cB_exp.Text = "2,10";
        }

        /// <summary>
        /// Same layout as rB_LcH1_Click. The differences are that row 1 is labelled wr ∈ [0,1)
        /// instead of Rin, f = 500e+3, γ = 56e+6, µρρ = 2,00, µφφ = 1,50, a1/a2 = ±200, Mv = 8,9e+3
        /// and cB_exp = "2,50".
        /// </summary>
        private void rB_LcH2_Click(object sender, EventArgs e)
        {
            //---------------------------
            cB_C0.Checked = cB_C1.Checked = cB_C2.Checked = cB_C3.Checked = cB_1_T.Checked = false;
            //---------------------------
            DGV1[0, 0].Value = "  R = ";
            DGV1[1, 0].Value = "0,005";
            //--------
            DGV1[0, 1].Value = " wr ∈ [0,1) = ";
            // The value 0 lies inside the range [0,1) stated in the row label.
            DGV1[1, 1].Value = "0";
            //--------
            DGV1[0, 2].Value = "  h = ";
            DGV1[1, 2].Value = "0,01";
            //--------
            DGV1[0, 3].Value = "  ao = ";
            DGV1[1, 3].Value = "0";
            DGV1[0, 3].Style.BackColor = Color.LightGreen;
            DGV1[0, 3].Style.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold);
            //--------
            DGV1[0, 4].Value = "  f = ";
            DGV1[1, 4].Value = "500e+3";
            DGV1.CurrentCell = DGV1[1, 4];
            //--------
            DGV1[0, 5].Value = "  ε = ";
            DGV1[1, 5].Value = "1,0";
            DGV1[0, 5].Style.BackColor = Color.FromArgb(255, 255, 192);
            //--------
            DGV1[0, 6].Value = " γ > 0 ";
            DGV1[1, 6].Value = "56e+6";
            //--------
            DGV1[0, 7].Value = " µρρ = ";
            DGV1[1, 7].Value = "2,00";
            //--------
            DGV1[0, 8].Value = " µφφ = ";
            DGV1[1, 8].Value = "1,50";
            //--------
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            //--------
            DGV1[0, 10].Value = " a1 = ";
            DGV1[1, 10].Value = "+200";
            DGV1[0, 10].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 11].Value = " a2 = ";
            DGV1[1, 11].Value = "-200";
            DGV1[0, 11].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 12].Value = " a3 = ";
            DGV1[1, 12].Value = " 0 ";
            DGV1[0, 12].Style.BackColor = Color.LightGreen;
            //--------
            DGV1[0, 13].Value = "-----";
            DGV1[1, 13].Value = " ";
            DGV1[0, 13].Style.BackColor = Color.FromArgb(255, 255, 192);
            //--------
            DGV1[0, 14].Value = "-----";
            DGV1[1, 14].Value = " ";
            //--------
            DGV1[0, 15].Value = " Mv = ";
            // Example: with a comma culture "8,9e+3" parses to 8900.
            DGV1[1, 15].Value = "8,9e+3";
            DGV1[0, 16].Value = "0 - c.  1÷3 - b./s.";
            DGV1[1, 16].Value = "0";
            //--------
            cB_exp.Text = "2,50";
        }

        #endregion METODY










    }
}
