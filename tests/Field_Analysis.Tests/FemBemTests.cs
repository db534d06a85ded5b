/*
 * These tests run the FEM and BEM jobs of Form1 by pressing its buttons by control name, for
 * example Helmholtz_MES and Helmholtz_MEB. They then check grid sizes, text-box values and the
 * points of chartFEM and chartBEM against fixed counts and tolerance ranges. Input strings and
 * expected texts use a comma as the decimal separator, for example "0,5". Form1.Dane is static, so
 * the fields fSolution, mIntegr and war_brzegowy outlive a form. Any test that changes them resets
 * them in a finally block, so later tests start from fSolution 1, mIntegr 0 and war_brzegowy 1.
 */
using System;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Field_Analysis.Tests
{
    /// <summary>FEM and BEM jobs and their re-plots; faults in A_local_MEB, A_local_MES and Ke.</summary>
    public class FemBemTests
    {
        static int Rows(Form form, string grid) => form.Get<DataGridView>(grid).RowCount;

        [Fact]
        public void FemOnDefaultsWithNonHomogeneousReference()
        {
            using var form = Ui.Open();
            form.Press("rB_NH"); form.Press("checkB1"); form.Press("cB_ERR");
            form.Press("Helmholtz_MES");

            // Each result grid must have 205 rows with its last row, index 204, filled. The
            // DataGridView indexer takes column first, then row. Comparing one tuple makes a
            // failure show both parts.
            foreach (var grid in new[] { "dataGridView8", "dataGridView9", "dataGridView10", "dataGridView7" })
                Assert.Equal((205, false), (Rows(form, grid), form.Get<DataGridView>(grid)[0, 204].Value == null));
            var K = form.Get<DataGridView>("dataGridView6");
            Assert.Equal((205, 205), (K.RowCount, K.ColumnCount));
            Assert.Equal(K[1, 0].Value, K[0, 1].Value);                      // K is symmetric
            var W = form.Get<DataGridView>("dataGridView7");                 // load only on the 5 top conductor nodes
            Assert.All(Enumerable.Range(0, 5), i => Assert.NotEqual("(0, 0)", W[0, i].Value));
            Assert.Equal("(0, 0)", W[0, 5].Value);

            Assert.InRange(form.Num("tB9"), 1.6, 2.0);                      // "error Magnitude ≈ 1.8 %"
            var fem = form.Y("chartFEM", 0); var teor = form.Y("chartFEM", 1);
            Assert.Equal(205, fem.Length); Assert.Equal(205, teor.Length);
            // The mean relative gap between series 0 and series 1 over all 205 points must be 1.6
            // to 2.0 %. This is the same band as the tB9 check above.
            Assert.InRange(fem.Zip(teor, (a, b) => Math.Abs(a / b - 1)).Average(), 0.016, 0.020);

            var ratio = form.Cx("textBox12") / form.Cx("textBox11");       // single point check at cB_x/cB_y
            Assert.InRange((ratio - 1).Magnitude, 0, 0.03);
            // textBox13 must agree with the ratio of textBox12 to textBox11 to within 1e-3.
            Assert.InRange((form.Cx("textBox13") - ratio).Magnitude, 0, 1e-3);
            Assert.InRange(form.Cx("tB_ERROR_NH").Magnitude, 1e-4, 1);     // residual of the NH solution
        }

        [Fact]
        public void BemOnDefaults()
        {
            using var form = Ui.Open();
            form.Press("Helmholtz_MEB");

            Assert.True(form.Get<GroupBox>("gBox1").Visible && form.Get<GroupBox>("gBox2").Visible);
            var lines = form.Get<RichTextBox>("richTextBox1").Lines;
            Assert.Equal(89, lines.Length);
            Assert.Equal("pkt. 00 ( x,y)   =   0,1500,    0,0000", lines[0]);
            var bc = form.Get<DataGridView>("dGV_BC");
            Assert.Equal((88, 88), (bc.RowCount, bc.ColumnCount));
            foreach (var grid in new[] { "dataGridView3", "dataGridView4", "dataGridView5" })
                Assert.Equal((88, false), (Rows(form, grid), form.Get<DataGridView>(grid)[0, 87].Value == null));
            Assert.Equal("(0,5, 0)", bc[87, 87].Value);
            Assert.InRange(form.Num("textBox1b"), 0, 1);
            Assert.InRange(form.Num("textBox2b"), 0, 1);
            Assert.InRange((form.Cx("textBox6") - 1).Magnitude, 0, 0.01);
            Assert.InRange((form.Cx("textBox7") - 1).Magnitude, 0, 0.01);
            var meb = form.Y("chartBEM", 0); var teor = form.Y("chartBEM", 1);
            Assert.Equal(44, meb.Length); Assert.Equal(44, teor.Length);
            // The largest absolute gap between the BEM points and theory may be at most 2 % of the
            // theory's peak, not of each point.
            Assert.InRange(meb.Zip(teor, (a, b) => Math.Abs(a - b)).Max(), 0, 0.02 * teor.Max());
            var A = form.Get<DataGridView>("dataGridView3");                // the solved potential, as plotted
            // Each plotted BEM point must match the magnitude of column 0 of dataGridView3 in the
            // same row. The tolerance is 1e-4 of the point.
            Assert.All(Enumerable.Range(0, 44), i => Assert.Equal(meb[i], Ui.Cx((string)A[0, i].Value).Magnitude, 1e-4 * meb[i]));
        }

        [Fact]
        public void DampingAboveConductivity_FdmFemAndBemFollowTheory()
        {
            using var form = Ui.Open();
            form.Set("DGV1", 9, "1e+9");                                     // 1/T = 1e9: Im(Г²) < 0
            form.Press("Helmholtz_MRS");
            Assert.InRange(form.Num("tB2"), 0, 0.05);                        // phase error of FDM to theory
            form.Press("Helmholtz_MEB");
            Assert.InRange((form.Cx("textBox3") / form.Cx("textBox4") - 1).Magnitude, 0, 0.03);
            form.Press("rB_NH"); form.Press("Helmholtz_MES");
            form.Get<ComboBox>("cB_MES").SelectedItem = "phase"; Application.DoEvents();
            // Math.IEEERemainder(a - b, 360) brings the difference into -180..180, so phases a
            // full turn apart still pass. For example, 359 against -1 gives 360, which becomes 0.
            // Every point must then be within 1 degree.
            Assert.All(form.Y("chartFEM", 0).Zip(form.Y("chartFEM", 1), (a, b) => Math.IEEERemainder(a - b, 360)), d => Assert.InRange(d, -1, 1));
        }

        [Fact]
        public void BemAt15GHzUsesTheLargeArgumentKernel()
        {
            using var form = Ui.Open();
            form.Set("DGV1", 4, "15e+9");                                    // |k·r| above the limit 20 of K
            form.Press("Helmholtz_MEB");
            Assert.InRange(form.Num("textBox1b"), 0, 5);
            try
            {
                form.Press("radioButton3");                                  // the I₀·K₀ kernel: I past its limit too
                Assert.InRange(form.Num("textBox1b"), 0, 100);
            }
            finally { Form1.Dane.fSolution = 1; }
        }

        [Fact]
        public void BemOptionsPickKernelRuleAndShownMatrix()
        {
            using var form = Ui.Open();
            try
            {
                form.Press("Helmholtz_MEB");
                var helmholtz1 = form.Cx("textBox3");
                // The fundamental-solution buttons re-run BEM by themselves.
                form.Press("radioButton1");
                Assert.Equal(0, Form1.Dane.fSolution);
                // The lower bound of 10 % of the Helmholtz magnitude requires the Laplace kernel
                // to move textBox3 noticeably. The upper bound is unlimited.
                Assert.InRange((form.Cx("textBox3") - helmholtz1).Magnitude, 0.1 * helmholtz1.Magnitude, double.MaxValue);
                var laplace = form.Cx("textBox3");
                form.Press("radioButton3");
                Assert.Equal(2, Form1.Dane.fSolution);
                Assert.NotEqual(laplace, form.Cx("textBox3"));
                form.Press("radioButton2");
                Assert.Equal(1, Form1.Dane.fSolution);
                // Going back to radioButton2 must reproduce the first result exactly. The kernel
                // choice therefore leaves no other state changed.
                Assert.Equal(helmholtz1, form.Cx("textBox3"));

                // Each Gauss rule gives its own, still accurate, result.
                var seen = new[] { helmholtz1 }.ToList();
                // Each radio button is paired with the mIntegr value it must set. The first
                // result, helmholtz1, was taken with the default mIntegr 0. seen collects every
                // result so far, so each rule must give a textBox3 value different from all
                // earlier ones.
                foreach (var (rb, rule) in new[] { ("radioButton6", 2), ("radioButton5", 1), ("radioButton7", 3) })
                {
                    form.Press(rb); form.Press("Helmholtz_MEB");
                    Assert.Equal(rule, Form1.Dane.mIntegr);
                    Assert.DoesNotContain(form.Cx("textBox3"), seen);
                    seen.Add(form.Cx("textBox3"));
                    Assert.InRange(form.Num("textBox1b"), 0, 1);
                }

                // Boundary condition shown: Neumann (default) the ZE matrix with 0,5 on its diagonal,
                // Dirichlet the C matrix, whose diagonal (self element) is larger than its neighbours.
                var bc = form.Get<DataGridView>("dGV_BC");
                form.Press("radioButton4"); form.Press("Helmholtz_MEB");
                Assert.All(Enumerable.Range(0, 88), i => Assert.Equal("(0,5, 0)", bc[i, i].Value));
                form.Press("radioButton10"); form.Press("Helmholtz_MEB");
                Assert.Equal(0, Form1.Dane.war_brzegowy);
                // C(i, j) reads bc[j, i], so i is the row and j the column. It splits "(re, im)"
                // on comma-space only, because a comma without a space is the decimal mark that
                // double.Parse reads. The 0 is StringSplitOptions.None.
                Complex C(int i, int j) { var p = ((string)bc[j, i].Value).Trim('(', ')').Split(new[] { ", " }, 0); return new Complex(double.Parse(p[0]), double.Parse(p[1])); }
                // Rows 0, 20 and 50 must each have a non-zero diagonal entry larger in magnitude
                // than the entry to its right.
                Assert.All(new[] { 0, 20, 50 }, i => Assert.True(C(i, i).Magnitude > C(i, i + 1).Magnitude && C(i, i).Magnitude > 0));
            }
            finally { Form1.Dane.fSolution = 1; Form1.Dane.mIntegr = 0; Form1.Dane.war_brzegowy = 1; }
        }

        [Fact]
        public void BemChebyshev7OnD1GivesFiniteAccurateResult()
        {
            using var form = Ui.Open();
            try
            {
                form.Press("rB_dane1");
                form.Press("radioButton8"); form.Press("Helmholtz_MEB");
                Assert.Equal(4, Form1.Dane.mIntegr);
                Assert.InRange(form.Num("textBox1b"), 0, 1);
            }
            finally { Form1.Dane.mIntegr = 0; }
        }

        [Fact]
        public void FemAndBemRePlots()
        {
            using var form = Ui.Open();
            form.Press("rB_NH"); form.Press("Helmholtz_MES");
            form.Get<ComboBox>("cB_MES").SelectedItem = "phase"; Application.DoEvents();
            Assert.Equal(205, form.Y("chartFEM", 0).Length);
            // The phase difference is again wrapped into -180..180 before the 1 degree check.
            Assert.All(form.Y("chartFEM", 0).Zip(form.Y("chartFEM", 1), (a, b) => Math.IEEERemainder(a - b, 360)), d => Assert.InRange(d, -1, 1));  // degrees
            Assert.InRange(form.Y("chartFEM", 0)[0], -91, -89);
            form.Press("cB_mes2");                                           // first row only: nc + nd + 1 nodes
            Assert.Equal(5, form.Y("chartFEM", 0).Length); Assert.Equal(5, form.Y("chartFEM", 1).Length);
            form.Press("chB8");
            // chB8 switches series 0 to a Spline while keeping the same five points.
            Assert.Equal(SeriesChartType.Spline, form.Get<Chart>("chartFEM").Series[0].ChartType);
            Assert.Equal(5, form.Y("chartFEM", 0).Length);

            form.Press("Helmholtz_MEB");
            var mag = form.Y("chartBEM", 0);
            form.Get<ComboBox>("cB_meb").SelectedItem = "imag"; Application.DoEvents();
            var im = form.Y("chartBEM", 0);
            Assert.Equal(44, im.Length);
            // On every point, the absolute imaginary part may exceed the magnitude by no more than
            // 1e-12.
            Assert.All(im.Zip(mag, (a, b) => Math.Abs(a) - b), d => Assert.True(d < 1e-12));
            // If every point lay at exactly ±90°, each im² would equal mag² and the ratio would be
            // 1. The lower bound 0.99 allows a small real part.
            Assert.InRange(im.Sum(v => v * v) / mag.Sum(v => v * v), 0.99, 1.0);  // phase near ±90°
        }

        [Fact]
        public void BemInteriorValueAgreesWithAnalytical()
        {
            using var form = Ui.Open();
            foreach (var (x, y) in new[] { ("0,5", "0,2"), ("0,9", "0,45") })
            {
                form.Get<ComboBox>("cBx").Text = x; form.Get<ComboBox>("cBy").Text = y;
                form.Press("Helmholtz_MEB");
                Assert.InRange((form.Cx("textBox3") / form.Cx("textBox4") - 1).Magnitude, 0, 0.03);
                Assert.InRange((form.Cx("textBox14") - 1).Magnitude, 0, 0.03);
            }
            form.Get<ComboBox>("cBx").Text = "0.9";                          // not a number here: the middle 0,5 / 0
            form.Press("Helmholtz_MEB");
            // After the unparsable entry the button is enabled again. The fields show the values
            // the job fell back to, with x at 0,5 and y kept at 0,45, and the result still matches
            // theory.
            Assert.True(form.Get<Button>("Helmholtz_MEB").Enabled);
            Assert.Equal(("0,5", "0,45"), (form.Get<ComboBox>("cBx").Text, form.Get<ComboBox>("cBy").Text));
            Assert.InRange((form.Cx("textBox14") - 1).Magnitude, 0, 0.03);
        }

        [Fact]
        public void FemInteriorValueAgreesWithAnalyticalNearConductor()
        {
            using var form = Ui.Open();
            form.Press("rB_dane2");
            foreach (var (x, y) in new[] { ("0,99", "0,25"), ("0,9", "0,25") })                  // top and side of the conductor
            {
                form.Get<ComboBox>("cB_x").Text = x; form.Get<ComboBox>("cB_y").Text = y;
                form.Press("Helmholtz_MES");
                Assert.InRange((form.Cx("textBox12") / form.Cx("textBox11") - 1).Magnitude, 0, 0.03);
            }
            form.Get<ComboBox>("cB_y").Text = "0.25";                        // not a number here: y = 0
            form.Press("Helmholtz_MES");
            Assert.True(form.Get<Button>("Helmholtz_MES").Enabled);
            // Here only y is unreadable, so it falls back to 0 while x keeps 0,9. The result still
            // agrees with theory to within 3 %.
            Assert.Equal(("0,9", "0"), (form.Get<ComboBox>("cB_x").Text, form.Get<ComboBox>("cB_y").Text));
            Assert.InRange((form.Cx("textBox12") / form.Cx("textBox11") - 1).Magnitude, 0, 0.03);
        }

        [Fact]
        public void FemWithUnequalBandSpacingIsSymmetricAndAccurate()
        {
            using var form = Ui.Open();
            form.Press("rB_NH");
            form.Set("DGV1", 2, "0,005"); form.Set("DGV1", 13, "1");        // c 0,005: IB = 0,005 but H = 0,00125
            // Select is lazy, so ToArray is what runs both FEM jobs, in order: first y = -0,45,
            // then 0,45. After this, chartFEM holds the plot of the 0,45 run.
            var atPoint = new[] { "-0,45", "0,45" }.Select(y =>             // a point in each outer band, near the top
            {
                form.Get<ComboBox>("cB_x").Text = "0,99"; form.Get<ComboBox>("cB_y").Text = y;
                form.Press("Helmholtz_MES");
                Assert.InRange((form.Cx("textBox13") - 1).Magnitude, 0, 0.05);
                return form.Cx("textBox12");
            }).ToArray();
            // The two mirror points must agree to within 1 %, so unequal band spacing must not
            // skew one side.
            Assert.InRange((atPoint[0] / atPoint[1] - 1).Magnitude, 0, 0.01);
            var fem = form.Y("chartFEM", 0);                                 // 41 rows of 7 nodes
            Assert.Equal(287, fem.Length);
            Assert.InRange(form.Num("tB9"), 0, 3);
            for (int j = 0; j < 3; j++)                                      // top row mirrors across the slot
                Assert.InRange(fem[j] / fem[6 - j], 0.985, 1.015);
            double left = 0, right = 0;
            // Node j of row r sits at index 7·r + j. The middle column, index 3, is left out, and
            // the three nodes on each side are summed over all 41 rows.
            for (int r = 0; r < 41; r++) for (int j = 0; j < 3; j++) { left += fem[7 * r + j]; right += fem[7 * r + 6 - j]; }
            Assert.InRange(left / right, 0.995, 1.005);
        }
    }
}
