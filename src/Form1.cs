/*
 * Main window of a field-analysis program. It holds the controls, a 40-entry parameter vector
 * filled from a two-column parameter grid, and two complex linear solvers. The constructor writes
 * default text values into DGV1, then Dane_odczyt reads them back into par: it makes the a, c and
 * nd/2 entries consistent, derives step sizes and counts, and writes a complex root Г and |u0|
 * into the grid's last two rows. Format_dataGridView sizes a grid for matrix display with 1-based
 * headers. Axb_Gauss solves a dense system on a copy of its inputs, while Axb_SOR iterates on a
 * banded system and rescales the caller's arrays in place.
 */
#define HELMHOLTZ

using System;
using System.ComponentModel;
using System.Drawing;
using System.Numerics;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace Field_Analysis
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private Analytical_Solution.typ_Diff_Wave_AnalyticalSolution u0;
        private Analytical_Solution.typ_Diff_Wave_AnalyticalSolution du0;
        private IContainer components;
        private RichTextBox richTextBox1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private DataGridView DGV1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        public RadioButton radioButton1;
        public GroupBox gBox1;
        public RadioButton radioButton3;
        public RadioButton radioButton2;
        private GroupBox gBox2;
        private RadioButton radioButton8;
        private RadioButton radioButton7;
        private RadioButton radioButton6;
        private RadioButton radioButton5;
        private RadioButton radioButton4;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private DataGridView dGV_BC;
        private GroupBox groupBox2;
        private RadioButton radioButton11;
        private RadioButton radioButton10;
        private DataGridView dataGridView3;
        private DataGridViewTextBoxColumn Column3;
        private SaveFileDialog saveFileDialog1;
        private TabPage MEB_wykresy;
        private Chart chartBEM;
        private DataGridView dataGridView4;
        private DataGridView dataGridView5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private OpenFileDialog openFileDialog1;
        private TextBox textBox5;
        private TextBox textBox4;
        private Label label1;
        private ComboBox cB_meb;
        private Label label2;
        private Label label3;
        private TextBox textBox6;
        private ComboBox cBx;
        private Label label6;
        private Label label7;
        private ComboBox cBy;
        private Label label5;
        private Label label4;
        private GroupBox groupBox3;
        private TextBox textBox7;
        private GroupBox groupBox4;
        private TabPage tabPage4;
        private DataGridView dataGridView6;
        private DataGridView dataGridView7;
        private TextBox textBox8;
        private TabPage tabPage5;
        private DataGridView dataGridView8;
        private TextBox tB9;
        private TextBox tB10;
        private DataGridView dataGridView9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridView dataGridView10;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private GroupBox groupBox5;
        private Label label8;
        private Label label9;
        private ComboBox cB_y;
        private Label label10;
        private Label label11;
        private TextBox textBox11;
        private ComboBox cB_x;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TabPage MES_wykresy;
        private ComboBox cB_MES;
        private Chart chartFEM;
        private CheckBox checkB1;
        private CheckBox cB_mes2;
        private Chart chartDW;
        private GroupBox gB_function;
        private RadioButton rB_IC2;
        private RadioButton rB_IC1;
        private GroupBox groupBox8;
        private RadioButton DE_wave;
        private RadioButton DE_diff;
        private RadioButton rB_IC3;
        private TrackBar tB_function;
        private TrackBar tB_derivative;
        private CheckBox checkBox4;
        private TabPage Wave_Diffusion_Eqn;
        private GroupBox groupBox9;
        private GroupBox groupBox10;
        private Button EM_Numerical_Solution;
        private NumericUpDown nUD_Nx2;
        private NumericUpDown nUD_Nt;
        private GroupBox gB_derivative;
        private RadioButton rB_D3;
        private RadioButton rB_D2;
        private RadioButton rB_D1;
        private CheckBox cB_4;
        private CheckBox cB_3;
        private CheckBox cB_2;
        private CheckBox cB_1;
        private CheckBox cB_0;
        private TextBox converg;
        private TextBox tB_1;
        private Label label14;
        private Label label13;
        private TrackBar tB_a;
        private Button button1;
        private GroupBox groupBox6;
        private RadioButton rB_x;
        private RadioButton rB_t;
        private NumericUpDown nUDN;
        private Label label15;
        private TextBox roots;
        private CheckBox chB8;
        private CheckBox chB_clear;
        private TabPage HELMHOLTZ;
        private DataGridView dataGridViewHelmholtz;
        private TextBox textBox15;
        private DataGridView data_Forced;
        private TabPage MRS_solution;
        private TabPage MRS_wykresy;
        private TextBox textBox16;
        private DataGridView dataGridView11;
        private DataGridViewTextBoxColumn Column4;
        private TextBox tB2;
        private TextBox tB1;
        private DataGridView dataGridView13;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridView dataGridView12;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private CheckBox checkB2;
        private CheckBox cB_MRS2;
        private ComboBox cB_MRS;
        private Chart chartFDM;
        private TextBox textBox17;
        private Label label17;
        private PictureBox pictureBoxBEM;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private TabPage Theory_plots;
        public Chart chartSolution;
        private GroupBox groupBox1;
        private RadioButton rB_inverse_T;
        private RadioButton rB_frequency;
        private TabPage Image2D;
        public PictureBox pB_Image_2D;
        public CheckBox cB1_Image2D;
        public ComboBox cB_Image_2D;
        private CheckBox chBox1;
        private CheckBox chBox4;
        private CheckBox chBox3;
        private GroupBox groupBox11;
        private GroupBox grBox_Rect;
        private CheckBox chBox6;
        private CheckBox chBox2;
        private CheckBox chBox5;
        private CheckBox chBox9;
        private CheckBox chBox8;
        private CheckBox chBox7;
        private Label label16;
        private TextBox tB_jdS;
        private TextBox tB_Hdl;
        private GroupBox groupBox7;
        private RadioButton rB_circ;
        private RadioButton rB_rect;
        private TextBox textBox18;
        private TextBox textBox19;
        private CheckBox chBox10;
        private CheckBox check_the_integrals;
        private TextBox textBox2b;
        private TextBox textBox1b;
        private TextBox tB2b;
        private TextBox tB1b;
        private TextBox tB9b;
        private TextBox tB10b;
        private Button bREAD;
        private Button bWRITE;
        private GroupBox groupBox12;
        private NumericUpDown nUD_MarkerSize;
        private Label label19;
        private CheckBox cB_MRSi;
        private CheckBox cB_MRSo;
        private CheckBox cB_MRSav;
        private CheckBox cB_L;
        private ToolTip toolTip1;
        private GroupBox gB_refMES;
        private RadioButton rB_H;
        public RadioButton rB_NH;
        private TextBox tB_ERROR_H;
        public RadioButton rB_NHg;
        private GroupBox groupBox13;
        private RadioButton rB_dane2;
        private RadioButton rB_dane1;
        private Label label12;
        private Label label18;
        private CheckBox cB_ERR;
        private TextBox tB_ERROR_NH;
        private RadioButton rB_dane3;
        private PictureBox pictureBox1;
        private RadioButton Book2;
        private TrackBar tB_red;
        private TrackBar tB_blue;
        private TrackBar tB_green;
        private RadioButton Book1;
        private CheckBox chBox6a;
        private RadioButton rB_Wyklad1;
        private TabPage EM_levitation;
        private Chart chartLev;
        private Button Levitation;
        private TextBox tB_error;
        private RadioButton rB_LcH1;
        private RadioButton rB_Lb1;
        private GroupBox gB_14;
        private RadioButton rB_P;
        private RadioButton rB_F;
        private RadioButton rB_Lb2;
        private RadioButton rB_LbE;
        private Button legend;
        private NumericUpDown N_nUD;
        private Label label20;
        private GroupBox gB_FP;
        private RadioButton rB_ratioF;
        private RadioButton rB_unitSI;
        private CheckBox cB_mat;
        private RadioButton rB_Lb3;
        private RadioButton rB_Q;
        private RadioButton rB_2D;
        private Label label21;
        private RadioButton rB_LbM;
        private CheckBox cB_ΔF;
        private RadioButton rB_stab;
        private CheckBox cB_0axis;
        private CheckBox cB_Polish;
        private NumericUpDown nUD_iN;
        private Label label22;
        private RadioButton rB_εµrr;
        private RadioButton rB_εµθθ;
        private CheckBox cB_Maxwell;
        private CheckBox cB_Lorentz;
        private RadioButton rB_gamma;
        private CheckBox cB_C1;
        private DataGridView dGV_hidden;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private CheckBox cB_C2;
        private CheckBox cB_C3;
        private CheckBox cB_C0;
        private RadioButton rB_T_1;
        private CheckBox cB_1_T;
        private RadioButton rB_harm;
        private CheckBox cB_aux;
        private CheckBox cB_half;
        private PictureBox pictureBox5;
        private CheckBox cB_aux2;
        private RadioButton rB_LcH2;
        private CheckBox cB_lim;
        private RadioButton rB_ratio2;
        private ComboBox cB_exp;
        private Label label_ΔN;
        private NumericUpDown No_nUD;
        private Label label_cΔ;
        private NumericUpDown pN_nUD;
        private CheckBox cB_NOorder;
        private Label label_Plik;
        private CheckBox cB_Chart_Size;
        private TextBox tB_Ctrl;
        private TextBox tB_Control;
        private CheckBox cB_fmin_for_FL_inf;
        private DataGridView dGV2;
        private TrackBar tBδ;
        private CheckBox cB_halfX;
        private CheckBox cB_halfY;
        private TrackBar tB_coeff_2D;
        private TextBox tB_20;
        private Button Helmholtz_MRS;
        private Button Helmholtz_MES;
        private Button Helmholtz_MEB;
        private Button Helmholtz_Solution;
        private GroupBox groupBox14;
        private GroupBox groupBox15;
        private GroupBox gB_transformation;
        private RadioButton rB_T1;
        private RadioButton rB_T0;
        private TrackBar tB_plot_2D;
        private RadioButton rB_T2;
        private RadioButton rB_T3;
        private Label label23;
        private RadioButton rB_LsE;
        private RadioButton rB_hight;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private RadioButton rB_LsM;
        private CheckBox cB_rel;
        private CheckBox cB_error;
        private CheckBox cB_cM;
        private CheckBox cB_eRA;
        private CheckBox cB_no_ΔF;

        /// <summary>
        /// Parameter vector filled by Dane_odczyt. Entries come from the value column of DGV1,
        /// entries 20–27 are recomputed from them, and any entry whose cell is missing or holds
        /// text that does not parse becomes 0.
        /// </summary>
        private double[] par = new double[40];
        /// <summary>
        /// These result arrays start with zero length rather than null, so reading Length before
        /// any result is stored gives 0.
        /// </summary>
        private Complex[] A_MRS = new Complex[0];
        private Complex[] A_e = new Complex[0];
        private Complex[] A_MRSi = new Complex[0];
        private Complex[] A_MRSo = new Complex[0];
        private Complex[] A_MES = new Complex[0];
        private Complex[] A_T = new Complex[0];
        private Complex[] A_MEB = new Complex[0];
        private Complex[] A_t = new Complex[0];
        /// <summary>
        /// Ten settings filled in the constructor; DAT[7] and DAT[8] keep their default value of 0.
        /// </summary>
        private double[] DAT = new double[10];

        /// <summary>
        /// Bound to the Az method of its own Analytical_Solution instance, separate from
        /// Rozw_analityczne below.
        /// </summary>
        private DelegateFC fA = new(new Analytical_Solution().Az);

        private Analytical_Solution Rozw_analityczne = new();
        private Metoda_Elementów_Skończonych MES = new();
        private Metoda_Elementów_Brzegowych MEB = new();

        public Form1()
        {
            // InitializeComponent must run first because it creates DGV1. The grid must also be
            // filled before Dane_odczyt reads it, or par would hold zeros.
            InitializeComponent();
            Dane_dataGridView(DGV1, 19, 2);
            Dane_odczyt(false, DGV1, par);

            DAT[0] = 0.2;	                    // u0
            // Converting Maximum to double keeps this from being integer division, which would
            // give 0 for every position below the maximum.
            DAT[1] = tB_a.Value / Convert.ToDouble(tB_a.Maximum);	// Nlines
            DAT[2] = 1.0;	                    // Funct_Mode
            DAT[3] = -0.1; DAT[4] = 0.1;	    // x=-0.1  x=0.1
            DAT[5] = -0.02; DAT[6] = 0.02;      // t=-0.02 t=0.02
            DAT[9] = 100d;	                    // N=100
        }

        #region FUNCTION DECLARATION
        private void Dane_dataGridView(DataGridView D, int I, int K)
        {
            D.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            D.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            D.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            D.RowCount = I; D.ColumnCount = K;

            D.Columns[0].HeaderCell.Value = "parameter";
            D.Columns[1].HeaderCell.Value = " value =";

            D.Height = 445;
            D[0, 0].Value = "  h = "; D[1, 0].Value = "0,15";
            D[0, 1].Value = "  a = "; D[1, 1].Value = "0,015";
            D[0, 2].Value = "  c = "; D[1, 2].Value = "0,015";
            D[0, 3].Value = "  I = "; D[1, 3].Value = "10"; D[0, 3].Style.Font = new(DefaultFont, FontStyle.Bold);
            D[0, 4].Value = "  f = "; D[1, 4].Value = "15e+8"; D.CurrentCell = D[1, 4];
            D[0, 5].Value = " εr ="; D[1, 5].Value = "1,0";
            D[0, 6].Value = " γ > 0"; D[1, 6].Value = "0,00001";
            D[0, 7].Value = " µxr ="; D[1, 7].Value = "1,0";
            D[0, 8].Value = " µyr ="; D[1, 8].Value = "1,1";
            D[0, 9].Value = " 1/T = "; D[1, 9].Value = "0,000000";
            // This second CurrentCell assignment is the one that stays, so the grid opens with the
            // χ value selected.
            D[0, 10].Value = " χ (chi) = "; D[1, 10].Value = "5"; D.CurrentCell = D[1, 10];
            D[0, 11].Value = "  nh  ="; D[1, 11].Value = "40"; D[0, 11].Style.BackColor = Color.LightGreen;
            D[0, 12].Value = " nc/2 ="; D[1, 12].Value = "2";  D[0, 12].Style.BackColor = Color.LightGreen;
            D[0, 13].Value = " nd/2 ="; D[1, 13].Value = "0";  D[0, 13].Style.BackColor = Color.LightGreen;
            D[0, 15].Value = "series items ="; D[1, 15].Value = "3";
            D[0, 16].Value = "0 - rect / 1 - circ"; D[1, 16].Value = "0";
            // Rows 17 and 18 get their value text from Dane_odczyt, which writes Г and |u0| there.
            D[0, 17].Style.BackColor = Color.Azure; D[1, 17].Style.BackColor = Color.Azure;
            D[0, 18].Value = " | u0 | :";
            D[1, 18].Style.BackColor = Color.Azure;

            D.Update();
        }

        /// <summary>
        /// Reads the value column of D into P, first correcting inconsistent a, c and nd/2 entries
        /// in the grid itself. With Levitation false it also derives P[20]–P[27]. In every case it
        /// computes the complex root Г and the magnitude |u0| from f, εr, γ, µyr and 1/T and writes
        /// both back into rows 17 and 18.
        /// </summary>
        private void Dane_odczyt(bool Levitation, DataGridView D, double[] P)
        {
            D.Refresh(); 
            D.Update();

            double a, b, e, f, ω, α, β, K, n;
            Complex A;

            if (!Levitation)
            {
                // The checks compare a (row 1) with c (row 2) and correct nd/2 (row 13). Each
                // correction is written to the grid before the read loop, so P always receives the
                // corrected values.
                double a_grid = Convert.ToDouble(D[1, 1].Value), c_grid = Convert.ToDouble(D[1, 2].Value.ToString());
                int nd = Convert.ToInt32(D[1, 13].Value);
                // Three exclusive cases: a = c forces nd/2 = 0; c > a clamps c to a and sets nd/2
                // = 0; a > c with nd/2 ≤ 0 raises nd/2 to 1. Thus nd/2 is 0 exactly when a = c.
                if (a_grid == c_grid && nd > 0) { D[1, 13].Value = 0; D.Refresh(); MessageBox.Show("while a = c  and  nd/2 > 0, it is set: nd/2 = 0 !"); }
                if (a_grid < c_grid) { D[1, 2].Value = D[1, 1].Value; D[1, 13].Value = 0; D.Refresh(); MessageBox.Show("while c > a, it is set: c = a  and  nd/2 = 0 !"); }
                if (a_grid > c_grid && nd <= 0) { D[1, 13].Value = 1; D.Refresh(); MessageBox.Show("while a > c  and  nd/2 <= 0, it is set: nd/2 = 1 !"); }
            }

            // All 40 entries are attempted. Indexing past the grid's last row throws and is
            // caught, as is text such as "Г.re=…" from an earlier call, and both leave 0.
            for (int m = 0; m < 40; m++)
                try { P[m] = Convert.ToDouble(D[1, m].Value); }
                catch (Exception ex) { ex.ToString(); P[m] = 0; }

            if (!Levitation)
            {
                // With the defaults (h = 0.15, nh = 40, a = c = 0.015, nc/2 = 2, nd/2 = 0) this
                // gives P[20] = 0.00375, P[21] = 0.015/4 = 0.00375, P[22] = 0, P[23] = 40, P[24] =
                // 4, P[25] = 41·5 = 205, P[26] = 44 and P[27] = 88.
                P[20] = P[0] / P[11];
                P[21] = P[2] / (2 * P[12]);
                // The nd/2 = 0 case is handled separately to avoid dividing by zero; the checks
                // above make a − c zero in that case anyway.
                if (P[13] == 0) { P[22] = 0; }
                else P[22] = (P[1] - P[2]) / (2 * P[13]);
                P[23] = P[11];
                P[24] = 2 * (P[12] + P[13]);
                P[25] = (P[23] + 1) * (P[24] + 1);
                P[26] = P[23] + P[24];
                P[27] = 2 * (P[23] + P[24]);
            }

            // Short aliases: a is frequency (row 4), b is Dane.ε0 times εr, e is γ, f is Dane.µ0
            // times µyr, and n is 1/T.
            a = P[4]; b = Dane.ε0 * P[5]; e = P[6]; f = Dane.µ0 * P[8]; n = P[9];
            ω = 2 * Math.PI * a;
            // Expanding the square shows that α + iβ equals f·(b·s² − e·s) with s = n − iω; α is
            // its real part and β its imaginary part.
            α = (-n * e - (ω * ω - n * n) * b) * f;
            β = (-2 * n * ω * b + ω * e) * f;
            // K and the new β are the principal complex square root of α + iβ, scaled by √0.5. For
            // α = −3, β = 4: |z| = 5, K = √2, β = √8, and A = 1 + 2i, whose square is −3 + 4i. The
            // sign of the old β picks the sign of the imaginary part, with 0 taken as positive.
            K = Math.Sqrt(Math.Sqrt(β * β + α * α) + α);
            β = (β < 0 ? -1 : 1) * Math.Sqrt(Math.Sqrt(β * β + α * α) - α);
            A = new Complex(K, β) * Math.Sqrt(0.5);
            D[0, 17].Value = "Г.re=" + A.Real.ToString("F1");
            D[1, 17].Value = "Г.im=" + A.Imaginary.ToString("F1");
            // Magnitude of 1 + (n + iω)·b/e; γ divides here, which is why its row label asks for γ
            // > 0.
            D[1, 18].Value = ((1 + (n + Complex.ImaginaryOne * ω) * b / e)).Magnitude.ToString("F5");
            D.Update();
            D.Refresh();
        }

        /// <summary>
        /// Prepares D to display an I-by-J matrix, with rows and columns labelled from 1.
        /// </summary>
        private void Format_dataGridView(DataGridView D, int I, int J)
        {
            // Shrinking to one row and one column first discards all rows and columns beyond the
            // first before the new counts are applied.
            D.RowCount = 1; D.ColumnCount = 1;
            D.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            D.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            D.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // AllowUserToAddRows is turned off before RowCount is set, so RowCount counts only
            // data rows and no extra blank input row is appended.
            D.RowHeadersWidth = 77; D.AllowUserToAddRows = false; D.RowCount = I; D.ColumnCount = J;

            for (int i = 0; i < I; i++)
                D.Rows[i].HeaderCell.Value = "i =  " + (i + 1).ToString();

            for (int j = 0; j < J; j++)
                D.Columns[j].HeaderCell.Value = "j =  " + (j + 1).ToString();
        }

        /// <summary>
        /// Solves A·x = b by Gaussian elimination with column pivoting on an augmented copy, so A
        /// and b are left unchanged. With ORIGIN false, index 0 is skipped in both arrays and the
        /// system occupies indices 1…n−1. A must be nonsingular: if a row's remaining entries are
        /// all zero, B[i,i] stays 0 and is used as a divisor.
        /// </summary>
        public Complex[] Axb_Gauss(bool ORIGIN, Complex[,] A, Complex[] b)
        {
            int i_1 = ORIGIN ? 0 : 1;
            int n = b.Length;
            Complex[] x = new Complex[n];
            // B holds A in columns 0…n−1 and b in column n; p[i] records which original unknown
            // currently sits in column i.
            Complex[,] B = new Complex[n, n + 1];
            int[] p;
            int maxidx, tmp;
            double maxval, σ;
            Complex c;
            Complex[] vx;
            for (int i = i_1; i < n; i++)
                for (int j = i_1; j < n; j++)
                    B[i, j] = A[i, j];
            for (int i = i_1; i < n; i++)
                B[i, n] = b[i];
            p = new int[n];
            for (int i = i_1; i < n; i++)
                p[i] = i;
            // For row i, the largest-magnitude entry among columns i…n−1 is taken as the pivot,
            // and its column is swapped into position i in every row.
            for (int i = i_1; i < n; i++)
            {
                maxidx = i;
                maxval = 0;
                for (int j = i; j < n; j++)
                {
                    σ = B[i, j].Magnitude;
                    if (σ > maxval)
                    {
                        maxval = σ; maxidx = j;
                    }
                }
                tmp = p[maxidx]; p[maxidx] = p[i]; p[i] = tmp; /* zamiana kolumn*/
                for (int j = 0; j < n; j++)
                {
                    c = B[j, maxidx]; B[j, maxidx] = B[j, i]; B[j, i] = c;
                }
                // Rows below i are reduced using the pivot row, including the right-hand column n.
                // B[j,i] itself is not cleared, but later steps read only columns beyond the
                // current row, so it is never used again.
                for (int j = i + 1; j < n; j++)
                    for (int k = i + 1; k <= n; k++)
                        B[j, k] = B[j, k] - B[j, i] * B[i, k] / B[i, i];
            }
            // Back-substitution over the upper-triangular part gives the unknowns in permuted
            // column order.
            for (int i = n - 1; i >= i_1; i--)
            {
                Complex s = new Complex(0, 0);
                for (int j = i + 1; j < n; j++)
                    s = s + B[i, j] * x[j];
                x[i] = (B[i, n] - s) / B[i, i];
            }
            B = null;
            vx = new Complex[n];
            // Undoes the column swaps. Example with ORIGIN true, A = [[1,3],[2,4]] and b = [5,6]:
            // the first pivot is 3, so p = [1,0]. Elimination and back-substitution give x =
            // [2,−1], and mapping through p gives vx = [−1,2].
            for (int i = i_1; i < n; i++)
                vx[p[i]] = x[i];
            x = null;
            p = null;
            return vx;
        }
        /// <summary>
        /// Solves a banded system by successive over-relaxation, using only entries within m of the
        /// diagonal. It rescales the caller's A and b in place, so they must not be reused as the
        /// original system. There is no cap on sweeps: the loop ends only when the summed
        /// correction of a sweep falls to err0 or below.
        /// </summary>
        private Complex[] Axb_SOR(bool ORIGIN, int m, double err0, double w, Complex[,] A, Complex[] b)
        {
            int i_1 = ORIGIN ? 0 : 1, N = b.Length;
            double ερ = 0;
            Complex δ;
            Complex[] v = new Complex[N];
            // Each row is divided by its diagonal entry. b[i] and the off-diagonal band entries
            // are divided first, and A[i,i] is set to 1 last because it serves as the divisor; a
            // zero diagonal entry cannot be used.
            for (int i = i_1; i < N; i++)
            {
                b[i] /= A[i, i];
                // The band runs from max(i_1, i−m) to min(N−1, i+m); for example, with N = 5 and m
                // = 1, row 0 uses columns 0–1 and row 4 uses columns 3–4.
                for (int j = (i_1 > i - m ? i_1 : i - m); j <= (N - 1 < i + m ? N - 1 : i + m); j++)
                    if (i != j)
                        A[i, j] /= A[i, i];
                A[i, i] = 1;
            }
            // The scaled right-hand side is the starting guess.
            for (int i = i_1; i < N; i++)
                v[i] = b[i];
            do
            {
                ερ = 0;
                // Each row's residual δ uses values of v already updated earlier in the same
                // sweep, and the diagonal term is included because it is now 1.
                for (int i = i_1; i < N; i++)
                {
                    δ = b[i];
                    for (int j = (i_1 > i - m ? i_1 : i - m), J = (N - 1 < i + m ? N - 1 : i + m); j <= J; j++)
                        δ -= A[i, j] * v[j];
                    // Example with w = 1.2: if b[i] = 2, A[i,i−1] = 0.5, v[i−1] = 1 and v[i] = 1,
                    // then δ = 2 − 0.5 − 1 = 0.5 and v[i] becomes 1.6.
                    v[i] += new Complex(w, 0) * δ;
                    ερ += δ.Magnitude;
                }
            } while (ερ > err0);
            return v;
        }
        #endregion
    }
}
