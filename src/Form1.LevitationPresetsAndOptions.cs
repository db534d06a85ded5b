/*
 * Loads preset parameter sets into the two-column grid DGV1 and handles the option controls around
 * the levitation chart. In DGV1, column 0 holds a row's label and column 1 its value, stored as
 * text, for rows 0 to 16. The cB_C0 to cB_C3 and cB_1_T handlers use rows 0 to 4 of dGV_hidden to
 * keep the value that a check box has zeroed or negated, and put it back when the box is cleared.
 * Each preset clears those boxes before it writes, so any restore runs first and cannot overwrite
 * the new preset. The other handlers toggle legend entries, the axis minimum, chart size and the
 * visibility of helper grids, and they relabel the unit radio buttons to match the selected plot
 * type.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Field_Analysis
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes a full preset into DGV1: radius 5e-3, wr 0,5, f 500e+3 and the C1 to C3
        /// coefficients in rows 10 to 12. The values use a decimal comma, so whatever reads these
        /// cells must parse with a comma-decimal culture.
        /// </summary>
        private void rB_Lb1_Click(object sender, EventArgs e)
        {
            // Unchecking a box that is checked fires its CheckedChanged handler, which copies the
            // stashed value back into DGV1. Doing this before the writes below lets the preset
            // values win. If it came after them, the old stashed values would overwrite the
            // preset.
            cB_C0.Checked = cB_C1.Checked = cB_C2.Checked = cB_C3.Checked = cB_1_T.Checked = false;
            DGV1[0, 0].Value = "  R = ";
            DGV1[1, 0].Value = "5e-3";
            DGV1[0, 1].Value = " wr ∈ [0,1) = ";
            DGV1[1, 1].Value = "0,5";
            DGV1[0, 2].Value = "  h = ";
            // Copies the text just written to the radius cell, so h always equals R in this
            // preset. For example, "5e-3" becomes "5e-3". The "" + turns the cell's object value
            // into a string.
            DGV1[1, 2].Value = "" + DGV1[1, 0].Value;
            DGV1[0, 3].Value = "  Bo = ";
            DGV1[1, 3].Value = "0,5";
            // Highlights row 3 and sets it bold. The other presets do the same for their row 3
            // label, whether that label is Bo or Eo.
            DGV1[0, 3].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 3].Style.Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold);
            DGV1[0, 4].Value = "  f = ";
            DGV1[1, 4].Value = "500e+3";
            // Moves the grid's current cell to the frequency value, the entry a user is most
            // likely to edit next.
            this.DGV1.CurrentCell = DGV1[1, 4];
            DGV1[0, 5].Value = "  \u03B5 = ";
            DGV1[1, 5].Value = "1";
            DGV1[0, 5].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DGV1[0, 6].Value = " γ > 0 ";
            DGV1[1, 6].Value = "56e+6";
            DGV1[0, 7].Value = " \u00b5rr = ";
            DGV1[1, 7].Value = "0,90";
            DGV1[0, 8].Value = " \u00b5\u03b8\u03b8 = ";
            DGV1[1, 8].Value = "0,90";
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            DGV1[0, 10].Value = " C1 = ";
            DGV1[1, 10].Value = "1e+1";
            // Rows 10 to 12 get the same green label background as row 3.
            DGV1[0, 10].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 11].Value = " C2 = ";
            DGV1[1, 11].Value = "0e+3";
            DGV1[0, 11].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 12].Value = " C3 = ";
            DGV1[1, 12].Value = "0e+5";
            DGV1[0, 12].Style.BackColor = System.Drawing.Color.LightGreen;
            // Rows 13 and 14 are unused in this preset, so they get placeholder dashes and a blank
            // value. The electric presets put εθθ in row 13 instead.
            DGV1[0, 13].Value = "-----";
            DGV1[1, 13].Value = " ";
            DGV1[0, 13].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DGV1[0, 14].Value = "-----";
            DGV1[1, 14].Value = " ";
            DGV1[0, 15].Value = " Mv = ";
            DGV1[1, 15].Value = "8,9e+3";
            // The row 16 value is 1 for this preset, 2 for the G-coefficient presets and 3 for the
            // Eo presets. Its label reads "0 - c.  1÷3 - b./s.".
            DGV1[0, 16].Value = "0 - c.  1÷3 - b./s.";
            DGV1[1, 16].Value = "1";
        }
        /// <summary>
        /// Uses the same row layout as rB_Lb1_Click. It differs only in wr 0,3, f 300e+3, γ 10e+6,
        /// µrr 2,0, µθθ 3,0 and Mv 7,86e+3.
        /// </summary>
        private void rB_Lb2_Click(object sender, EventArgs e)
        {
            cB_C0.Checked = cB_C1.Checked = cB_C2.Checked = cB_C3.Checked = cB_1_T.Checked = false;
            DGV1[0, 0].Value = "  R = ";
            DGV1[1, 0].Value = "5e-3";
            DGV1[0, 1].Value = " wr ∈ [0,1) = ";
            DGV1[1, 1].Value = "0,3";
            DGV1[0, 2].Value = "  h = ";
            DGV1[1, 2].Value = "" + DGV1[1, 0].Value;
            DGV1[0, 3].Value = "  Bo = ";
            DGV1[1, 3].Value = "0,5";
            DGV1[0, 3].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 3].Style.Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold);
            DGV1[0, 4].Value = "  f = ";
            DGV1[1, 4].Value = "300e+3";
            this.DGV1.CurrentCell = DGV1[1, 4];
            DGV1[0, 5].Value = "  \u03B5 = ";
            DGV1[1, 5].Value = "1";
            DGV1[0, 5].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DGV1[0, 6].Value = " γ > 0 ";
            DGV1[1, 6].Value = "10e+6";
            DGV1[0, 7].Value = " \u00b5rr = ";
            DGV1[1, 7].Value = "2,0";
            DGV1[0, 8].Value = " \u00b5\u03b8\u03b8 = ";
            DGV1[1, 8].Value = "3,0";
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            DGV1[0, 10].Value = " C1 = ";
            DGV1[1, 10].Value = "1e+1";
            DGV1[0, 10].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 11].Value = " C2 = ";
            DGV1[1, 11].Value = "0e+3";
            DGV1[0, 11].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 12].Value = " C3 = ";
            DGV1[1, 12].Value = "0e+5";
            DGV1[0, 12].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 13].Value = "-----";
            DGV1[1, 13].Value = " ";
            DGV1[0, 13].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DGV1[0, 14].Value = "-----";
            DGV1[1, 14].Value = " ";
            DGV1[0, 15].Value = " Mv = ";
            DGV1[1, 15].Value = "7,86e+3";
            DGV1[0, 16].Value = "0 - c.  1÷3 - b./s.";
            DGV1[1, 16].Value = "1";
        }
        /// <summary>
        /// Uses the same layout with wr 0, f 2e+3, ε 1e+9, γ 1e+3 and C3 "0". It is the only preset
        /// here with a nonzero 1/T (5e+5), which is the value that the cB_1_T box negates.
        /// </summary>
        private void rB_Lb3_Click(object sender, EventArgs e)
        {
            cB_C0.Checked = cB_C1.Checked = cB_C2.Checked = cB_C3.Checked = cB_1_T.Checked = false;
            DGV1[0, 0].Value = "  R = ";
            DGV1[1, 0].Value = "5e-3";
            DGV1[0, 1].Value = " wr ∈ [0,1) = ";
            DGV1[1, 1].Value = "0";
            DGV1[0, 2].Value = "  h = ";
            DGV1[1, 2].Value = "" + DGV1[1, 0].Value;
            DGV1[0, 3].Value = "  Bo = ";
            DGV1[1, 3].Value = "0,5";
            DGV1[0, 3].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 3].Style.Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold);
            DGV1[0, 4].Value = "  f = ";
            DGV1[1, 4].Value = "2e+3";
            this.DGV1.CurrentCell = DGV1[1, 4];
            DGV1[0, 5].Value = "  \u03B5 = ";
            DGV1[1, 5].Value = "1e+9";
            DGV1[0, 5].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DGV1[0, 6].Value = " γ > 0 ";
            DGV1[1, 6].Value = "1e+3";
            DGV1[0, 7].Value = " \u00b5rr = ";
            DGV1[1, 7].Value = "1,1";
            DGV1[0, 8].Value = " \u00b5\u03b8\u03b8 = ";
            DGV1[1, 8].Value = "1,0";
            DGV1[0, 9].Value = " 1/T = ";
            // cB_1_T was cleared above, so this positive value will be the one stashed if that box
            // is checked later.
            DGV1[1, 9].Value = "5e+5";
            DGV1[0, 10].Value = " C1 = ";
            DGV1[1, 10].Value = "5";
            DGV1[0, 10].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 11].Value = " C2 = ";
            DGV1[1, 11].Value = "0e+3";
            DGV1[0, 11].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 12].Value = " C3 = ";
            DGV1[1, 12].Value = "0";
            DGV1[0, 12].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 13].Value = "-----";
            DGV1[1, 13].Value = " ";
            DGV1[0, 13].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DGV1[0, 14].Value = "-----";
            DGV1[1, 14].Value = " ";
            DGV1[0, 15].Value = " Mv = ";
            DGV1[1, 15].Value = "7,2e+3";
            DGV1[0, 16].Value = "0 - c.  1÷3 - b./s.";
            DGV1[1, 16].Value = "1";
        }
        /// <summary>
        /// Unlike the first three presets, this one sets h to its own value (1e-2) rather than
        /// copying R. Row 4 is labelled "f/test", γ is 0, the µ values are in the thousands, and
        /// rows 10 to 12 are relabelled G1 to G3.
        /// </summary>
        private void rB_LbM_Click(object sender, EventArgs e)
        {
            cB_C0.Checked = cB_C1.Checked = cB_C2.Checked = cB_C3.Checked = cB_1_T.Checked = false;
            DGV1[0, 0].Value = "  R = ";
            DGV1[1, 0].Value = "1e-2";
            DGV1[0, 1].Value = " wr ∈ [0,1) = ";
            DGV1[1, 1].Value = "0,5";
            DGV1[0, 2].Value = "  h = ";
            DGV1[1, 2].Value = "1e-2";
            DGV1[0, 3].Value = "  Bo = ";
            DGV1[1, 3].Value = "0,5";
            DGV1[0, 3].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 3].Style.Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold);
            DGV1[0, 4].Value = " f/test = ";
            DGV1[1, 4].Value = "10";
            this.DGV1.CurrentCell = DGV1[1, 4];
            DGV1[0, 5].Value = "  \u03B5 = ";
            DGV1[1, 5].Value = "1";
            DGV1[0, 5].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DGV1[0, 6].Value = " γ > 0 ";
            DGV1[1, 6].Value = "0e+6";
            DGV1[0, 7].Value = " \u00b5rr = ";
            DGV1[1, 7].Value = "1500";
            DGV1[0, 8].Value = " \u00b5\u03b8\u03b8 = ";
            DGV1[1, 8].Value = "2000";
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            // Only the label text changes here. The cB_C1 to cB_C3 handlers still work on rows 10
            // to 12, whatever those rows are called.
            DGV1[0, 10].Value = " G1 = ";
            DGV1[1, 10].Value = "0,5e+0";
            DGV1[0, 10].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 11].Value = " G2 = ";
            DGV1[1, 11].Value = "0e+3";
            DGV1[0, 11].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 12].Value = " G3 = ";
            DGV1[1, 12].Value = "0e+5";
            DGV1[0, 12].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 13].Value = "-----";
            DGV1[1, 13].Value = " ";
            DGV1[0, 13].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DGV1[0, 14].Value = "-----";
            DGV1[1, 14].Value = " ";
            DGV1[0, 15].Value = " Mv = ";
            DGV1[1, 15].Value = "7,8e+3";
            DGV1[0, 16].Value = "0 - c.  1÷3 - b./s.";
            DGV1[1, 16].Value = "2";
        }
        /// <summary>
        /// Same as rB_LbM_Click, except that h is 5e-3, half of R. Row 7 is labelled µηη and holds
        /// 2000, while µθθ holds 1500, the reverse of the rB_LbM_Click pair.
        /// </summary>
        private void rB_LsM_Click(object sender, EventArgs e)
        {
            cB_C0.Checked = cB_C1.Checked = cB_C2.Checked = cB_C3.Checked = cB_1_T.Checked = false;
            DGV1[0, 0].Value = "  R = ";
            DGV1[1, 0].Value = "1e-2";
            DGV1[0, 1].Value = " wr ∈ [0,1) = ";
            DGV1[1, 1].Value = "0,5";
            DGV1[0, 2].Value = "  h = ";
            DGV1[1, 2].Value = "5e-3";
            DGV1[0, 3].Value = "  Bo = ";
            DGV1[1, 3].Value = "0,5";
            DGV1[0, 3].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 3].Style.Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold);
            DGV1[0, 4].Value = " f/test = ";
            DGV1[1, 4].Value = "10";
            this.DGV1.CurrentCell = DGV1[1, 4];
            DGV1[0, 5].Value = "  \u03B5 = ";
            DGV1[1, 5].Value = "1";
            DGV1[0, 5].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DGV1[0, 6].Value = " γ > 0 ";
            DGV1[1, 6].Value = "0e+6";
            DGV1[0, 7].Value = " \u00b5ηη = ";
            DGV1[1, 7].Value = "2000";
            DGV1[0, 8].Value = " \u00b5\u03b8\u03b8 = ";
            DGV1[1, 8].Value = "1500";
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            DGV1[0, 10].Value = " G1 = ";
            DGV1[1, 10].Value = "0,5e+0";
            DGV1[0, 10].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 11].Value = " G2 = ";
            DGV1[1, 11].Value = "0e+3";
            DGV1[0, 11].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 12].Value = " G3 = ";
            DGV1[1, 12].Value = "0e+5";
            DGV1[0, 12].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 13].Value = "-----";
            DGV1[1, 13].Value = " ";
            DGV1[0, 13].Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            DGV1[0, 14].Value = "-----";
            DGV1[1, 14].Value = " ";
            DGV1[0, 15].Value = " Mv = ";
            DGV1[1, 15].Value = "7,8e+3";
            DGV1[0, 16].Value = "0 - c.  1÷3 - b./s.";
            DGV1[1, 16].Value = "2";
        }
        /// <summary>
        /// Here row 3 holds Eo (1,14e+6) instead of Bo. Rows 5 and 13 hold the εrr and εθθ pair, γ
        /// is set to 0, the µ values are 1, rows 10 to 12 become F1 to F3, and the row 16 value is
        /// 3.
        /// </summary>
        private void rB_LbE_Click(object sender, EventArgs e)
        {
            cB_C0.Checked = cB_C1.Checked = cB_C2.Checked = cB_C3.Checked = cB_1_T.Checked = false;
            DGV1[0, 0].Value = "  R = ";
            DGV1[1, 0].Value = "2,0e-2";
            DGV1[0, 1].Value = " wr ∈ [0,1) = ";
            DGV1[1, 1].Value = "0,5";
            DGV1[0, 2].Value = "  h = ";
            DGV1[1, 2].Value = "2,0e-2";
            DGV1[0, 3].Value = "  Eo = ";
            DGV1[1, 3].Value = "1,14e+6";
            DGV1[0, 3].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 3].Style.Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold);
            DGV1[0, 4].Value = " f/test = ";
            DGV1[1, 4].Value = "10";
            this.DGV1.CurrentCell = DGV1[1, 4];
            DGV1[0, 5].Value = "  εrr = ";
            DGV1[1, 5].Value = "100";
            // The ε rows get a different label colour from the yellow used in the magnetic
            // presets. Row 13 below uses the same colour, which marks the two ε rows as a pair.
            DGV1[0, 5].Style.BackColor = System.Drawing.Color.FromArgb(200, 250, 100);
            DGV1[0, 6].Value = " γ = 0 ";
            DGV1[1, 6].Value = "0";
            DGV1[0, 7].Value = " \u00b5rr = ";
            DGV1[1, 7].Value = "1";
            DGV1[0, 8].Value = " \u00b5\u03b8\u03b8 = ";
            DGV1[1, 8].Value = "1";
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            DGV1[0, 10].Value = " F1 = ";
            DGV1[1, 10].Value = "2e+7";
            DGV1[0, 10].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 11].Value = " F2 = ";
            DGV1[1, 11].Value = "0e+10";
            DGV1[0, 11].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 12].Value = " F3 = ";
            DGV1[1, 12].Value = "0e+12";
            DGV1[0, 12].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 13].Value = "  εθθ = ";
            DGV1[1, 13].Value = "150";
            DGV1[0, 13].Style.BackColor = System.Drawing.Color.FromArgb(200, 250, 100);
            DGV1[0, 14].Value = "-----";
            DGV1[1, 14].Value = " ";
            DGV1[0, 15].Value = " Mv = ";
            DGV1[1, 15].Value = "1,1e+3";
            DGV1[0, 16].Value = "0 - c.  1÷3 - b./s.";
            DGV1[1, 16].Value = "3";
        }
        /// <summary>
        /// Same as rB_LbE_Click, except that h is 1,0e-03, twenty times smaller than R. Row 5 and
        /// row 7 use η labels, F2 and F3 have different zero exponents, and Mv is 4,2e+3.
        /// </summary>
        private void rB_LsE_Click(object sender, EventArgs e)
        {
            cB_C0.Checked = cB_C1.Checked = cB_C2.Checked = cB_C3.Checked = cB_1_T.Checked = false;
            DGV1[0, 0].Value = "  R = ";
            DGV1[1, 0].Value = "2,0e-2";
            DGV1[0, 1].Value = " wr ∈ [0,1) = ";
            DGV1[1, 1].Value = "0,5";
            DGV1[0, 2].Value = "  h = ";
            DGV1[1, 2].Value = "1,0e-03";
            DGV1[0, 3].Value = "  Eo = ";
            DGV1[1, 3].Value = "1,14e+6";
            DGV1[0, 3].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 3].Style.Font = new System.Drawing.Font(DefaultFont, System.Drawing.FontStyle.Bold);
            DGV1[0, 4].Value = " f/test = ";
            DGV1[1, 4].Value = "10";
            this.DGV1.CurrentCell = DGV1[1, 4];
            DGV1[0, 5].Value = "  εηη = ";
            DGV1[1, 5].Value = "100";
            DGV1[0, 5].Style.BackColor = System.Drawing.Color.FromArgb(200, 250, 100);
            DGV1[0, 6].Value = " γ = 0 ";
            DGV1[1, 6].Value = "0";
            DGV1[0, 7].Value = " \u00b5ηη = ";
            DGV1[1, 7].Value = "1";
            DGV1[0, 8].Value = " \u00b5\u03b8\u03b8 = ";
            DGV1[1, 8].Value = "1";
            DGV1[0, 9].Value = " 1/T = ";
            DGV1[1, 9].Value = "0";
            DGV1[0, 10].Value = " F1 = ";
            DGV1[1, 10].Value = "2e+7";
            DGV1[0, 10].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 11].Value = " F2 = ";
            DGV1[1, 11].Value = "0e+9";
            DGV1[0, 11].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 12].Value = " F3 = ";
            DGV1[1, 12].Value = "0e+10";
            DGV1[0, 12].Style.BackColor = System.Drawing.Color.LightGreen;
            DGV1[0, 13].Value = "  εθθ = ";
            DGV1[1, 13].Value = "150";
            DGV1[0, 13].Style.BackColor = System.Drawing.Color.FromArgb(200, 250, 100);
            DGV1[0, 14].Value = "-----";
            DGV1[1, 14].Value = " ";
            DGV1[0, 15].Value = " Mv = ";
            DGV1[1, 15].Value = "4,2e+3";
            DGV1[0, 16].Value = "0 - c.  1÷3 - b./s.";
            DGV1[1, 16].Value = "3";
        }

        /// <summary>
        /// Toggles whether the series appear in the legend, not whether they are drawn. Series 0 to
        /// 3 are toggled for the force-type plots and series 4 and 5 for the power plot. The chart
        /// must hold at least that many series, or the index throws.
        /// </summary>
        private void legend_Click(object sender, EventArgs e)
        {
            if (rB_F.Checked || rB_T_1.Checked || rB_εµrr.Checked
                || rB_εµθθ.Checked || rB_gamma.Checked || rB_stab.Checked || rB_hight.Checked)
                for (int i = 0; i <= 3; i++)
                    chartLev.Series[i].IsVisibleInLegend = !chartLev.Series[i].IsVisibleInLegend;

            if (rB_P.Checked)
                for (int i = 4; i <= 5; i++)
                    chartLev.Series[i].IsVisibleInLegend = !chartLev.Series[i].IsVisibleInLegend;
        }
        private void cB_0axis_CheckedChanged(object sender, EventArgs e)
        {
            // On a chart axis, NaN means the minimum is chosen automatically from the data. So
            // unchecking the box drops the forced zero and returns to autoscaling.
            if (cB_0axis.Checked) chartLev.ChartAreas[0].AxisY.Minimum = 0;
            else chartLev.ChartAreas[0].AxisY.Minimum = double.NaN;
        }

        /// <summary>
        /// Checking the box saves the current Bo text into dGV_hidden row 0 and sets Bo to "0".
        /// Unchecking writes the saved text back. The first change from the initial unchecked state
        /// is always a check, so a value is saved before any restore reads it.
        /// </summary>
        private void cB_C0_CheckedChanged(object sender, EventArgs e)
        {
            // Setting RowCount to 5 on every call makes sure rows 0 to 4 exist before they are
            // indexed. The five check-box handlers share those rows, one row each.
            dGV_hidden.RowCount = 5;
            dGV_hidden[0, 0].Value = " Bo = ";
            if (cB_C0.Checked)
            {
                dGV_hidden[1, 0].Value = DGV1[1, 3].Value;
                DGV1[1, 3].Value = "0";
            }
            else DGV1[1, 3].Value = dGV_hidden[1, 0].Value;
            DGV1.Update();
        }
        /// <summary>
        /// Follows the same save-zero-restore pattern for C1 in DGV1 row 10. For example, "1e+1" is
        /// saved and replaced by "0", and clearing the box brings back "1e+1".
        /// </summary>
        private void cB_C1_CheckedChanged(object sender, EventArgs e)
        {
            dGV_hidden.RowCount = 5;
            dGV_hidden[0, 1].Value = " C1 = ";
            if (cB_C1.Checked)
            {
                dGV_hidden[1, 1].Value = DGV1[1, 10].Value;
                DGV1[1, 10].Value = "0";
            }
            else DGV1[1, 10].Value = dGV_hidden[1, 1].Value;
            DGV1.Update();
        }
        /// <summary>
        /// Follows the same pattern for DGV1 row 11, saved in dGV_hidden row 2.
        /// </summary>
        private void cB_C2_CheckedChanged(object sender, EventArgs e)
        {
            dGV_hidden.RowCount = 5;
            dGV_hidden[0, 2].Value = "C2 = ";
            if (cB_C2.Checked)
            {
                dGV_hidden[1, 2].Value = DGV1[1, 11].Value;
                DGV1[1, 11].Value = "0";
            }
            else DGV1[1, 11].Value = dGV_hidden[1, 2].Value;
            DGV1.Update();
        }
        /// <summary>
        /// Follows the same pattern for DGV1 row 12, saved in dGV_hidden row 3.
        /// </summary>
        private void cB_C3_CheckedChanged(object sender, EventArgs e)
        {
            dGV_hidden.RowCount = 5;
            dGV_hidden[0, 3].Value = " C3 = ";
            if (cB_C3.Checked)
            {
                dGV_hidden[1, 3].Value = DGV1[1, 12].Value;
                DGV1[1, 12].Value = "0";
            }
            else DGV1[1, 12].Value = dGV_hidden[1, 3].Value;
            DGV1.Update();
        }
        /// <summary>
        /// Flips the sign of 1/T instead of zeroing it. For example, "5e+5" is saved, parsed to
        /// 500000 and written back as "-500000". Clearing the box restores the saved original text,
        /// not a re-negated number.
        /// </summary>
        private void cB_1_T_CheckedChanged(object sender, EventArgs e)
        {
            dGV_hidden.RowCount = 5;
            dGV_hidden[0, 4].Value = " 1/T = ";
            if (cB_1_T.Checked)
            {
                dGV_hidden[1, 4].Value = DGV1[1, 9].Value;
                double x = -Convert.ToDouble(dGV_hidden[1, 4].Value);
                DGV1[1, 9].Value = "" + x;
            }
            else DGV1[1, 9].Value = dGV_hidden[1, 4].Value;
            DGV1.Update();
        }

        /// <summary>
        /// Flips the grid's current visibility instead of reading the check box. Each change of the
        /// box therefore toggles dGV_hidden once, which shows or hides the saved values.
        /// </summary>
        private void cB_aux_CheckedChanged(object sender, EventArgs e)
        {
            bool aux = dGV_hidden.Visible;
            dGV_hidden.Visible = !aux;
            dGV_hidden.Update();
        }
        /// <summary>
        /// Toggles dGV2 visibility in the same way that cB_aux toggles dGV_hidden.
        /// </summary>
        private void cB_aux2_CheckedChanged(object sender, EventArgs e)
        {
            bool aux2 = dGV2.Visible;
            dGV2.Visible = !aux2;
            dGV2.Update();
        }

        /// <summary>
        /// Sets which unit-choice radio buttons are visible, and their captions, according to the
        /// checked plot-type button. If none of the tested buttons is checked, the captions stay as
        /// they were, and only rB_ratio2 is hidden.
        /// </summary>
        private void rB_unitSI_Click(object sender, EventArgs e)
        {
            // rB_ratio2 is hidden first, and only the force and power branches show it again. So
            // every other plot type ends with this button hidden.
            rB_ratio2.Visible = false;
            if (rB_F.Checked)
            {
                rB_unitSI.Visible = rB_ratioF.Visible = rB_ratio2.Visible = true;
                rB_unitSI.Text = "Forces [mN]";
                rB_ratioF.Text = "to FL_lim / FN_iso / FLP_γ0";
                rB_ratio2.Text = "Forces [mN] / ( f/ fmax )^expF";
            }
            if (rB_T_1.Checked || rB_harm.Checked || rB_εµrr.Checked || rB_εµθθ.Checked || rB_gamma.Checked || rB_stab.Checked)
            {
                rB_unitSI.Visible = rB_ratioF.Visible = true;
                rB_ratio2.Visible = false;
                rB_unitSI.Text = "Forces [mN]";
                rB_ratioF.Text = "to FL_lim / FN_iso / FLP_γ0";
            }
            // The half-option check box is shown only for the 1/T and harmonic plots.
            if (rB_T_1.Checked || rB_harm.Checked) cB_half.Visible = true;
            else cB_half.Visible = false;

            // The δ track bar is shown only for the εµrr and εµθθ plots.
            if (rB_εµrr.Checked || rB_εµθθ.Checked) tBδ.Visible = true;
            else tBδ.Visible = false;
            // Each track bar step stands for ten percent. For example, a value of 3 gives the
            // tooltip "δ = 30%".
            toolTip1.SetToolTip(tBδ, "δ = " + (tBδ.Value * 10).ToString() + "%");
            tBδ.Update();

            if (rB_hight.Checked) cB_rel.Visible = true;
            else cB_rel.Visible = false;

            if (rB_P.Checked)
            {
                rB_unitSI.Visible = rB_ratioF.Visible = rB_ratio2.Visible = true;
                rB_unitSI.Text = "Power [W]";
                rB_ratioF.Text = "Power / Power limit [-]";
                rB_ratio2.Text = "Power [W] / ( f/ fmax )^expP";
            }
            // The reactive power plot offers only the SI unit choice, so both ratio buttons are
            // hidden.
            if (rB_Q.Checked)
            {
                rB_unitSI.Visible = true;
                rB_ratio2.Visible = rB_ratioF.Visible = false;
                rB_unitSI.Text = "reactive Power [var]";
            }
            rB_unitSI.Update(); rB_ratioF.Update(); rB_ratio2.Update(); tBδ.Update();
        }

        /// <summary>
        /// The two sizes, 1000 × 600 and 750 × 450, have the same 5:3 shape, so the chart only
        /// grows or shrinks and keeps its proportions.
        /// </summary>
        private void cB_Chart_Size_CheckedChanged(object sender, EventArgs e)
        {
            if (cB_Chart_Size.Checked)
            {
                chartLev.Width = 1000;
                chartLev.Height = 600;
            }
            else
            {
                chartLev.Width = 750;
                chartLev.Height = 450;
            }
        }

        /// <summary>
        /// Applies the same visibility rule as rB_unitSI_Click. It then refreshes the tooltip with
        /// the new δ percentage, using ten percent per step.
        /// </summary>
        private void tBδ_Scroll(object sender, EventArgs e)
        {
            if (rB_εµrr.Checked || rB_εµθθ.Checked) tBδ.Visible = true;
            else tBδ.Visible = false;
            tBδ.Update();
            toolTip1.SetToolTip(tBδ, "δ = " + (tBδ.Value * 10).ToString() + "%");
        }
        /// <summary>
        /// Updates tB_coeff_2D and shows its value in the tooltip as "expf = n", with no scaling.
        /// </summary>
        private void tB_exp2D_Scroll(object sender, EventArgs e)
        {
            tB_coeff_2D.Update();
            toolTip1.SetToolTip(tB_coeff_2D, "expf = " + tB_coeff_2D.Value.ToString());
        }
        /// <summary>
        /// Shows the current plot-type number of the 2D track bar in its tooltip.
        /// </summary>
        private void tB_plot_2D_Scroll(object sender, EventArgs e)
        {
            tB_plot_2D.Update();
            toolTip1.SetToolTip(tB_plot_2D, "plot type = " + tB_plot_2D.Value.ToString());
        }

        /// <summary>
        /// Only the caption changes here, to show the state of the box.
        /// </summary>
        private void cB_fmin_for_FL_inf_CheckedChanged(object sender, EventArgs e)
        {
            if (cB_fmin_for_FL_inf.Checked) cB_fmin_for_FL_inf.Text = "fmin=0";
            else cB_fmin_for_FL_inf.Text = "fmin\u2260" + "0";          //fmin  ≠ 0;
            cB_fmin_for_FL_inf.Update();
        }
    }
}
