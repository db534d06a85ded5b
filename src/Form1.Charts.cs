/*
 * Plots and colour images of complex-valued field functions are drawn here into the form's charts
 * and the picture box pB_Image_2D, and charts, images and point lists are saved through the shared
 * saveFileDialog1. The line plots sample a delegate along one coordinate, or read a Complex array
 * by index, and the typ string picks magnitude, phase, real or imaginary part. The rectangular
 * images call the delegate on every pixel twice: a first pass finds the value range and a second
 * maps each value to a colour. The circular image instead stores its transformed values in an
 * array between its two passes. All colour methods scale their channels by the track bars tB_red,
 * tB_green and tB_blue.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using System.Drawing;
using System.IO;
using System.Numerics;

namespace Field_Analysis
{
    public partial class Form1 : Form
    {
        // konfigurowanie charta ze wskazaniem zakresu dla obu osi

        private void Chart_set(Chart chartX, double intervalsX, double x1, double x2,
                                                     double y1, double y2)
        {

            // chart setting
            chartX.ChartAreas[0].AxisX.Minimum = x1;
            // Together with the Minimum line above, these pin both axes to the given ranges
            // instead of letting the chart pick its own.
            chartX.ChartAreas[0].AxisX.Maximum = x2;
            chartX.ChartAreas[0].AxisY.Minimum = y1;
            chartX.ChartAreas[0].AxisY.Maximum = y2;

            //  allow user scrolling and zooming
            chartX.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            // Enabling selection on both cursors lets the user drag a rectangle to zoom. An
            // Interval of 0 lets the selection start and end at any value rather than at fixed
            // steps.
            chartX.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
            chartX.ChartAreas[0].CursorX.Interval = 0;
            chartX.ChartAreas[0].CursorY.Interval = 0;

            // X-axis gridlines     
            chartX.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartX.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            // Grid spacing splits the X range into intervalsX equal parts, e.g. x1 = 0, x2 = 10,
            // intervalsX = 5 puts a line every 2 units.
            chartX.ChartAreas[0].AxisX.MajorGrid.Interval = (x2 - x1) / intervalsX;
            chartX.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.DashDotDot;

        }


        // DelegateFC fC function can be any function returning NumericsComplex
        //          for each argument:
        //          delegate NumericsComplex DelegateFC(double x, double y, double[] P);

        private void Wykres_1D(Chart chartX, int seria, DelegateFC fC, double[] P, double x0,
                                    double yB, double yE, string typ, string title)
        {
            // yB and yE are given in [um]
            double dx = (Math.Abs(yE - yB) * 1e-6)/100;
            // The step dx is one hundredth of the span converted to metres, so about 101 samples
            // are taken; e.g. yB = 0, yE = 200 gives dx = 2e-6. yE must be greater than yB: if it
            // is smaller, the loop below adds no points.
            chartX.Series[seria].Points.Clear();

            // The loop and the plotted X values are in metres, but fC receives y / 1e-6, so the
            // function is called with micrometres and the fixed x0.
            for (double y = yB * 1e-6; y <= yE * 1e-6; y += dx)
            {
                // Each typ string is tested on its own. A value other than the four listed leaves
                // the series empty, and only the matching branch calls fC.
                if (typ == "magnitude")
                    chartX.Series[seria].Points.AddXY(y, fC(x0, y / 1e-6, P).Magnitude);
                // Phase comes from Complex in radians in (-π, π] and is shown in degrees, e.g. π/2
                // becomes 90.
                if (typ == "phase")
                    chartX.Series[seria].Points.AddXY(y, (fC(x0, y / 1e-6, P).Phase) * 180.0 / Math.PI); // degrees
                if (typ == "real")
                    chartX.Series[seria].Points.AddXY(y, fC(x0, y / 1e-6, P).Real);
                if (typ == "imag")
                    chartX.Series[seria].Points.AddXY(y, fC(x0, y / 1e-6, P).Imaginary);
            }

            chartX.ChartAreas[0].AxisX.Title = title; // may be changed

            // rounded interval
            chartX.ChartAreas[0].AxisX.Interval = Math.Round((yE - yB) * 1e-6 / 5);
            // The label interval set above is the span in metres divided by 5 and rounded to a
            // whole number, so any span under 2.5 m (2.5e6 um) gives an interval of 0.
            chartX.ChartAreas[0].AxisX.IsMarginVisible = false;
        }

        // values X[i] plotted for points from iB to iE

        private void Wykres_1D_int(bool ORIGIN, Chart chartX, int seria, Complex[] X, int iB, int iE, string typ)
        {
            // let it be a start at 1 or at 0 for the first partition = ORIGIN
            int originI = ORIGIN ? 1 : 0;   // ORIGIN = 1 => originI = 1,
            // originI only shifts the X labels, so index 0 appears as point 1 when ORIGIN is true.
            // The array itself is still read with the unshifted i.
            chartX.Series[seria].Points.Clear();

            // iB and iE are both included and must lie inside X.
            for (int i = iB; i <= iE; i++)
            {
                if (typ == "magnitude")
                    chartX.Series[seria].Points.AddXY(i + originI, X[i].Magnitude);
                if (typ == "phase")
                    chartX.Series[seria].Points.AddXY(i + originI, (X[i].Phase) * 180.0 / Math.PI); // degrees
                if (typ == "real")
                    chartX.Series[seria].Points.AddXY(i + originI, X[i].Real);
                if (typ == "imag")
                    chartX.Series[seria].Points.AddXY(i + originI, X[i].Imaginary);
            }

            chartX.ChartAreas[0].AxisX.Title = "point number i "; // may be changed
            // This is integer division, e.g. iB = 0, iE = 12 gives 2, and any span under 5 gives
            // 0.
            chartX.ChartAreas[0].AxisX.Interval = (iE - iB) / 5;
            chartX.ChartAreas[0].AxisX.IsMarginVisible = false;
        }

        //  Wykres 1D ... Wykres_wektory ....
        //  double-hit allows export to a file

        private void Wykres_wektory(Chart chart, string NAME, int intervalsX, double[] x, double[] y,
                                                           bool savePoints)
        {


            // the main chart
            toolTip1.SetToolTip(chart, "double click on the chart to save in *.jpeg file");

            // the main chart
            chart.ChartAreas[0].CursorX.Interval = 0;
            // Same zoom setup as Chart_set: drag selection on both axes with no snapping step.
            chart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            chart.ChartAreas[0].CursorY.Interval = 0;
            chart.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;

            // m is taken from x, so y needs at least as many elements. The data are sorted in
            // working copies, which keeps the caller's arrays in their own order for the file
            // export below.
            int m = x.GetLength(0);
            double[] Tab_roboczaX = new double[m];
            double[] Tab_roboczaY = new double[m];

            // sorting:   Vectors x and y with respect to increasing x

            for (int ii = 0; ii < m; ii++)
            {
                Tab_roboczaX[ii] = x[ii];
                Tab_roboczaY[ii] = y[ii];
            }

            // Selection sort on X that moves each Y with its X: for position i the smallest
            // remaining X is found, then the pair at i trades places with the pair at i_min. Equal
            // X values may change their relative order.
            for (int i = 0; i < m; i++)
            {
                // a and aa keep the pair found at i before it is overwritten, so it can be moved
                // to i_min.
                double a = Tab_roboczaX[i], aa = Tab_roboczaY[i];   // selection sort
                double x_min = Tab_roboczaX[i], y_min = Tab_roboczaY[i];
                int i_min = i;

                for (int j = i + 1; j < m; j++)
                    if (Tab_roboczaX[j] < x_min)
                    {
                        x_min = Tab_roboczaX[j];
                        y_min = Tab_roboczaY[j];
                        i_min = j;
                    }

                // When no smaller X follows, i_min equals i and these four writes leave the pair
                // as it was.
                Tab_roboczaX[i] = x_min;
                Tab_roboczaY[i] = y_min;
                Tab_roboczaX[i_min] = a;
                Tab_roboczaY[i_min] = aa;
            }

            // The series is looked up by NAME, so the chart must already contain a series with
            // that name.
            chart.Series[NAME].Points.Clear();

            // Points are added in sorted X order, so a line series is drawn left to right without
            // doubling back.
            for (int i = 0; i < m; i++)
                chart.Series[NAME].Points.AddXY(Tab_roboczaX[i], Tab_roboczaY[i]);

            // zakresy wykresów 
            double Y_top = 0.0, Y_low = 0.0, X_top = 0.0, X_low = 0.0;

            // X_top, X_low

            X_low = Tab_roboczaX[0];
            // After sorting, the first and last elements already hold the smallest and largest X.
            // x must not be empty, or these indexes fail.
            X_top = Tab_roboczaX[m - 1];

            for (int i = 0; i < m; i++)
            {
                if (Tab_roboczaX[i] > X_top) X_top = Tab_roboczaX[i];
                if (Tab_roboczaX[i] < X_low) X_low = Tab_roboczaX[i];
            }

            // DataPoint extremum values  czy na wykresie

            DataPoint Ekstremum1, Ekstremum2;

            // The extremes are found on the plotted points by their first Y value. Each gets a
            // tooltip showing its value to five significant digits, e.g. 0.000123456 shows as
            // 0.00012346.
            Ekstremum1 = chart.Series[NAME].Points.FindMaxByValue();
            Y_top = Ekstremum1.YValues[0];
            Ekstremum2 = chart.Series[NAME].Points.FindMinByValue();
            Y_low = Ekstremum2.YValues[0];

            Ekstremum1.ToolTip = "maksimum " + NAME + " = " + Y_top.ToString("G5");
            Ekstremum2.ToolTip = "minimum " + NAME + " = " + Y_low.ToString("G5");

            // A constant X would give an empty axis range and a zero interval below; widening it
            // by 1 keeps the range positive.
            if (X_top == X_low) X_top = X_low + 1;
            if (Y_top == Y_low) Y_top = Y_low + 1;

            // with additional 5% space above and below the extremes

            double Chart_space_above_below = (0.05 * (Y_top - Y_low));
            int number_of_decimals = 1;

            Y_top = Math.Round(Math.Ceiling((Y_top + Chart_space_above_below) * 10) / 10, number_of_decimals);
            Y_low = Math.Round(Math.Floor((Y_low - Chart_space_above_below) * 10) / 10, number_of_decimals);
            // X bounds are rounded outward to one decimal with no margin, e.g. 0.23..4.56 becomes
            // 0.2..4.6. The outer Math.Round removes the floating residue left by the division.
            X_low = Math.Round(Math.Floor((X_low - 0) * 10) / 10, number_of_decimals);
            X_top = Math.Round(Math.Ceiling((X_top + 0) * 10) / 10, number_of_decimals);


            // Chart dimensions settings
            chart.ChartAreas[0].AxisX.Maximum = X_top;
            chart.ChartAreas[0].AxisX.Minimum = X_low;

            chart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chart.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.DashDotDot;

            chart.ChartAreas[0].AxisX.IsMarginVisible = false;
            // Labels and grid lines both split the rounded X range into intervalsX steps, e.g.
            // 0.2..4.6 with intervalsX = 4 gives 1.1.
            chart.ChartAreas[0].AxisX.Interval = (X_top - X_low) / intervalsX;

            chart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chart.ChartAreas[0].AxisX.MajorGrid.Interval = (X_top - X_low) / intervalsX;
            chart.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.DashDotDot;

            // the data can be saved to a file


            if (savePoints)
            {


                // The file dialog opens only after the chart is drawn, so cancelling it still
                // leaves the plot in place.
                saveFileDialog1.DefaultExt = "txt";
                saveFileDialog1.Filter = "Plik danych(*.txt)|*.txt|Wszystkie pliki(*.*)|*.*";
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;   // czekaj na wybór nazwy pliku jak w Basicu

                StreamWriter writer;

                // Each line of the file holds one value, alternating x then y, in the caller's
                // original unsorted order. ToString uses the current culture, so the decimal
                // separator follows system settings.
                writer = new StreamWriter(saveFileDialog1.FileName);
                // The dialog has already returned here, so this setting only affects later uses of
                // saveFileDialog1.
                saveFileDialog1.AddExtension = true;

                for (int i = 0; i < x.GetLength(0); i++)
                {
                    writer.WriteLine(x[i].ToString());  // zapis do pliku wektorowego x 
                    writer.WriteLine(y[i].ToString());  // zapis do lini  pliku wektorowego y
                }

                writer.Close();
                writer = null;
            }

        }


        // ---------------  Image_2D -------------------

        // This function is commun for magnetic induction B ( points_in_mm) - mm
        // as well as for Jz distribution in mm^2.

        private void Image_2D(DelegateFC fc, double[] P, string typ)
        {
            // width and height of Chart image
            // P = (x,y,B) for 

            /*  
                [O,y]  vertical
                  .
                  .
                  .
                [x,z]....[x,O]  horizontal

                (S) = x m * y m  surface

                0  <---  x ---- up

                0  ---------- y ----->

            */

            double x_dl = P[0];
            // P[0] is the vertical extent and P[1] the horizontal one.
            double y_sz = P[1];
            double N = 500;   // maksymalny rozmiar w pionie

            this.pB_Image_2D.Height = (int)N;
            // Height is fixed at 500 px and the width keeps the P[1]:P[0] aspect ratio, e.g. P[0]
            // = 0.02, P[1] = 0.04 gives 1000 px. A width that rounds to 0 makes the Bitmap
            // constructor below throw, and the catch reports it.
            this.pB_Image_2D.Width = Convert.ToInt32(Math.Round(y_sz * N / x_dl));


            try
            {
                int X_, Y_;


                // z_min and z_max start at 0, so the colour range always includes zero. For an
                // all-positive field, black therefore stands for 0 rather than for the smallest
                // value.
                double current_value = 0, z_max = 0, z_min = 0; // The extreme values z  (color map)

                // full_search is fixed at 1, so the range pass always runs before colouring.
                int full_search = 1;  // whole area i.e. x = 0, .., P[0] , y = 0, .., P[1]

                double z;               // current value to paint

                Bitmap bitmap_;
                bitmap_ = new Bitmap(pB_Image_2D.Width, pB_Image_2D.Height);

                int x, y;                       // points in the picture

                // Zmieniło sie    x --> Y_   oraz     y --> X_
                int Y_wys_obrazu = bitmap_.Height;
                // The half width centres the horizontal coordinate: column X_ maps to y = X_ -
                // W/2, running from -W/2 to about W/2.
                int X_szer_obrazu_div2 = Convert.ToInt32(Math.Round(bitmap_.Width / 2.0));
                int X_szer_obrazu = bitmap_.Width;

                double actual_color_r, actual_color_g, actual_color_b;

                double a1, a2, a_max;       // colour components

                if (full_search != 0)          // full area is being analyzed
                {
                    statusStrip1.Items[3].Text = "  Pełne przeszukiwanie obszaru 2D";

                    for (Y_ = 0; Y_ < Y_wys_obrazu; Y_++)
                    {
                        for (X_ = 0; X_ < X_szer_obrazu; X_++)
                        {

                            // x= -x; x from top; xx from bottom
                            x = Y_wys_obrazu - (Y_);
                            // Row 0 at the top maps to x = H and the bottom row to x = 1, so x
                            // grows upward. fc receives x·P[0]/H in (0, P[0]] and y·P[1]/W in
                            // about [-P[1]/2, P[1]/2); e.g. H = 500, P[0] = 0.02 gives 0.02 at the
                            // top row and 0.00004 at the bottom.
                            y = X_ - X_szer_obrazu_div2;

                            // Unlike the line charts, phase stays in radians here.
                            if (typ == "magnitude") current_value = fc(x * x_dl / Y_wys_obrazu, y * y_sz / X_szer_obrazu, P).Magnitude;
                            if (typ == "phase") current_value = fc(x * x_dl / Y_wys_obrazu, y * y_sz / X_szer_obrazu, P).Phase;
                            if (typ == "real") current_value = fc(x * x_dl / Y_wys_obrazu, y * y_sz / X_szer_obrazu, P).Real;
                            if (typ == "imag") current_value = fc(x * x_dl / Y_wys_obrazu, y * y_sz / X_szer_obrazu, P).Imaginary;

                            if (current_value > z_max) z_max = current_value;
                            if (current_value < z_min) z_min = current_value;
                        }
                    }
                }

                // calculating coloured image

                // shade of colours
                actual_color_r = (double)tB_red.Value / tB_red.Maximum;
                // Each colour factor is the track bar position divided by its maximum, so a
                // channel's brightest value is 255 times that factor.
                actual_color_g = (double)tB_green.Value / tB_green.Maximum;
                actual_color_b = (double)tB_blue.Value / tB_blue.Maximum;

                for (Y_ = 0; Y_ < Y_wys_obrazu; Y_++)
                {
                    for (X_ = 0; X_ < X_szer_obrazu; X_++)
                    {
                        x = Y_wys_obrazu - (Y_);
                        y = X_ - X_szer_obrazu_div2;

                        if (typ == "magnitude") current_value = fc(x * x_dl / Y_wys_obrazu, y * y_sz / X_szer_obrazu, P).Magnitude;
                        if (typ == "phase") current_value = fc(x * x_dl / Y_wys_obrazu, y * y_sz / X_szer_obrazu, P).Phase;
                        if (typ == "real") current_value = fc(x * x_dl / Y_wys_obrazu, y * y_sz / X_szer_obrazu, P).Real;
                        if (typ == "imag") current_value = fc(x * x_dl / Y_wys_obrazu, y * y_sz / X_szer_obrazu, P).Imaginary;

                        // Values are mapped linearly onto 0..255 between z_min and z_max, e.g.
                        // z_min = 0, z_max = 4, value 1 gives 63.75, and each channel is that
                        // value times its factor, rounded. A field that is 0 everywhere gives 0/0
                        // = NaN, Convert.ToInt32 throws, and the catch shows the message.
                        z = 255.0 * (current_value - z_min) / (z_max - z_min);
                        a1 = Convert.ToInt32(Math.Round(actual_color_r * z));
                        a2 = Convert.ToInt32(Math.Round(actual_color_g * z));
                        a_max = Convert.ToInt32(Math.Round(actual_color_b * z));
                        
                        Color pixel_colour = Color.FromArgb((int) a1, (int) a2, (int) a_max);

                        // Pixel column X_ and row Y_ match the loop indexes, with row 0 at the
                        // top.
                        bitmap_.SetPixel(X_, Y_, pixel_colour);
                    }
                }

                this.pB_Image_2D.Image = bitmap_;

                this.tB_20.Text = "Analytical solution - current density jz image";

            }
            catch (Exception Wyjatek)
            {
                // Any exception raised while drawing, including one from fc, is shown in a message
                // box. In that case no new bitmap is assigned, so the previous image stays.
                MessageBox.Show("There is an error !" + Wyjatek.Message);
            }

        }

        // delegat even de type DelegateMES

        private void Image_2D_MES(DelegateMES fc, Complex[] AMES, double[] P, string typ)
        {
            /*  this function is very time consuming. 
             *  P = (x,y,B) for 
            */
            /*

                [O,y]  vertical
                .
                .
                .
                [x,z]....[x,O]  horizontal

                (S) = x m * y m  surface

                0  <---  x ---- up

                0  ---------- y ----->

            */

            double x_dl = P[0];
            // Same size rule, coordinate mapping and two-pass colouring as Image_2D. The only
            // difference is that fc also receives AMES, passed unchanged on every call.
            double y_sz = P[1];
            double N = 500;   // maksymalny rozmiar w pionie

            this.pB_Image_2D.Height = (int)N;
            this.pB_Image_2D.Width = Convert.ToInt32(Math.Round(y_sz * N / x_dl));

            try
            {
                int x1, y1;

                double current_value = 0, z_max = 0, z_min = 0; // The extreme values z  (color map)

                int full_search = 1;  // whole area i.e. x = 0, .., P[0] , y = 0, .., P[1]

                double z;               // current value to paint

                Bitmap bitmap_;
                bitmap_ = new Bitmap(pB_Image_2D.Width, pB_Image_2D.Height);

                int x, y;                       // points in the picture

                int height = bitmap_.Height;
                int width_div2 = Convert.ToInt32(Math.Round(bitmap_.Width / 2.0));
                int width = bitmap_.Width;


                double actual_color_r, actual_color_g, actual_color_b;

                double a1, a2, a_max;       // colour components

                if (full_search != 0)          // full area is being analyzed
                {
                    statusStrip1.Items[3].Text = "  Pełne przeszukiwanie obszaru 2D";

                    for (y1 = 0; y1 < height; y1++)
                    {
                        for (x1 = 0; x1 < width; x1++)
                        {
                            x = height - (y1);
                            y = x1 - width_div2;

                            // Because there are two passes, fc runs twice per pixel, e.g. 500 ×
                            // 1000 pixels means one million calls.
                            if (typ == "magnitude") current_value = fc(x * x_dl / height, y * y_sz / width, P, AMES).Magnitude;
                            if (typ == "phase") current_value = fc(x * x_dl / height, y * y_sz / width, P, AMES).Phase;
                            if (typ == "real") current_value = fc(x * x_dl / height, y * y_sz / width, P, AMES).Real;
                            if (typ == "imag") current_value = fc(x * x_dl / height, y * y_sz / width, P, AMES).Imaginary;

                            if (current_value > z_max) z_max = current_value;
                            if (current_value < z_min) z_min = current_value;

                        }
                    }
                }

                // HERE begins calculating of coloured image

                // shade of colours
                actual_color_r = (double)tB_red.Value / tB_red.Maximum;
                actual_color_g = (double)tB_green.Value / tB_green.Maximum;
                actual_color_b = (double)tB_blue.Value / tB_blue.Maximum;

                for (y1 = 0; y1 < height; y1++)
                {
                    for (x1 = 0; x1 < width; x1++)
                    {
                        x = height - (y1);
                        y = x1 - width_div2;

                        if (typ == "magnitude") current_value = fc(x * x_dl / height, y * y_sz / width, P, AMES).Magnitude;
                        if (typ == "phase") current_value = fc(x * x_dl / height, y * y_sz / width, P, AMES).Phase;
                        if (typ == "real") current_value = fc(x * x_dl / height, y * y_sz / width, P, AMES).Real;
                        if (typ == "imag") current_value = fc(x * x_dl / height, y * y_sz / width, P, AMES).Imaginary;

                        z = 255.0 * (current_value - z_min) / (z_max - z_min);
                        a1 = Convert.ToInt32(Math.Round(actual_color_r * z));
                        a2 = Convert.ToInt32(Math.Round(actual_color_g * z));
                        a_max = Convert.ToInt32(Math.Round(actual_color_b * z));

                        Color colour = Color.FromArgb((int) a1, (int) a2, (int) a_max);

                        bitmap_.SetPixel(x1, y1, colour);
                    }
                }
                this.pB_Image_2D.Image = bitmap_;

                // This caption, unlike the one in Image_2D, marks the picture as the MES Az
                // result.
                this.tB_20.Text = " MES - vector magnetic potential Az image";
            }
            catch (Exception Wyjatek)
            {
                MessageBox.Show("There is an error !" + Wyjatek.Message);
            }
        }



        // -----------------  Image_2D_circ( ... }  --------------------

        // as universal function for magnetic induction and  Jz image 
        // this function plots the field in a circle ...........

        /*      magnitude
                    phase
                    real
                    imag
        */
        // plot - 1 : max ..   0 .. max ; mid 0 white   (wzrastająco)
        //        2 : max .. 0 .. -max ; mid max (white)  zmniejszając
        //        3 : white max at the centre - go out to w(1.0) ; maximum

        private void Image_2D_circ(DelegateFC fc, double[] P, string typ, int plot)
        {
            // width and height of Chart image - 400 x 400

            double X_wyskosc_obrazu = P[0];
            // cB_halfX chooses 200 or 400 rows and cB_halfY 200 or 400 columns. The centre stays
            // at pixel 200, so a half image shows only the top or the left half of the disc.
            int div = cB_halfX.Checked ? 1 : 2;    // half (1) or full (2) height of the image
            int mul = cB_halfY.Checked ? 1 : 2;    // half (1) or full (2) width of the image
            pB_Image_2D.Height = div * 200;
            pB_Image_2D.Width = mul * 200;

            // Indexed [row, column], the array keeps the transformed value of every pixel so the
            // colour pass does not call fc again.
            double[,] current_d_phase = new double[div * 200, mul * 200];

            try
            {

                // divider is the pixel step; 1 visits every pixel.
                int divider = 1;
                int R = 0, G = 0, B = 0;

                double rt, fi;                  // coordinates of the point

                double z = 0;                   // current value to paint

                double current_value = 0;

                // Unlike the rectangular images, the range starts from the double extremes, so it
                // is the true range of z. It also counts pixels outside the disc, which are later
                // painted white.
                double z_max = double.MinValue;
                double z_min = double.MaxValue;      // The extreme values z  (color map)

                double bb1;
                int X1, Y1;

                statusStrip1.Items[3].Text = "  tworzenie obrazu 2D ...";
                statusStrip1.Refresh();

                // Creating high resolution bitmap
                Bitmap bitmap_ = new Bitmap(pB_Image_2D.Width, pB_Image_2D.Height);

                int magnification_of_value = tB_coeff_2D.Value;
                // factor is 10 raised to the track bar value, e.g. 3 gives 1000, which steepens
                // the compressing curves below.
                double factor = Math.Pow(10, magnification_of_value);
                Color colour;

                for (X1 = 0; X1 < div * 200; X1 += divider)
                    for (Y1 = 0; Y1 < mul * 200; Y1 += divider)
                    {
                        // rt runs from P[0] at the top row downward and fi from -P[0] at the left
                        // column, with pixel (200, 200) at the origin. E.g. P[0] = 0.01, X1 = 100,
                        // Y1 = 300 gives rt = fi = 0.005, R1 ≈ 0.00707, fi1 = π/4.
                        rt = -X_wyskosc_obrazu * (X1 - 200) / 200.0;
                        fi = X_wyskosc_obrazu * (Y1 - 200) / 200.0;

                        // polar coordinates
                        var R1 = Math.Sqrt(rt * rt + fi * fi);
                        var fi1 = Math.Atan2(fi, rt);
                        if (double.IsNaN(fi1)) { fi1 = 0; }

                        // fc is called here with polar radius and angle, not with the Cartesian
                        // pair used by Image_2D.
                        if (typ == "magnitude") current_value = fc(R1, fi1, P).Magnitude;
                        if (typ == "phase") current_value = fc(R1, fi1, P).Phase;
                        if (typ == "real") current_value = fc(R1, fi1, P).Real;
                        if (typ == "imag") current_value = fc(R1, fi1, P).Imaginary;

                        // different types of plots vs tB_coeff_2D
                        if (rB_T0.Checked) z = current_value;   // default unchanged value
                        // Each transform keeps the sign and compresses large values: T1 lies in
                        // (-π/2, π/2), T2 and T3 in (-1, 1). With factor 1 and value 1, T1 gives
                        // 0.785, T2 0.632 and T3 0.5.
                        if (rB_T1.Checked) z = Math.Atan(factor * current_value);                       //     max .. 0 .. -max 
                        if (rB_T2.Checked) z = current_value > 0 ? (1 - Math.Pow(Math.E, -factor * current_value))
                                                                 : Math.Pow(Math.E, factor * current_value) - 1;  // vs. logarithmic - lower change
                        if (rB_T3.Checked) z = current_value > 0 ? 1 - 1 / (1 + factor * current_value)
                                                                 : -1 + 1 / (1 - factor * current_value); // vs. hyperbolic - slow start

                        // A NaN from fc or the transform becomes 0, so it cannot enter the min/max
                        // tests.
                        if (double.IsNaN(z)) z = 0;

                        if (z > z_max) z_max = z;
                        if (z < z_min) z_min = z;

                        current_d_phase[X1, Y1] = z;
                    }

                // max min ustawić żeby widać na obrazie (WhiteBlue)
                double max_min;
                // max_min is the larger absolute extreme, so mode 3 scales positive and negative
                // values symmetrically.
                max_min = Math.Abs(z_max) > Math.Abs(z_min) ? Math.Abs(z_max) : Math.Abs(z_min);

                // dalej rysowanie

                // odcienie kolorów

                double actual_color_r = (double)tB_red.Value / tB_red.Maximum;
                double actual_color_g = (double)tB_green.Value / tB_green.Maximum;
                double actual_color_b = (double)tB_blue.Value / tB_blue.Maximum;

                for (X1 = 0; X1 < div * 200; X1 += divider)
                    for (Y1 = 0; Y1 < mul * 200; Y1 += divider)
                    {
                        rt = -X_wyskosc_obrazu * (X1 - 200) / 200.0;
                        fi = X_wyskosc_obrazu * (Y1 - 200) / 200.0;

                        var R1 = Math.Sqrt(rt * rt + fi * fi);

                        // Pixels beyond radius P[0] are painted white, which leaves the corners
                        // blank around the disc.
                        if (R1 > X_wyskosc_obrazu)   // white margin
                        {
                            colour = Color.FromArgb(255, 255, 255); // white
                        }
                        else
                        {
                            // z_max 255  <-  z_max ..... 0
                            switch (plot)
                            {
                                // Values are scaled by z_max alone and clamped to 0..255, so
                                // negative values are black; e.g. z_max = 2, z = 0.5 gives 63.75.
                                case 1:
                                    bb1 = 255 * (current_d_phase[X1, Y1] / z_max);         // ......  plot_function = 1  
                                    if (bb1 < 0) bb1 = 0;
                                    if (bb1 > 255) bb1 = 255;
                                    R = Convert.ToInt32(Math.Round(actual_color_r * bb1));
                                    G = Convert.ToInt32(Math.Round(actual_color_g * bb1));
                                    B = Convert.ToInt32(Math.Round(actual_color_b * bb1));
                                    break;

                                // The z_min terms are multiplied by 0, so the scaling matches case
                                // 1 but is inverted: z_max maps to 0 and values at or below 0 map
                                // to 255.
                                case 2:
                                    // 0, 255   .....  z_min ... 0 ......... zmax   
                                    bb1 = 255 * ((current_d_phase[X1, Y1] - 0 * z_min) / (z_max - 0 * z_min));// ......  plot_function = 2
                                    if (bb1 < 0) bb1 = 0;
                                    if (bb1 > 255) bb1 = 255;
                                    bb1 = 255 - bb1;

                                    R = Convert.ToInt32(Math.Round(actual_color_r * bb1));
                                    B = Convert.ToInt32(Math.Round(actual_color_b * bb1));
                                    G = Convert.ToInt32(Math.Round(actual_color_g * bb1));
                                    break;

                                // Diverging map: positive values drive red and negative ones drive
                                // blue, while green stays at 255 times its factor. E.g. max_min =
                                // 4, z = -2 gives bb1 = -127.5 and blue = 127.5 times its factor,
                                // rounded.
                                case 3:             // ......  plot_function = 3
                                    bb1 = max_min > 0 ? 255 * (current_d_phase[X1, Y1] / max_min) : 0;

                                    if (double.IsNaN(bb1)) bb1 = 0;
                                    if (bb1 > 0)
                                    {
                                        R = Convert.ToInt32(Math.Round(actual_color_r * bb1));
                                        B = 0;
                                    }
                                    else
                                    {
                                        R = 0;
                                        B = Convert.ToInt32(Math.Round(actual_color_b * (-bb1)));
                                    }
                                    G = Convert.ToInt32(Math.Round(actual_color_g * 255));
                                    break;

                                // Any other plot code draws black with a white diagonal where row
                                // equals column.
                                default:
                                    R = 0; G = 0; B = 0;
                                    if (Y1 == X1)           // (the diagonal)
                                    {
                                        R = 255; G = 255; B = 255;
                                    }
                                    break;
                            }

                            colour = Color.FromArgb(R, G, B);
                        }
                        // The column Y1 is the bitmap x and the row X1 is the bitmap y, matching
                        // the [row, column] array.
                        bitmap_.SetPixel(Y1, X1, colour);
                    }

                this.pB_Image_2D.Image = bitmap_;
            }
            catch (Exception Wyjatek)
            {
                MessageBox.Show("There is an error ! :" + Wyjatek.Message);
            }
            // These lines run after the try/catch, so the status text is reset even when drawing
            // failed.
            statusStrip1.Items[3].Text = " 2D image ";
            statusStrip1.Refresh();
        }

        //    ---------------------------------------------  Zapis JPEG ..

        // HERE we save a chart as *.jpeg file
        private void Zapis_do_pliku_JPEG(Chart chartX)
        {
            // The chart renders itself to the chosen file as JPEG, whatever extension the user
            // picks.
            ChartImageFormat myImageType = ChartImageFormat.Jpeg;

            saveFileDialog1.Filter = "Plik obrazu(*.jpeg)|*.jpeg|Plik obrazu(*.jpg)|*.jpg|Wszystkie pliki(*.*)|*.*";
            saveFileDialog1.DefaultExt = "jpeg";
            // With AddExtension and DefaultExt set, a name typed without an extension gets .jpeg
            // appended.
            saveFileDialog1.AddExtension = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)       // it may be saved or not
            {
                chartX.SaveImage(saveFileDialog1.FileName, myImageType);
            }
        }

        // HERE we save an image as *.gif file
        // ---------------------------------------------  Zapis GIF ..
        private void Zapis_do_pliku_GIF(Image imageX)
        {
            saveFileDialog1.Filter = "Plik obrazu(*.gif)|*.gif|Wszystkie pliki(*.*)|*.*";
            saveFileDialog1.DefaultExt = "gif";
            saveFileDialog1.AddExtension = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)       // it may be saved or not
            {
                // The image is written with the GDI+ GIF encoder to the chosen path, whatever
                // extension was picked.
                imageX.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Gif);
            }
        }

    }
}
