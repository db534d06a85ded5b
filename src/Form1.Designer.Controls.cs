using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

using System.Numerics;

namespace Field_Analysis
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates every control up front; setup then continues in InitializeLevitationWaveTheoryPages,
        /// InitializeFdmFemBemPages and InitializeBemPresetsAndButtons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.DGV1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.gBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.EM_levitation = new System.Windows.Forms.TabPage();
            this.cB_eRA = new System.Windows.Forms.CheckBox();
            this.cB_cM = new System.Windows.Forms.CheckBox();
            this.cB_error = new System.Windows.Forms.CheckBox();
            this.cB_rel = new System.Windows.Forms.CheckBox();
            this.tBδ = new System.Windows.Forms.TrackBar();
            this.dGV2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cB_fmin_for_FL_inf = new System.Windows.Forms.CheckBox();
            this.tB_Control = new System.Windows.Forms.TextBox();
            this.tB_Ctrl = new System.Windows.Forms.TextBox();
            this.cB_Chart_Size = new System.Windows.Forms.CheckBox();
            this.label_Plik = new System.Windows.Forms.Label();
            this.cB_NOorder = new System.Windows.Forms.CheckBox();
            this.label_cΔ = new System.Windows.Forms.Label();
            this.pN_nUD = new System.Windows.Forms.NumericUpDown();
            this.label_ΔN = new System.Windows.Forms.Label();
            this.No_nUD = new System.Windows.Forms.NumericUpDown();
            this.cB_exp = new System.Windows.Forms.ComboBox();
            this.cB_lim = new System.Windows.Forms.CheckBox();
            this.cB_aux2 = new System.Windows.Forms.CheckBox();
            this.cB_half = new System.Windows.Forms.CheckBox();
            this.cB_aux = new System.Windows.Forms.CheckBox();
            this.dGV_hidden = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cB_Lorentz = new System.Windows.Forms.CheckBox();
            this.cB_Maxwell = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.nUD_iN = new System.Windows.Forms.NumericUpDown();
            this.cB_Polish = new System.Windows.Forms.CheckBox();
            this.cB_0axis = new System.Windows.Forms.CheckBox();
            this.cB_ΔF = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cB_mat = new System.Windows.Forms.CheckBox();
            this.gB_FP = new System.Windows.Forms.GroupBox();
            this.rB_ratio2 = new System.Windows.Forms.RadioButton();
            this.rB_ratioF = new System.Windows.Forms.RadioButton();
            this.rB_unitSI = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.N_nUD = new System.Windows.Forms.NumericUpDown();
            this.legend = new System.Windows.Forms.Button();
            this.gB_14 = new System.Windows.Forms.GroupBox();
            this.rB_hight = new System.Windows.Forms.RadioButton();
            this.rB_harm = new System.Windows.Forms.RadioButton();
            this.rB_T_1 = new System.Windows.Forms.RadioButton();
            this.rB_gamma = new System.Windows.Forms.RadioButton();
            this.rB_εµθθ = new System.Windows.Forms.RadioButton();
            this.rB_εµrr = new System.Windows.Forms.RadioButton();
            this.rB_stab = new System.Windows.Forms.RadioButton();
            this.rB_2D = new System.Windows.Forms.RadioButton();
            this.rB_Q = new System.Windows.Forms.RadioButton();
            this.rB_P = new System.Windows.Forms.RadioButton();
            this.rB_F = new System.Windows.Forms.RadioButton();
            this.tB_error = new System.Windows.Forms.TextBox();
            this.chartLev = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.Wave_Diffusion_Eqn = new System.Windows.Forms.TabPage();
            this.chB_clear = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rB_x = new System.Windows.Forms.RadioButton();
            this.rB_t = new System.Windows.Forms.RadioButton();
            this.cB_4 = new System.Windows.Forms.CheckBox();
            this.cB_3 = new System.Windows.Forms.CheckBox();
            this.cB_2 = new System.Windows.Forms.CheckBox();
            this.cB_1 = new System.Windows.Forms.CheckBox();
            this.cB_0 = new System.Windows.Forms.CheckBox();
            this.gB_derivative = new System.Windows.Forms.GroupBox();
            this.rB_D3 = new System.Windows.Forms.RadioButton();
            this.rB_D2 = new System.Windows.Forms.RadioButton();
            this.rB_D1 = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.roots = new System.Windows.Forms.TextBox();
            this.tB_a = new System.Windows.Forms.TrackBar();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.converg = new System.Windows.Forms.TextBox();
            this.nUD_Nx2 = new System.Windows.Forms.NumericUpDown();
            this.nUD_Nt = new System.Windows.Forms.NumericUpDown();
            this.EM_Numerical_Solution = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.nUDN = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.tB_1 = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.DE_wave = new System.Windows.Forms.RadioButton();
            this.DE_diff = new System.Windows.Forms.RadioButton();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.tB_derivative = new System.Windows.Forms.TrackBar();
            this.tB_function = new System.Windows.Forms.TrackBar();
            this.gB_function = new System.Windows.Forms.GroupBox();
            this.rB_IC3 = new System.Windows.Forms.RadioButton();
            this.rB_IC2 = new System.Windows.Forms.RadioButton();
            this.rB_IC1 = new System.Windows.Forms.RadioButton();
            this.chartDW = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Theory_plots = new System.Windows.Forms.TabPage();
            this.check_the_integrals = new System.Windows.Forms.CheckBox();
            this.chBox10 = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rB_circ = new System.Windows.Forms.RadioButton();
            this.rB_rect = new System.Windows.Forms.RadioButton();
            this.tB_jdS = new System.Windows.Forms.TextBox();
            this.tB_Hdl = new System.Windows.Forms.TextBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.chBox2 = new System.Windows.Forms.CheckBox();
            this.chBox3 = new System.Windows.Forms.CheckBox();
            this.chBox1 = new System.Windows.Forms.CheckBox();
            this.grBox_Rect = new System.Windows.Forms.GroupBox();
            this.chBox6a = new System.Windows.Forms.CheckBox();
            this.chBox9 = new System.Windows.Forms.CheckBox();
            this.chBox5 = new System.Windows.Forms.CheckBox();
            this.chBox8 = new System.Windows.Forms.CheckBox();
            this.chBox6 = new System.Windows.Forms.CheckBox();
            this.chBox7 = new System.Windows.Forms.CheckBox();
            this.chBox4 = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rB_inverse_T = new System.Windows.Forms.RadioButton();
            this.rB_frequency = new System.Windows.Forms.RadioButton();
            this.chartSolution = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Image2D = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.tB_plot_2D = new System.Windows.Forms.TrackBar();
            this.gB_transformation = new System.Windows.Forms.GroupBox();
            this.rB_T3 = new System.Windows.Forms.RadioButton();
            this.rB_T2 = new System.Windows.Forms.RadioButton();
            this.rB_T1 = new System.Windows.Forms.RadioButton();
            this.rB_T0 = new System.Windows.Forms.RadioButton();
            this.tB_coeff_2D = new System.Windows.Forms.TrackBar();
            this.cB_halfY = new System.Windows.Forms.CheckBox();
            this.cB_halfX = new System.Windows.Forms.CheckBox();
            this.tB_blue = new System.Windows.Forms.TrackBar();
            this.tB_green = new System.Windows.Forms.TrackBar();
            this.tB_red = new System.Windows.Forms.TrackBar();
            this.tB_20 = new System.Windows.Forms.TextBox();
            this.cB_Image_2D = new System.Windows.Forms.ComboBox();
            this.cB1_Image2D = new System.Windows.Forms.CheckBox();
            this.pB_Image_2D = new System.Windows.Forms.PictureBox();
            this.MRS_wykresy = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.cB_L = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.nUD_MarkerSize = new System.Windows.Forms.NumericUpDown();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.cB_MRSav = new System.Windows.Forms.CheckBox();
            this.cB_MRSo = new System.Windows.Forms.CheckBox();
            this.cB_MRSi = new System.Windows.Forms.CheckBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.cB_MRS2 = new System.Windows.Forms.CheckBox();
            this.cB_MRS = new System.Windows.Forms.ComboBox();
            this.chartFDM = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.MRS_solution = new System.Windows.Forms.TabPage();
            this.tB2b = new System.Windows.Forms.TextBox();
            this.tB1b = new System.Windows.Forms.TextBox();
            this.tB2 = new System.Windows.Forms.TextBox();
            this.tB1 = new System.Windows.Forms.TextBox();
            this.dataGridView13 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView12 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView11 = new System.Windows.Forms.DataGridView();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HELMHOLTZ = new System.Windows.Forms.TabPage();
            this.checkB2 = new System.Windows.Forms.CheckBox();
            this.data_Forced = new System.Windows.Forms.DataGridView();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.dataGridViewHelmholtz = new System.Windows.Forms.DataGridView();
            this.MES_wykresy = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tB_ERROR_NH = new System.Windows.Forms.TextBox();
            this.cB_ERR = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tB_ERROR_H = new System.Windows.Forms.TextBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.chB8 = new System.Windows.Forms.CheckBox();
            this.cB_mes2 = new System.Windows.Forms.CheckBox();
            this.cB_MES = new System.Windows.Forms.ComboBox();
            this.chartFEM = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tB10b = new System.Windows.Forms.TextBox();
            this.tB9b = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cB_y = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.cB_x = new System.Windows.Forms.ComboBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.dataGridView10 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tB9 = new System.Windows.Forms.TextBox();
            this.tB10 = new System.Windows.Forms.TextBox();
            this.dataGridView9 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView8 = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.checkB1 = new System.Windows.Forms.CheckBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.dataGridView7 = new System.Windows.Forms.DataGridView();
            this.dataGridView6 = new System.Windows.Forms.DataGridView();
            this.MEB_wykresy = new System.Windows.Forms.TabPage();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cB_meb = new System.Windows.Forms.ComboBox();
            this.chartBEM = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pictureBoxBEM = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBox2b = new System.Windows.Forms.TextBox();
            this.textBox1b = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cBy = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.cBx = new System.Windows.Forms.ComboBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.dGV_BC = new System.Windows.Forms.DataGridView();
            this.rB_LsE = new System.Windows.Forms.RadioButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bREAD = new System.Windows.Forms.Button();
            this.bWRITE = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.rB_NH = new System.Windows.Forms.RadioButton();
            this.rB_NHg = new System.Windows.Forms.RadioButton();
            this.rB_H = new System.Windows.Forms.RadioButton();
            this.rB_LbE = new System.Windows.Forms.RadioButton();
            this.rB_Lb2 = new System.Windows.Forms.RadioButton();
            this.rB_Lb1 = new System.Windows.Forms.RadioButton();
            this.rB_LcH1 = new System.Windows.Forms.RadioButton();
            this.rB_Lb3 = new System.Windows.Forms.RadioButton();
            this.rB_LbM = new System.Windows.Forms.RadioButton();
            this.cB_C1 = new System.Windows.Forms.CheckBox();
            this.cB_C2 = new System.Windows.Forms.CheckBox();
            this.cB_C3 = new System.Windows.Forms.CheckBox();
            this.cB_C0 = new System.Windows.Forms.CheckBox();
            this.cB_1_T = new System.Windows.Forms.CheckBox();
            this.rB_LcH2 = new System.Windows.Forms.RadioButton();
            this.Helmholtz_Solution = new System.Windows.Forms.Button();
            this.rB_LsM = new System.Windows.Forms.RadioButton();
            this.gB_refMES = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.rB_Wyklad1 = new System.Windows.Forms.RadioButton();
            this.Book1 = new System.Windows.Forms.RadioButton();
            this.Book2 = new System.Windows.Forms.RadioButton();
            this.rB_dane3 = new System.Windows.Forms.RadioButton();
            this.rB_dane2 = new System.Windows.Forms.RadioButton();
            this.rB_dane1 = new System.Windows.Forms.RadioButton();
            this.Levitation = new System.Windows.Forms.Button();
            this.Helmholtz_MRS = new System.Windows.Forms.Button();
            this.Helmholtz_MES = new System.Windows.Forms.Button();
            this.Helmholtz_MEB = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.cB_no_ΔF = new System.Windows.Forms.CheckBox();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV1)).BeginInit();
            this.gBox1.SuspendLayout();
            this.gBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.EM_levitation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBδ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGV2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pN_nUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.No_nUD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_hidden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_iN)).BeginInit();
            this.gB_FP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.N_nUD)).BeginInit();
            this.gB_14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartLev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.Wave_Diffusion_Eqn.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gB_derivative.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tB_a)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Nx2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Nt)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDN)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tB_derivative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tB_function)).BeginInit();
            this.gB_function.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartDW)).BeginInit();
            this.Theory_plots.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.grBox_Rect.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSolution)).BeginInit();
            this.Image2D.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tB_plot_2D)).BeginInit();
            this.gB_transformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tB_coeff_2D)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tB_blue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tB_green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tB_red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Image_2D)).BeginInit();
            this.MRS_wykresy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_MarkerSize)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartFDM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.MRS_solution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).BeginInit();
            this.HELMHOLTZ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data_Forced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHelmholtz)).BeginInit();
            this.MES_wykresy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartFEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).BeginInit();
            this.MEB_wykresy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartBEM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBEM)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_BC)).BeginInit();
            this.gB_refMES.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.SuspendLayout();

            this.richTextBox1.Location = new System.Drawing.Point(26, 10);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(204, 649);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.Text = "";

            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4});
            this.statusStrip1.Location = new System.Drawing.Point(0, 792);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1370, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";

            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel1.Text = "..................................";

            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(126, 17);
            this.toolStripStatusLabel2.Text = "czas obliczeń = ............";

            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(150, 17);
            this.toolStripStatusLabel3.Text = "         Number of equations ";

            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(0, 17);

            this.DGV1.AllowUserToAddRows = false;
            this.DGV1.AllowUserToDeleteRows = false;
            this.DGV1.AllowUserToResizeColumns = false;
            this.DGV1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV1.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV1.GridColor = System.Drawing.SystemColors.MenuHighlight;
            this.DGV1.Location = new System.Drawing.Point(1083, 4);
            this.DGV1.Name = "DGV1";
            this.DGV1.RowHeadersVisible = false;
            this.DGV1.RowHeadersWidth = 99;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGV1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.DGV1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGV1.Size = new System.Drawing.Size(203, 427);
            this.DGV1.TabIndex = 3;

            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.NullValue = null;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.DividerWidth = 1;
            this.Column1.HeaderText = "value";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;

            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";

            this.gBox1.Controls.Add(this.radioButton3);
            this.gBox1.Controls.Add(this.radioButton2);
            this.gBox1.Controls.Add(this.radioButton1);
            this.gBox1.Location = new System.Drawing.Point(1074, 694);
            this.gBox1.Margin = new System.Windows.Forms.Padding(0);
            this.gBox1.Name = "gBox1";
            this.gBox1.Padding = new System.Windows.Forms.Padding(0);
            this.gBox1.Size = new System.Drawing.Size(110, 108);
            this.gBox1.TabIndex = 6;
            this.gBox1.TabStop = false;
            this.gBox1.Text = "fundamental solution";
            this.gBox1.Visible = false;

            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(12, 78);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(80, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "Helmholtz 2";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            this.radioButton3.Click += new System.EventHandler(this.Helmholtz_MEB_Click);

            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(12, 56);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(80, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Helmholtz 1";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton2.Click += new System.EventHandler(this.Helmholtz_MEB_Click);

            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 34);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(63, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = "Laplace";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton1.Click += new System.EventHandler(this.Helmholtz_MEB_Click);

            this.gBox2.Controls.Add(this.radioButton8);
            this.gBox2.Controls.Add(this.radioButton7);
            this.gBox2.Controls.Add(this.radioButton6);
            this.gBox2.Controls.Add(this.radioButton5);
            this.gBox2.Controls.Add(this.radioButton4);
            this.gBox2.Location = new System.Drawing.Point(1202, 650);
            this.gBox2.Margin = new System.Windows.Forms.Padding(1);
            this.gBox2.Name = "gBox2";
            this.gBox2.Padding = new System.Windows.Forms.Padding(1);
            this.gBox2.Size = new System.Drawing.Size(158, 157);
            this.gBox2.TabIndex = 7;
            this.gBox2.TabStop = false;
            this.gBox2.Text = "integration method ( for MEB and Analytical Solotions of diffusion - wave equation";
            this.gBox2.Visible = false;

            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(12, 134);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(131, 17);
            this.radioButton8.TabIndex = 4;
            this.radioButton8.Text = "m. Czebyszew -  7 pkt.";
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);

            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(12, 112);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(131, 17);
            this.radioButton7.TabIndex = 3;
            this.radioButton7.Text = "m. Czebyszew -  6 pkt.";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);

            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(12, 90);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(111, 17);
            this.radioButton6.TabIndex = 2;
            this.radioButton6.Text = "m. Gauss - 15 pkt.";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            this.radioButton6.Click += new System.EventHandler(this.Helmholtz_MEB_Click);

            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(12, 68);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(111, 17);
            this.radioButton5.TabIndex = 1;
            this.radioButton5.Text = "m. Gauss - 10 pkt.";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);

            this.radioButton4.AutoSize = true;
            this.radioButton4.Checked = true;
            this.radioButton4.Location = new System.Drawing.Point(12, 46);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(108, 17);
            this.radioButton4.TabIndex = 0;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "m. Gauss -  8 pkt.";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);

            this.tabControl1.Controls.Add(this.EM_levitation);
            this.tabControl1.Controls.Add(this.Wave_Diffusion_Eqn);
            this.tabControl1.Controls.Add(this.Theory_plots);
            this.tabControl1.Controls.Add(this.Image2D);
            this.tabControl1.Controls.Add(this.MRS_wykresy);
            this.tabControl1.Controls.Add(this.MRS_solution);
            this.tabControl1.Controls.Add(this.HELMHOLTZ);
            this.tabControl1.Controls.Add(this.MES_wykresy);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.MEB_wykresy);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl1.Location = new System.Drawing.Point(0, -1);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1055, 790);
            this.tabControl1.TabIndex = 8;

            this.EM_levitation.BackColor = System.Drawing.Color.AliceBlue;
            this.EM_levitation.Controls.Add(this.cB_no_ΔF);
            this.EM_levitation.Controls.Add(this.cB_eRA);
            this.EM_levitation.Controls.Add(this.cB_cM);
            this.EM_levitation.Controls.Add(this.cB_error);
            this.EM_levitation.Controls.Add(this.cB_rel);
            this.EM_levitation.Controls.Add(this.tBδ);
            this.EM_levitation.Controls.Add(this.dGV2);
            this.EM_levitation.Controls.Add(this.cB_fmin_for_FL_inf);
            this.EM_levitation.Controls.Add(this.tB_Control);
            this.EM_levitation.Controls.Add(this.tB_Ctrl);
            this.EM_levitation.Controls.Add(this.cB_Chart_Size);
            this.EM_levitation.Controls.Add(this.label_Plik);
            this.EM_levitation.Controls.Add(this.cB_NOorder);
            this.EM_levitation.Controls.Add(this.label_cΔ);
            this.EM_levitation.Controls.Add(this.pN_nUD);
            this.EM_levitation.Controls.Add(this.label_ΔN);
            this.EM_levitation.Controls.Add(this.No_nUD);
            this.EM_levitation.Controls.Add(this.cB_exp);
            this.EM_levitation.Controls.Add(this.cB_lim);
            this.EM_levitation.Controls.Add(this.cB_aux2);
            this.EM_levitation.Controls.Add(this.cB_half);
            this.EM_levitation.Controls.Add(this.cB_aux);
            this.EM_levitation.Controls.Add(this.dGV_hidden);
            this.EM_levitation.Controls.Add(this.cB_Lorentz);
            this.EM_levitation.Controls.Add(this.cB_Maxwell);
            this.EM_levitation.Controls.Add(this.label22);
            this.EM_levitation.Controls.Add(this.nUD_iN);
            this.EM_levitation.Controls.Add(this.cB_Polish);
            this.EM_levitation.Controls.Add(this.cB_0axis);
            this.EM_levitation.Controls.Add(this.cB_ΔF);
            this.EM_levitation.Controls.Add(this.label21);
            this.EM_levitation.Controls.Add(this.cB_mat);
            this.EM_levitation.Controls.Add(this.gB_FP);
            this.EM_levitation.Controls.Add(this.label20);
            this.EM_levitation.Controls.Add(this.N_nUD);
            this.EM_levitation.Controls.Add(this.legend);
            this.EM_levitation.Controls.Add(this.gB_14);
            this.EM_levitation.Controls.Add(this.tB_error);
            this.EM_levitation.Controls.Add(this.chartLev);
            this.EM_levitation.Controls.Add(this.pictureBox5);
            this.EM_levitation.Location = new System.Drawing.Point(4, 22);
            this.EM_levitation.Name = "EM_levitation";
            this.EM_levitation.Size = new System.Drawing.Size(1047, 764);
            this.EM_levitation.TabIndex = 12;
            this.EM_levitation.Text = "EM levitation";

            this.cB_eRA.AutoSize = true;
            this.cB_eRA.Checked = true;
            this.cB_eRA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cB_eRA.Location = new System.Drawing.Point(573, 27);
            this.cB_eRA.Name = "cB_eRA";
            this.cB_eRA.Size = new System.Drawing.Size(118, 17);
            this.cB_eRA.TabIndex = 56;
            this.cB_eRA.Text = "relative F/P/Q error";
            this.cB_eRA.UseVisualStyleBackColor = true;

            this.cB_cM.AutoSize = true;
            this.cB_cM.Location = new System.Drawing.Point(968, 700);
            this.cB_cM.Name = "cB_cM";
            this.cB_cM.Size = new System.Drawing.Size(78, 17);
            this.cB_cM.TabIndex = 55;
            this.cB_cM.Text = "prop/equal";
            this.cB_cM.UseVisualStyleBackColor = true;

            this.cB_error.AutoSize = true;
            this.cB_error.Location = new System.Drawing.Point(854, 100);
            this.cB_error.Name = "cB_error";
            this.cB_error.Size = new System.Drawing.Size(103, 17);
            this.cB_error.TabIndex = 54;
            this.cB_error.Text = "show force Error";
            this.cB_error.UseVisualStyleBackColor = true;

            this.cB_rel.AutoSize = true;
            this.cB_rel.BackColor = System.Drawing.Color.PaleGreen;
            this.cB_rel.Checked = true;
            this.cB_rel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cB_rel.Location = new System.Drawing.Point(814, 418);
            this.cB_rel.Name = "cB_rel";
            this.cB_rel.Size = new System.Drawing.Size(37, 17);
            this.cB_rel.TabIndex = 53;
            this.cB_rel.Text = "rel";
            this.toolTip1.SetToolTip(this.cB_rel, "względna różnica wymiarów sferoidy");
            this.cB_rel.UseVisualStyleBackColor = false;
            this.cB_rel.Visible = false;

            this.tBδ.AutoSize = false;
            this.tBδ.BackColor = System.Drawing.Color.PaleTurquoise;
            this.tBδ.Location = new System.Drawing.Point(760, 353);
            this.tBδ.Minimum = 1;
            this.tBδ.Name = "tBδ";
            this.tBδ.Size = new System.Drawing.Size(100, 37);
            this.tBδ.TabIndex = 52;
            this.tBδ.Value = 5;
            this.tBδ.Visible = false;
            this.tBδ.Scroll += new System.EventHandler(this.tBδ_Scroll);

            this.dGV2.AllowUserToAddRows = false;
            this.dGV2.AllowUserToDeleteRows = false;
            this.dGV2.AllowUserToResizeColumns = false;
            this.dGV2.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.NullValue = null;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dGV2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGV2.DefaultCellStyle = dataGridViewCellStyle6;
            this.dGV2.GridColor = System.Drawing.SystemColors.MenuHighlight;
            this.dGV2.Location = new System.Drawing.Point(410, 540);
            this.dGV2.Name = "dGV2";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV2.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dGV2.RowHeadersVisible = false;
            this.dGV2.RowHeadersWidth = 99;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dGV2.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dGV2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dGV2.Size = new System.Drawing.Size(210, 181);
            this.dGV2.TabIndex = 51;

            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.NullValue = null;
            this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn8.DividerWidth = 1;
            this.dataGridViewTextBoxColumn8.HeaderText = "variable";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn8.Width = 110;

            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn11.HeaderText = "  result";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";

            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn12.HeaderText = "harmonics";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";

            this.cB_fmin_for_FL_inf.AutoSize = true;
            this.cB_fmin_for_FL_inf.Location = new System.Drawing.Point(807, 214);
            this.cB_fmin_for_FL_inf.Name = "cB_fmin_for_FL_inf";
            this.cB_fmin_for_FL_inf.Size = new System.Drawing.Size(57, 17);
            this.cB_fmin_for_FL_inf.TabIndex = 50;
            this.cB_fmin_for_FL_inf.Text = "fmin≠0";
            this.cB_fmin_for_FL_inf.UseVisualStyleBackColor = true;
            this.cB_fmin_for_FL_inf.CheckedChanged += new System.EventHandler(this.cB_fmin_for_FL_inf_CheckedChanged);

            this.tB_Control.Location = new System.Drawing.Point(443, 735);
            this.tB_Control.Name = "tB_Control";
            this.tB_Control.Size = new System.Drawing.Size(364, 20);
            this.tB_Control.TabIndex = 49;
            this.tB_Control.Text = "?";

            this.tB_Ctrl.Location = new System.Drawing.Point(212, 30);
            this.tB_Ctrl.Name = "tB_Ctrl";
            this.tB_Ctrl.Size = new System.Drawing.Size(348, 20);
            this.tB_Ctrl.TabIndex = 48;
            this.tB_Ctrl.Text = "?";

            this.cB_Chart_Size.AutoSize = true;
            this.cB_Chart_Size.Location = new System.Drawing.Point(33, 29);
            this.cB_Chart_Size.Name = "cB_Chart_Size";
            this.cB_Chart_Size.Size = new System.Drawing.Size(173, 17);
            this.cB_Chart_Size.TabIndex = 47;
            this.cB_Chart_Size.Text = "chart size 1000x600 / 750x450";
            this.cB_Chart_Size.UseVisualStyleBackColor = true;
            this.cB_Chart_Size.CheckedChanged += new System.EventHandler(this.cB_Chart_Size_CheckedChanged);

            this.label_Plik.AutoSize = true;
            this.label_Plik.Location = new System.Drawing.Point(30, 524);
            this.label_Plik.Name = "label_Plik";
            this.label_Plik.Size = new System.Drawing.Size(99, 13);
            this.label_Plik.TabIndex = 45;
            this.label_Plik.Text = "Data: dataGridView";

            this.cB_NOorder.AutoSize = true;
            this.cB_NOorder.Location = new System.Drawing.Point(248, 540);
            this.cB_NOorder.Name = "cB_NOorder";
            this.cB_NOorder.Size = new System.Drawing.Size(128, 17);
            this.cB_NOorder.TabIndex = 44;
            this.cB_NOorder.Text = "x[ ] not ordered - tests";
            this.cB_NOorder.UseVisualStyleBackColor = true;

            this.label_cΔ.AutoSize = true;
            this.label_cΔ.Location = new System.Drawing.Point(696, 680);
            this.label_cΔ.Name = "label_cΔ";
            this.label_cΔ.Size = new System.Drawing.Size(193, 13);
            this.label_cΔ.TabIndex = 43;
            this.label_cΔ.Text = "Additional points for initial intervals pN =";

            this.pN_nUD.Location = new System.Drawing.Point(750, 698);
            this.pN_nUD.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.pN_nUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.pN_nUD.Name = "pN_nUD";
            this.pN_nUD.Size = new System.Drawing.Size(57, 20);
            this.pN_nUD.TabIndex = 42;
            this.pN_nUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.pN_nUD.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});

            this.label_ΔN.AutoSize = true;
            this.label_ΔN.Location = new System.Drawing.Point(696, 635);
            this.label_ΔN.Name = "label_ΔN";
            this.label_ΔN.Size = new System.Drawing.Size(204, 13);
            this.label_ΔN.TabIndex = 41;
            this.label_ΔN.Text = "Number of subdivided initial intervals No =";

            this.No_nUD.Location = new System.Drawing.Point(750, 651);
            this.No_nUD.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.No_nUD.Name = "No_nUD";
            this.No_nUD.Size = new System.Drawing.Size(57, 20);
            this.No_nUD.TabIndex = 40;
            this.No_nUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.cB_exp.BackColor = System.Drawing.Color.GreenYellow;
            this.cB_exp.FormattingEnabled = true;
            this.cB_exp.Items.AddRange(new object[] {
            "1,900",
            "2",
            "2,100",
            "2,250",
            "2,500",
            "3",
            "4"});
            this.cB_exp.Location = new System.Drawing.Point(805, 235);
            this.cB_exp.Name = "cB_exp";
            this.cB_exp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cB_exp.Size = new System.Drawing.Size(58, 21);
            this.cB_exp.TabIndex = 38;
            this.cB_exp.Text = "2,100";
            this.toolTip1.SetToolTip(this.cB_exp, "expF / expP =");

            this.cB_lim.AutoSize = true;
            this.cB_lim.BackColor = System.Drawing.Color.Yellow;
            this.cB_lim.Location = new System.Drawing.Point(854, 120);
            this.cB_lim.Name = "cB_lim";
            this.cB_lim.Size = new System.Drawing.Size(181, 17);
            this.cB_lim.TabIndex = 36;
            this.cB_lim.Text = "show limit asymptote for FL or PS";
            this.cB_lim.UseVisualStyleBackColor = false;

            this.cB_aux2.AutoSize = true;
            this.cB_aux2.Location = new System.Drawing.Point(248, 738);
            this.cB_aux2.Name = "cB_aux2";
            this.cB_aux2.Size = new System.Drawing.Size(144, 17);
            this.cB_aux2.TabIndex = 35;
            this.cB_aux2.Text = "dGV2_hidden show/hide";
            this.cB_aux2.UseVisualStyleBackColor = true;
            this.cB_aux2.CheckedChanged += new System.EventHandler(this.cB_aux2_CheckedChanged);

            this.cB_half.AutoSize = true;
            this.cB_half.BackColor = System.Drawing.Color.LightGray;
            this.cB_half.Location = new System.Drawing.Point(814, 320);
            this.cB_half.Name = "cB_half";
            this.cB_half.Size = new System.Drawing.Size(43, 17);
            this.cB_half.TabIndex = 32;
            this.cB_half.Text = "half";
            this.toolTip1.SetToolTip(this.cB_half, "half -> wyniki dla T_1max");
            this.cB_half.UseVisualStyleBackColor = false;
            this.cB_half.Visible = false;

            this.cB_aux.AutoSize = true;
            this.cB_aux.Location = new System.Drawing.Point(33, 738);
            this.cB_aux.Name = "cB_aux";
            this.cB_aux.Size = new System.Drawing.Size(138, 17);
            this.cB_aux.TabIndex = 31;
            this.cB_aux.Text = "dGV_hidden show/hide";
            this.cB_aux.UseVisualStyleBackColor = true;
            this.cB_aux.CheckedChanged += new System.EventHandler(this.cB_aux_CheckedChanged);

            this.dGV_hidden.AllowUserToAddRows = false;
            this.dGV_hidden.AllowUserToDeleteRows = false;
            this.dGV_hidden.AllowUserToResizeColumns = false;
            this.dGV_hidden.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.NullValue = null;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_hidden.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dGV_hidden.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV_hidden.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGV_hidden.DefaultCellStyle = dataGridViewCellStyle13;
            this.dGV_hidden.GridColor = System.Drawing.SystemColors.MenuHighlight;
            this.dGV_hidden.Location = new System.Drawing.Point(33, 540);
            this.dGV_hidden.Name = "dGV_hidden";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_hidden.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dGV_hidden.RowHeadersVisible = false;
            this.dGV_hidden.RowHeadersWidth = 99;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dGV_hidden.RowsDefaultCellStyle = dataGridViewCellStyle15;
            this.dGV_hidden.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dGV_hidden.Size = new System.Drawing.Size(203, 181);
            this.dGV_hidden.TabIndex = 30;

            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle16.NullValue = null;
            this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTextBoxColumn9.DividerWidth = 1;
            this.dataGridViewTextBoxColumn9.HeaderText = "variable";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Resizable = System.Windows.Forms.DataGridViewTriState.True;

            this.dataGridViewTextBoxColumn10.HeaderText = "result";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";

            this.cB_Lorentz.AutoSize = true;
            this.cB_Lorentz.Checked = true;
            this.cB_Lorentz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cB_Lorentz.Location = new System.Drawing.Point(854, 40);
            this.cB_Lorentz.Name = "cB_Lorentz";
            this.cB_Lorentz.Size = new System.Drawing.Size(169, 17);
            this.cB_Lorentz.TabIndex = 29;
            this.cB_Lorentz.Text = "show Lorentz + Poynting force";
            this.cB_Lorentz.UseVisualStyleBackColor = true;

            this.cB_Maxwell.AutoSize = true;
            this.cB_Maxwell.Location = new System.Drawing.Point(854, 20);
            this.cB_Maxwell.Name = "cB_Maxwell";
            this.cB_Maxwell.Size = new System.Drawing.Size(189, 17);
            this.cB_Maxwell.TabIndex = 28;
            this.cB_Maxwell.Text = "show only Maxwell surface integral";
            this.cB_Maxwell.UseVisualStyleBackColor = true;

            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(900, 680);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(103, 13);
            this.label22.TabIndex = 27;
            this.label22.Text = "2D intregral intervals";

            this.nUD_iN.BackColor = System.Drawing.Color.Red;
            this.nUD_iN.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nUD_iN.Location = new System.Drawing.Point(903, 698);
            this.nUD_iN.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nUD_iN.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nUD_iN.Name = "nUD_iN";
            this.nUD_iN.Size = new System.Drawing.Size(57, 20);
            this.nUD_iN.TabIndex = 26;
            this.nUD_iN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nUD_iN.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});

            this.cB_Polish.AutoSize = true;
            this.cB_Polish.Location = new System.Drawing.Point(894, 584);
            this.cB_Polish.Name = "cB_Polish";
            this.cB_Polish.Size = new System.Drawing.Size(99, 17);
            this.cB_Polish.TabIndex = 14;
            this.cB_Polish.Text = "Polish / English";
            this.cB_Polish.UseVisualStyleBackColor = true;

            this.cB_0axis.AutoSize = true;
            this.cB_0axis.Location = new System.Drawing.Point(894, 561);
            this.cB_0axis.Name = "cB_0axis";
            this.cB_0axis.Size = new System.Drawing.Size(84, 17);
            this.cB_0axis.TabIndex = 13;
            this.cB_0axis.Text = "set Ymin = 0";
            this.cB_0axis.UseVisualStyleBackColor = true;
            this.cB_0axis.CheckedChanged += new System.EventHandler(this.cB_0axis_CheckedChanged);

            this.cB_ΔF.AutoSize = true;
            this.cB_ΔF.Checked = true;
            this.cB_ΔF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cB_ΔF.Location = new System.Drawing.Point(854, 80);
            this.cB_ΔF.Name = "cB_ΔF";
            this.cB_ΔF.Size = new System.Drawing.Size(161, 17);
            this.cB_ΔF.TabIndex = 12;
            this.cB_ΔF.Text = "show Residual force term ΔF";
            this.cB_ΔF.UseVisualStyleBackColor = true;

            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Yellow;
            this.label21.Location = new System.Drawing.Point(851, 137);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(190, 13);
            this.label21.TabIndex = 11;
            this.label21.Text = "FL_inf and Pγ_inf are for Re{Г*R} > 20";

            this.cB_mat.AutoSize = true;
            this.cB_mat.Checked = true;
            this.cB_mat.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cB_mat.Location = new System.Drawing.Point(854, 60);
            this.cB_mat.Name = "cB_mat";
            this.cB_mat.Size = new System.Drawing.Size(118, 17);
            this.cB_mat.TabIndex = 9;
            this.cB_mat.Text = "show Material force";
            this.cB_mat.UseVisualStyleBackColor = true;

            this.gB_FP.Controls.Add(this.rB_ratio2);
            this.gB_FP.Controls.Add(this.rB_ratioF);
            this.gB_FP.Controls.Add(this.rB_unitSI);
            this.gB_FP.Location = new System.Drawing.Point(854, 172);
            this.gB_FP.Name = "gB_FP";
            this.gB_FP.Size = new System.Drawing.Size(187, 87);
            this.gB_FP.TabIndex = 8;
            this.gB_FP.TabStop = false;
            this.gB_FP.Text = "SI units / relative";

            this.rB_ratio2.AutoSize = true;
            this.rB_ratio2.BackColor = System.Drawing.Color.GreenYellow;
            this.rB_ratio2.Location = new System.Drawing.Point(12, 63);
            this.rB_ratio2.Name = "rB_ratio2";
            this.rB_ratio2.Size = new System.Drawing.Size(167, 17);
            this.rB_ratio2.TabIndex = 2;
            this.rB_ratio2.Text = "Forces [mN] / ( f/ fmax )^expF";
            this.rB_ratio2.UseVisualStyleBackColor = false;
            this.rB_ratio2.Click += new System.EventHandler(this.rB_unitSI_Click);

            this.rB_ratioF.AutoSize = true;
            this.rB_ratioF.Location = new System.Drawing.Point(12, 40);
            this.rB_ratioF.Name = "rB_ratioF";
            this.rB_ratioF.Size = new System.Drawing.Size(159, 17);
            this.rB_ratioF.TabIndex = 1;
            this.rB_ratioF.Text = "to FL_lim / FN_iso / FLP_γ0";
            this.rB_ratioF.UseVisualStyleBackColor = true;
            this.rB_ratioF.Click += new System.EventHandler(this.rB_unitSI_Click);

            this.rB_unitSI.AutoSize = true;
            this.rB_unitSI.Checked = true;
            this.rB_unitSI.Location = new System.Drawing.Point(12, 17);
            this.rB_unitSI.Name = "rB_unitSI";
            this.rB_unitSI.Size = new System.Drawing.Size(82, 17);
            this.rB_unitSI.TabIndex = 0;
            this.rB_unitSI.TabStop = true;
            this.rB_unitSI.Text = "Forces [mN]";
            this.rB_unitSI.UseVisualStyleBackColor = true;
            this.rB_unitSI.Click += new System.EventHandler(this.rB_unitSI_Click);

            this.label20.AutoSize = true;
            InitializeLevitationWaveTheoryPages();
            InitializeFdmFemBemPages();
            InitializeBemPresetsAndButtons();
        }
    }
}
