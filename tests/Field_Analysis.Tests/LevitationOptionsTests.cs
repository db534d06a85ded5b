/*
 * Runs levitation cases through Run, which selects a preset and a sweep mode, sets N_nUD, applies
 * any extra setup and then presses Levitation. It checks chartLev series, dGV2 and the control
 * text boxes. FL, FM, FN and DF index the Lorentz, Maxwell, material and ΔF curves, and several
 * tests check FM = FL + FN. Near compares with an absolute tolerance and reports both values on
 * failure. Some tests call Run more than once on one window, so later runs start from the settings
 * earlier ones left.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Field_Analysis.Tests
{
    /// <summary>EM levitation: anisotropy, conductivity, stability, height, 2-D image and the auxiliary controls.</summary>
    public class LevitationOptionsTests
    {
        // chartLev series: 0 Lorentz_Poynting, 1 Maxwell, 2 Material, 3 ΔF, 7 one_point, 8 tangent
        const int FL = 0, FM = 1, FN = 2, DF = 3;

        /// <summary>
        /// setup runs after the preset and N_nUD are set, so its values override the preset's, and
        /// before Levitation, so the run sees them.
        /// </summary>
        static void Run(Form1 form, string preset, string mode, int n, Action setup = null)
        {
            form.Press(preset); form.Press(mode);
            form.Get<NumericUpDown>("N_nUD").Value = n;
            setup?.Invoke();
            form.Press("Levitation");
        }

        static double[] Y(Form1 form, int series) => form.Y("chartLev", series);
        /// <summary>
        /// Reads column 1 of the given grid as text; an empty cell gives an empty string.
        /// </summary>
        static string Cell(Form1 form, string grid, int row) => "" + form.Get<DataGridView>(grid)[1, row].Value;
        static void Near(double expected, double actual, double tol) => Assert.True(Math.Abs(expected - actual) <= tol, $"expected {expected} ± {tol}, got {actual}");

        /// <summary>
        /// Three sweep points with the middle one isotropic. ΔF must be exactly 0 there and
        /// non-zero at both ends, and FL must be 0 throughout. dGV2 row 0 shows the last sweep
        /// value in G5 form, e.g. 3000 for the first data row.
        /// </summary>
        [Theory]
        [InlineData("rB_LbM", "rB_εµrr", 5, new[] { 1000.0, 2000, 3000 }, 2495.45)]   // µrr swept, µθθ = 2000
        [InlineData("rB_LbM", "rB_εµθθ", 2, new[] { 1200.0, 1500, 1800 }, 2493.94)]   // µθθ swept from µrr = 1500, δ = 20 %
        [InlineData("rB_LbE", "rB_εµrr", 5, new[] { 75.0, 150, 225 }, 19.8107)]       // εrr swept, εθθ = 150
        public void AnisotropySweepPassesThroughIsotropyWhereΔFIsZero(string preset, string mode, int δ, double[] x, double fMiddle)
        {
            using var form = Ui.Open();
            Run(form, preset, mode, 2, () => form.Get<TrackBar>("tBδ").Value = δ);
            Assert.True(form.Get<TrackBar>("tBδ").Visible);
            Assert.Equal(x, form.X("chartLev", FM));
            Near(fMiddle, Y(form, FM)[1], 1e-3 * fMiddle);
            Assert.Equal(0, Y(form, DF)[1]);
            Assert.All(new[] { 0, 2 }, i => Assert.NotEqual(0, Y(form, DF)[i]));
            for (int i = 0; i < 3; i++)   // no Lorentz force without conductivity: FM + ΔF = FN
            { Assert.Equal(0, Y(form, FL)[i]); Near(Y(form, FN)[i], Y(form, FM)[i], 1e-6 * fMiddle); }
            Assert.Equal(x[2].ToString("G5"), Cell(form, "dGV2", 0));
        }

        /// <summary>
        /// N = 4 with these settings gives five points. The force must stay between 0.19 and 0.22
        /// and vary by under 2 % from smallest to largest.
        /// </summary>
        [Fact]
        public void HollowElectricSpheroidForceIsSmoothAcrossAnisotropySweep()
        {
            using var form = Ui.Open();
            Run(form, "rB_LsE", "rB_εµrr", 4, () => { form.Get<NumericUpDown>("No_nUD").Value = 0; form.Get<NumericUpDown>("pN_nUD").Value = 1; });
            var fm = Y(form, FM);
            Assert.Equal(5, fm.Length);
            Assert.All(fm, f => Assert.InRange(f, 0.19, 0.22));
            Assert.True(fm.Max() / fm.Min() < 1.02, string.Join(" / ", fm));
        }

        /// <summary>
        /// With nUD_iN = 1 and N = 1 the sweep has two points, 28 and 84 MS/m, half and one and a
        /// half times 56. FM must equal FL + FN within 1 % at both, and dGV2 shows the last value
        /// with its unit.
        /// </summary>
        [Fact]
        public void ConductivitySweepRunsFromHalfToOneAndHalfGamma()
        {
            using var form = Ui.Open();
            Run(form, "rB_Lb1", "rB_gamma", 1, () => form.Get<NumericUpDown>("nUD_iN").Value = 1);
            Assert.Equal(new[] { 28.0, 84 }, form.X("chartLev", FM));
            Near(1502.68, Y(form, FM)[0], 0.1); Near(1527.96, Y(form, FM)[1], 0.1);
            Near(150.584, Y(form, FN)[0], 0.01); Near(152.903, Y(form, FN)[1], 0.01);
            for (int i = 0; i < 2; i++) Near(Y(form, FM)[i], Y(form, FL)[i] + Y(form, FN)[i], 0.01 * Y(form, FM)[i]);
            Assert.Equal("84 MS/m", Cell(form, "dGV2", 0));
        }

        /// <summary>
        /// The sweep moves by ±r_mm around 0. No series may hold NaN, ΔF at −r must lie within 10 %
        /// of ΔF at 0, and FM = FL + FN must hold within 0.1 %.
        /// </summary>
        [Theory]
        [InlineData("rB_LbM", 10.0)]   // magnetic ball, no conductivity
        [InlineData("rB_Lb3", 5.0)]    // conducting ball: the Lorentz force needs the integration bounds
        public void StabilitySweepGivesFiniteForcesAlongΔz(string preset, double r_mm)
        {
            using var form = Ui.Open();
            Run(form, preset, "rB_stab", 2);
            Assert.Equal(new[] { -r_mm, 0, r_mm }, form.X("chartLev", FM));
            foreach (var s in new[] { FL, FM, FN, DF }) Assert.All(Y(form, s), v => Assert.False(double.IsNaN(v)));
            var ΔF = Y(form, DF);
            Near(ΔF[1], ΔF[0], 0.1 * Math.Abs(ΔF[1]));   // ΔF changes smoothly with the current shift
            for (int i = 0; i < 3; i++) Near(Y(form, FM)[i], Y(form, FL)[i] + Y(form, FN)[i], 1e-3 * Math.Abs(Y(form, FM)[i]));
            // Only the text before the first '.' of tB_error is searched for NaN.
            Assert.DoesNotContain("NaN", form.Get<TextBox>("tB_error").Text.Split('.')[0]);
            if (preset == "rB_LbM")
            {
                // For the magnetic ball, FM falls strictly as Δz goes from −10 to +10 mm.
                Assert.True(Y(form, FM)[0] > Y(form, FM)[1] && Y(form, FM)[1] > Y(form, FM)[2]);
                Assert.StartsWith(" k = 2,5 N/m,  fo = 1,39", form.Get<TextBox>("tB_Control").Text);
            }
        }

        /// <summary>
        /// The relative run sweeps −1..1 with the ball at 0, where FM and FN are equal. Series 7
        /// holds the single point at 0, and series 8 holds the two tangent points at −1 and −0.5.
        /// </summary>
        [Fact]
        public void HeightSweepRelativeAndInMillimetres()
        {
            using var form = Ui.Open();
            Run(form, "rB_LbM", "rB_hight", 2);   // cB_rel is checked at start: -1 prolate .. +1 oblate
            Assert.True(form.Get<CheckBox>("cB_rel").Visible);
            Assert.Equal(new[] { -1.0, 0, 1 }, form.X("chartLev", FM));
            Near(2495.17, Y(form, FM)[1], 0.05); Near(2495.17, Y(form, FN)[1], 0.05);   // the ball
            Assert.Equal(new[] { 0.0 }, form.X("chartLev", 7)); Near(2495.17, Y(form, 7)[0], 0.05);
            Assert.Equal(new[] { -1.0, -0.5 }, form.X("chartLev", 8));

            // This second Run on the same window presses cB_rel again, unchecking it. x then
            // becomes h in millimetres, and the force at 2R must exceed three times the ball's.
            Run(form, "rB_LbM", "rB_hight", 1, () => { form.Press("cB_rel"); form.Get<NumericUpDown>("nUD_iN").Value = 1; });
            Assert.Equal(new[] { 10.0, 20 }, form.X("chartLev", FM));   // h from R to 2R [mm]
            Near(2495.17, Y(form, FM)[0], 0.05);
            Near(9565.9, Y(form, FN)[1], 1);
            Assert.True(Y(form, FM)[1] > 3 * Y(form, FM)[0]);
            Assert.Equal("10 mm", Cell(form, "dGV2", 0).Trim());
        }

        /// <summary>
        /// The 2-D mode switches to the Image2D tab and paints a 200×400 bitmap that the PictureBox
        /// is sized to. The corner is white, there are over 50 distinct colours, and more than 1000
        /// pixels are darker than brightness 0.2.
        /// </summary>
        [Fact]
        public void Image2DPaintsTheForceDensity()
        {
            using var form = Ui.Open();
            Run(form, "rB_Lb1", "rB_2D", 1);
            Assert.Equal("Image2D", form.Get<TabControl>("tabControl1").SelectedTab.Name);
            var pb = form.Get<PictureBox>("pB_Image_2D");
            var bmp = (Bitmap)pb.Image;
            Assert.Equal(new Size(200, 400), bmp.Size);
            Assert.Equal(bmp.Size, pb.Size);
            var px = Enumerable.Range(0, 200).SelectMany(x => Enumerable.Range(0, 400).Select(y => bmp.GetPixel(x, y).ToArgb())).ToArray();
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(0, 0).ToArgb());      // outside the ball
            Assert.True(px.Distinct().Count() > 50, "pixels are not uniform");
            Assert.True(px.Count(c => Color.FromArgb(c).GetBrightness() < 0.2f) > 1000, "a dark skin layer");
        }

        /// <summary>
        /// Each C box zeros its DGV1 row and keeps the old text in dGV_hidden row k. cB_1_T turns
        /// row 9 into −500000 while storing 5e+5 in hidden row 4. Unticking cB_C1 and cB_1_T puts
        /// back 5 and 5e+5.
        /// </summary>
        [Fact]
        public void StashBoxesZeroRowsAndRestoreThem()
        {
            using var form = Ui.Open();
            form.Press("rB_Lb3");
            var rows = new[] { ("cB_C0", 3, "0,5"), ("cB_C1", 10, "5"), ("cB_C2", 11, "0e+3"), ("cB_C3", 12, "0") };
            for (int k = 0; k < 4; k++)
            {
                form.Press(rows[k].Item1);
                Assert.Equal("0", Cell(form, "DGV1", rows[k].Item2));
                Assert.Equal(rows[k].Item3, Cell(form, "dGV_hidden", k));
            }
            form.Press("cB_1_T");
            Assert.Equal(-500000.0, double.Parse(Cell(form, "DGV1", 9)));
            Assert.Equal("5e+5", Cell(form, "dGV_hidden", 4));
            form.Press("cB_C1"); form.Press("cB_1_T");
            Assert.Equal("5", Cell(form, "DGV1", 10)); Assert.Equal("5e+5", Cell(form, "DGV1", 9));
            // cB_1_T is ticked again so the preset below has a checked box to clear.
            form.Press("cB_1_T");
            form.Press("rB_Lb1");   // a preset unchecks the boxes first, then writes its own values
            Assert.False(form.Get<CheckBox>("cB_C0").Checked || form.Get<CheckBox>("cB_C2").Checked || form.Get<CheckBox>("cB_C3").Checked || form.Get<CheckBox>("cB_1_T").Checked);
            Assert.Equal("0", Cell(form, "DGV1", 9));
            Assert.Equal("0,5", Cell(form, "DGV1", 3)); Assert.Equal("1e+1", Cell(form, "DGV1", 10));
        }

        /// <summary>
        /// Checks Polish axis titles, and a legend toggle that shows only the first four series.
        /// cB_0axis fixes the Y minimum at 0 and then returns it to NaN, the automatic value.
        /// cB_Chart_Size switches between 1000×600 and 750×450, and each aux box flips one grid's
        /// visibility and back.
        /// </summary>
        [Fact]
        public void ChartControlsToggleLegendAxisSizeGridsAndLanguage()
        {
            using var form = Ui.Open();
            form.Press("cB_Polish");
            Run(form, "rB_LbM", "rB_stab", 1);
            var area = form.Get<Chart>("chartLev").ChartAreas[0];
            Assert.Equal("przesunięcie Δz [mm]", area.AxisX.Title);
            Assert.Equal("Siła [mN]", area.AxisY.Title);

            var series = form.Get<Chart>("chartLev").Series;
            form.Press("legend");
            Assert.Equal(new[] { true, true, true, true, false }, series.Take(5).Select(s => s.IsVisibleInLegend));
            form.Press("legend");
            Assert.DoesNotContain(series.Take(5), s => s.IsVisibleInLegend);

            form.Press("cB_0axis"); Assert.Equal(0, area.AxisY.Minimum);
            form.Press("cB_0axis"); Assert.True(double.IsNaN(area.AxisY.Minimum));
            var chart = form.Get<Chart>("chartLev");
            form.Press("cB_Chart_Size"); Assert.Equal(new Size(1000, 600), chart.Size);
            form.Press("cB_Chart_Size"); Assert.Equal(new Size(750, 450), chart.Size);
            var hidden = form.Get<DataGridView>("dGV_hidden"); var grid2 = form.Get<DataGridView>("dGV2");
            // Initial visibility is recorded, because the test only requires each press to flip
            // it.
            bool h0 = hidden.Visible, g0 = grid2.Visible;
            form.Press("cB_aux"); form.Press("cB_aux2");
            Assert.Equal((!h0, !g0), (hidden.Visible, grid2.Visible));
            form.Press("cB_aux"); form.Press("cB_aux2");
            Assert.Equal((h0, g0), (hidden.Visible, grid2.Visible));
        }

        [Fact]
        public void IntegralIntervalsAndAxisDivisionReachTheLorentzForce()
        {
            using var form = Ui.Open();
            // Lorentz reruns the same window, so each call sets nUD_iN and cB_cM explicitly rather
            // than inheriting them from the previous call.
            double Lorentz(int iN, bool prop)
            {
                Run(form, "rB_Lb1", "rB_F", 1, () => { form.Get<NumericUpDown>("nUD_iN").Value = iN; form.Get<CheckBox>("cB_cM").Checked = prop; });
                Assert.Equal(new[] { 0.0, 500 }, form.X("chartLev", FL));
                return Y(form, FL)[1];
            }
            double coarse = Lorentz(1, false), fine = Lorentz(5, false), prop = Lorentz(1, true);
            Near(1368.022, fine, 0.001);   // converged: the same as with the former fixed 10 intervals
            Near(1365.29332, coarse, 5e-5);   // one interval each way
            Near(1365.29309, prop, 5e-5);     // 10 θ intervals per radial one
        }

        [Fact]
        public void ControlLineShowsBothBoundaryChecks()
        {
            using var form = Ui.Open();
            Run(form, "rB_LcH1", "rB_εµrr", 1);
            // The regex extracts the two numbers printed after |Bρρ(φ=π/2)| and |Bφφ(φ=0)|; they
            // must differ, and their root-sum-square must be 0.917 ± 0.01.
            var m = System.Text.RegularExpressions.Regex.Match(form.Get<TextBox>("tB_Ctrl").Text, @"\|Bρρ\(φ=π/2\)\| = (\S+) +\|Bφφ\(φ=0\)\| = (\S+)");
            Assert.True(m.Success, form.Get<TextBox>("tB_Ctrl").Text);
            double ρρ = double.Parse(m.Groups[1].Value), φφ = double.Parse(m.Groups[2].Value);
            Assert.NotEqual(ρρ, φφ);
            Near(0.917, Math.Sqrt(ρρ * ρρ + φφ * φφ), 0.01);   // the two parts of the one complex check value
        }

        /// <summary>
        /// With µθθ = 1 the isotropic material force is 0, so no ratio can be formed. The window
        /// must fall back to SI with an mN axis title and give finite FN values, with 0 in the
        /// middle.
        /// </summary>
        [Fact]
        public void RatioWithZeroIsotropicForceFallsBackToSIUnits()
        {
            using var form = Ui.Open();
            Run(form, "rB_LbM", "rB_εµrr", 2, () => { form.Press("rB_ratioF"); form.Set("DGV1", 8, "1"); });   // µθθ = 1: FN(isotropy) = 0
            Assert.True(form.Get<RadioButton>("rB_unitSI").Checked);
            Assert.Equal("Force [mN]", form.Get<Chart>("chartLev").ChartAreas[0].AxisY.Title);
            Assert.Equal(new[] { 0.5, 1, 1.5 }, form.X("chartLev", FN));
            Assert.Equal(0, Y(form, FN)[1]);
            Assert.All(Y(form, FN), v => Assert.False(double.IsInfinity(v) || double.IsNaN(v)));
            Near(-223.39, Y(form, FN)[0], 0.05); Near(108.04, Y(form, FN)[2], 0.05);
        }
    }
}
