/*
 * Lays out the controls of four tab pages of Form1: the levitation chart controls, the
 * finite-difference wave/diffusion page, the theory plots page and the 2D image page. Each block
 * sets a control's position, size, tab index, caption and starting value, nests children into
 * their group box or page with Controls.Add, and attaches one of the form's event handlers. The
 * three charts get their chart areas, legends, series and titles built as local objects here, and
 * each series is tied to its area and legend by name. Every field touched here must already hold a
 * constructed control before this method runs, because each line dereferences one. Handlers are
 * heavily shared: the levitation chart choices all go to one method, and most inputs on the
 * wave/diffusion page go to the analytical-solution handler.
 */
namespace Field_Analysis
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms.DataVisualization.Charting;
    public partial class Form1 : System.Windows.Forms.Form
        {
         /// <summary>
         /// Chart series find their area and legend by name, so keep ChartArea1 and Legend1
         /// matching.
         /// </summary>
         private void InitializeLevitationWaveTheoryPages()
            {
				
				// Locations are pixel offsets inside the parent container. label20 sits at (720,
				// 588), 16 px above N_nUD at (750, 604), so it reads as the caption of that
				// spinner.
				label20.Location = new System.Drawing.Point(720, 588);
                label20.Name = "label20";
                label20.Size = new System.Drawing.Size(140, 13);
				label20.TabIndex = 7;
                label20.Text = "Main intervals per curve N =";
				
				
				// The decimal(int[]) constructor takes the low, middle and high 32-bit words and a
				// flags word. {5, 0, 0, 0} therefore means 5 with scale 0 and a positive sign, and
				// {200, 0, 0, 0} means 200.
				N_nUD.Increment = new decimal(new int[] {5, 0, 0, 0});
				N_nUD.Location = new System.Drawing.Point(750, 604);
				// Maximum is raised to 200 before Value is assigned, because NumericUpDown rejects
				// a Value outside Minimum..Maximum. The spinner steps by 5 within 1..200. From the
				// start value 5, one down step clamps to 1 rather than reaching 0, and one up step
				// gives 10.
				N_nUD.Maximum = new decimal(new int[] {200, 0, 0, 0});
				N_nUD.Minimum = new decimal(new int[] {1, 0, 0, 0});
				N_nUD.Name = "N_nUD";
				N_nUD.Size = new System.Drawing.Size(57, 20);
				N_nUD.TabIndex = 6;
				N_nUD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				// Starting value 5 lies inside the 1..200 range set above, so the assignment is
				// accepted.
				N_nUD.Value = new decimal(new int[] {5, 0, 0, 0});
				
				
                // The button spans x 709 to 842 (709 + 133), which ends at the same right edge as
                // tB_error (33 + 809). Each click runs legend_Click.
                legend.Location = new System.Drawing.Point(709, 29);
				legend.Name = "legend";
                legend.Size = new System.Drawing.Size(133, 25);
				legend.TabIndex = 5;
                legend.Text = "show /  hide legend";
                legend.UseVisualStyleBackColor = true;
                legend.Click += new System.EventHandler(this.legend_Click);

                // All eleven radio buttons share gB_14 as their parent, so checking one unchecks
                // the others and exactly one chart choice is active at a time.
                gB_14.Controls.Add(rB_hight);
                gB_14.Controls.Add(rB_harm);
                gB_14.Controls.Add(rB_T_1);
                gB_14.Controls.Add(rB_gamma);
                gB_14.Controls.Add(rB_εµθθ);
                gB_14.Controls.Add(rB_εµrr);
                gB_14.Controls.Add(rB_stab);
                gB_14.Controls.Add(rB_2D);
                gB_14.Controls.Add(rB_Q);
                gB_14.Controls.Add(rB_P);
                gB_14.Controls.Add(rB_F);
                // The group box spans 187 × 289 px at (854, 266). Its radio rows are spaced 22 px
                // apart from y 20 to y 240, and the last row ends at 257 (240 + 17), which stays
                // inside the 289 px height.
                gB_14.Location = new System.Drawing.Point(854, 266);
                gB_14.Name = "gB_14";
                gB_14.Size = new System.Drawing.Size(187, 289);
                gB_14.TabIndex = 2;
                gB_14.TabStop = false;
                gB_14.Text = "Levitation - chart for ...";

                // UseVisualStyleBackColor is false on these buttons so their own BackColor is
                // painted, which gives each row a colour band. rB_hight keeps TabStop true even
                // though it starts unchecked.
                rB_hight.AutoSize = true;
                rB_hight.BackColor = System.Drawing.Color.PaleGreen;
                rB_hight.Location = new System.Drawing.Point(10, 152);
                rB_hight.Name = "rB_hight";
                rB_hight.Size = new System.Drawing.Size(168, 17);
                rB_hight.TabIndex = 19;
                rB_hight.TabStop = true;
                rB_hight.Text = "F =  Force vs. spheroid hight h";
                rB_hight.UseVisualStyleBackColor = false;
                // Every levitation chart choice calls the same rB_unitSI_Click. A Click event
                // fires on user interaction, not when Checked is changed from code, so setting a
                // button programmatically does not run that method.
                rB_hight.Click += new System.EventHandler(this.rB_unitSI_Click);

                rB_harm.AutoSize = true;
                rB_harm.BackColor = System.Drawing.Color.LightGray;
                rB_harm.Location = new System.Drawing.Point(10, 64);
                rB_harm.Name = "rB_harm";
                rB_harm.Size = new System.Drawing.Size(146, 17);
                rB_harm.TabIndex = 18;
                rB_harm.Text = "F =  Forces vs. harmonics";
                rB_harm.UseVisualStyleBackColor = false;
                rB_harm.Click += new System.EventHandler(this.rB_unitSI_Click);

                rB_T_1.AutoSize = true;
                rB_T_1.BackColor = System.Drawing.Color.LightGray;
                rB_T_1.Location = new System.Drawing.Point(10, 42);
                rB_T_1.Name = "rB_T_1";
                rB_T_1.Size = new System.Drawing.Size(116, 17);
                rB_T_1.TabIndex = 17;
                rB_T_1.Text = "F =  Forces vs. 1/T";
                rB_T_1.UseVisualStyleBackColor = false;
                rB_T_1.Click += new System.EventHandler(this.rB_unitSI_Click);

                rB_gamma.AutoSize = true;
                rB_gamma.BackColor = System.Drawing.Color.AliceBlue;
                rB_gamma.Location = new System.Drawing.Point(10, 130);
                rB_gamma.Name = "rB_gamma";
                rB_gamma.Size = new System.Drawing.Size(153, 17);
                rB_gamma.TabIndex = 16;
                rB_gamma.Text = "F =  Forces vs. γ ( gamma )";
                rB_gamma.UseVisualStyleBackColor = false;
                rB_gamma.Click += new System.EventHandler(this.rB_unitSI_Click);

                rB_εµθθ.AutoSize = true;
                rB_εµθθ.BackColor = System.Drawing.Color.PaleTurquoise;
                rB_εµθθ.Location = new System.Drawing.Point(10, 108);
                rB_εµθθ.Name = "rB_εµθθ";
                rB_εµθθ.Size = new System.Drawing.Size(175, 17);
                rB_εµθθ.TabIndex = 15;
                rB_εµθθ.Text = "F =  Forces vs.  εθθ / µθθ/µφφ";
                rB_εµθθ.UseVisualStyleBackColor = false;
                rB_εµθθ.Click += new System.EventHandler(this.rB_unitSI_Click);

                rB_εµrr.AutoSize = true;
                rB_εµrr.BackColor = System.Drawing.Color.PaleTurquoise;
                rB_εµrr.Location = new System.Drawing.Point(10, 86);
                rB_εµrr.Name = "rB_εµrr";
                rB_εµrr.Size = new System.Drawing.Size(182, 17);
                rB_εµrr.TabIndex = 14;
                rB_εµrr.Text = "F =  Forces vs.  εrr/εηη / μrr/µρρ";
                rB_εµrr.UseVisualStyleBackColor = false;
                rB_εµrr.Click += new System.EventHandler(this.rB_unitSI_Click);

                rB_stab.AutoSize = true;
                rB_stab.BackColor = System.Drawing.Color.AliceBlue;
                rB_stab.Location = new System.Drawing.Point(10, 174);
                rB_stab.Name = "rB_stab";
                rB_stab.Size = new System.Drawing.Size(110, 17);
                rB_stab.TabIndex = 13;
                rB_stab.Text = "F =  Forces vs. Δz";
                rB_stab.UseVisualStyleBackColor = false;
                rB_stab.Click += new System.EventHandler(this.rB_unitSI_Click);

                // No event is attached to rB_2D. Selecting it only changes the Checked states
                // inside gB_14.
                rB_2D.AutoSize = true;
                rB_2D.BackColor = System.Drawing.Color.Gold;
                rB_2D.Location = new System.Drawing.Point(10, 240);
                rB_2D.Name = "rB_2D";
                rB_2D.Size = new System.Drawing.Size(145, 17);
                rB_2D.TabIndex = 12;
                rB_2D.Text = "2D image of force density";
                rB_2D.UseVisualStyleBackColor = false;

                rB_Q.AutoSize = true;
                rB_Q.BackColor = System.Drawing.Color.AliceBlue;
                rB_Q.Location = new System.Drawing.Point(10, 218);
                rB_Q.Name = "rB_Q";
                rB_Q.Size = new System.Drawing.Size(150, 17);
                rB_Q.TabIndex = 11;
                rB_Q.Text = "Q =  Reactive Power  vs. f";
                rB_Q.UseVisualStyleBackColor = false;
                // This uses the implicit form of the delegate target. It binds to the same
                // instance method as the `this.rB_unitSI_Click` lines above.
                rB_Q.Click += new System.EventHandler(rB_unitSI_Click);

                rB_P.AutoSize = true;
                rB_P.BackColor = System.Drawing.Color.AliceBlue;
                rB_P.Location = new System.Drawing.Point(10, 196);
                rB_P.Name = "rB_P";
                rB_P.Size = new System.Drawing.Size(103, 17);
                // TabIndex is not in visual order: rB_F has 0, rB_P has 1, and the rest run 11 to
                // 19. Within a radio group, Tab lands only on the checked button, and the arrow
                // keys move between the others.
                rB_P.TabIndex = 1;
                rB_P.Text = "P =  Power  vs. f";
                rB_P.UseVisualStyleBackColor = false;
                rB_P.Click += new System.EventHandler(rB_unitSI_Click);

                rB_F.AutoSize = true;
                rB_F.BackColor = System.Drawing.Color.Transparent;
                // rB_F is the only button that starts checked, so the frequency force chart is the
                // initial selection in gB_14.
                rB_F.Checked = true;
                rB_F.Location = new System.Drawing.Point(10, 20);
                rB_F.Name = "rB_F";
                rB_F.Size = new System.Drawing.Size(163, 17);
                rB_F.TabIndex = 0;
                rB_F.TabStop = true;
                rB_F.Text = "F =  Forces vs. f ( frequency )";
                rB_F.UseVisualStyleBackColor = false;
                rB_F.Click += new System.EventHandler(rB_unitSI_Click);

                // The box starts with a placeholder text. At x 33 and 809 px wide it spans the
                // same horizontal band as chartLev and the legend button.
                tB_error.Location = new System.Drawing.Point(33, 3);
                tB_error.Name = "tB_error";
                tB_error.Size = new System.Drawing.Size(809, 20);
                tB_error.TabIndex = 1;
                tB_error.Text = "error F / P / Q = ... ?";

			    /* ChartArea */
                var chartArea1 = new ChartArea();
                    // With IsLabelAutoFit false, the axis labels use the fixed fonts set below: 12
                    // pt on X and 14 pt on Y. The 8–14 pt auto-fit bounds take effect only if
                    // auto-fit is turned on.
                    chartArea1.AxisX.IsLabelAutoFit = false;
                    chartArea1.AxisX.LabelAutoFitMaxFontSize = 14;
                    chartArea1.AxisX.LabelAutoFitMinFontSize = 8;
                    chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
                    // MaximumAutoSize is the share, in percent, of the chart area that the axis
                    // may claim during automatic layout. At 100 the axis labels may take as much
                    // room as they need.
                    chartArea1.AxisX.MaximumAutoSize = 100F;
                    chartArea1.AxisX.Title = "frequency [kHz]";
                    chartArea1.AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
                    chartArea1.AxisY.IsLabelAutoFit = false;
                    chartArea1.AxisY.LabelAutoFitMaxFontSize = 14;
                    chartArea1.AxisY.LabelAutoFitMinFontSize = 8;
                    chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
                    chartArea1.AxisY.MaximumAutoSize = 100F;
                    chartArea1.AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
                    // IsSameFontSizeForAllAxes makes the chart use one common label size across
                    // all axes when it sizes labels itself.
                    chartArea1.IsSameFontSizeForAllAxes = true;
                    // Series refer to this area by the string "ChartArea1". Renaming it without
                    // updating every series ChartArea value breaks the link between them.
                    chartArea1.Name = "ChartArea1";
                chartLev.ChartAreas.Add(chartArea1);

 			    /* Legend */
                var legend1 = new Legend();
                // Docked at the top with LegendStyle.Row and centre alignment, the legend lays its
                // entries out in a single centred row above the plot.
                legend1.Alignment = System.Drawing.StringAlignment.Center;
                legend1.AutoFitMinFontSize = 10;
                    legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
                    legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Row;
                    legend1.Name = "Legend1";
                chartLev.Legends.Add(legend1);

                chartLev.Location = new System.Drawing.Point(33, 64);
                    chartLev.Name = "chartLev";
                    /* Series */
                    var series1 = new Series();
                        // Every chartLev series sets IsVisibleInLegend to false. Legend1 therefore
                        // lists no entries while those flags stay false.
                        series1.BorderWidth = 2;
                        series1.ChartArea = "ChartArea1";
                        series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                        series1.Color = System.Drawing.Color.Green;
                        series1.IsVisibleInLegend = false;
                        series1.Legend = "Legend1";
                        // Series names are keys in chartLev.Series. Two series with the same name
                        // cannot both be added, and any code that looks series up by name depends
                        // on these exact strings, including the Greek letter and spaces in "ΔF"
                        // and "Joule + ΔP".
                        series1.Name = "Lorentz_Poynting";
                    var series2 = new Series();
                        series2.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDotDot;
                        series2.BorderWidth = 2;
                        series2.ChartArea = "ChartArea1";
                        // As a Point series, Maxwell is drawn as separate markers. The DashDotDot
                        // border style applies to lines, so it has no visible effect on isolated
                        // points.
                        series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                        series2.Color = System.Drawing.Color.Red;
                        series2.IsVisibleInLegend = false;
                        series2.Legend = "Legend1";
                        series2.Name = "Maxwell";
                    
                    var series3 = new Series();
                        series3.BorderColor = System.Drawing.Color.SteelBlue;
                        series3.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
                        series3.BorderWidth = 2;
                        series3.ChartArea = "ChartArea1";
                        series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                        series3.Color = System.Drawing.Color.SteelBlue;
                        series3.IsVisibleInLegend = false;
                        series3.LabelBorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                        series3.Legend = "Legend1";
                        series3.MarkerBorderColor = System.Drawing.Color.Black;
                        series3.MarkerColor = System.Drawing.Color.Blue;
                        series3.Name = "Material";
                        series3.ShadowColor = System.Drawing.Color.Transparent;
                        // With YValuesPerPoint set to 2, each point in Material stores two Y
                        // values. The line is drawn through the first one, and the second travels
                        // with the point for any code that reads it.
                        series3.YValuesPerPoint = 2;
                    
                    var series4 = new Series();
                        series4.ChartArea = "ChartArea1";
                        series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                        series4.Color = System.Drawing.Color.DarkRed;
                        series4.IsVisibleInLegend = false;
                        series4.Legend = "Legend1";
                        series4.Name = "ΔF";

                    var series5 = new Series();
                        series5.BorderWidth = 2;
                        series5.ChartArea = "ChartArea1";
                        // FastLine renders large point counts faster than Line, but it ignores
                        // per-point styling such as markers. That suits dense curves like this
                        // one.
                        series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                        series5.Color = System.Drawing.Color.DodgerBlue;
                        series5.IsVisibleInLegend = false;
                        series5.Legend = "Legend1";
                        series5.Name = "Joule + ΔP";
                        series5.YValuesPerPoint = 2;
                    var series6 = new Series();
                        series6.BorderColor = System.Drawing.Color.Red;
                        series6.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
                        // On a Point series the wide BorderWidth of 9 and the Dot style give each
                        // Poynting point a heavy red outline around its marker.
                        series6.BorderWidth = 9;
                        series6.ChartArea = "ChartArea1";
                        series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                        series6.Color = System.Drawing.Color.Red;
                        series6.IsVisibleInLegend = false;
                        series6.Legend = "Legend1";
                        series6.Name = "Poynting";
                        series6.YValuesPerPoint = 2;
                    var series7 = new Series();
                        series7.BorderColor = System.Drawing.Color.Green;
                        series7.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
                        series7.ChartArea = "ChartArea1";
                        series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                        series7.Color = System.Drawing.Color.Green;
                        series7.IsVisibleInLegend = false;
                        series7.Legend = "Legend1";
                        series7.Name = "asymptote FL or PS";

                    var series8 = new Series();
                        series8.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
                        series8.BorderWidth = 2;
                        series8.ChartArea = "ChartArea1";
                        series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                        series8.Color = System.Drawing.Color.Blue;
                        series8.IsVisibleInLegend = false;
                        series8.LabelBorderWidth = 0;
                        series8.Legend = "Legend1";
                        series8.MarkerColor = System.Drawing.Color.DarkViolet;
                        series8.MarkerSize = 10;
                        // Each point of one_point is drawn as a six-pointed star, 10 px wide, in
                        // DarkViolet. That makes it stand out over the line series drawn beneath
                        // it.
                        series8.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Star6;
                        series8.Name = "one_point";
                        series8.YValuesPerPoint = 2;
                    var series9 = new Series();
                        series9.ChartArea = "ChartArea1";
                        series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                        series9.IsVisibleInLegend = false;
                        series9.Legend = "Legend1";
                        series9.Name = "tangent";
                    var series10 = new Series();
                        series10.ChartArea = "ChartArea1";
                        // FastPoint plots only markers and skips per-point styling. The error
                        // series has no colour set, so it takes the chart's default palette.
                        series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
                        series10.IsVisibleInLegend = false;
                        series10.Legend = "Legend1";
                        series10.Name = "error";
                    // Series are drawn in collection order, so error (added last) is painted over
                    // Lorentz_Poynting (added first). The index of each series in chartLev.Series
                    // follows this order, so any code addressing series by index relies on it.
                    chartLev.Series.Add(series1);
                    chartLev.Series.Add(series2);
                    chartLev.Series.Add(series3);
                    chartLev.Series.Add(series4);
                    chartLev.Series.Add(series5);
                    chartLev.Series.Add(series6);
                    chartLev.Series.Add(series7);
                    chartLev.Series.Add(series8);
                    chartLev.Series.Add(series9);
                    chartLev.Series.Add(series10);
                // At (33, 64) with size 750 × 450, the chart ends at y 514 and x 783. That leaves
                // room below it for pictureBox5, which starts at y 540.
                chartLev.Size = new System.Drawing.Size(750, 450);
                    chartLev.TabIndex = 0;
                    // Double-clicking anywhere on the chart raises chartLev_DoubleClick.
                    chartLev.DoubleClick += new System.EventHandler(this.chartLev_DoubleClick);

				// StretchImage scales the resource bitmap to exactly 550 × 180 px regardless of
				// its own proportions. A bitmap with a different aspect ratio will appear
				// distorted.
				pictureBox5.Image = global::Field_Analysis.Properties.Resources.Lewitacja_dysk_walec_kula;
				pictureBox5.Location = new System.Drawing.Point(33, 540);
                pictureBox5.Name = "pictureBox5";
				pictureBox5.Size = new System.Drawing.Size(550, 180);
				pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                pictureBox5.TabIndex = 34;
                pictureBox5.TabStop = false;			
				
			    // Controls added first sit in front of the z-order, so chartDW, added last, lies
			    // behind everything else on the page. chB_clear at (814, 462) falls inside the
			    // chart's rectangle (x up to 938, y up to 499) and stays visible only because it
			    // was added earlier.
			    this.Wave_Diffusion_Eqn.Controls.Add(this.chB_clear);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.groupBox6);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.cB_4);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.cB_3);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.cB_2);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.cB_1);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.cB_0);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.gB_derivative);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.groupBox10);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.groupBox9);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.tB_derivative);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.tB_function);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.gB_function);
			    this.Wave_Diffusion_Eqn.Controls.Add(this.chartDW);
                this.Wave_Diffusion_Eqn.Location = new System.Drawing.Point(4, 22);
                this.Wave_Diffusion_Eqn.Name = "Wave_Diffusion_Eqn";
                this.Wave_Diffusion_Eqn.Size = new System.Drawing.Size(1047, 764);
	            this.Wave_Diffusion_Eqn.TabIndex = 6;
                this.Wave_Diffusion_Eqn.Text = "FDM - Wave / Diffusion";
                this.Wave_Diffusion_Eqn.UseVisualStyleBackColor = true;
                // Clicking the bare tab page background, outside any child control, also runs
                // EM_Analytical_Solution_Click.
                this.Wave_Diffusion_Eqn.Click += new System.EventHandler(this.EM_Analytical_Solution_Click);

				// Checked and CheckState are both set to the checked state, which is consistent.
				// The box therefore starts ticked.
				chB_clear.AutoSize = true;
                chB_clear.Checked = true;
                chB_clear.CheckState = System.Windows.Forms.CheckState.Checked;
                chB_clear.Location = new System.Drawing.Point(814, 462);
                chB_clear.Name = "chB_clear";
				chB_clear.Size = new System.Drawing.Size(77, 17);
                chB_clear.TabIndex = 16;
                chB_clear.Text = "clear Chart";
                chB_clear.UseVisualStyleBackColor = true;
                
				// rB_x and rB_t share groupBox6, so only one of them can be checked. rB_x starts
				// checked, which makes x the initial chart variable.
				groupBox6.Controls.Add(this.rB_x);
				groupBox6.Controls.Add(this.rB_t);
			    groupBox6.Location = new System.Drawing.Point(809, 365);
			    groupBox6.Name = "groupBox6";
			    groupBox6.Size = new System.Drawing.Size(122, 72);
			    groupBox6.TabIndex = 15;
			    groupBox6.TabStop = false;
			    groupBox6.Text = "variable for chart";

				rB_x.AutoSize = true;
			    rB_x.BackColor = System.Drawing.Color.Khaki;
			    rB_x.Checked = true;
			    rB_x.Location = new System.Drawing.Point(22, 42);
			    rB_x.Name = "rB_x";
			    rB_x.Size = new System.Drawing.Size(83, 17);
			    rB_x.TabIndex = 1;
			    rB_x.TabStop = true;
			    rB_x.Text = "x coordinate";
			    rB_x.UseVisualStyleBackColor = false;

				rB_t.AutoSize = true;
			    rB_t.Location = new System.Drawing.Point(22, 19);
			    rB_t.Name = "rB_t";
			    rB_t.Size = new System.Drawing.Size(50, 17);
			    rB_t.TabIndex = 0;
			    rB_t.Text = "t time";
			    rB_t.UseVisualStyleBackColor = true;

			    // cB_0 to cB_4 form a column at x 944, spaced 23 px apart (y 45, 68, 91, 114,
			    // 137), just right of chartDW's edge at 938. They toggle independently of one
			    // another, and cB_0 and cB_2 start ticked.
			    cB_4.AutoSize = true;
			    cB_4.Location = new System.Drawing.Point(944, 137);
			    cB_4.Name = "cB_4";
			    cB_4.Size = new System.Drawing.Size(51, 17);
			    cB_4.TabIndex = 14;
			    cB_4.Text = "t4/x4";
			    cB_4.UseVisualStyleBackColor = true;

			    cB_3.AutoSize = true;
			    cB_3.Location = new System.Drawing.Point(944, 114);
			    cB_3.Name = "cB_3";
			    cB_3.Size = new System.Drawing.Size(51, 17);
			    cB_3.TabIndex = 13;
			    cB_3.Text = "t3/x3";
			    cB_3.UseVisualStyleBackColor = true;

			    cB_2.AutoSize = true;
                cB_2.Checked = true;
                cB_2.CheckState = System.Windows.Forms.CheckState.Checked;  
			    cB_2.Location = new System.Drawing.Point(944, 91);
			    cB_2.Name = "cB_2";
			    cB_2.Size = new System.Drawing.Size(51, 17);
			    cB_2.TabIndex = 12;
			    cB_2.Text = "t2/x2";
			    cB_2.UseVisualStyleBackColor = true;

			    cB_1.AutoSize = true;
			    cB_1.Location = new System.Drawing.Point(944, 68);
			    cB_1.Name = "cB_1";
			    cB_1.Size = new System.Drawing.Size(51, 17);
			    cB_1.TabIndex = 11;
			    cB_1.Text = "t1/x1";
			    cB_1.UseVisualStyleBackColor = true;

			    cB_0.AutoSize = true;
                cB_0.Checked = true;
                cB_0.CheckState = System.Windows.Forms.CheckState.Checked;  
			    cB_0.Location = new System.Drawing.Point(944, 45);
			    cB_0.Name = "cB_0";
			    cB_0.Size = new System.Drawing.Size(51, 17);
			    cB_0.TabIndex = 10;
			    cB_0.Text = "t0/x0";
			    cB_0.UseVisualStyleBackColor = true;

				// The Khaki back colour groups this box visually with tB_derivative, tB_function
				// and gB_function, which share the same colour.
				gB_derivative.BackColor = System.Drawing.Color.Khaki;
			    gB_derivative.Controls.Add(this.rB_D3);
			    gB_derivative.Controls.Add(this.rB_D2);
			    gB_derivative.Controls.Add(this.rB_D1);
			    gB_derivative.Location = new System.Drawing.Point(411, 630);
			    gB_derivative.Name = "gB_derivative";
			    gB_derivative.Size = new System.Drawing.Size(181, 83);
			    gB_derivative.TabIndex = 9;
			    gB_derivative.TabStop = false;
			    gB_derivative.Text = "initial condition - first derivative";

				// Child positions are relative to their group box. rB_D3 at (14, 57) inside
				// gB_derivative at (411, 630) lands at about (425, 687) on the page, before the
				// group border offset is added.
				rB_D3.AutoSize = true;
			    rB_D3.Location = new System.Drawing.Point(14, 57);
			    rB_D3.Name = "rB_D3";
			    rB_D3.Size = new System.Drawing.Size(124, 17);
			    rB_D3.TabIndex = 2;
			    rB_D3.Text = "10 cos(50x)  function";
			    rB_D3.UseVisualStyleBackColor = true;
			    // All three derivative choices run EM_Analytical_Solution_Click on a user click.
			    // rB_D1 is the one that starts checked.
			    rB_D3.Click += new System.EventHandler(this.EM_Analytical_Solution_Click);

				rB_D2.AutoSize = true;
			    rB_D2.Location = new System.Drawing.Point(14, 37);
			    rB_D2.Name = "rB_D2";
			    rB_D2.Size = new System.Drawing.Size(136, 17);
			    rB_D2.TabIndex = 1;
			    rB_D2.Text = "trapezoidal slope = 20%";
			    rB_D2.UseVisualStyleBackColor = true;
			    rB_D2.Click += new System.EventHandler(this.EM_Analytical_Solution_Click);

				rB_D1.AutoSize = true;
			    rB_D1.Checked = true;
			    rB_D1.Location = new System.Drawing.Point(14, 19);
			    rB_D1.Name = "rB_D1";
			    rB_D1.Size = new System.Drawing.Size(78, 17);
			    rB_D1.TabIndex = 0;
			    rB_D1.TabStop = true;
			    rB_D1.Text = "rectangular";
			    rB_D1.UseVisualStyleBackColor = true;
			    rB_D1.Click += new System.EventHandler(this.EM_Analytical_Solution_Click);

				// groupBox10 holds the controls of the numerical solver: the run button, the Nt
				// and Nx/2 spinners with their labels, the tB_a track bar and two read-only result
				// boxes.
				groupBox10.Controls.Add(this.roots);
				groupBox10.Controls.Add(this.tB_a);
				groupBox10.Controls.Add(this.label14);
				groupBox10.Controls.Add(this.label13);
			    groupBox10.Controls.Add(this.converg);
			    groupBox10.Controls.Add(this.nUD_Nx2);
                groupBox10.Controls.Add(this.nUD_Nt);
			    groupBox10.Controls.Add(this.EM_Numerical_Solution);
			    groupBox10.Location = new System.Drawing.Point(637, 505);
			    groupBox10.Name = "groupBox10";
			    groupBox10.Size = new System.Drawing.Size(350, 250);
			    groupBox10.TabIndex = 8;
			    groupBox10.TabStop = false;
			    groupBox10.Text = "numerical solution - Wave AND Diffusion Equation";

			    // Disabled text boxes cannot be focused or edited by the user, but code can still
			    // assign their Text. This makes roots and converg display-only.
			    roots.Enabled = false;
			    roots.Location = new System.Drawing.Point(39, 214);
			    roots.Name = "roots";
			    roots.Size = new System.Drawing.Size(290, 20);
			    roots.TabIndex = 7;

			    tB_a.BackColor = System.Drawing.Color.LightSkyBlue;
				tB_a.Location = new System.Drawing.Point(39, 66);
				// Maximum goes to 1000 before Value is set to 50. A TrackBar's default range is
				// 0..10, so assigning 50 first would be rejected. Arrow keys move the slider by 5,
				// and a tick is drawn every 50 units, which gives about 20 ticks across 1..1000.
				tB_a.Maximum = 1000;
				tB_a.Minimum = 1;
				tB_a.Name = "tB_a";
				tB_a.Size = new System.Drawing.Size(290, 45);
				tB_a.SmallChange = 5;
				tB_a.TabIndex = 6;
				tB_a.TickFrequency = 50;
				tB_a.Value = 50;

			    label14.AutoSize = true;
                label14.Location = new System.Drawing.Point(39, 133);
                label14.Name = "label14";
                label14.Size = new System.Drawing.Size(30, 13);
				label14.TabIndex = 5;
                label14.Text = "Nt = ";

			    label13.AutoSize = true;
                label13.Location = new System.Drawing.Point(161, 133);
                label13.Name = "label13";
                label13.Size = new System.Drawing.Size(43, 13);
				label13.TabIndex = 4;
                label13.Text = "Nx/2 = ";

				converg.Enabled = false;
				converg.Location = new System.Drawing.Point(72, 179);
				converg.Name = "converg";
				converg.Size = new System.Drawing.Size(150, 20);
                converg.TabIndex = 3;

				// Maximum 5000 must come before Value 500, because the default maximum of 100
				// would reject it. No Minimum is set, so it stays at 0: stepping down by 200 from
				// 500 gives 300, then 100, then 0, where it clamps.
				nUD_Nx2.Increment = new decimal(new int[] {200, 0, 0, 0});
                nUD_Nx2.Location = new System.Drawing.Point(207, 130);
				nUD_Nx2.Maximum = new decimal(new int[] {5000, 0, 0, 0});
				nUD_Nx2.Name = "nUD_Nx2";
	    		nUD_Nx2.Size = new System.Drawing.Size(65, 20);
				nUD_Nx2.TabIndex = 2;
				nUD_Nx2.Value = new decimal(new int[] {500, 0, 0, 0});

                // Same range and step as nUD_Nx2: 0..5000 in steps of 200. It starts at 1000,
                // which again requires Maximum to be raised first.
                nUD_Nt.Increment = new decimal(new int[] {200, 0, 0, 0});
				nUD_Nt.Location = new System.Drawing.Point(72, 130);
				nUD_Nt.Maximum = new decimal(new int[] {5000, 0, 0, 0});
				nUD_Nt.Name = "nUD_Nt";
				nUD_Nt.Size = new System.Drawing.Size(65, 20);
				nUD_Nt.TabIndex = 1;
                nUD_Nt.Value = new decimal(new int[] {1000, 0, 0, 0});

			    // The only event in groupBox10 is this button's Click, which calls
			    // EM_Numerical_Solution_Click. None of the numeric inputs in the group trigger
			    // anything on their own.
			    EM_Numerical_Solution.BackColor = System.Drawing.Color.LightSkyBlue;
			    EM_Numerical_Solution.Location = new System.Drawing.Point(119, 23);
			    EM_Numerical_Solution.Name = "EM_Numerical_Solution";
			    EM_Numerical_Solution.Size = new System.Drawing.Size(99, 26);
			    EM_Numerical_Solution.TabIndex = 0;
			    EM_Numerical_Solution.Text = "numerical solution";
			    EM_Numerical_Solution.UseVisualStyleBackColor = false;
			    EM_Numerical_Solution.Click += new System.EventHandler(this.EM_Numerical_Solution_Click);
			    
                // groupBox9 collects the inputs for the analytical solution: the equation choice,
                // the subdomain count nUDN, checkBox4 and a read-only result box. It sits beside
                // groupBox10 at the same y of 505.
                groupBox9.Controls.Add(this.label15);
                groupBox9.Controls.Add(this.nUDN);
			    groupBox9.Controls.Add(this.button1);
				groupBox9.Controls.Add(this.tB_1);
				groupBox9.Controls.Add(this.groupBox8);
				groupBox9.Controls.Add(this.checkBox4);
			    groupBox9.Location = new System.Drawing.Point(23, 505);
			    groupBox9.Name = "groupBox9";
			    groupBox9.Size = new System.Drawing.Size(350, 250);
			    groupBox9.TabIndex = 7;
			    groupBox9.TabStop = false;
			    groupBox9.Text = "analytical solution - Wave OR Diffusion Equation";
			    
                label15.AutoSize = true;
                label15.Location = new System.Drawing.Point(177, 98);
                label15.Name = "label15";
                label15.Size = new System.Drawing.Size(123, 13);
				label15.TabIndex = 10;
                label15.Text = "integral subdomains N = ";
			    
				// nUDN steps by 10 within 10..1000 and starts at 50. Because Minimum is 10,
				// stepping down from 10 stays at 10 instead of reaching 0.
				nUDN.Increment = new decimal(new int[] {10, 0, 0, 0});
				nUDN.Location = new System.Drawing.Point(212, 118);
				nUDN.Maximum = new decimal(new int[] {1000, 0, 0, 0});
				nUDN.Minimum = new decimal(new int[] {10, 0, 0, 0});
				nUDN.Name = "nUDN";
				nUDN.Size = new System.Drawing.Size(49, 20);
				nUDN.TabIndex = 9;
				nUDN.Value = new decimal(new int[] {50, 0, 0, 0});
			    
                button1.BackColor = System.Drawing.Color.PaleGreen;
			    button1.Location = new System.Drawing.Point(112, 23);
			    button1.Name = "button1";
			    button1.Size = new System.Drawing.Size(99, 26);
			    button1.TabIndex = 7;
			    button1.Text = "analytical solution";
			    button1.UseVisualStyleBackColor = false;
			    // button1 runs EM_Analytical_Solution_Click, the same handler wired to the
			    // equation choices, the initial-condition choices, checkBox4 and the tab page
			    // itself.
			    button1.Click += new System.EventHandler(this.EM_Analytical_Solution_Click);

                // tB_1 is disabled, so the user cannot edit it and it only displays text that code
                // assigns.
                tB_1.Enabled = false;
                tB_1.Location = new System.Drawing.Point(150, 181);
                tB_1.Name = "tB_1";
                tB_1.Size = new System.Drawing.Size(150, 20);
				tB_1.TabIndex = 7;

                groupBox8.BackColor = System.Drawing.Color.Transparent;
			    // DE_wave and DE_diff are exclusive inside groupBox8. DE_diff starts checked, so
			    // diffusion is the initial equation.
			    groupBox8.Controls.Add(this.DE_wave);
			    groupBox8.Controls.Add(this.DE_diff);
			    groupBox8.Location = new System.Drawing.Point(20, 66);
			    groupBox8.Name = "groupBox8";
			    groupBox8.Size = new System.Drawing.Size(115, 72);
			    groupBox8.TabIndex = 3;
			    groupBox8.TabStop = false;
			    groupBox8.Text = "Equation";

                DE_wave.AutoSize = true;
			    DE_wave.Location = new System.Drawing.Point(14, 42);
			    DE_wave.Name = "DE_wave";
			    DE_wave.Size = new System.Drawing.Size(51, 17);
			    DE_wave.TabIndex = 1;
			    DE_wave.Text = "wave";
			    DE_wave.UseVisualStyleBackColor = true;
			    // Both equation buttons use Click, so the handler runs once per user click and not
			    // when Checked is set from code.
			    DE_wave.Click += new System.EventHandler(this.EM_Analytical_Solution_Click);

                DE_diff.AutoSize = true;
			    DE_diff.BackColor = System.Drawing.Color.PaleGreen;
			    DE_diff.Checked = true;
			    DE_diff.Location = new System.Drawing.Point(14, 19);
			    DE_diff.Name = "DE_diff";
			    DE_diff.Size = new System.Drawing.Size(64, 17);
			    DE_diff.TabIndex = 0;
			    DE_diff.TabStop = true;
			    DE_diff.Text = "diffusion";
			    DE_diff.UseVisualStyleBackColor = false;
			    DE_diff.Click += new System.EventHandler(this.EM_Analytical_Solution_Click);

				checkBox4.AutoSize = true;
				checkBox4.BackColor = System.Drawing.Color.PaleGreen;
				checkBox4.Location = new System.Drawing.Point(20, 183);
				checkBox4.Name = "checkBox4";
				checkBox4.Size = new System.Drawing.Size(89, 17);
				checkBox4.TabIndex = 6;
                checkBox4.Text = "distanced 2%";
                checkBox4.UseVisualStyleBackColor = false;
                // CheckedChanged fires on both ticking and unticking, and also when Checked is
                // assigned from code. Each change of checkBox4 therefore runs the analytical
                // handler.
                checkBox4.CheckedChanged += new System.EventHandler(this.EM_Analytical_Solution_Click);
 
			    // tB_derivative has range 0..100 and keeps the default value 0, since no Value is
			    // set. No event is attached to it here.
			    tB_derivative.BackColor = System.Drawing.Color.Khaki;
				tB_derivative.Location = new System.Drawing.Point(411, 710);
				tB_derivative.Maximum = 100;
				tB_derivative.Name = "tB_derivative";
				tB_derivative.Size = new System.Drawing.Size(181, 45);
				tB_derivative.SmallChange = 5;
				tB_derivative.TabIndex = 5;
				tB_derivative.TickFrequency = 5;

				// tB_function spans 0..100 and starts at 25, so its Maximum must be set before the
				// Value. No event is attached to it here.
				tB_function.BackColor = System.Drawing.Color.Khaki;
				tB_function.Location = new System.Drawing.Point(412, 582);
				tB_function.Maximum = 100;
				tB_function.Name = "tB_function";
				tB_function.Size = new System.Drawing.Size(181, 45);
				tB_function.SmallChange = 5;
				tB_function.TabIndex = 4;
				tB_function.Tag = "";
				tB_function.TickFrequency = 5;
				tB_function.Value = 25;

			    // gB_function ends at y 581 (505 + 76), and tB_function starts at y 582. The
			    // slider therefore sits directly under the function choices.
			    gB_function.BackColor = System.Drawing.Color.Khaki;
			    gB_function.Controls.Add(this.rB_IC3);
			    gB_function.Controls.Add(this.rB_IC2);
			    gB_function.Controls.Add(this.rB_IC1);
			    gB_function.Location = new System.Drawing.Point(412, 505);
			    gB_function.Name = "gB_function";
			    gB_function.Size = new System.Drawing.Size(181, 76);
			    gB_function.TabIndex = 2;
			    gB_function.TabStop = false;
			    gB_function.Text = "initial condition - function";

			    rB_IC3.AutoSize = true;
			    rB_IC3.Location = new System.Drawing.Point(18, 55);
			    rB_IC3.Name = "rB_IC3";
			    rB_IC3.Size = new System.Drawing.Size(109, 17);
			    rB_IC3.TabIndex = 2;
			    rB_IC3.Text = "cos(70x)  function";
			    rB_IC3.UseVisualStyleBackColor = true;
			    // rB_IC3 uses CheckedChanged while rB_IC1 and rB_IC2 use Click. Moving the
			    // selection from rB_IC3 to another button raises rB_IC3's CheckedChanged as it
			    // unchecks and also the other button's Click, so the handler runs twice for that
			    // one user action.
			    rB_IC3.CheckedChanged += new System.EventHandler(this.EM_Analytical_Solution_Click);

			    rB_IC2.AutoSize = true;
				rB_IC2.BackColor = System.Drawing.Color.Transparent;
			    rB_IC2.Checked = true;
			    rB_IC2.Location = new System.Drawing.Point(18, 36);
			    rB_IC2.Name = "rB_IC2";
			    rB_IC2.Size = new System.Drawing.Size(136, 17);
			    rB_IC2.TabIndex = 1;
			    rB_IC2.TabStop = true;
			    rB_IC2.Text = "trapezoidal slope = 20%";
			    rB_IC2.UseVisualStyleBackColor = false;
			    // rB_IC2 starts checked. Setting Checked here raises no Click, so no handler runs
			    // during initialisation.
			    rB_IC2.Click += new System.EventHandler(this.EM_Analytical_Solution_Click);

			    rB_IC1.AutoSize = true;
			    rB_IC1.Location = new System.Drawing.Point(18, 19);
			    rB_IC1.Name = "rB_IC1";
			    rB_IC1.Size = new System.Drawing.Size(78, 17);
			    rB_IC1.TabIndex = 0;
			    rB_IC1.Text = "rectangular";
			    rB_IC1.UseVisualStyleBackColor = true;
			    rB_IC1.Click += new System.EventHandler(this.EM_Analytical_Solution_Click);

                /* ChartArea */
                var chartArea2 = new ChartArea();
			    /* Axis Style */
                chartArea2.AxisY2.ArrowStyle = System.Windows.Forms.DataVisualization.Charting.AxisArrowStyle.Lines;
                // These settings style AxisY2, the secondary Y axis. No chartDW series sets a
                // secondary axis type here, and with the default automatic enabling the axis is
                // drawn only when a series is bound to it.
                chartArea2.AxisY2.LineColor = System.Drawing.Color.DarkRed;
                chartArea2.AxisY2.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
                chartArea2.AxisY2.MinorGrid.Enabled = true;
                chartArea2.AxisY2.MinorTickMark.Enabled = true;

                chartArea2.BackColor = System.Drawing.Color.White;
                chartArea2.BackSecondaryColor = System.Drawing.Color.White;
                // Each chart owns its own ChartAreas and Legends collections, so reusing
                // "ChartArea1" and "Legend1" across chartLev, chartDW and chartSolution causes no
                // clash.
                chartArea2.Name = "ChartArea1";
                chartArea2.ShadowColor = System.Drawing.Color.White;
                chartDW.ChartAreas.Add(chartArea2);

			    /* Legend */
			    var legend2 = new Legend();
                // legend2 keeps the default placement. chartDW series do not disable
                // IsVisibleInLegend, so all six series, including "zero", are listed in it by
                // default.
                legend2.Name = "Legend1";
                chartDW.Legends.Add(legend2);

			    chartDW.Location = new System.Drawing.Point(23, 12);
			    chartDW.Name = "chartDW";
			    /* Series */
			    var series12 = new Series();
			        // Series1 to Series4 set no Color, so the chart assigns palette colours in the
			        // order the series are added.
			        series12.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
			    	series12.BorderWidth = 2;
			    	series12.ChartArea = "ChartArea1";
			    	series12.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			    	series12.Legend = "Legend1";
			    	series12.Name = "Series1";

			    var series13 = new Series();
			    	series13.BorderWidth = 2;
			    	series13.ChartArea = "ChartArea1";
			    	series13.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			    	series13.Legend = "Legend1";
			    	series13.Name = "Series2";

			    var series14 = new Series();
			    	series14.BorderWidth = 2;
			    	series14.ChartArea = "ChartArea1";
			    	series14.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			    	series14.Legend = "Legend1";
			    	series14.Name = "Series3";

			    var series15 = new Series();
			        series15.BorderWidth = 2;
			    	series15.ChartArea = "ChartArea1";
			    	series15.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			    	series15.Legend = "Legend1";
			    	series15.Name = "Series4";

			    var series16 = new Series();
			        series16.BorderColor = System.Drawing.Color.White;
			    	series16.BorderWidth = 2;
			    	series16.ChartArea = "ChartArea1";
			    	series16.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
			    	series16.Color = System.Drawing.Color.Teal;
			    	series16.Legend = "Legend1";
			    	// Series5 is the only wave/diffusion curve with a fixed colour: Teal, with a
			    	// white border.
			    	series16.Name = "Series5";
			    	/* Zero Line  y = 0 */
			    var series17 = new Series();
			        // The zero series is a Point series with zero border and marker border widths,
			        // so it shows only its DarkGray markers. The dash style does not apply to
			        // isolated points.
			        series17.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			    	series17.BorderWidth = 0;
			    	series17.ChartArea = "ChartArea1";
			    	series17.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
			    	series17.Color = System.Drawing.Color.DarkGray;
			    	series17.LabelBorderWidth = 0;
			    	series17.Legend = "Legend1";
			    	series17.MarkerBorderWidth = 0;
			    	series17.Name = "zero";
			    	series17.ShadowColor = System.Drawing.Color.White;		

			    // The add order sets both the legend order and the drawing order, so zero is
			    // painted on top of Series1 to Series5.
			    chartDW.Series.Add(series12);
			    chartDW.Series.Add(series13);
			    chartDW.Series.Add(series14);
			    chartDW.Series.Add(series15);
			    chartDW.Series.Add(series16);
 			    chartDW.Series.Add(series17);

                // At (23, 12) with size 915 × 487, chartDW covers x 23 to 938 and y 12 to 499.
                // Controls placed inside that rectangle overlap it.
                chartDW.Size = new System.Drawing.Size(915, 487);
                chartDW.TabIndex = 0;
                chartDW.Text = "chart3";

                var t = new Title();
                    // Title t is docked at the bottom and serves as the horizontal axis caption "t
                    // / x". t_1 is docked on the left and serves as the vertical caption.
                    t.Alignment = System.Drawing.ContentAlignment.BottomCenter;
                    t.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
                    t.Name = "t/x";
                    t.Text = "t / x";
                var t_1 = new Title();
                    t_1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
                    t_1.Name = "sol";
                    t_1.Text = "Solutions of wave - diffusion equation";

                chartDW.Titles.Add(t);
                chartDW.Titles.Add(t_1);

                // Double-clicking the chart raises chartDW_DoubleClick.
                chartDW.DoubleClick += new System.EventHandler(chartDW_DoubleClick);
				
                // chartSolution is added last, so it sits at the back of the z-order. It spans x
                // 23 to 812 and y 38 to 564, which keeps it clear of the group boxes at x 825.
                Theory_plots.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			    Theory_plots.Controls.Add(this.check_the_integrals);
			    Theory_plots.Controls.Add(this.chBox10);
			    Theory_plots.Controls.Add(this.groupBox7);
			    Theory_plots.Controls.Add(this.tB_jdS);
			    Theory_plots.Controls.Add(this.tB_Hdl);
			    Theory_plots.Controls.Add(this.groupBox11);
			    Theory_plots.Controls.Add(this.grBox_Rect);
			    Theory_plots.Controls.Add(this.groupBox1);
			    Theory_plots.Controls.Add(this.chartSolution);
			    Theory_plots.Location = new System.Drawing.Point(4, 22);
			    Theory_plots.Name = "Theory_plots";
			    Theory_plots.Size = new System.Drawing.Size(1047, 764);
			    Theory_plots.TabIndex = 10;
			    Theory_plots.Text = "Theory";

			    // check_the_integrals, at y 575 just under the chart, has no handler attached
			    // here. Its state is only ever read, not reacted to.
			    check_the_integrals.AutoSize = true;
			    check_the_integrals.Location = new System.Drawing.Point(543, 575);
			    check_the_integrals.Name = "check_the_integrals";
			    check_the_integrals.Size = new System.Drawing.Size(116, 17);
			    check_the_integrals.TabIndex = 24;
			    check_the_integrals.Text = "check the integrals";
			    check_the_integrals.UseVisualStyleBackColor = true;

			    // chBox10 sits below grBox_Rect (which ends at y 414) and has no handler attached
			    // here.
			    chBox10.AutoSize = true;
			    chBox10.Location = new System.Drawing.Point(832, 448);
			    chBox10.Name = "chBox10";
			    chBox10.Size = new System.Drawing.Size(147, 17);
			    chBox10.TabIndex = 23;
			    chBox10.Text = "Hy or Hfi  at the boundary";
			    chBox10.UseVisualStyleBackColor = true;

				groupBox7.Controls.Add(this.rB_circ);
				groupBox7.Controls.Add(this.rB_rect);
			    groupBox7.Location = new System.Drawing.Point(187, 601);
			    groupBox7.Name = "groupBox7";
			    groupBox7.Size = new System.Drawing.Size(118, 73);
			    groupBox7.TabIndex = 22;
			    groupBox7.TabStop = false;
			    groupBox7.Text = "shape of the slot";

			    // Checked is set before CheckedChanged is attached, so rB_circ_CheckedChanged does
			    // not fire during initialisation.
			    rB_circ.AutoSize = true;
			    rB_circ.Checked = true;
			    rB_circ.Location = new System.Drawing.Point(16, 42);
			    rB_circ.Name = "rB_circ";
			    rB_circ.Size = new System.Drawing.Size(59, 17);
			    rB_circ.TabIndex = 1;
			    rB_circ.TabStop = true;
			    rB_circ.Text = "circular";
			    rB_circ.UseVisualStyleBackColor = true;
			    rB_circ.CheckedChanged += new System.EventHandler(this.rB_circ_CheckedChanged);

				rB_rect.AutoSize = true;
			    rB_rect.Location = new System.Drawing.Point(16, 19);
			    rB_rect.Name = "rB_rect";
			    rB_rect.Size = new System.Drawing.Size(78, 17);
			    rB_rect.TabIndex = 0;
			    rB_rect.Text = "rectangular";
			    rB_rect.UseVisualStyleBackColor = true;
			    // rB_circ and rB_rect each have their own CheckedChanged handler. Switching
			    // between them fires both: one for the button that becomes unchecked and one for
			    // the button that becomes checked.
			    rB_rect.CheckedChanged += new System.EventHandler(this.rB_rect_CheckedChanged);

				tB_jdS.Location = new System.Drawing.Point(543, 637);
			    tB_jdS.Name = "tB_jdS";
			    tB_jdS.Size = new System.Drawing.Size(269, 20);
			    tB_jdS.TabIndex = 19;
			    tB_jdS.Text = "integral of jdS over slot/I  = ???";
			    // tB_jdS and tB_Hdl start hidden, with placeholder text. They show nothing until
			    // their Visible property is set to true.
			    tB_jdS.Visible = false;

			    tB_Hdl.Location = new System.Drawing.Point(543, 601);
			    tB_Hdl.Name = "tB_Hdl";
			    tB_Hdl.Size = new System.Drawing.Size(269, 20);
			    tB_Hdl.TabIndex = 18;
			    tB_Hdl.Text = "integral of Hdl over gap/Ic =   ???";
			    tB_Hdl.Visible = false;

				// The three check boxes in groupBox11 are independent, so any combination of the Z
				// and R curves can be selected together.
				groupBox11.Controls.Add(this.chBox2);
				groupBox11.Controls.Add(this.chBox3);
			    groupBox11.Controls.Add(this.chBox1);			    
				groupBox11.Location = new System.Drawing.Point(825, 38);
			    groupBox11.Name = "groupBox11";
			    groupBox11.Size = new System.Drawing.Size(165, 90);
			    groupBox11.TabIndex = 11;
			    groupBox11.TabStop = false;
			    groupBox11.Text = "For  p = -1/T + j*w";

			    chBox2.AutoSize = true;
			    // chBox2 and chBox3 start ticked, while chBox1 starts clear.
			    chBox2.Checked = true;
			    chBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			    chBox2.Location = new System.Drawing.Point(6, 42);
			    chBox2.Name = "chBox2";
			    chBox2.Size = new System.Drawing.Size(125, 17);
			    chBox2.TabIndex = 6;
			    chBox2.Text = "R by Poynting (realis)";
			    chBox2.UseVisualStyleBackColor = true;

				chBox3.AutoSize = true;
			    chBox3.Checked = true;
			    chBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			    chBox3.Location = new System.Drawing.Point(6, 65);
			    chBox3.Name = "chBox3";
			    chBox3.Size = new System.Drawing.Size(122, 17);
			    chBox3.TabIndex = 5;
			    chBox3.Text = "R by volume integral";
			    chBox3.UseVisualStyleBackColor = true;

			    chBox1.AutoSize = true;
			    chBox1.Location = new System.Drawing.Point(6, 19);
			    chBox1.Name = "chBox1";
			    chBox1.Size = new System.Drawing.Size(149, 17);
			    chBox1.TabIndex = 4;
			    chBox1.Text = "Z by Poynting (magnitude)";
			    chBox1.UseVisualStyleBackColor = true;

				grBox_Rect.Controls.Add(this.chBox6a);
				grBox_Rect.Controls.Add(this.chBox9);
			    grBox_Rect.Controls.Add(this.chBox5);
			    grBox_Rect.Controls.Add(this.chBox8);
			    grBox_Rect.Controls.Add(this.chBox6);
			    grBox_Rect.Controls.Add(this.chBox7);
			    grBox_Rect.Controls.Add(this.chBox4);
			    grBox_Rect.Controls.Add(this.label16);
			    grBox_Rect.Location = new System.Drawing.Point(825, 184);
			    grBox_Rect.Name = "grBox_Rect";
			    grBox_Rect.Size = new System.Drawing.Size(165, 230);
			    grBox_Rect.TabIndex = 10;
			    grBox_Rect.TabStop = false;
			    grBox_Rect.Text = "For p = j*w  i.e.  1/T = 0  only!";

				// chBox6a sits at y 90 between chBox6 (67) and label16 (128). Equal TabIndex
				// values elsewhere in this group (10 twice, 12 twice) are ordered by z-order when
				// tabbing.
				chBox6a.AutoSize = true;
			    chBox6a.Location = new System.Drawing.Point(9, 90);
			    chBox6a.Name = "chBox6a";
			    chBox6a.Size = new System.Drawing.Size(122, 17);
			    chBox6a.TabIndex = 18;
			    chBox6a.Text = "X by Poynting (imag)";
				chBox6a.UseVisualStyleBackColor = true;

				chBox9.AutoSize = true;
			    chBox9.Location = new System.Drawing.Point(7, 193);
			    chBox9.Name = "chBox9";
			    chBox9.Size = new System.Drawing.Size(127, 17);
			    chBox9.TabIndex = 12;
			    chBox9.Text = "L0 by Poynting (imag)";
			    chBox9.UseVisualStyleBackColor = true;

			    chBox5.AutoSize = true;
			    chBox5.Location = new System.Drawing.Point(9, 44);
			    chBox5.Name = "chBox5";
			    chBox5.Size = new System.Drawing.Size(125, 17);
			    chBox5.TabIndex = 12;
			    chBox5.Text = "R by Poynting (realis)";
			    chBox5.UseVisualStyleBackColor = true;

			    chBox8.AutoSize = true;
			    chBox8.Location = new System.Drawing.Point(7, 170);
			    chBox8.Name = "chBox8";
			    chBox8.Size = new System.Drawing.Size(131, 17);
			    chBox8.TabIndex = 10;
			    chBox8.Text = "R0 by Poynting (realis)";
			    chBox8.UseVisualStyleBackColor = true;

			    chBox6.AutoSize = true;
			    chBox6.Location = new System.Drawing.Point(9, 67);
			    chBox6.Name = "chBox6";
			    chBox6.Size = new System.Drawing.Size(121, 17);
			    chBox6.TabIndex = 10;
			    chBox6.Text = "L by Poynting (imag)";
			    chBox6.UseVisualStyleBackColor = true;

			    chBox7.AutoSize = true;
			    chBox7.Location = new System.Drawing.Point(7, 147);
			    chBox7.Name = "chBox7";
			    chBox7.Size = new System.Drawing.Size(155, 17);
			    chBox7.TabIndex = 9;
			    chBox7.Text = "Z0 by Poynting (magnitude)";
			    chBox7.UseVisualStyleBackColor = true;

				chBox4.AutoSize = true;
			    chBox4.Location = new System.Drawing.Point(9, 21);
			    chBox4.Name = "chBox4";
			    chBox4.Size = new System.Drawing.Size(149, 17);
			    chBox4.TabIndex = 6;
			    chBox4.Text = "Z by Poynting (magnitude)";
			    chBox4.UseVisualStyleBackColor = true;

				label16.AutoSize = true;
			    label16.BackColor = System.Drawing.Color.GreenYellow;
			    // The font is set explicitly here rather than inherited from the parent. label16
			    // starts at x −1, so it reaches one pixel left of the group box client area.
			    label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			    label16.Location = new System.Drawing.Point(-1, 128);
			    label16.Name = "label16";
			    label16.Size = new System.Drawing.Size(159, 16);
			    label16.TabIndex = 17;
			    label16.Text = "the first item of series only";

				// rB_inverse_T and rB_frequency are exclusive within groupBox1, and rB_frequency
				// starts checked.
				groupBox1.Controls.Add(this.rB_inverse_T);
				groupBox1.Controls.Add(this.rB_frequency);
			    groupBox1.Location = new System.Drawing.Point(380, 601);
			    groupBox1.Name = "groupBox1";
			    groupBox1.Size = new System.Drawing.Size(115, 73);
			    groupBox1.TabIndex = 3;
			    groupBox1.TabStop = false;
			    groupBox1.Text = "variable";

				rB_inverse_T.AutoSize = true;
			    rB_inverse_T.Location = new System.Drawing.Point(11, 20);
			    rB_inverse_T.Name = "rB_inverse_T";
			    rB_inverse_T.Size = new System.Drawing.Size(92, 17);
			    rB_inverse_T.TabIndex = 1;
			    rB_inverse_T.Text = "variable = 1/T";
			    rB_inverse_T.UseVisualStyleBackColor = true;
			    // These handlers are attached to Click, despite their CheckedChanged-style names.
			    // They therefore run only when the user clicks, not when Checked is set from code.
			    rB_inverse_T.Click += new System.EventHandler(this.rB_inverse_T_CheckedChanged);

				rB_frequency.AutoSize = true;
			    rB_frequency.Checked = true;
			    rB_frequency.Location = new System.Drawing.Point(11, 43);
			    rB_frequency.Name = "rB_frequency";
			    rB_frequency.Size = new System.Drawing.Size(80, 17);
			    rB_frequency.TabIndex = 0;
			    rB_frequency.TabStop = true;
			    rB_frequency.Text = "variable =  f";
			    rB_frequency.UseVisualStyleBackColor = true;
			    rB_frequency.Click += new System.EventHandler(this.rB_frequency_CheckedChanged);

				/* ChartArea */
			    var chartArea3 = new ChartArea();
			    // The G4 format keeps four significant digits. For example, 12345.678 shows as
			    // 1.235E+04 and 0.001234567 shows as 0.001235.
			    chartArea3.AxisY.LabelStyle.Format = "G4";
			    chartArea3.Name = "ChartArea1";
			    chartSolution.ChartAreas.Add(chartArea3);
			    /* Legend */
			    var legend3 = new Legend();
		    	// FromArgb(192, 255, 255) is a light cyan background. It shows only once the
		    	// legend is enabled.
		    	legend3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
		    	// legend3 is disabled, so no legend is drawn even though every series points at
		    	// "Legend1".
		    	legend3.Enabled = false;
		    	legend3.IsTextAutoFit = false;
		    	legend3.Name = "Legend1";
		    	// With Auto off, Position is given in percent of the chart size. X 77.71942 plus
		    	// Width 19.28057 puts the right edge at 97, matching the 3 % top offset. On the
		    	// 789 × 526 chart this is about 152 × 25 px.
		    	legend3.Position.Auto = false;
		    	legend3.Position.Height = 4.809619F;
		    	legend3.Position.Width = 19.28057F;
		    	legend3.Position.X = 77.71942F;
		    	legend3.Position.Y = 3F;
                chartSolution.Legends.Add(legend3);

			    chartSolution.Location = new System.Drawing.Point(23, 38);
			    chartSolution.Name = "chartSolution";
			    var series18 = new Series();
			      series18.BorderColor = System.Drawing.Color.Transparent;
			      series18.BorderWidth = 3;
			      series18.ChartArea = "ChartArea1";
			      series18.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			      series18.Color = System.Drawing.Color.Black;
			      series18.Legend = "Legend1";
			      series18.MarkerSize = 1;
			      series18.Name = "Z_Poynting_Magnitude";
			    var series19 = new Series();
			      series19.ChartArea = "ChartArea1";
			      series19.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			      series19.Legend = "Legend1";
			      series19.Name = "R_Poynting_real";
			    var series20 = new Series();
			      series20.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDotDot;
			      series20.BorderWidth = 2;
			      series20.ChartArea = "ChartArea1";
			      // R_Volume_Int_punkty is a FastPoint series, so it is drawn as DarkRed markers
			      // only. The border dash style and label border have no visible effect on it.
			      series20.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
			      series20.Color = System.Drawing.Color.DarkRed;
			      series20.LabelBorderWidth = 3;
			      series20.Legend = "Legend1";
			      series20.Name = "R_Volume_Int_punkty";
			    var series21 = new Series();
			      series21.BorderWidth = 2;
			      series21.ChartArea = "ChartArea1";
			      // Zl_f is drawn as a Spline, a smoothed curve through its points, unlike the
			      // straight-segment Line series around it.
			      series21.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
			      series21.Legend = "Legend1";
			      series21.Name = "Zl_f";
			    var series22 = new Series();
			      series22.BorderWidth = 2;
			      series22.ChartArea = "ChartArea1";
			      series22.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			      series22.Legend = "Legend1";
			      series22.Name = "Rl_f";
			    // Ll_f and Ll0 set no ChartType, so they keep the library's default chart type
			    // rather than Line.
			    var series23 = new Series();
			      series23.ChartArea = "ChartArea1";
			      series23.Legend = "Legend1";
		    	  series23.MarkerSize = 2;
			      series23.Name = "Ll_f";
			    var series24 = new Series();
			      series24.ChartArea = "ChartArea1";
			      series24.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
			      series24.Legend = "Legend1";
			      series24.Name = "Zl0";
			    var series25 = new Series();
			      series25.ChartArea = "ChartArea1";
			      series25.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
			      series25.Legend = "Legend1";
			      series25.Name = "Rl0";
			    var series26 = new Series();
			      series26.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
			      series26.BorderWidth = 0;
			      series26.ChartArea = "ChartArea1";
			      series26.Legend = "Legend1";
			      series26.MarkerSize = 0;
			      series26.Name = "Ll0";
			    var series27 = new Series();
			      series27.BorderColor = System.Drawing.Color.ForestGreen;
			      series27.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
			      series27.ChartArea = "ChartArea1";
			      series27.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
			      series27.LabelBorderWidth = 3;
			      series27.Legend = "Legend1";
			      series27.MarkerBorderWidth = 2;
			      series27.Name = "Xl_f";
			    // This add order fixes each series' index in chartSolution.Series and the drawing
			    // order, so Xl_f is painted on top.
			    chartSolution.Series.Add(series18);
			    chartSolution.Series.Add(series19);
			    chartSolution.Series.Add(series20);
			    chartSolution.Series.Add(series21);
			    chartSolution.Series.Add(series22);
			    chartSolution.Series.Add(series23);
			    chartSolution.Series.Add(series24);
			    chartSolution.Series.Add(series25);
			    chartSolution.Series.Add(series26);
			    chartSolution.Series.Add(series27);

			    // Size 789 × 526 at (23, 38) places the bottom edge at 564, just above
			    // check_the_integrals at y 575.
			    chartSolution.Size = new System.Drawing.Size(789, 526);
			    chartSolution.TabIndex = 2;
			    chartSolution.Text = "chart4";
			    
			    // Title_1 is added hidden. It takes no space on the chart until its Visible
			    // property is set to true.
			    var Title_1 = new Title();
			    Title_1.BackColor = System.Drawing.Color.White;
			    Title_1.Name = "Title1";
			    Title_1.Text = "warunek brzegowy";
			    Title_1.Visible = false;
			    chartSolution.Titles.Add(Title_1);
			    // Double-clicking the chart raises chartSolution_DoubleClick.
			    chartSolution.DoubleClick += new System.EventHandler(this.chartSolution_DoubleClick);
				
				// pB_Image_2D is added last, so it sits behind every other control on the Image2D
				// page.
				Image2D.BackColor = System.Drawing.Color.Gainsboro;
			    Image2D.Controls.Add(this.label23);
			    Image2D.Controls.Add(this.tB_plot_2D);
			    Image2D.Controls.Add(this.gB_transformation);
			    Image2D.Controls.Add(this.tB_coeff_2D);
			    Image2D.Controls.Add(this.cB_halfY);
			    Image2D.Controls.Add(this.cB_halfX);
			    Image2D.Controls.Add(this.tB_blue);
			    Image2D.Controls.Add(this.tB_green);
			    Image2D.Controls.Add(this.tB_red);
			    Image2D.Controls.Add(this.tB_20);
			    Image2D.Controls.Add(this.cB_Image_2D);
			    Image2D.Controls.Add(this.cB1_Image2D);
			    Image2D.Controls.Add(this.pB_Image_2D);
			    Image2D.Location = new System.Drawing.Point(4, 22);
			    Image2D.Name = "Image2D";
			    Image2D.Size = new System.Drawing.Size(1047, 764);
			    Image2D.TabIndex = 11;
			    Image2D.Text = "2D image";

			    label23.AutoSize = true;
			    label23.Location = new System.Drawing.Point(52, 381);
			    label23.Name = "label23";
			    label23.Size = new System.Drawing.Size(116, 13);
			    label23.TabIndex = 30;
			    label23.Text = "coeff = 10^expf, expf =";

			    // AutoSize is false so the 30 px height from Size is kept. The slider spans 1..5,
			    // with Minimum and Maximum set before Value 2, and each move raises
			    // tB_plot_2D_Scroll.
			    tB_plot_2D.AutoSize = false;
				tB_plot_2D.BackColor = System.Drawing.Color.Gold;
  			    tB_plot_2D.Location = new System.Drawing.Point(209, 167);
			    tB_plot_2D.Maximum = 5;
			    tB_plot_2D.Minimum = 1;
			    tB_plot_2D.Name = "tB_plot_2D";
			    tB_plot_2D.Size = new System.Drawing.Size(150, 30);
			    tB_plot_2D.TabIndex = 29;
			    tB_plot_2D.Value = 2;
			    tB_plot_2D.Scroll += new System.EventHandler(this.tB_plot_2D_Scroll);

			    // The four transformation choices are exclusive inside gB_transformation, and
			    // rB_T2 starts checked. No handler is attached to any of them here.
			    gB_transformation.Controls.Add(this.rB_T3);
			    gB_transformation.Controls.Add(this.rB_T2);
			    gB_transformation.Controls.Add(this.rB_T1);
			    gB_transformation.Controls.Add(this.rB_T0);
			    gB_transformation.Location = new System.Drawing.Point(41, 235);
			    gB_transformation.Name = "gB_transformation";
			    gB_transformation.Size = new System.Drawing.Size(125, 124);
			    gB_transformation.TabIndex = 28;
			    gB_transformation.TabStop = false;
			    gB_transformation.Text = "Transformations";

			    rB_T3.AutoSize = true;
			    rB_T3.Location = new System.Drawing.Point(15, 87);
			    rB_T3.Name = "rB_T3";
			    rB_T3.Size = new System.Drawing.Size(93, 17);
			    rB_T3.TabIndex = 32;
			    rB_T3.Text = "T3 - hyperbole";
			    rB_T3.UseVisualStyleBackColor = true;

			    rB_T2.AutoSize = true;
			    rB_T2.Checked = true;
			    rB_T2.Location = new System.Drawing.Point(14, 64);
			    rB_T2.Name = "rB_T2";
			    rB_T2.Size = new System.Drawing.Size(101, 17);
			    rB_T2.TabIndex = 31;
			    rB_T2.TabStop = true;
			    rB_T2.Text = "T2 - exponential";
			    rB_T2.UseVisualStyleBackColor = true;

			    rB_T1.AutoSize = true;
			    rB_T1.Location = new System.Drawing.Point(15, 41);
			    rB_T1.Name = "rB_T1";
			    rB_T1.Size = new System.Drawing.Size(100, 17);
			    rB_T1.TabIndex = 30;
			    rB_T1.Text = "T1 - arctangens";
			    rB_T1.UseVisualStyleBackColor = true;

			    rB_T0.AutoSize = true;
			    rB_T0.Location = new System.Drawing.Point(15, 19);
			    rB_T0.Name = "rB_T0";
			    rB_T0.Size = new System.Drawing.Size(71, 17);
			    rB_T0.TabIndex = 29;
			    rB_T0.Text = "T0 - none";
			    rB_T0.UseVisualStyleBackColor = true;

                // The range becomes −10..10, since Maximum stays at its default of 10. Minimum
                // must drop to −10 before Value −5 is assigned, because the default minimum of 0
                // would reject it. Each move raises tB_exp2D_Scroll.
                tB_coeff_2D.AutoSize = false;
			    tB_coeff_2D.Location = new System.Drawing.Point(172, 380);
			    tB_coeff_2D.Minimum = -10;
			    tB_coeff_2D.Name = "tB_coeff_2D";
			    tB_coeff_2D.Size = new System.Drawing.Size(150, 30);
			    tB_coeff_2D.TabIndex = 27;
			    tB_coeff_2D.Value = -5;
			    tB_coeff_2D.Scroll += new System.EventHandler(this.tB_exp2D_Scroll);

			    // The caption of each half check box is simply its control name. cB_halfY starts
			    // ticked and cB_halfX starts clear.
			    cB_halfY.AutoSize = true;
			    cB_halfY.Checked = true;
			    cB_halfY.CheckState = System.Windows.Forms.CheckState.Checked;
			    cB_halfY.Location = new System.Drawing.Point(41, 184);
			    cB_halfY.Name = "cB_halfY";
			    cB_halfY.Size = new System.Drawing.Size(69, 17);
			    cB_halfY.TabIndex = 26;
			    cB_halfY.Text = "cB_halfY";
			    cB_halfY.UseVisualStyleBackColor = true;

			    cB_halfX.AutoSize = true;
			    cB_halfX.Location = new System.Drawing.Point(41, 156);
			    cB_halfX.Name = "cB_halfX";
			    cB_halfX.Size = new System.Drawing.Size(69, 17);
			    cB_halfX.TabIndex = 25;
			    cB_halfX.Text = "cB_halfX";
			    cB_halfX.UseVisualStyleBackColor = true;

				// The three colour sliders keep the default range 0..10 and start at 10, the top
				// of that range. AutoSize is false so the 35 px height applies.
				tB_blue.AutoSize = false;
				tB_blue.BackColor = System.Drawing.Color.Blue;
				tB_blue.Location = new System.Drawing.Point(306, 78);
				tB_blue.Name = "tB_blue";
				tB_blue.Size = new System.Drawing.Size(125, 35);
				tB_blue.TabIndex = 23;
				// The tooltip shows "blue" when the pointer hovers over the slider, which names
				// the channel since the slider has no caption.
				toolTip1.SetToolTip(this.tB_blue, "blue");
				tB_blue.Value = 10;

			    tB_green.AutoSize = false;
			    tB_green.BackColor = System.Drawing.Color.Green;
				tB_green.Location = new System.Drawing.Point(172, 78);
				tB_green.Name = "tB_green";
				tB_green.Size = new System.Drawing.Size(125, 35);
				tB_green.TabIndex = 22;
				toolTip1.SetToolTip(this.tB_green, "green");
			    tB_green.Value = 10;

			    tB_red.AutoSize = false;
			    tB_red.BackColor = System.Drawing.Color.Red;
				tB_red.Location = new System.Drawing.Point(41, 78);
				tB_red.Name = "tB_red";
				tB_red.Size = new System.Drawing.Size(125, 35);
				tB_red.TabIndex = 21;
				toolTip1.SetToolTip(this.tB_red, "red");
			    tB_red.Value = 10;

			    // tB_20 is a plain text box with a caption-like default text. No handler is
			    // attached to it here.
			    tB_20.Location = new System.Drawing.Point(504, 15);
			    tB_20.Name = "tB_20";
			    tB_20.Size = new System.Drawing.Size(434, 20);
			    tB_20.TabIndex = 20;
			    tB_20.Text = "Current density Jz / Lorentz force density fL";

				cB_Image_2D.BackColor = System.Drawing.Color.WhiteSmoke;
			    // Items keep their given order, so magnitude, phase, real and imag have indexes 0
			    // to 3. The box opens showing "real", the item at index 2.
			    cB_Image_2D.FormattingEnabled = true;
			    cB_Image_2D.Items.AddRange(new object[] {
			        "magnitude",
			        "phase",
			        "real",
			        "imag"});
			    cB_Image_2D.Location = new System.Drawing.Point(172, 46);
			    cB_Image_2D.Name = "cB_Image_2D";
			    cB_Image_2D.Size = new System.Drawing.Size(158, 21);
			    cB_Image_2D.TabIndex = 17;
			    cB_Image_2D.Text = "real";

			    cB1_Image2D.AutoSize = true;
			    // cB1_Image2D starts unchecked and has no handler attached here.
			    cB1_Image2D.Location = (new System.Drawing.Point(41, 48));
			    cB1_Image2D.Name = "cB1_Image2D";
			    cB1_Image2D.Size = new System.Drawing.Size(120, 17);
			    cB1_Image2D.TabIndex = 7;
			    cB1_Image2D.Text = "Function plotted out";
			    cB1_Image2D.UseVisualStyleBackColor = true;
            }
		}
}
