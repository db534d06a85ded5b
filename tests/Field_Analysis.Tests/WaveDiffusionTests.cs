/*
 * Tests the wave and diffusion tab by opening the form on that tab, pressing controls that re-run
 * a solution, and reading chartDW series through At. At returns the y value at the x nearest a
 * target point. Analytical runs are checked against erf values, initial conditions and axis
 * limits. Numerical runs are checked against the analytical curve, the root and convergence texts,
 * and the point count. A divergent grid must raise exactly one modal dialog and leave the series
 * zeroed. The expected texts use comma decimals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Field_Analysis.Tests
{
    /// <summary>Tab "Wave_Diffusion_Eqn": analytical (button1) and numerical (EM_Numerical_Solution) solutions on chartDW.</summary>
    public class WaveDiffusionTests
    {
        static Form1 Open()
        {
            var form = Ui.Open();
            var tabs = form.Get<TabControl>("tabControl1");
            tabs.SelectedTab = tabs.TabPages["Wave_Diffusion_Eqn"];   // buttons only click on the shown tab
            // DoEvents lets the tab switch be processed before any press.
            Application.DoEvents();
            return form;
        }

        /// <summary>y of series s at the point whose x is nearest x0.</summary>
        static double At(Form1 form, int s, double x0)
        {
            var x = form.X("chartDW", s);
            // Indices are sorted by distance from x0. OrderBy is stable, so on a tie the lower
            // index wins.
            return form.Y("chartDW", s)[Enumerable.Range(0, x.Length).OrderBy(k => Math.Abs(x[k] - x0)).First()];
        }

        static Axis Ax(Form1 form, bool y = false) =>
            y ? form.Get<Chart>("chartDW").ChartAreas[0].AxisY : form.Get<Chart>("chartDW").ChartAreas[0].AxisX;

        [Fact]
        public void AnalyticalDiffusionOverTimeFollowsErfAndStartsFromTheInitialCondition()
        {
            using var form = Open();
            form.Press("rB_t");
            form.Press("cB_4");
            form.Press("rB_IC1");                           // rectangle on [-0.025, 0.025]; re-runs the solution
            Assert.Equal(" a = 0,05;    v = infinity", form.Get<TextBox>("tB_1").Text);
            Assert.Equal("x = 0", form.Get<Chart>("chartDW").Series[0].LegendText);
            // Assert.Equal with an integer compares after rounding both values to that many
            // decimals.
            foreach (var (t, u) in new[] { (0.01, 0.99959), (0.02, 0.98758), (0.05, 0.88615) })
                Assert.Equal(u, At(form, 0, t), 4);         // erf(0.025 / (0.1 sqrt t))
            // time runs over [0, 0.1]; y over the limits rounded to 0.1
            Assert.Equal((0.0, 0.1), (Ax(form).Minimum, Ax(form).Maximum));
            // The y limits are rounded to 6 decimals to absorb floating-point error.
            Assert.Equal((-0.1, 1.1), (Math.Round(Ax(form, true).Minimum, 6), Math.Round(Ax(form, true).Maximum, 6)));
            // the t = 0 point is the initial condition: 1 inside the rectangle, 0 outside
            Assert.Equal(new[] { 1.0, 1.0, 0.0 }, new[] { 0, 2, 4 }.Select(s => At(form, s, 0)));
            form.Press("rB_IC2");                           // trapezoid: ramp 0.015..0.025, so 0.5 at x = 0.02
            Assert.Equal(0.5, At(form, 2, 0), 6);
            // The second-to-last point of series 2 must also be 0.5, to 2 decimals.
            Assert.Equal(0.5, form.Y("chartDW", 2)[form.Y("chartDW", 2).Length - 2], 2);
        }

        [Fact]
        public void AnalyticalWaveSplitsIntoTwoHalfPulses()
        {
            using var form = Open();
            form.Press("cB_4");
            form.Press("DE_wave");                          // defaults: trapezoid, over x, v = 1
            Assert.Equal(" a = infinity;    v = 1,0", form.Get<TextBox>("tB_1").Text);
            Assert.Equal("t = 0,05", form.Get<Chart>("chartDW").Series[4].LegendText);
            Assert.Equal(1, At(form, 0, 0), 6);
            // At t = 0.05 the pulse reads 0.5 at x = ±0.05 and 0 at the centre and at x = 0.09.
            foreach (var (x, u) in new[] { (-0.05, 0.5), (0.0, 0.0), (0.05, 0.5), (0.09, 0.0) })
                Assert.Equal(u, At(form, 4, x), 6);
            Assert.Equal((-0.1, 0.1), (Ax(form).Minimum, Ax(form).Maximum));
            form.Press("checkBox4");                        // "distanced 2%": series 4 scaled by 1 - 4/50
            // 0.5 × (1 − 4/50) = 0.46.
            Assert.Equal(0.46, At(form, 4, 0.05), 6);
        }

        [Fact]
        public void NumericalSolutionApproachesAnalyticalDiffusion()
        {
            using var form = Open();
            form.Press("rB_t");
            form.Press("button1");
            // The analytical value is read before the numerical run replaces the chart series.
            double analytical = At(form, 0, 0.05);
            form.Press("EM_Numerical_Solution");
            Assert.Contains("| r1 | = 0,98058;    | r2 | = 0,98058", form.Get<TextBox>("roots").Text);
            Assert.Equal(" a = 0,05;    v = 1,0", form.Get<TextBox>("converg").Text);
            Assert.Equal(1001, form.Y("chartDW", 0).Length);
            Assert.Equal(0.787, analytical, 3);
            // The numerical curve must match the analytical one to 2 decimals at t = 0.05.
            Assert.Equal(analytical, At(form, 0, 0.05), 2);
            Assert.Equal((0.0, 0.1), (Ax(form).Minimum, Ax(form).Maximum));
        }

        [Fact]
        public void NumericalCurveOnCoarseGridSitsAtItsPoint()
        {
            using var form = Open();
            form.Press("rB_t");
            form.Press("button1");
            // Series 0 and 2 are read at the point nearest 0.05 for both runs.
            var analytical = new[] { 0, 2 }.Select(s => At(form, s, 0.05)).ToArray();
            form.Get<NumericUpDown>("nUD_Nx2").Value = 10;  // dx = 0.01
            form.Press("EM_Numerical_Solution");
            var numerical = new[] { 0, 2 }.Select(s => At(form, s, 0.05)).ToArray();
            Assert.Equal(analytical[0], numerical[0], 0.03); // one node right it was 0.712 and 0.263
            Assert.Equal(analytical[1], numerical[1], 0.03);
        }

        [Fact]
        public void DivergentGridWarnsOnceAndTheRunEnds()
        {
            using var form = Open();
            form.Get<NumericUpDown>("nUD_Nt").Value = 200;   // dt = 5e-4 against dx = 2e-4: |r1| > 1
            int modals = 0;
            Timer timer = null;
            Action<Form> answer = null;
            // Each modal is counted and closed, and the handler then re-arms Ui.Answer with itself
            // so that a second modal would also be caught. timer always holds the latest arming so
            // it can be stopped.
            answer = m => { modals++; m.Close(); timer = Ui.Answer(answer); };
            timer = Ui.Answer(answer);
            form.Press("EM_Numerical_Solution");
            // The last armed timer is stopped so it cannot answer a dialog in a later test.
            timer.Stop();
            Assert.Equal(1, modals);
            Assert.True(form.Get<Button>("EM_Numerical_Solution").Enabled);
            var y = form.Y("chartDW", 2);                   // over x at t = 0.02, after the blow-up: zeroed
            Assert.Equal(1001, y.Length);
            // Every point of the x series at t = 0.02 must be exactly zero.
            Assert.All(y, v => Assert.Equal(0, v));
        }
    }
}
