/*
 * Saves the form's settings to a text file, restores them from one, and runs the analytic solution
 * plots. ZAPIS_do_pliku_TXT writes the parameter grid rows, then each setting as a fixed label
 * line with its value indented on the next line, then the results grid. ODCZYT_z_pliku_TXT reads
 * every line back, refills the grid from the leading pairs, and scans each line for the same
 * labels, setting the control from the line after the label. Label texts and the radio-button
 * Names stored as values must match exactly between the two methods. Helmholtz_Solution_Click
 * fills par from the grid, picks a frequency or inverse-time sweep from par[9] and a rectangular
 * or circular geometry from par[16], then draws 1D curves, integral checks or a 2D image, and
 * reports the elapsed time in the status strip.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Numerics;
using Field_Analysis;

namespace Field_Analysis
{
    // ================ KLASA: Form1 ==============

    public partial class Form1 : Form
    {
        #region-----ZM i F i T ----------------------------------------------
        // --------------- ZAPIS DO PLIKU TXT: zapis w pliku txt parametrów y wykazu -------------------
            private void ZAPIS_do_pliku_TXT(DataGridView D,DataGridView D1)
            {
                // The dialog proposes txt as the extension, and the filter lists text files first
                // and all files second.
                saveFileDialog1.DefaultExt = "txt";
                saveFileDialog1.Filter = "Plik tekstowy(*.txt)|*.txt|Wszystkie pliki(*.*)|*.*";
                // Cancelling returns before any file is created or overwritten.
                if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
                // A StreamWriter opened on a path replaces the content of an existing file with
                // that name; it does not append.
                StreamWriter SW = new StreamWriter(saveFileDialog1.FileName);
                saveFileDialog1.AddExtension = true;

                // Each grid row becomes two lines: the first-column label as it is, then the
                // second-column value after six spaces. The reader trims the value and puts it
                // back into the same row by position, so row order here must match the grid it is
                // loaded into.
                for (int i = 0; i < D.RowCount; i++)
                { 
                    SW.WriteLine(D[0, i].Value); 
                    SW.WriteLine("      " +  D[1, i].Value); 
                }


                // From here on, each setting is a label line followed by an indented value line.
                // The reader finds a label by exact trimmed match and takes the next line, so any
                // label text changed here must be changed in ODCZYT_z_pliku_TXT as well.
                SW.WriteLine("reference solution:"); 
                // The reference choice is stored as one of three words, which the reader compares
                // against the same three words.
                if (rB_H.Checked) { SW.WriteLine("      Homogeneous");}
                if (rB_NH.Checked) { SW.WriteLine("      NONHomogeneous");}
                if (rB_NHg.Checked){ SW.WriteLine("      NONHGreat");}
                                
                SW.WriteLine("Number iN of intervals for 2D INTEGRATION procedures ="); 
                SW.WriteLine("      " + nUD_iN.Value.ToString());
                SW.WriteLine("Division of axes for 2D INTEGRATION procedures: proportional = 1 / equal = 0");
                // The value gets twelve leading spaces, six here and six inside the literal;
                // trimming on reading leaves just "1" or "0".
                SW.WriteLine("      " + ((cB_cM.Checked == true) ? "      1" : "      0"));
               
                SW.WriteLine("LEVITATION TYPE:");
                // Levitation type is stored by control Name, such as rB_LbM, and the reader
                // compares with the same literal names, so renaming a radio button stops it from
                // being restored.
                if(rB_LcH1.Checked){ SW.WriteLine("      " + rB_LcH1.Name);}
                if(rB_LcH2.Checked){ SW.WriteLine("      " + rB_LcH2.Name);}
                if(rB_LbM.Checked){ SW.WriteLine("      " + rB_LbM.Name);}
                if(rB_LbE.Checked){ SW.WriteLine("      " + rB_LbE.Name);}
                if(rB_LsE.Checked){ SW.WriteLine("      " + rB_LsE.Name);}
                if(rB_LsM.Checked){ SW.WriteLine("      " + rB_LsM.Name);}
                if(rB_Lb1.Checked){ SW.WriteLine("      " + rB_Lb1.Name);}
                if(rB_Lb2.Checked){ SW.WriteLine("      " + rB_Lb2.Name);}
                if(rB_Lb3.Checked){ SW.WriteLine("      " + rB_Lb3.Name);}

                SW.WriteLine("Intervals per curve N ="); 
                // NumericUpDown values are written with ToString in the current culture, and
                // decimal.Parse reads them back in the current culture, so a file round-trips on
                // machines with the same number format.
                SW.WriteLine("      " + N_nUD.Value.ToString());
                SW.WriteLine("Frequency curve initial intervals divided No ="); 
                SW.WriteLine("      " + No_nUD.Value.ToString());
                SW.WriteLine("Frequency curve initial intervals subpoints pN =");
                SW.WriteLine("      " + pN_nUD.Value.ToString());
                SW.WriteLine("minimal frequency for asymptote FL_inf (True: fmin=0; False: fmin≠0) =");
                // Checked is written as True or False, which bool.Parse accepts when the file is
                // read.
                SW.WriteLine("      " + cB_fmin_for_FL_inf.Checked);
                
                // The chart section comes before the spectrum-half, relative-height and δ
                // sections. The reader depends on this order, because it decides whether to show
                // the controls for those later sections from the chart radio it has already set.
                SW.WriteLine("chart chosen:");
                if (rB_F.Checked)  { SW.WriteLine("      " + rB_F.Name); }
                if (rB_T_1.Checked) { SW.WriteLine("      " + rB_T_1.Name); }
                if (rB_harm.Checked){ SW.WriteLine("      " + rB_harm.Name); }
                if (rB_εµrr.Checked){ SW.WriteLine("      " + rB_εµrr.Name); }
                if (rB_εµθθ.Checked){ SW.WriteLine("      " + rB_εµθθ.Name); }
                if (rB_gamma.Checked) { SW.WriteLine("      " + rB_gamma.Name); }
                if (rB_hight.Checked) { SW.WriteLine("      " + rB_hight.Name); }
                if (rB_stab.Checked) { SW.WriteLine("      " + rB_stab.Name); }
                if (rB_P.Checked)  { SW.WriteLine("      " + rB_P.Name); }
                if (rB_Q.Checked)  { SW.WriteLine("      " + rB_Q.Name); }
                if (rB_2D.Checked) { SW.WriteLine("      " + rB_2D.Name);}
            
                SW.WriteLine("Spectrum half ="); 
                if (cB_half.Checked) { SW.WriteLine("      YES"); } else { SW.WriteLine("      NO"); }

                SW.WriteLine("Relative hight =");
                if (cB_rel.Checked) { SW.WriteLine("      YES"); } else { SW.WriteLine("      NO"); }

                SW.WriteLine("ε/µ change of δ =");
                // The δ slider is saved only when one of the two ε/µ charts is chosen, otherwise 0
                // is written; the reader applies the value only under the same condition.
                if (rB_εµrr.Checked || rB_εµθθ.Checked) { SW.WriteLine("      " + tBδ.Value.ToString()); }
                else { SW.WriteLine("      0"); }
                  
                SW.WriteLine("Polish/English:"); 
                // Any unchecked state of cB_Polish is written as English.
                if (cB_Polish.Checked == true) { SW.WriteLine("      Polish"); } else { SW.WriteLine("      English"); }

                SW.WriteLine("SI units / realtive / approximation:");
                if (rB_unitSI.Checked == true) { SW.WriteLine("      SI units"); }
                if (rB_ratioF.Checked == true) { SW.WriteLine("      relative"); }
                if (rB_ratio2.Checked == true) { SW.WriteLine("      approximation"); }

                SW.WriteLine("show only Maxwell surface integral:"); 
                if (cB_Maxwell.Checked == true) { SW.WriteLine("      YES"); } else { SW.WriteLine("      NO"); }

                SW.WriteLine("show Lorentz force:"); 
                if (cB_Lorentz.Checked == true) { SW.WriteLine("      YES"); }  else { SW.WriteLine("      NO"); }
        
                SW.WriteLine("show material force:"); 
                if (cB_mat.Checked == true) { SW.WriteLine("      YES"); } else { SW.WriteLine("      NO"); }

                SW.WriteLine("show force Error:");
                if (cB_error.Checked == true) { SW.WriteLine("      YES"); } else { SW.WriteLine("      NO"); }

                SW.WriteLine("show residual component:"); 
                if (cB_ΔF.Checked == true) { SW.WriteLine("      YES"); } else { SW.WriteLine("      NO"); }

                SW.WriteLine("show 0-axis:");
                if (cB_0axis.Checked == true) { SW.WriteLine("      YES"); } else { SW.WriteLine("      NO"); }

                SW.WriteLine("show asymptote:"); 
                if (cB_lim.Checked == true) { SW.WriteLine("      YES"); } else { SW.WriteLine("      NO"); }

                SW.WriteLine("EXPONENT of approximation for Force/Power:"); 
                // The exponent combo text is written as it stands and restored as the same text.
                SW.WriteLine("      " + cB_exp.Text);

                SW.WriteLine("2D Image - Transformation type (0 => none, 1 => arctan, 2 => 1_exp, 3 => 1_x):");
                // The transformation type is written as the digit given in the label, and the
                // reader maps that digit back to rB_T0 to rB_T3.
                if(rB_T0.Checked) { SW.WriteLine("      0"); }
                if(rB_T1.Checked) { SW.WriteLine("      1"); }
                if (rB_T2.Checked){ SW.WriteLine("      2"); }
                if (rB_T3.Checked){ SW.WriteLine("      3"); }
                
                SW.WriteLine("2D Image - Transformation coefficient coeff = 10^expf, expf =");
                // Trackbar positions are integers; the reader parses them with Int32.Parse.
                SW.WriteLine("      " + tB_coeff_2D.Value.ToString());

                SW.WriteLine("2D Image - Function plotted out:");
                SW.WriteLine("      " + cB_Image_2D.Text);

                SW.WriteLine("2D Image - RGB plot type:");
                SW.WriteLine("      " + tB_plot_2D.Value.ToString());

                // ODCZYT_z_pliku_TXT has no branch for this header or the results that follow.
                // These lines still take room in its line buffer.
                SW.WriteLine();
                SW.WriteLine(" ------- Results / Wyniki -------");
                // Result rows use the same two-line label/value layout as the parameter rows.
                for (int i = 0; i < D1.RowCount; i++)
                {
                    SW.WriteLine(D1[0, i].Value);
                    SW.WriteLine("      " + D1[1, i].Value);
                }
                
                // Closing flushes the buffered text to the file; before this point the file on
                // disk may be incomplete.
                SW.Close(); 
                // D.Update repaints the parameter grid.
                SW = null; D.Update(); 
            }
        #endregion---ZM i F i T ----------------

        #region--- ODCZYT z pliku TXT: odczyt i UPDATE interfejsu z pliku TXT ------
        /// <summary>
        /// Loads every line of the chosen file into a buffer, then makes one pass over it. The
        /// first lines refill the grid pair by pair, and every line is compared with the fixed
        /// labels written by ZAPIS_do_pliku_TXT, the control taking its value from the line after
        /// its label. Sections can appear in any order except where a later section reads a radio
        /// set by an earlier one. A label missing from the file leaves its control as it was.
        /// </summary>
        private void ODCZYT_z_pliku_TXT(DataGridView D)  // odczyt parametrów zapisanych w pliku txt /z innego badania
        {
            openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            // Cancelling leaves the grid and all controls unchanged.
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            StreamReader SR = new StreamReader(openFileDialog1.FileName);

            // The buffer holds twice the grid rows plus room for the fixed settings lines; a file
            // with more lines than this overruns the array and the read stops in the catch below,
            // which closes the file.
            string[] chara = new string[2*(D.RowCount + 40 + 2+2+2+2)];

            int k = 0;            
            try
             {
                        
              // Peek returns -1 at the end of the stream, so the loop reads every line, and k ends
              // as the number of lines read.
              while(SR.Peek() != -1)
                {
                    chara[k] = SR.ReadLine(); 
                    k++;
                }
             
                SR.Close();
                SR = null;
            }


            catch (Exception exc)
                 {SR.Close(); MessageBox.Show(exc.Message);}
            

            // ch_LT is one scratch string shared by several sections below; each section that uses
            // it first overwrites it from the line after its own label.
            string ch_LT = "";
            // Each line is tested against every label in turn; a line that matches none is passed
            // over.
            for (int k1 = 0; k1 < k; k1++)
            {
                    // Grid rows are stored as label/value pairs, so row k1 takes lines 2·k1 and
                    // 2·k1+1; with 5 rows, lines 0 to 9 fill the grid. A shorter file leaves the
                    // rows it lacks as they were.
                    if (k1 < D.RowCount && 2 * k1 + 1 < k)
                        {
                            // The label cell takes the line untrimmed and the value cell takes it
                            // trimmed, which removes the six-space indent written on saving.
                            D[0,k1].Value = chara[2*k1];
                            D[1, k1].Value = chara[2 * k1 + 1].Trim();
                        }

                    #region ---reference
                        // Reference words are matched on the current line itself, not on the line
                        // after a label, so they take effect wherever such a word stands.
                        if (chara[k1].Trim() == "Homogeneous"){ rB_H.Checked = true;}
                        if (chara[k1].Trim() == "NONHomogeneous"){ rB_NH.Checked = true;}
                        if (chara[k1].Trim() == "NONHGreat"){ rB_NHg.Checked = true;}
                   #endregion --- reference

                   #region --- iN, cM
                        // decimal.Parse throws on non-numeric text, and NumericUpDown.Value throws
                        // if the number is outside the control's Minimum..Maximum. Neither is
                        // caught here, so such a value stops the load partway, leaving the earlier
                        // controls already set.
                        if (chara[k1].Trim() == "Number iN of intervals for 2D INTEGRATION procedures ="){ nUD_iN.Value = decimal.Parse(chara[k1 + 1].Trim());  nUD_iN.Update();}
                        // Only the text "1" checks the box; any other value, including "0", clears
                        // it.
                        if (chara[k1].Trim() == "Division of axes for 2D INTEGRATION procedures: proportional = 1 / equal = 0"){ cB_cM.Checked = (chara[k1 + 1].Trim() == "1") ? true : false; cB_cM.Update(); }
                    #endregion --- iN, cM
                        
                   #region--- LEVITATION TYPE
                        if (chara[k1].Trim() == "LEVITATION TYPE:")
                        {
                           // The radio is picked by comparing against its control Name, the form
                           // the writer stores; an unknown name leaves the levitation radios as
                           // they were.
                           ch_LT = chara[k1 + 1].Trim();
                           if (ch_LT == "rB_LcH1"){rB_LcH1.Checked = true;}
                           if (ch_LT == "rB_LcH2"){ rB_LcH2.Checked = true;}
                           if (ch_LT == "rB_LbM"){ rB_LbM.Checked = true;} 

                           if (ch_LT == "rB_LbE"){ rB_LbE.Checked = true; }
                           if (ch_LT == "rB_LsE"){ rB_LsE.Checked = true; }
                           if (ch_LT == "rB_LsM"){ rB_LsM.Checked = true; }

                           if (ch_LT == "rB_Lb1"){ rB_Lb1.Checked = true; }
                           if (ch_LT == "rB_Lb2"){ rB_Lb2.Checked = true;}
                           if (ch_LT == "rB_Lb3"){ rB_Lb3.Checked = true; }
                        }
                    #endregion---LEVITACION TYPE

                    #region ---- N, No, pN, minimal value FL_inf  ------
                        if (chara[k1].Trim() == "Intervals per curve N ="){ N_nUD.Value = decimal.Parse(chara[k1 + 1].Trim());  N_nUD.Update();}
                        if (chara[k1].Trim() == "Frequency curve initial intervals divided No ="){ No_nUD.Value = decimal.Parse(chara[k1 + 1].Trim());  No_nUD.Update(); }
                        if (chara[k1].Trim() == "Frequency curve initial intervals subpoints pN ="){ pN_nUD.Value = decimal.Parse(chara[k1 + 1].Trim());  pN_nUD.Update(); }
                        // bool.Parse accepts True or False in any letter case and throws on other
                        // text.
                        if (chara[k1].Trim() == "minimal frequency for asymptote FL_inf (True: fmin=0; False: fmin≠0) ="){ cB_fmin_for_FL_inf.Checked = bool.Parse(chara[k1 + 1].Trim());  cB_fmin_for_FL_inf.Update(); }
                    #endregion

                     #region---  chart chosen
                         if (chara[k1].Trim() == "chart chosen:")
                         {
                            // The chart radio is chosen by Name as for the levitation type; the
                            // Update calls that follow repaint the affected buttons at once.
                            ch_LT = chara[k1 + 1].Trim();
                            if (ch_LT == "rB_F"){ rB_F.Checked = true; }
                            if (ch_LT == "rB_T_1"){ rB_T_1.Checked = true; }
                            if (ch_LT == "rB_harm"){ rB_harm.Checked = true; }
                            if (ch_LT == "rB_εµrr"){ rB_εµrr.Checked = true; }
                            if (ch_LT == "rB_εµθθ"){ rB_εµθθ.Checked = true; }
                            if (ch_LT == "rB_gamma"){ rB_gamma.Checked = true;}
                            if (ch_LT == "rB_hight"){ rB_hight.Checked = true;}
                            if (ch_LT == "cB_rel"){ cB_rel.Checked = true;}

                            if (ch_LT == "rB_stab"){ rB_stab.Checked = true;}

                            if (ch_LT == "rB_P"){ rB_P.Checked = true; }
                            if (ch_LT == "rB_Q"){ rB_Q.Checked = true; }
                            if (ch_LT == "rB_2D"){ rB_2D.Checked = true; }  
                            
                            rB_T_1.Update(); rB_harm.Update(); rB_εµrr.Update(); rB_εµθθ.Update(); rB_hight.Update(); 
                         }
                     #endregion--chart chosen

                     #region ---- half spectrum
                         if (chara[k1].Trim() == "Spectrum half =") 
                         { 
                             // This works only because the chart section precedes this one in the
                             // file, so rB_T_1 or rB_harm is already set. The box is only made
                             // visible here, never hidden.
                             if (rB_T_1.Checked || rB_harm.Checked == true) { cB_half.Visible = true; }
                             if (chara[k1 + 1].Trim() == "YES") { cB_half.Checked = true; } else { cB_half.Checked = false; }
                             cB_half.Update(); 
                         }
                     #endregion

                     #region -----relative hight
                         if (chara[k1].Trim() == "Relative hight =") 
                         { 
                             // As for the spectrum half, this relies on rB_hight having been
                             // restored earlier in the pass.
                             if (rB_hight.Checked == true) { cB_rel.Visible = true; }
                             if (chara[k1 + 1].Trim() == "YES") { cB_rel.Checked = true; } else { cB_rel.Checked = false; }
                             cB_rel.Update(); 
                         }
                     #endregion

                     #region  --- variable change
                         if (chara[k1].Trim() =="ε/µ change of δ =")
                         {
                             // The δ value is taken from the file only for the ε/µ charts;
                             // otherwise the slider keeps its current value and only the tooltip
                             // is refreshed.
                             if(rB_εµrr.Checked || rB_εµθθ.Checked)
                             { 
                                 tBδ.Visible = true;
                                 tBδ.Value = Int32.Parse(chara[k1+1].Trim());
                             }

                             // The tooltip shows ten times the slider value as a percentage: a
                             // value of 3 gives "δ = 30%".
                             toolTip1.SetToolTip(tBδ, "δ = " + (tBδ.Value*10).ToString() + "%");
                             tBδ.Update();
                         }
                     #endregion

                     #region polski/angielski, rodzaj jednostek, wielkości sił, diagonale
                         // Any text other than Polish clears the box, selecting English.
                         if (chara[k1].Trim() == "Polish/English:") { if (chara[k1 + 1].Trim() == "Polish") { cB_Polish.Checked = true; } else { cB_Polish.Checked = false; } }                
                         
                         if (chara[k1].Trim() == "SI units / realtive / approximation:") { ch_LT = chara[k1 + 1].Trim(); }
                         // These three checks run for every line, not only after the units label.
                         // They act whenever ch_LT holds one of the three words, so after the
                         // units label is met, the matching radio is set again on each later line
                         // until another section overwrites ch_LT.
                         if (ch_LT == "SI units") { rB_unitSI.Checked = true; }
                         if (ch_LT == "relative") { rB_ratioF.Checked = true; }
                         if (ch_LT == "approximation") { rB_ratio2.Checked = true; }
                                         
                         // Each show flag checks its box only for YES and clears it for any other
                         // text.
                         if (chara[k1].Trim() == "show only Maxwell surface integral:") { if (chara[k1 + 1].Trim() == "YES") { cB_Maxwell.Checked = true; } else { cB_Maxwell.Checked = false; } }
                         
                         if (chara[k1].Trim() == "show Lorentz force:") { if (chara[k1 + 1].Trim() == "YES")  { cB_Lorentz.Checked = true; } else { cB_Lorentz.Checked = false; } }

                         if (chara[k1].Trim() == "show material force:") { if (chara[k1 + 1].Trim() == "YES") { cB_mat.Checked = true; } else { cB_mat.Checked = false; } }
                         if (chara[k1].Trim() == "show residual component:") { if (chara[k1 + 1].Trim() == "YES") { cB_ΔF.Checked = true; } else { cB_ΔF.Checked = false; } }

                         if (chara[k1].Trim() == "show force Error:")
                         {
                             if (chara[k1 + 1].Trim() == "YES") { cB_error.Checked = true; } else{ cB_error.Checked = false; }
                         }

                         if (chara[k1].Trim() == "show 0-axis:") { if (chara[k1 + 1].Trim() == "YES") { cB_0axis.Checked = true; } else { cB_0axis.Checked = false; } }

                         if (chara[k1].Trim() == "show asymptote:") { if (chara[k1 + 1].Trim() == "YES") { cB_lim.Checked = true; } else { cB_lim.Checked = false; } }

                         // The exponent text is copied as it is, without any check against the
                         // combo's items.
                         if (chara[k1].Trim() == "EXPONENT of approximation for Force/Power:") { cB_exp.Text = chara[k1 + 1].Trim(); }
                    #endregion

                     #region --- 2D obraz: T_0, T_1, T_2, T_3, coeff, kind of the image
                         
                         if (chara[k1].Trim() == "2D Image - Transformation type (0 => none, 1 => arctan, 2 => 1_exp, 3 => 1_x):")
                         {
                             // Only the digits 0 to 3 select a transformation; any other text
                             // leaves the current radio checked.
                             ch_LT = chara[k1 + 1].Trim();
                             if (ch_LT == "0"){rB_T0.Checked = true;}
                             if (ch_LT == "1"){rB_T1.Checked = true;}
                             if (ch_LT == "2"){rB_T2.Checked = true;}
                             if (ch_LT == "3"){rB_T3.Checked = true;}
                             gB_transformation.Update();
                         }

                         if (chara[k1].Trim() == "2D Image - Transformation coefficient coeff = 10^expf, expf =")
                         {
                             // TrackBar.Value throws if the parsed number is outside the bar's
                             // Minimum..Maximum, as Int32.Parse does on non-numeric text.
                             tB_coeff_2D.Value = Int32.Parse(chara[k1 + 1].Trim());  tB_coeff_2D.Update();
                             toolTip1.SetToolTip(tB_coeff_2D,"expf = " + tB_coeff_2D.Value.ToString());
                         }
                         
                         if (chara[k1].Trim() == "2D Image - Function plotted out:")
                         {
                             ch_LT = chara[k1 + 1].Trim();
                             // Only these four names are accepted; any other text leaves the
                             // combo's text unchanged.
                             if (ch_LT == "magnitude"){cB_Image_2D.Text = "magnitude";}
                             if (ch_LT == "phase"){cB_Image_2D.Text = "phase";}
                             if (ch_LT == "real"){cB_Image_2D.Text = "real";}
                             if (ch_LT == "imag"){cB_Image_2D.Text = "imag";}
                             cB_Image_2D.Update();
                         }

                         if (chara[k1].Trim() == "2D Image - RGB plot type:")
                         {
                             ch_LT = chara[k1 + 1].Trim();
                             // The plot type is parsed from the scratch string, so the same parse
                             // and range rules as the coefficient apply.
                             tB_plot_2D.Value = Int32.Parse(ch_LT);  tB_plot_2D.Update();
                             toolTip1.SetToolTip(tB_plot_2D, "plot type = " + tB_plot_2D.Value.ToString());
                         }
                     #endregion       
              }          
                    // The grid is repainted once, after all rows have been filled.
                    D.Update(); 
                  
                    // The label shows the full path of the file just loaded.
                    label_Plik.Text = openFileDialog1.FileName;
        }
        #endregion--- ODCZYT z pliku TXT

        //--------------------------------------------------
        // ------------- CALCULATIONS ----------------------
        //--------------------------------------------------

        #region  --------------------------- SOLUTION -------------------------
        public void Helmholtz_Solution_Click(object sender, EventArgs e)
        {
        // --- REDKOWANIE PUSZKI ----
            Helmholtz_Solution.Enabled = false;
            // The button is disabled and turned red before the work starts. Refresh repaints it at
            // once, because the calculation below runs inside this UI event handler and would
            // otherwise hold back the painting until it ends.
            Helmholtz_Solution.BackColor = System.Drawing.Color.Red;
            Helmholtz_Solution.Refresh();
           
        // ---- ZEGAR (dwa sposoby) ---     
            string opis; DateTime t0 = DateTime.Now;
            // Status item 0 shows the start time, items 1 and 2 show placeholders until the two
            // timings are written at the end, and item 3 is cleared.
            statusStrip1.Items[0].Text = t0.ToString();
            statusStrip1.Items[1].Text = "        ......???..........";
            statusStrip1.Items[1].BackColor = System.Drawing.Color.WhiteSmoke;
            // The same run is timed twice, by the difference of DateTime.Now and by a Stopwatch.
            Stopwatch stopWatch = new Stopwatch(); stopWatch.Start();
            statusStrip1.Items[2].Text = "         ......???..........";
            statusStrip1.Items[2].BackColor = System.Drawing.Color.WhiteSmoke;
            statusStrip1.Items[3].Text = "";
            statusStrip1.Refresh();
                       
            // par must be filled here, before any of its indices are read below.
            Dane_odczyt(false, DGV1, par); // odczyt danych do tablicy par z TABELEK: DGV(0)-left, DGV1-right, false for par, DGV1-right
            tabControl1.SelectTab(Theory_plots); Theory_plots.Refresh();
           
        // --- usuwani Points ze wszystkich serii -----------
            for (int i = 0; i < chartSolution.Series.Count; i++)
                chartSolution.Series[i].Points.Clear();
            // Clearing every series first means that only the curves requested in this run remain
            // on the chart.
            chartSolution.Update();

         // --- frequency (par[4]) or inverse time (par[9]) axis --------
            int N_integr = (par[9] == 0)? 4 : 9;   //  od 0 => (frequency curve)  od 1 =>  (g_t curve) due to -> (par[9] == 0)
            // The axis caption and the matching radio button follow the chosen sweep variable.
            if (N_integr == 9) { opis = "1/T, 1/s"; rB_inverse_T.Checked = true; } else { opis = "f, MHz"; rB_frequency.Checked = true; }

        // —----- OBLICZENIA—- JEDYNIE WŁAŚCIWE DLA: RECTANGULAR GAP i FULL solution analyticalS

            double x0_ZE = par[0], // x0_ZE 
                   Δx    = par[1], // Δx
                   I     = par[3], // I 
                   f     = par[4], // f
                   ε     = Dane.ε0 * par[5];  // ε   8.854187817E-12
            double γ        = par[6];
            double inverse_T = par[9];

            // The angular frequency is ω = 2π·f; f = 1 gives about 6.283.
            double w = 2.0 * Math.PI * f;                    // w = 2π•f
            // s = −1/T + jω is the complex Laplace variable; with 1/T = 0 and f = 1 it becomes j·2π.
            Complex s = new Complex(-inverse_T, w);
            Complex ro_I = I * (1 + s * ε / γ);

            // par[16] equal to 1 selects the circular geometry; any other value selects
            // rectangular.
            if (par[16] == 1) { rB_circ.Checked = true; } else { rB_rect.Checked = true; }
            groupBox7.Update();

        #region ---WŁASCIWE OBLICZENIA: Np_rect -----VS.NET2010-------------
            
        // ------- ------(Wykresy)----------------------------------      
        if (rB_rect.Checked && cB1_Image2D.Checked == false) // RECTANGULAR
            {
                //---MAGNITUDE/real Z[]=abs(E_z/H_y)---
               if (chBox1.Checked == true) // Zl_Poynting
                {
                   // Each checked box draws one function into its own series index. The arguments
                   // 0 and par[N_integr] are the range bounds, and the string names the part
                   // plotted, magnitude or real.
                   Wykres_1D(chartSolution, 0, new DelegateFC(Rozw_analityczne.Zl_Poynting), par, N_integr, 0, par[N_integr], "magnitude", opis); //N_integr = (par[9]==0) ? 4 : 9
                }
            
               if (chBox2.Checked == true) // Zl_Poynting
                {
                   Wykres_1D(chartSolution, 1, new DelegateFC(Rozw_analityczne.Zl_Poynting), par, N_integr, 0, par[N_integr], "real", opis); //N_integr = (par[9]==0) ? 4 : 9
                }

               // The volume-integral resistance is drawn on series 2 with the same sweep as the
               // Poynting curves.
               if (chBox3.Checked == true) // Rl_Vol_Integr 
               {
                   Wykres_1D(chartSolution, 2, new DelegateFC(Rozw_analityczne.Rl_Vol_Integr), par, N_integr, 0, par[N_integr], "real", opis); //N_integr = (par[9]==0) ? 4 : 9
               }
     
        //-------------- BINARIZACJA RECTANGULAR ----------------------------------
               if (rB_rect.Checked) 
                {
                   // The rectangular group box is shown only from this branch; the circular branch
                   // hides it.
                   grBox_Rect.Visible = true;
               
                   if(chBox4.Checked == true) 
                   {   Wykres_1D(chartSolution, 3, new DelegateFC(Rozw_analityczne.Zl_Poynting_f), par, N_integr,0, par[N_integr], "magnitude", opis); }

                   if (chBox5.Checked == true) 
                   {   Wykres_1D(chartSolution, 4, new DelegateFC(Rozw_analityczne.Zl_Poynting_f), par, N_integr, 0, par[N_integr], "real", opis); }

                   if (chBox6.Checked == true)
                   { Wykres_1D(chartSolution, 5, new DelegateFC(Rozw_analityczne.Ll), par, N_integr, 0, par[N_integr], "real", opis); }
               
                    // chBox6a draws into series 9, not into the next free index after chBox6.
                    if (chBox6a.Checked == true)
                    { Wykres_1D(chartSolution, 9, new DelegateFC(Rozw_analityczne.Xl), par, N_integr, 0, par[N_integr], "real", opis); }

                    if (chBox7.Checked == true) 
                   { Wykres_1D(chartSolution, 6, new DelegateFC(Rozw_analityczne.Zl_Poynting_f_0), par, N_integr, 0, par[N_integr], "magnitude", opis); }
               
                   if (chBox8.Checked == true) 
                   { Wykres_1D(chartSolution, 7, new DelegateFC(Rozw_analityczne.Zl_Poynting_f_0), par, N_integr, 0, par[N_integr], "real", opis); }
               
                   if (chBox9.Checked == true) 
                   { Wykres_1D(chartSolution, 8, new DelegateFC(Rozw_analityczne.Ll0), par, N_integr, 0, par[N_integr], "real", opis); } 
                }

                // Hy is plotted across the gap, from −Δx/2 to Δx/2, with x0_ZE in the argument
                // that the sweep calls use for the par index. It draws into series 1, the same
                // series that chBox2 fills.
                if (chBox10.Checked == true)   // Hy()
               {
                   Wykres_1D(chartSolution, 1, new DelegateFC(Rozw_analityczne.Hy), par, x0_ZE, -0.5 * Δx, 0.5 * Δx, "real", opis);
               }

                if (check_the_integrals.Checked)  // CALKOWANIE
                {
                    // The 1D integral of Hy across the gap is divided by ro_I and printed to four
                    // significant digits with G4.
                    tB_Hdl.Text = "integral of Hdl over gap/Ic = " + (Rozw_analityczne.INTEGRAL_1D(Dane.mIntegr, new Analytical_Solution.typAnalyticalSolution(Rozw_analityczne.Hy), x0_ZE, -0.5 * Δx, 0.5 * Δx, par) / ro_I).ToString("G4");
                    tB_Hdl.Visible = true;
                    // The 2D integral of jz is divided by I, which the normalisation uses as the
                    // total current, so a correct field gives a value near 1.
                    tB_jdS.Text = "integral of jdS over slot/I = " + (Rozw_analityczne.INTEGRAL_2D_rect(new Analytical_Solution.typAnalyticalSolution(Rozw_analityczne.jz), 10, par) / I).ToString("G4");
                    tB_jdS.Visible = true;
                }
               
            }   // ---- końcu calakowania
        // -------------- KONIEC BINARIZACJA RECTANGULAR ----------------------------------
        #endregion --- 1D Np_rect - VS.NET2010 ---------

        #region ---WŁASCIWE OBLICZENIA: Np_circ -----VS.NET2010-------------
        //------------- ------(Wykresy)----------------------------------             
              if (rB_circ.Checked && cB1_Image2D.Checked == false)  // CIRCULAR
                {
                    // The circular branch hides the rectangular group box, so it stays hidden
                    // whenever the circular geometry is plotted.
                    grBox_Rect.Visible = false;
                   //---MAGNITUDE/real Z[]=abs(E_z/H_y)---
                    if (chBox1.Checked == true) // Zl_circ
                    {
                        Wykres_1D(chartSolution, 0, new DelegateFC(Rozw_analityczne.Zl_circ), par, N_integr, 0, par[N_integr], "magnitude", opis); // N_integr = (par[9]==0) ? 4 : 9
                    }

                    if (chBox2.Checked == true) // Zl_circ
                    {
                        Wykres_1D(chartSolution, 1, new DelegateFC(Rozw_analityczne.Zl_circ), par, N_integr, 0, par[N_integr], "real", opis); // N_integr = (par[9]==0) ? 4 : 9
                    }

                    if (chBox3.Checked == true) // Rl_Vol_Integr_circ 
                    {
                        Wykres_1D(chartSolution, 2, new DelegateFC(Rozw_analityczne.Rl_Vol_Integr_circ), par, N_integr, 0, par[N_integr], "real", opis); // N_integr = (par[9]==0) ? 4 : 9
                    }

                    if (chBox10.Checked == true)   // Hfi()
                    {
                        // Hfi_circ is drawn into series 1, shared with chBox2, over the same gap
                        // range as the rectangular Hy.
                        Wykres_1D(chartSolution, 1, new DelegateFC(Rozw_analityczne.Hfi_circ), par, x0_ZE, -0.5 * Δx, 0.5 * Δx, "real", opis);
                    }

                    if (check_the_integrals.Checked)  // CALKOWANIE
                    {
                        // In the circular case, the 1D integral of r_Hfi_circ runs from −par[2] to
                        // par[2], and both integrals are normalised as in the rectangular branch.
                        tB_Hdl.Text = "integral of Hdl over gap/Ic = " + (Rozw_analityczne.INTEGRAL_1D(Dane.mIntegr, new Analytical_Solution.typAnalyticalSolution(Rozw_analityczne.r_Hfi_circ), x0_ZE, -par[2], par[2], par) / ro_I).ToString("G4");
                        tB_Hdl.Visible = true;
                        tB_jdS.Text = "integral of jdS over slot/I = " + (Rozw_analityczne.INTEGRAL_2D_circ(new Analytical_Solution.typAnalyticalSolution(Rozw_analityczne.r_jz_circ), 7, par) / I).ToString("G4");
                        tB_jdS.Visible = true;
                    }

                }   // ---- końcu calakowania 
        // -------------- KONIEC BINARIZACJA CIRCULAR ----------------------------------
        #endregion  -- 1D Np_circ- VS.NET2010 -------------

        #region --- 2D IMAGE: Image_2D - VS.NET2010 ---------

             if (cB1_Image2D.Checked == true && rB_rect.Checked == true) 
              {
                  // The 2D image is drawn only when cB1_Image2D is checked, which is exactly when
                  // both 1D branches above are skipped. It switches to the Image2D tab and renders
                  // jz in the mode named by cB_Image_2D.
                  DelegateFC dfc1 = new DelegateFC(Rozw_analityczne.jz);
                  tabControl1.SelectTab(Image2D);
                  Image_2D(dfc1, par, cB_Image_2D.Text);
              }

              if (cB1_Image2D.Checked == true && rB_circ.Checked == true) 
              {                                                  
                  DelegateFC dfc1 = new DelegateFC(Rozw_analityczne.jz_circ);
                  tabControl1.SelectTab(Image2D);
                  // The circular image uses jz_circ and Image_2D_circ, which takes one extra
                  // argument, here 1.
                  Image_2D_circ(dfc1, par, cB_Image_2D.Text, 1);
              }

              #endregion --- 2D Np_rect , Np_circ- VS.NET2010 ---------------

             #region ------------------------------------------- ZEGAR D-> GODZNINA WYKONYWANIA OBL ------------------------------
              // Elapsed time in milliseconds, from the difference between the two DateTime.Now
              // readings.
              double t = (DateTime.Now - t0).TotalMilliseconds;
              statusStrip1.Items[1].Text = "    Calculation time (DateTime) =  " + t.ToString() + "   ms  ";
              statusStrip1.Items[1].BackColor = System.Drawing.Color.Aquamarine;
              // Start after Stop resumes the Stopwatch without resetting it, so
              // ElapsedMilliseconds still covers the whole run.
              stopWatch.Stop(); stopWatch.Start();
              statusStrip1.Items[2].Text = "    Czas obliczeń (System.Diagnostics) =  " + stopWatch.ElapsedMilliseconds.ToString() + "   ms  ";
              statusStrip1.Items[2].BackColor = System.Drawing.Color.Bisque;
              statusStrip1.Refresh();
              #endregion ------------KONIEC ZEGAR D-> GODZNINA WYKONYWANIA OBL ------------------------------
              statusStrip1.Refresh();

            // The button gets its normal look back, and one chained assignment sets both
            // UseVisualStyleBackColor and Enabled to true.
            Helmholtz_Solution.BackColor = System.Drawing.Color.LightGray;
            Helmholtz_Solution.Enabled = Helmholtz_Solution.UseVisualStyleBackColor = true;
          }
    #endregion ----------------------------- KONIEC SOLUTION ---------------------
    }
}
