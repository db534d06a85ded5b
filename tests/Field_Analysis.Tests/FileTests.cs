/*
 * Drives Form1's file features end to end. Each test prepares the window and routes a save or open
 * dialog through Through, which puts the target path into the private dialog field and answers the
 * dialog by clicking one of its buttons. The test then checks the written file or the restored
 * window. State flattens the DGV1 grid and every control listed in Settings into one string, so
 * write-then-read round trips are compared as whole texts. Image tests raise the protected
 * OnDoubleClick by reflection and inspect the saved bitmap's format, size and colours, all in one
 * shared temporary folder, Dir.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Field_Analysis.Tests
{
    /// <summary>File jobs: write/read the parameters (bWRITE/bREAD), save a chart as JPEG and the 2-D image as GIF by double-click.</summary>
    public class FileTests
    {
        /// <summary>
        /// Shared folder under the system temp path. Through creates it on demand, and
        /// AShortFileFillsOnlyTheRowsItHolds creates it itself before writing its input file.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "FileTests");

        /// <summary>Sets the dialog's FileName, then presses its Save/Open/Cancel button from a timer while act() shows it
        /// (Mono's dialog is a modal form in Application.OpenForms); any later modal window fails the test.</summary>
        static string Through(Form1 form, string dialog, string name, string button, Action act)
        {
            Directory.CreateDirectory(Dir);
            string path = Path.Combine(Dir, name);
            // For Save and Cancel the old file is removed first, so a leftover from an earlier run
            // cannot make a missing write look like success. For Open the file must stay, since it
            // is the input.
            if (button != "Open") File.Delete(path);
            ((FileDialog)typeof(Form1).GetField(dialog, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).FileName = path;
            bool shown = false; string extra = null; Timer after = null;
            // The first answer records that a window appeared and clicks the button whose Text
            // equals button; Single throws if there is none or more than one. Only then does it
            // arm a second answer that records the title of any further window and closes it.
            Ui.Answer(m =>
            {
                shown = true;
                m.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                after = Ui.Answer(x => { extra = x.Text; x.Close(); });
            });
            act();
            // The second timer is stopped once act returns, so it cannot catch a window from a
            // later step.
            after?.Stop();
            Assert.True(shown);
            // extra stays null unless some window, for example a message box, followed the dialog.
            Assert.Null(extra);
            return path;
        }

        /// <summary>
        /// OnDoubleClick is protected, so it is called by reflection; this raises the control's
        /// DoubleClick event without a mouse.
        /// </summary>
        static void DoubleClick(Control c) =>
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        /// <summary>
        /// Each name must be a control State can fetch through form.Get. The order fixes the order
        /// of lines in the State text, so both sides of a comparison share the same layout.
        /// </summary>
        static readonly string[] Settings = { "rB_H", "rB_NH", "nUD_iN", "cB_cM", "rB_dane1", "rB_LbM", "rB_LsM", "N_nUD", "No_nUD", "pN_nUD",
            "cB_fmin_for_FL_inf", "rB_F", "rB_εµrr", "tBδ", "cB_half", "cB_rel", "cB_Polish", "rB_unitSI", "rB_ratioF", "cB_Maxwell", "cB_Lorentz",
            "cB_mat", "cB_error", "cB_ΔF", "cB_0axis", "cB_lim", "cB_exp", "rB_T2", "rB_T1", "tB_coeff_2D", "cB_Image_2D", "tB_plot_2D" };

        /// <summary>The DGV1 cells and every setting the file holds, as one text.</summary>
        static string State(Form1 form)
        {
            var g = form.Get<DataGridView>("DGV1");
            // Each grid row becomes label|value. The value is trimmed so that the six leading
            // spaces a written value carries do not make equal values compare unequal.
            return string.Join("\n", Enumerable.Range(0, g.RowCount).Select(r => g[0, r].Value + "|" + (g[1, r].Value + "").Trim())
                .Concat(Settings.Select(n => n + "=" + (form.Get<Control>(n) switch
                {
                    CheckBox c => c.Checked.ToString(), RadioButton r => r.Checked.ToString(), NumericUpDown u => u.Value.ToString(),
                    TrackBar t => t.Value.ToString(), Control c => c.Text
                }))));
        }

        /// <summary>
        /// The file holds, in order: the DGV1 rows as a label line followed by the value indented
        /// six spaces; then labelled settings, each with its value on the next line; then a results
        /// header and the dGV2 rows in the same two-line form.
        /// </summary>
        [Fact]
        public void WriteSavesGridSettingsAndResultsOfARun()
        {
            using var form = Ui.Open();
            form.Press("rB_LbM");
            form.Get<NumericUpDown>("N_nUD").Value = 1;
            form.Press("Levitation");
            var lines = File.ReadAllLines(Through(form, "saveFileDialog1", "lev.txt", "Save", () => form.Press("bWRITE")));
            var g = form.Get<DataGridView>("DGV1");
            Assert.Equal(19, g.RowCount);
            for (int r = 0; r < g.RowCount; r++)
                Assert.Equal((g[0, r].Value + "", "      " + g[1, r].Value), (lines[2 * r], lines[2 * r + 1]));
            // Array.IndexOf returns -1 for a missing label, and After would then quietly return
            // lines[0], so each label must appear exactly as written.
            string After(string label) => lines[Array.IndexOf(lines, label) + 1].Trim();
            Assert.Equal("rB_LbM", After("LEVITATION TYPE:"));
            Assert.Equal("1", After("Intervals per curve N ="));
            Assert.Equal("Homogeneous", After("reference solution:"));
            Assert.Equal("rB_F", After("chart chosen:"));
            Assert.Equal("2,100", After("EXPONENT of approximation for Force/Power:"));
            var d = form.Get<DataGridView>("dGV2");
            int res = Array.IndexOf(lines, " ------- Results / Wyniki -------");
            // With res as the header index and 7 dGV2 rows, the pairs fill res+1 to res+14. So a
            // length of res+15 means the results section ends the file, and row 2 of dGV2 is the
            // FN row.
            Assert.Equal(("FN =", res + 1 + 2 * 7), (d[0, 2].Value + "", lines.Length));
            // lines[res + 6] is the value line of dGV2 row 2 (its label is at res+1+2·2 = res+5),
            // the FN value, which this run must make positive.
            Assert.True(double.Parse(lines[res + 6]) > 0, lines[res + 6]);
            for (int r = 0; r < d.RowCount; r++)
                Assert.Equal((d[0, r].Value + "", "      " + d[1, r].Value), (lines[res + 1 + 2 * r], lines[res + 2 + 2 * r]));
        }

        /// <summary>
        /// Cancel must leave the grid, the settings and the label_Plik text untouched. Open must
        /// restore exactly the state captured before writing and show the file's path in
        /// label_Plik.
        /// </summary>
        [Fact]
        public void ReadBringsBackTheWrittenGridAndSettings_CancelChangesNothing()
        {
            using var form = Ui.Open();
            var written = State(form);
            var path = Through(form, "saveFileDialog1", "defaults.txt", "Save", () => form.Press("bWRITE"));
            form.Press("rB_dane1");
            form.Press("cB_Lorentz");
            var changed = State(form);
            // Guards the test: if rB_dane1 and cB_Lorentz changed nothing, the later equality
            // would prove nothing.
            Assert.NotEqual(written, changed);
            Through(form, "openFileDialog1", "none.txt", "Cancel", () => form.Press("bREAD"));
            Assert.Equal(changed, State(form));
            Assert.Equal("Data: dataGridView", form.Get<Label>("label_Plik").Text);
            Through(form, "openFileDialog1", "defaults.txt", "Open", () => form.Press("bREAD"));
            Assert.Equal(written, State(form));
            Assert.Equal(path, form.Get<Label>("label_Plik").Text);
        }

        [Fact]
        public void AShortFileFillsOnlyTheRowsItHolds()
        {
            using var form = Ui.Open();
            var g = form.Get<DataGridView>("DGV1");
            var row1 = (g[0, 1].Value, g[1, 1].Value);
            Directory.CreateDirectory(Dir);
            // Row 0 gets a full label/value pair. The third line is a label for row 1 with no
            // value line after it, and the assertions require row 1 to keep both its old label and
            // its old value, so only complete pairs are applied.
            File.WriteAllLines(Path.Combine(Dir, "short.txt"), new[] { " h = ", "0,2", " a = " });
            Through(form, "openFileDialog1", "short.txt", "Open", () => form.Press("bREAD"));
            Assert.Equal((" h = ", "0,2"), (g[0, 0].Value, g[1, 0].Value));
            Assert.Equal(row1, (g[0, 1].Value, g[1, 1].Value));
        }

        /// <summary>
        /// Every setting is moved off its default in one window and saved. A new window must start
        /// different and end equal to the saved state after reading, so each setting is carried by
        /// the file rather than by defaults.
        /// </summary>
        [Fact]
        public void EverySettingChangedFromItsDefaultIsReadBackIntoAFreshWindow()
        {
            string state;
            using (var form = Ui.Open())
            {
                foreach (var n in new[] { "rB_NH", "cB_cM", "rB_LsM", "cB_fmin_for_FL_inf", "rB_εµrr", "cB_half", "cB_rel", "cB_Polish", "rB_ratioF",
                    "cB_Maxwell", "cB_Lorentz", "cB_mat", "cB_error", "cB_ΔF", "cB_0axis", "cB_lim", "rB_T1" })
                    form.Press(n);
                form.Get<NumericUpDown>("nUD_iN").Value = 7; form.Get<NumericUpDown>("N_nUD").Value = 3;
                form.Get<NumericUpDown>("No_nUD").Value = 2; form.Get<NumericUpDown>("pN_nUD").Value = 4;
                form.Get<TrackBar>("tBδ").Value = 3; form.Get<TrackBar>("tB_coeff_2D").Value = 2; form.Get<TrackBar>("tB_plot_2D").Value = 4;
                form.Get<ComboBox>("cB_exp").Text = "3"; form.Get<ComboBox>("cB_Image_2D").Text = "phase";
                form.Set("DGV1", 2, "7e-3");
                state = State(form);
                Through(form, "saveFileDialog1", "all.txt", "Save", () => form.Press("bWRITE"));
            }
            using var fresh = Ui.Open();
            // Guards the round trip: a fresh window must not already match the changed state.
            Assert.NotEqual(state, State(fresh));
            Through(fresh, "openFileDialog1", "all.txt", "Open", () => fresh.Press("bREAD"));
            Assert.Equal(state, State(fresh));
        }

        /// <summary>Pixels of a clear colour (curves), as against the white, grey and black of the frame, grid and text.</summary>
        static int Coloured(Bitmap b) =>
            Enumerable.Range(0, b.Width * b.Height).Select(i => b.GetPixel(i % b.Width, i / b.Width))
                .Count(c => Math.Max(c.R, Math.Max(c.G, c.B)) - Math.Min(c.R, Math.Min(c.G, c.B)) > 80);

        /// <summary>
        /// Cancel must leave no file, since Through deleted it first. A chart saved before any FDM
        /// run must have fewer than 50 coloured pixels, a margin for JPEG artefacts; after
        /// Helmholtz_MRS the curves must give more than 2000.
        /// </summary>
        [Fact]
        public void DoubleClickOnAChartSavesItAsJpegShowingTheCurves_CancelWritesNothing()
        {
            using var form = Ui.Open();
            var chart = form.Get<Control>("chartFDM");
            var path = Through(form, "saveFileDialog1", "fdm.jpeg", "Cancel", () => DoubleClick(chart));
            Assert.False(File.Exists(path));
            Through(form, "saveFileDialog1", "fdm.jpeg", "Save", () => DoubleClick(chart));
            using (var empty = new Bitmap(path)) Assert.True(Coloured(empty) < 50);
            form.Press("Helmholtz_MRS");
            Through(form, "saveFileDialog1", "fdm.jpeg", "Save", () => DoubleClick(chart));
            using var jpeg = new Bitmap(path);
            // Comparing RawFormat GUIDs checks the encoder actually used, not just the .jpeg
            // extension.
            Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, jpeg.RawFormat.Guid);
            Assert.Equal(chart.Size, jpeg.Size);
            Assert.True(Coloured(jpeg) > 2000, Coloured(jpeg).ToString());
        }

        /// <summary>
        /// The saved GIF must match the PictureBox image in size and, along the middle column, in
        /// brightness. That column must span more than 0.8 of brightness, so a flat image cannot
        /// pass. Every 25th row may differ by 0.05 to allow for the GIF palette.
        /// </summary>
        [Fact]
        public void DoubleClickOnThe2DImageSavesItAsGif()
        {
            using var form = Ui.Open();
            form.Press("cB1_Image2D");
            form.Press("Helmholtz_Solution");
            // The image is captured before saving, so the comparison is against what was on
            // screen.
            var image = (Bitmap)form.Get<PictureBox>("pB_Image_2D").Image;
            Through(form, "saveFileDialog1", "image.gif", "Save", () => DoubleClick(form.Get<Control>("pB_Image_2D")));
            using var gif = new Bitmap(Path.Combine(Dir, "image.gif"));
            Assert.Equal(System.Drawing.Imaging.ImageFormat.Gif.Guid, gif.RawFormat.Guid);
            Assert.Equal(image.Size, gif.Size);
            float Shade(Bitmap b, int y) => b.GetPixel(b.Width / 2, y).GetBrightness();
            var shades = Enumerable.Range(0, gif.Height).Select(y => Shade(gif, y)).ToArray();
            Assert.True(shades.Max() - shades.Min() > 0.8, shades.Min() + " " + shades.Max());
            for (int y = 0; y < gif.Height; y += 25)
                Assert.Equal(Shade(image, y), shades[y], 0.05);
        }
    }
}
