/*
 * Drives the levitation tab of the main form and checks what each run leaves on chartLev, the DGV1
 * and dGV2 grids and the tB_error text. Run picks a preset and a quantity, sets the sweep counts
 * and presses Levitation. The series, titles and cells read afterwards all come from that one
 * press. Near compares whole arrays within a tolerance. AssertErrors recomputes the force or power
 * residuals from the plotted series and compares them with the two numbers parsed from the error
 * text. Toggles such as cB_lim, rB_ratioF and rB_ratio2 are not reset by Run, so they carry into
 * the later runs in the same test.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Field_Analysis.Tests
{
    /// <summary>EM levitation tab: presets, force/power vs frequency, force vs 1/T and harmonics, error averages.</summary>
    public class LevitationTests
    {
        // chartLev series: 0 Lorentz_Poynting, 1 Maxwell (FM + ΔF unless cB_Maxwell), 2 Material, 3 ΔF, 4 Joule + ΔP, 5 Poynting, 6 asymptote.
        static void Run(Form1 f, string preset, string quantity, int n, int no = 0, int pn = 1)
        {
            // The order is preset, then quantity, then the three counts, then the run, so every
            // run uses the preset's values with the sweep asked for here.
            f.Press(preset); f.Press(quantity);
            f.Get<NumericUpDown>("N_nUD").Value = n; f.Get<NumericUpDown>("No_nUD").Value = no; f.Get<NumericUpDown>("pN_nUD").Value = pn;
            f.Press("Levitation");
        }

        static double[] Y(Form1 f, int s) => f.Y("chartLev", s);
        /// <summary>
        /// Concatenating with "" turns a null cell value into an empty string instead of throwing.
        /// </summary>
        static string Cell(Form1 f, int col, int row) => "" + f.Get<DataGridView>("dGV2")[col, row].Value;
        static string YTitle(Form1 f) => f.Get<Chart>("chartLev").ChartAreas[0].AxisY.Title;

        static void Near(double[] expected, double[] actual, double tol)
        {
            // Lengths are checked first so the loop cannot index past the shorter array, and the
            // message names the first index that falls outside the tolerance.
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++) Assert.True(Math.Abs(expected[i] - actual[i]) <= tol, $"[{i}] expected {expected[i]}, got {actual[i]}");
        }

        /// <summary>tB_error holds "Force MAX / AVERAGE ... = max / avg" (k = 0) and "Power ..." (k = 1). The average must be
        /// the mean of the relative residuals over all sweep points and must not exceed the maximum.</summary>
        static void AssertErrors(Form1 f, int k, Func<int, double> residual, int points)
        {
            // Each match captures the maximum and the average after "] = ". The lazy second group
            // stops at the first period, and k selects the force line (0) or the power line (1).
            var m = Regex.Matches(f.Get<TextBox>("tB_error").Text, @"\] = (\S+) / (\S+?)\.")[k];
            double max = double.Parse(m.Groups[1].Value), avg = double.Parse(m.Groups[2].Value);
            // Zero residuals are dropped, and so are NaN residuals such as 0/0 at zero frequency,
            // because NaN > 0 is false. Max then ranges over the kept values only, but the sum is
            // still divided by all points. For example, residuals 0, 0.02 and 0.04 give max 0.04
            // and average 0.02. If every residual is dropped, Max throws.
            var r = Enumerable.Range(0, points).Select(residual).Where(t => t > 0).ToArray();
            // The tolerance is relative: 0.1 % of the recomputed value.
            Assert.Equal(r.Max(), max, r.Max() * 1e-3);
            Assert.Equal(r.Sum() / points, avg, r.Sum() / points * 1e-3);
            Assert.True(avg <= max, $"average {avg} > maximum {max}");
        }
        /// <summary>
        /// Series 1 already holds FM + ΔF, so the residual is the relative gap between it and FL +
        /// FN.
        /// </summary>
        static Func<int, double> ForceResidual(Form1 f) { var (FL, FMΔF, FN) = (Y(f, 0), Y(f, 1), Y(f, 2)); return i => Math.Abs((FMΔF[i] - FL[i] - FN[i]) / FMΔF[i]); }
        /// <summary>
        /// The Joule-to-Poynting gap is taken relative to the Poynting series.
        /// </summary>
        static Func<int, double> PowerResidual(Form1 f) { var (J, S) = (Y(f, 4), Y(f, 5)); return i => Math.Abs((J[i] - S[i]) / S[i]); }

        [Fact]
        public void PresetsWriteTheirValuesIntoRows0To16()
        {
            using var form = Ui.Open();
            var grid = form.Get<DataGridView>("DGV1");
            // Each string lists the expected column-1 values of rows 0 to 16 in order. "-" marks a
            // cell whose text does not parse as a number.
            foreach (var (preset, values) in new[] {
                ("rB_Lb1",  "5e-3 0.5 5e-3 0.5 500e3 1 56e6 0.9 0.9 0 10 0 0 - - 8.9e3 1"),
                ("rB_Lb2",  "5e-3 0.3 5e-3 0.5 300e3 1 10e6 2 3 0 10 0 0 - - 7.86e3 1"),
                ("rB_Lb3",  "5e-3 0 5e-3 0.5 2e3 1e9 1e3 1.1 1 5e5 5 0 0 - - 7.2e3 1"),
                ("rB_LbM",  "1e-2 0.5 1e-2 0.5 10 1 0 1500 2000 0 0.5 0 0 - - 7.8e3 2"),
                ("rB_LsM",  "1e-2 0.5 5e-3 0.5 10 1 0 2000 1500 0 0.5 0 0 - - 7.8e3 2"),
                ("rB_LbE",  "2e-2 0.5 2e-2 1.14e6 10 100 0 1 1 0 2e7 0 0 150 - 1.1e3 3"),
                ("rB_LsE",  "2e-2 0.5 1e-3 1.14e6 10 100 0 1 1 0 2e7 0 0 150 - 4.2e3 3"),
                ("rB_LcH1", "5e-3 0 1e-2 0 30e3 1 35e6 3 1.5 0 100 -100 0 - - 2.72e3 0"),
                ("rB_LcH2", "5e-3 0 1e-2 0 500e3 1 56e6 2 1.5 0 200 -200 0 - - 8.9e3 0") })
            {
                form.Press(preset);
                // The literals are parsed with the invariant culture, so they read the same on any
                // machine.
                var expected = values.Split(' ').Select(v => v == "-" ? double.NaN : double.Parse(v, CultureInfo.InvariantCulture));
                // Grid cells are parsed with the current culture, and any cell that does not parse
                // becomes NaN.
                var actual = Enumerable.Range(0, 17).Select(r => double.TryParse("" + grid[1, r].Value, NumberStyles.Float, CultureInfo.CurrentCulture, out var v) ? v : double.NaN);
                // SequenceEqual uses double.Equals, under which NaN equals NaN, so "-" entries
                // match non-numeric cells.
                Assert.True(expected.SequenceEqual(actual), preset + ": " + string.Join(" | ", actual));
            }
        }

        [Fact]
        public void ForceVsFrequencyPlotsFourCurvesInSiRatioAndRatio2Units()
        {
            using var form = Ui.Open();
            // cB_lim is set before the run so that series 6 carries the asymptote checked below.
            form.Press("cB_lim");
            // N = 2 splits the sweep into two intervals, giving the three points 0, 250 and 500.
            Run(form, "rB_Lb1", "rB_F", 2);
            Assert.Equal(new[] { 0.0, 250, 500 }, form.X("chartLev", 0));
            double[] FL = Y(form, 0), FM = Y(form, 1), FN = Y(form, 2);
            Near(new[] { 0, 1352.1, 1368.0 }, FL, 0.1);
            Near(new[] { 94.32, 1502.7, 1520.2 }, FM, 0.1);
            Near(new[] { 94.32, 150.58, 152.18 }, FN, 0.01);
            Near(new double[3], Y(form, 3), 1e-9);                               // ΔF = 0 for the ball
            Near(FM, FL.Zip(FN, (l, n) => l + n).ToArray(), 1e-6);              // FM + ΔF = FL + FN
            Assert.Equal("Force [mN]", YTitle(form));
            // Row 0 shows the top of the sweep as text, and row 1 holds FL at the last point to
            // within 0.5.
            Assert.Equal("500", Cell(form, 1, 0)); Assert.Equal(FL[2], double.Parse(Cell(form, 1, 1)), 0.5);
            var lim = Y(form, 6);                                               // FL_lim, once the previous point's λR > 20
            // The first point has no previous point, so its asymptote value is NaN. At the top
            // point the asymptote lies just above FL, by less than 5 %.
            Assert.True(double.IsNaN(lim[0]) && lim[2] > FL[2] && lim[2] < 1.05 * FL[2], string.Join(" ", lim));
            AssertErrors(form, 0, ForceResidual(form), 3);

            form.Press("rB_ratioF");
            Run(form, "rB_Lb1", "rB_F", 1);                                     // ball: divided by FL_lim
            Assert.Equal("Force / FL_lim [-]", YTitle(form));
            // With N = 1 only the ends 0 and 500 remain. They are compared with the earlier N = 2
            // values at indices 0 and 2, both divided by lim[2].
            Near(new[] { 0, FL[2] / lim[2] }, Y(form, 0), 1e-6);
            Near(new[] { FM[0] / lim[2], FM[2] / lim[2] }, Y(form, 1), 1e-6);

            form.Press("rB_ratio2");
            Run(form, "rB_LcH1", "rB_F", 2);                                    // cylinder: mN / (f/fmax)^2,10; f = 0 is skipped
            Assert.Equal("Forces [mN] / [ f / fmax ]^2,1", YTitle(form));
            // At the middle point f/fmax is 1/2, so dividing by (1/2)^2.1 multiplies by 2^2.1. The
            // top point, where f/fmax is 1, is unchanged.
            Near(new[] { 0, 7.2314 * Math.Pow(2, 2.1), 30.571 }, Y(form, 0), 0.01);
            Near(new[] { 0, 5.5386 * Math.Pow(2, 2.1), 22.714 }, Y(form, 1), 0.01);
            form.Get<ComboBox>("cB_exp").Text = "2.1";                          // not a number here: the exponent is 0
            form.Press("Levitation");
            // The run finishes with the button usable again even though the exponent text did not
            // parse.
            Assert.True(form.Get<Button>("Levitation").Enabled);
            Assert.Equal("Forces [mN] / [ f / fmax ]^0", YTitle(form));
        }

        [Fact]
        public void PowerAndReactivePowerAgreeBetweenJouleAndPoynting()
        {
            using var form = Ui.Open();
            Run(form, "rB_Lb1", "rB_P", 2);
            Assert.Equal(new[] { 0.0, 250, 500 }, form.X("chartLev", 4));
            Near(new[] { 0, 4602.5, 6559.3 }, Y(form, 4), 0.1);
            // Series 4 and 5 must agree at every point.
            Near(Y(form, 4), Y(form, 5), 1e-6);
            Assert.Equal("Power losses [W]", YTitle(form));
            AssertErrors(form, 1, PowerResidual(form), 3);

            // The cylinder preset with rB_Q sweeps 0, 15 and 30 and plots reactive power, and
            // Joule and Poynting may differ slightly more here.
            Run(form, "rB_LcH1", "rB_Q", 2);
            Assert.Equal(new[] { 0.0, 15, 30 }, form.X("chartLev", 4));
            Near(new[] { 0, 9980.4, 38980.2 }, Y(form, 4), 0.1);
            Near(Y(form, 4), Y(form, 5), 1e-3);
            Assert.Equal("Q [var]", YTitle(form));
            AssertErrors(form, 1, PowerResidual(form), 3);
        }

        [Fact]
        public void ForceVsInverseTimeConstantAndHarmonics()
        {
            using var form = Ui.Open();
            Run(form, "rB_Lb3", "rB_T_1", 2);
            // The 1/T sweep is symmetric about zero, so N = 2 gives the points -500, 0 and 500.
            Assert.Equal(new[] { -500.0, 0, 500 }, form.X("chartLev", 0));
            double[] FL = Y(form, 0), FN = Y(form, 2);
            Near(new[] { 1.3262, 0, 1.0604 }, FL, 1e-3);
            Near(new[] { -3.7118, -3.1426, -3.7234 }, FN, 1e-3);
            // Series 1 must equal FL + FN at every point.
            Near(Y(form, 1), FL.Zip(FN, (l, n) => l + n).ToArray(), 1e-6);
            Assert.Equal(FL[0] + FL[2], (double)form.Get<DataGridView>("dGV2")[1, 1].Value, 1e-9);   // totals add both ends

            Run(form, "rB_LbM", "rB_harm", 2);                                  // N is pinned to the 11 harmonic orders
            // The counter shows 10 even though Run set it to 2.
            Assert.Equal(10, form.Get<NumericUpDown>("N_nUD").Value);
            // The x values are the harmonic orders 0 to 10.
            Assert.Equal(Enumerable.Range(0, 11).Select(i => (double)i), form.X("chartLev", 1));
            double[] FMΔF = Y(form, 1), FNh = Y(form, 2);
            Near(new[] { 462.72, 274.96, 36.969, 10.969 }, FMΔF.Take(4).ToArray(), 0.01);
            Near(FMΔF, FNh, 1e-6);                                              // γ = 0: no Lorentz force, FM + ΔF = FN
            // Column 2, row 2 of dGV2 holds the sum of the FN harmonics.
            Assert.Equal(FNh.Sum(), (double)form.Get<DataGridView>("dGV2")[2, 2].Value, 1e-9);
        }

        [Fact]
        public void RefinedStartSweepsAverageTheForceErrorOverAllPoints()
        {
            using var form = Ui.Open();
            Run(form, "rB_Lb3", "rB_F", 1, 1, 2);                               // first interval split into 3: 4 points
            Near(new[] { 0, 2 / 3.0, 4 / 3.0, 2 }, form.X("chartLev", 0), 1e-12);
            AssertErrors(form, 0, ForceResidual(form), 4);
            // With the rB_gamma quantity the three points start at 0.5e-3 rather than zero.
            Run(form, "rB_Lb3", "rB_gamma", 1, 1, 1);
            Near(new[] { 0.5e-3, 1e-3, 1.5e-3 }, form.X("chartLev", 0), 1e-12);
            AssertErrors(form, 0, ForceResidual(form), 3);
            // The ball preset swept over height must also average its force error over all three
            // points.
            Run(form, "rB_LbM", "rB_hight", 1, 1, 1);                           // cB_rel: -1 / 0 / 1
            AssertErrors(form, 0, ForceResidual(form), 3);
        }
    }
}
