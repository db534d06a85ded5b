namespace Field_Analysis
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView DGV1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartLev;
        private System.Windows.Forms.RadioButton rB_P;
        private System.Windows.Forms.RadioButton rB_F;
        private System.Windows.Forms.RadioButton rB_ratioF;
        private System.Windows.Forms.RadioButton rB_unitSI;
        private System.Windows.Forms.RadioButton rB_Q;
        private System.Windows.Forms.RadioButton rB_stab;
        private System.Windows.Forms.CheckBox cB_0axis;
        private System.Windows.Forms.RadioButton rB_εµrr;
        private System.Windows.Forms.RadioButton rB_εµθθ;
        private System.Windows.Forms.RadioButton rB_gamma;
        private System.Windows.Forms.CheckBox cB_C1;
        private System.Windows.Forms.DataGridView dGV_hidden;
        private System.Windows.Forms.CheckBox cB_C2;
        private System.Windows.Forms.CheckBox cB_C3;
        private System.Windows.Forms.CheckBox cB_C0;
        private System.Windows.Forms.RadioButton rB_T_1;
        private System.Windows.Forms.CheckBox cB_1_T;
        private System.Windows.Forms.RadioButton rB_harm;
        private System.Windows.Forms.CheckBox cB_half;
        private System.Windows.Forms.RadioButton rB_ratio2;
        private System.Windows.Forms.CheckBox cB_Chart_Size;
        private System.Windows.Forms.CheckBox cB_fmin_for_FL_inf;
        private System.Windows.Forms.DataGridView dGV2;
        private System.Windows.Forms.TrackBar tBδ;
        private System.Windows.Forms.TrackBar tB_coeff_2D;
        private System.Windows.Forms.TrackBar tB_plot_2D;
        private System.Windows.Forms.RadioButton rB_hight;
        private System.Windows.Forms.CheckBox cB_rel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
