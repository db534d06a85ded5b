using System;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Field_Analysis.Tests
{
    /// <summary>Drives the main window as a user does: controls by name, clicks, grid cells, chart points.</summary>
    static class Ui
    {
        public static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(this Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        public static void Press(this Form form, string name)
        {
            switch (form.Controls.Find(name, true).Single())
            {
                case Button b: b.PerformClick(); break;
                case RadioButton r: r.PerformClick(); break;
                case CheckBox c: c.Checked = !c.Checked; break;
                default: throw new ArgumentException(name);
            }
            Application.DoEvents();
        }

        public static void Set(this Form form, string grid, int row, string value, int column = 1) =>
            form.Get<DataGridView>(grid).Rows[row].Cells[column].Value = value;

        public static double[] Y(this Form form, string chart, int series) =>
            form.Get<Chart>(chart).Series[series].Points.Select(p => p.YValues[0]).ToArray();

        public static double[] X(this Form form, string chart, int series) =>
            form.Get<Chart>(chart).Series[series].Points.Select(p => p.XValue).ToArray();

        /// <summary>The complex number "(re, im)" after the last '=' of a text, as the window writes it (decimal comma).</summary>
        public static Complex Cx(string text)
        {
            var p = text.Split('=').Last().Trim(' ', '(', ')').Split(new[] { ", " }, StringSplitOptions.None);
            return new Complex(double.Parse(p[0]), double.Parse(p[1]));
        }

        public static Complex Cx(this Form form, string box) => Cx(form.Get<TextBox>(box).Text);

        /// <summary>The first number after the last '=' of a text box ("error Magnitude = 1,80 %").</summary>
        public static double Num(this Form form, string box) =>
            double.Parse(Regex.Match(form.Get<TextBox>(box).Text.Split('=').Last(), @"-?[\d,]+(E[-+]?\d+)?").Value);

        /// <summary>Answers the next modal window (message box or dialog) from a timer, on this thread.</summary>
        public static Timer Answer(Action<Form> act)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1) && f.Visible);
                if (modal == null) return;
                timer.Stop();
                act(modal);
            };
            timer.Start();
            return timer;
        }
    }
}
