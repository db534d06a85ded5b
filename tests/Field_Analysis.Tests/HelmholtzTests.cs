/*
 * Exercises the Helmholtz part of Form1 by pressing its buttons and presets. It compares the
 * charted series, grids and text boxes with closed-form values such as the DC resistance
 * 1/(γ·h·a), the FDM matrix layout and cosh-shaped field images. Series are read through form.Y
 * and form.X, and complex text-box values through form.Cx. AnswerOk wraps an action that may raise
 * a message box and reports whether one appeared, so tests can require or forbid the corrections
 * the window announces. Each test opens its own window, so settings never carry over between
 * tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Field_Analysis.Tests
{
    /// <summary>Helmholtz jobs of the main window: theory plots, FDM, presets, re-plots, 2-D images, sweep variable.</summary>
    public class HelmholtzTests
    {
        static string Text(Form1 f, string box) => f.Get<TextBox>(box).Text;
        /// <summary>
        /// The fourth item of statusStrip1 carries the FDM node count, as the " Nodes for FDM = "
        /// checks show.
        /// </summary>
        static string Status(Form1 f) => f.Get<StatusStrip>("statusStrip1").Items[3].Text;
        static bool AnswerOk(Form1 f, Action act)
        {
            bool shown = false;
            // The answer closes the first window it sees and records that one appeared.
            var timer = Ui.Answer(m => { shown = true; m.Close(); });
            act();
            // Pumps messages for up to 10 × 50 ms = 0.5 s, stopping early once the box was
            // handled, so a late box still counts. The timer is then stopped so it cannot close a
            // window from a later step.
            for (int i = 0; i < 10 && !shown; i++) { System.Threading.Thread.Sleep(50); Application.DoEvents(); }
            timer.Stop();
            return shown;
        }

        /// <summary>
        /// The default rectangular slot gives an impedance curve of 101 points from 0 to 1500,
        /// starting at the DC value 1/(1e-5·0.15·0.015) ≈ 4.44e7. Series 2 must match series 1
        /// within 1e-5 at every point, and both integral checks must give 1 within 1e-3.
        /// </summary>
        [Fact]
        public void SlotCave_PlotsImpedanceFromDcResistance_AndIntegralsGiveOne()
        {
            using var form = Ui.Open();
            form.Press("check_the_integrals");
            form.Press("Helmholtz_Solution");
            double[] s1 = form.Y("chartSolution", 1), s2 = form.Y("chartSolution", 2), x = form.X("chartSolution", 1);
            Assert.Equal(101, s1.Length);
            Assert.Equal(0, x[0]); Assert.Equal(1500, x[100], 6);
            Assert.Equal(1 / (1e-5 * 0.15 * 0.015), s1[0], 1e-5 * s1[0]);      // 1/(γ·h·a) at f = 0
            // At the top frequency the value has risen about twelvefold over DC: 5.5e8 against
            // 4.44e7.
            Assert.InRange(s1[100], 5.4e8, 5.6e8);
            for (int i = 0; i < 101; i++) Assert.Equal(s2[i], s1[i], 1e-5 * s2[i]); // Poynting = Joule volume integral
            Assert.True(Complex.Abs(form.Cx("tB_Hdl") - 1) < 1e-3, Text(form, "tB_Hdl"));
            Assert.True(Complex.Abs(form.Cx("tB_jdS") - 1) < 1e-3, Text(form, "tB_jdS"));

            form.Press("chBox3");                                  // the slow circular volume integral off
            form.Press("Book1");                                   // row 16 = 1: circular case, radius h = 0,1
            form.Press("Helmholtz_Solution");
            Assert.True(form.Get<RadioButton>("rB_circ").Checked);
            s1 = form.Y("chartSolution", 1); x = form.X("chartSolution", 1);
            // The circular case sweeps to 2000 instead of 1500, still in 101 points.
            Assert.Equal(101, s1.Length); Assert.Equal(2000, x[100], 6);
            Assert.Empty(form.Y("chartSolution", 2));
            Assert.Equal(1 / (1e-4 * Math.PI * 0.01), s1[0], 1e-5 * s1[0]);  // 1/(γ·π·h²)
            Assert.True(Complex.Abs(form.Cx("tB_Hdl") - 1) < 1e-3, Text(form, "tB_Hdl"));
            Assert.Equal(1, form.Cx("tB_jdS").Real, 3);
        }

        /// <summary>
        /// Book1 with both integrals on. At i = 50 and 100, where x[i] = 1000·i/50 gives 1000 and
        /// 2000, the two series must agree within 0.1 % and match the listed reference values
        /// within 0.2 %. The current integral must give exactly 1 with a vanishing imaginary part.
        /// </summary>
        [Fact]
        public void SlotCave_Circular_PoyntingEqualsVolumeIntegral_AndJdSGivesI()
        {
            using var form = Ui.Open();
            form.Press("check_the_integrals");
            form.Press("Book1");
            form.Press("Helmholtz_Solution");
            double[] s1 = form.Y("chartSolution", 1), s2 = form.Y("chartSolution", 2), x = form.X("chartSolution", 1);
            foreach (var (i, r) in new[] { (50, 3.804e5), (100, 1.2216e7) })      // 1000 and 2000 MHz
            {
                Assert.Equal(1000 * i / 50, x[i], 6);
                Assert.Equal(s1[i], s2[i], 1e-3 * s1[i]);
                Assert.Equal(r, s1[i], 2e-3 * r);
            }
            var jdS = form.Cx("tB_jdS");
            Assert.Equal(1, jdS.Real, 6); Assert.True(Math.Abs(jdS.Imaginary) < 1e-6, Text(form, "tB_jdS"));

            // Switching the sweep to 1/T must raise a message box.
            Assert.True(AnswerOk(form, () => form.Press("rB_inverse_T")));
            form.Set("DGV1", 9, "1e+7");                           // 1/T up to 1e7: the electric energy term counts
            form.Press("Helmholtz_Solution");
            s1 = form.Y("chartSolution", 1); s2 = form.Y("chartSolution", 2);
            // Points 10 and 100 check the low and high ends of the new 1/T sweep.
            foreach (var i in new[] { 10, 100 }) Assert.Equal(s1[i], s2[i], 1e-3 * s1[i]);
        }

        /// <summary>
        /// With checkB2 pressed, Helmholtz_MRS fills three result grids, series 0 and 3 of chartFDM
        /// with one value per node, and the matrix and right-hand-side grids. Series 1 and 2 stay
        /// empty with the default scheme boxes.
        /// </summary>
        [Fact]
        public void Fdm_FillsGridsErrorsChartAndMatrix()
        {
            using var form = Ui.Open();
            form.Press("checkB2");
            form.Press("Helmholtz_MRS");
            Assert.Equal(" Nodes for FDM = 205", Status(form));
            foreach (var g in new[] { "dataGridView11", "dataGridView12", "dataGridView13" })
                Assert.Equal(205, form.Get<DataGridView>(g).RowCount);
            double[] an = form.Y("chartFDM", 0), av = form.Y("chartFDM", 3);
            Assert.Equal(205, an.Length); Assert.Equal(205, av.Length);
            Assert.Empty(form.Y("chartFDM", 1)); Assert.Empty(form.Y("chartFDM", 2));
            // tB1 must equal the mean absolute gap between series 0 and 3 within 5 %, and tB1b
            // that mean as a percentage of series 3's maximum within 1 %.
            double mean = an.Zip(av, (a, b) => Math.Abs(b - a)).Average();
            Assert.Equal(mean, form.Num("tB1"), 0.05 * mean);
            Assert.Equal(100 * mean / av.Max(), form.Num("tB1b"), 0.01 * 100 * mean / av.Max());
            Assert.Contains("deg", Text(form, "tB2"));

            var A = form.Get<DataGridView>("dataGridViewHelmholtz");
            var B = form.Get<DataGridView>("data_Forced");
            Assert.Equal((205, 205), (A.RowCount, A.ColumnCount));
            Assert.Equal(205, B.RowCount);
            // Non-zero matrix entries are counted by their yellow highlight.
            int nz = A.Rows.Cast<DataGridViewRow>().Sum(r => r.Cells.Cast<DataGridViewCell>().Count(c => c.Style.BackColor == Color.Yellow));
            // 205 diagonal entries plus two off-diagonal entries per neighbour link: 41·4 = 164
            // links one way and 40·5 = 200 the other, so 205 + 2·364 = 933.
            Assert.Equal(205 + 2 * (41 * 4 + 40 * 5), nz);          // 5-point stencil on a 41 x 5 grid
            Assert.Equal(5, B.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[0].Value != null)); // source band, row 1
            var b = Enumerable.Range(0, 5).Select(i => Ui.Cx((string)B[0, i].Value)).ToArray();
            // The five source entries are symmetric (b[1] = b[2], b[4] = b[0]), and b[0] is half
            // of b[2] within 1e-3 relative.
            Assert.True(Complex.Abs(b[0] * 2 - b[2]) < 1e-3 * b[2].Magnitude && b[1] == b[2] && b[4] == b[0]);  // half weight at the ends
        }

        /// <summary>
        /// Each preset must give its own FDM node count. After Helmholtz_Solution, the first
        /// impedance value must be within 1e-5 of the DC resistance: 1/(γ·h·a), or 1/(γ·π·h²) for
        /// the Book presets, which are also the only ones that select rB_circ. chBox3 is pressed
        /// once before the loop and stays for every preset.
        /// </summary>
        [Fact]
        public void Presets_WriteGridThatFdmAndSlotCaveRunOn()
        {
            using var form = Ui.Open();
            form.Press("chBox3");
            foreach (var (preset, n1, rdc) in new[] {
                ("rB_dane1", 273, 1 / (56e6 * 0.02 * 0.006)), ("rB_dane2", 369, 1 / (56e6 * 0.15 * 0.05)),
                ("rB_dane3", 143, 1 / (1e3 * 0.008 * 0.006)), ("rB_Wyklad1", 99, 1 / (35e6 * 0.02 * 0.005)),
                ("Book1", 231, 1 / (1e-4 * Math.PI * 0.01)), ("Book2", 231, 1 / (1e-4 * Math.PI * 0.01)) })
            {
                form.Press(preset);
                form.Press("Helmholtz_MRS");
                Assert.Equal(" Nodes for FDM = " + n1, Status(form));
                if (preset == "rB_dane1")       // averaged scheme vs analytical: about 1-2 %
                {
                    // rel is |av−an|/an per node between series 0 and 3. The mean must lie between
                    // 0.5 % and 2 %, and no node may exceed 3 %.
                    var rel = form.Y("chartFDM", 0).Zip(form.Y("chartFDM", 3), (a, b) => Math.Abs(b - a) / a).ToArray();
                    Assert.InRange(rel.Average(), 0.005, 0.02); Assert.True(rel.Max() < 0.03);
                }
                form.Press("Helmholtz_Solution");
                Assert.Equal(preset.StartsWith("Book"), form.Get<RadioButton>("rB_circ").Checked);
                Assert.True(Math.Abs(form.Y("chartSolution", 1)[0] / rdc - 1) < 1e-5, preset);
            }
        }

        /// <summary>
        /// After one run with all schemes, combo indices 0, 2 and 3 are read as magnitude, real and
        /// imaginary part. For each of the four series and 205 nodes, the magnitude must equal
        /// √(re²+im²) within 1e-9 relative.
        /// </summary>
        [Fact]
        public void Fdm_RePlots_FollowComboRowOnlyMarkerAndLegend()
        {
            using var form = Ui.Open();
            form.Press("cB_MRSi"); form.Press("cB_MRSo");        // all three schemes
            form.Press("Helmholtz_MRS");
            var mag = Enumerable.Range(0, 4).Select(s => form.Y("chartFDM", s)).ToArray();
            var combo = form.Get<ComboBox>("cB_MRS");
            // DoEvents processes the redraw triggered by the new index before the series are read.
            combo.SelectedIndex = 2; Application.DoEvents();
            var re = Enumerable.Range(0, 4).Select(s => form.Y("chartFDM", s)).ToArray();
            combo.SelectedIndex = 3; Application.DoEvents();
            for (int s = 0; s < 4; s++)
            {
                var im = form.Y("chartFDM", s);
                Assert.Equal(205, im.Length);
                for (int i = 0; i < 205; i++) Assert.Equal(mag[s][i], Math.Sqrt(re[s][i] * re[s][i] + im[i] * im[i]), 1e-9 * mag[s][i]);
            }
            combo.SelectedIndex = 0; Application.DoEvents();
            form.Press("cB_MRS2");                                 // first grid row only: Nn = 5 nodes
            for (int s = 0; s < 4; s++) Assert.Equal(mag[s].Take(5), form.Y("chartFDM", s));
            // Pressing cB_MRS2 again restores the full 205-point series that the marker check
            // below compares against.
            form.Press("cB_MRS2");
            form.Get<NumericUpDown>("nUD_MarkerSize").Value = 9; Application.DoEvents();
            var chart = form.Get<Chart>("chartFDM");
            // Only series 1 to 3 are checked for marker size, and their values must stay unchanged
            // by the restyle.
            for (int s = 1; s < 4; s++) { Assert.Equal(9, chart.Series[s].MarkerSize); Assert.Equal(mag[s], form.Y("chartFDM", s)); }
            form.Press("cB_L");
            Assert.All(Enumerable.Range(0, 4), s => Assert.True(chart.Series[s].IsVisibleInLegend));
            form.Press("cB_L");
            Assert.All(Enumerable.Range(0, 4), s => Assert.False(chart.Series[s].IsVisibleInLegend));
        }

        /// <summary>
        /// ω = 2π·1.5e9, µ = 1.1·µ0, γ = 1e-5 and ε = ε0 give Γ. The 500 image rows map to x by
        /// X(row) = (500 − row)·h/500, so row 0 is x = 0.15 and row 499 is x = 0.0003.
        /// </summary>
        [Fact]
        public void Image2D_PaintsSlotCaveAndFemFieldWithChosenPartAndColours()
        {
            using var form = Ui.Open();
            // Defaults (a = c): only the TE term, jz and Az ∝ cosh(Γx), Γ² = jωµ(γ + jωε), x = 0 at the bottom.
            double w = 2 * Math.PI * 15e8, mu = 1.1 * 4e-7 * Math.PI, h = 0.15;
            var G = Complex.Sqrt(Complex.ImaginaryOne * w * mu * new Complex(1e-5, w * 8.854187817e-12));
            Func<int, double> X = row => (500 - row) * h / 500;
            // max normalises the magnitude so the brightest row maps to 255.
            double max = Enumerable.Range(0, 500).Max(r => Complex.Cosh(G * X(r)).Magnitude);
            var rows = new[] { 0, 60, 150, 250, 400, 499 };
            var pic = form.Get<PictureBox>("pB_Image_2D");
            var part = form.Get<ComboBox>("cB_Image_2D");
            // Column 25 is the middle of the 50-pixel-wide image.
            Color P(int row) => ((Bitmap)pic.Image).GetPixel(25, row);

            form.Press("cB1_Image2D");
            part.Text = "magnitude";
            form.Press("Helmholtz_Solution");
            Assert.Equal((50, 500), (pic.Image.Width, pic.Image.Height));
            Assert.Equal("Image2D", form.Get<TabControl>("tabControl1").SelectedTab.Name);
            foreach (var r in rows)
            {
                // In magnitude mode R and B are equal, with R = 255·|cosh(Γx)|/max within 2
                // levels.
                Assert.Equal(255 * Complex.Cosh(G * X(r)).Magnitude / max, P(r).R, 2.0);
                Assert.Equal(P(r).R, P(r).B);
            }
            part.Text = "real";                                    // Re ∝ ±cos(Γ''x), scaled over -1..1
            form.Press("Helmholtz_Solution");
            // For the real part, the distance from mid-grey 127.5 follows 127.5·|cos(Γ''x)| within
            // 3 levels.
            foreach (var r in rows) Assert.Equal(127.5 * Math.Abs(Math.Cos(G.Imaginary * X(r))), Math.Abs(P(r).R - 127.5), 3.0);

            part.Text = "magnitude";
            // With tB_green at 0 and tB_red at 5, the magnitude goes to blue, green stays 0 and
            // red is half of blue, as checked below.
            form.Get<TrackBar>("tB_green").Value = 0; form.Get<TrackBar>("tB_red").Value = 5;
            form.Set("DGV1", 10, "0");                             // χ = 0: the FEM solves the same homogeneous field
            form.Press("Helmholtz_MES");
            Assert.Contains("MES", Text(form, "tB_20"));
            foreach (var r in rows)
            {
                // The tolerance for the FEM picture is 5 levels instead of 2.
                Assert.Equal(255 * Complex.Cosh(G * X(r)).Magnitude / max, P(r).B, 5.0);
                Assert.Equal(0, P(r).G); Assert.Equal(P(r).B / 2.0, P(r).R, 1.0);
            }
        }

        /// <summary>
        /// Switching to 1/T must show a message and sets f (row 4) to 0 and 1/T (row 9) from 0 to
        /// 100. The last sweep point is 100e-6, and the first impedance value is again the DC
        /// value, within 1e-5·4.4e7 = 440. Switching back with f = 15e+8 shows no message, zeros
        /// row 9, and restores the MHz axis ending at 1500.
        /// </summary>
        [Fact]
        public void SweepVariable_SwitchesBetweenInverseTAndFrequency()
        {
            using var form = Ui.Open();
            var grid = form.Get<DataGridView>("DGV1");
            var chart = form.Get<Chart>("chartSolution");
            Assert.True(AnswerOk(form, () => form.Press("rB_inverse_T")));   // 1/T = 0 becomes 100
            Assert.Equal(0d, Convert.ToDouble(grid[1, 4].Value)); Assert.Equal(100d, Convert.ToDouble(grid[1, 9].Value));
            form.Press("Helmholtz_Solution");
            var x = form.X("chartSolution", 1);
            Assert.Equal(101, x.Length); Assert.Equal(100e-6, x[100], 12);
            Assert.Equal("1/T, 1/s", chart.ChartAreas[0].AxisX.Title);
            Assert.Equal(1 / (1e-5 * 0.15 * 0.015), form.Y("chartSolution", 1)[0], 1e-5 * 4.4e7);

            form.Set("DGV1", 4, "15e+8");
            Assert.False(AnswerOk(form, () => form.Press("rB_frequency")));
            Assert.Equal(0d, Convert.ToDouble(grid[1, 9].Value));
            form.Press("Helmholtz_Solution");
            Assert.True(form.Get<RadioButton>("rB_frequency").Checked);
            Assert.Equal("f, MHz", chart.ChartAreas[0].AxisX.Title);
            Assert.Equal(1500, form.X("chartSolution", 1)[100], 6);
        }

        /// <summary>
        /// Each case writes c into row 2 and nd into row 13, runs FDM, and expects one message box,
        /// the corrected values and the node count of the corrected grid. Finally f = 0 must be
        /// replaced by 500 on switching to frequency.
        /// </summary>
        [Fact]
        public void HarmlessMistakes_AreCorrectedWithAMessageBox()
        {
            using var form = Ui.Open();
            var grid = form.Get<DataGridView>("DGV1");
            foreach (var (c, nd, cOut, ndOut, n1) in new[] {
                ("0,02", "0", "0,015", 0, 205),                    // c > a: c = a, nd/2 = 0
                ("0,015", "2", "0,015", 0, 205),                   // a = c, nd/2 > 0: nd/2 = 0
                ("0,005", "0", "0,005", 1, 287) })                 // a > c, nd/2 = 0: nd/2 = 1
            {
                form.Set("DGV1", 2, c); form.Set("DGV1", 13, nd);
                Assert.True(AnswerOk(form, () => form.Press("Helmholtz_MRS")));
                Assert.Equal(cOut, grid[1, 2].Value.ToString());
                Assert.Equal(ndOut, Convert.ToInt32(grid[1, 13].Value));
                Assert.Equal(" Nodes for FDM = " + n1, Status(form));
            }
            form.Set("DGV1", 4, "0");
            Assert.True(AnswerOk(form, () => form.Press("rB_frequency")));   // f = 0 becomes 500
            Assert.Equal(500d, Convert.ToDouble(grid[1, 4].Value));
        }

        /// <summary>
        /// Run(true) first solves with scheme o ticked and then unticks it; Run(false) never ticks
        /// it. Both then untick cB_MRSav and solve again, and their error texts and dataGridView12
        /// column must be identical, so the earlier run has no effect on the later one.
        /// </summary>
        [Fact]
        public void Fdm_AfterUntickingSchemeBoxes_EqualsSchemeIAlone()
        {
            string[] Run(bool first)
            {
                using var form = Ui.Open();
                form.Press("rB_dane1");
                form.Press("cB_MRSi");
                if (first) { form.Press("cB_MRSo"); form.Press("Helmholtz_MRS"); form.Press("cB_MRSo"); }
                form.Press("cB_MRSav");                            // leaves scheme i alone
                form.Press("Helmholtz_MRS");
                var g = form.Get<DataGridView>("dataGridView12");
                return new[] { Text(form, "tB1"), Text(form, "tB1b"), Text(form, "tB2b") }
                    .Concat(g.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value)).ToArray();
            }
            Assert.Equal(Run(false), Run(true));

            using var form = Ui.Open();                            // both schemes without the average box: their mean
            form.Press("rB_dane1"); form.Press("Helmholtz_MRS");
            var mean = Text(form, "tB1");
            form.Press("cB_MRSi"); form.Press("cB_MRSo"); form.Press("cB_MRSav"); form.Press("Helmholtz_MRS");
            // The default run's tB1 must equal the run with i and o ticked and the average box
            // unticked.
            Assert.Equal(mean, Text(form, "tB1"));
        }
    }
}
