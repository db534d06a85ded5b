/*
 * Builds and wires the controls for the BEM result grids, the point-entry group, the
 * boundary-condition page, the preset radio groups, the solver buttons and the coefficient check
 * boxes, then adds the right-hand groups and check boxes to the form. The cell-style locals
 * declared at the start are filled in part by part and hung on one grid each, as its
 * column-header, cell or row-header style. Each radio group is exclusive only within the container
 * its buttons are added to, so moving a button to another container changes which presets clear
 * each other. Event handlers are attached after any initial Checked value is set. The closing
 * block ends layout suspension and batch initialization for containers across every tab page, not
 * only the ones configured here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Numerics;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Complex = System.Numerics.Complex;
using Color = System.Drawing.Color;


namespace Field_Analysis
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Ends each control's initialization and resumes form layout, so it should be called last.
        /// </summary>
        private void InitializeBemPresetsAndButtons()
        {
            // Eleven style objects are created first and configured further down, three per result
            // grid (column headers, cells, row headers) plus two for dGV_BC. The numbers in their
            // names do not follow grid order. Styles 1 to 3 go to dataGridView4, 4 to 6 to
            // dataGridView3, 8 to 10 to dataGridView5, and 11 and 12 to dGV_BC. Each object is
            // assigned to exactly one grid property in this method.
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            // groupBox3 receives nine children: the x and y combo boxes with their "x =", "y =",
            // "* h" and "* a" labels, and three 209-pixel text boxes stacked below them. Child
            // positions are in the group's own coordinates, so moving the group moves the whole
            // block.
            groupBox3.Controls.Add(this.textBox14);
            groupBox3.Controls.Add(this.label6);
            groupBox3.Controls.Add(this.label7);
            groupBox3.Controls.Add(this.cBy);
            groupBox3.Controls.Add(this.label5);
            groupBox3.Controls.Add(this.label4);
            groupBox3.Controls.Add(this.textBox4);
            groupBox3.Controls.Add(this.cBx);
            groupBox3.Controls.Add(this.textBox3);
            // The group sits at (302, 143) and is 219 high, so its lower edge is at y 362;
            // children placed below y of about 200 inside it would be clipped.
            groupBox3.Location = new System.Drawing.Point(302, 143);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(230, 219);
            groupBox3.TabIndex = 17;
            // TabStop is false so the frame itself is never focused; Tab moves straight to its
            // children.
            groupBox3.TabStop = false;
            groupBox3.Text = "Field inside the area - point ( x, y) :";
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(9, 179);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(209, 20);
            // Tab order inside groupBox3 runs textBox3 (5), textBox4 (6), cBx (11), cBy (14),
            // textBox14 (17); the labels in between cannot take focus, so keyboard users reach the
            // inputs in that order.
            this.textBox14.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            // The 9.75-point font is larger than the 8.25 points used by the grids and tab page,
            // making the coordinate labels stand out; the last Font argument is the GDI
            // character-set byte.
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(144, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 16);
            this.label6.TabIndex = 16;
            this.label6.Text = "* a";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(53, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 16);
            this.label7.TabIndex = 15;
            // label7 and label4 share x 53 and sit just left of the combo boxes at x 86.
            this.label7.Text = "y = ";
            // 
            // cBy
            // 
            this.cBy.FormattingEnabled = true;
            // The y choices are fifteen strings from "-0,5" to "+0,5". They are written with a
            // comma as decimal separator and an explicit sign, and include ±0,499 just inside each
            // end. The combo stores strings, not numbers.
            this.cBy.Items.AddRange(new object[] {
            "-0,5",
            "-0,499",
            "-0,4",
            "-0,3",
            "-0,25",
            "-0,2",
            "-0,1",
            "0,0",
            "+0,1",
            "+0,2",
            "+0,25",
            "+0,3",
            "+0,4",
            "+0,499",
            "+0,5"});
            this.cBy.Location = new System.Drawing.Point(86, 61);
            this.cBy.Name = "cBy";
            this.cBy.Size = new System.Drawing.Size(58, 21);
            // cBy's TabIndex 14 follows cBx's 11, so Tab visits x before y.
            this.cBy.TabIndex = 14;
            // "0,45" is not one of the list items. Because DropDownStyle is left at its default,
            // the combo box is editable and shows any typed text, so the initial y is 0,45 * a
            // even though the list cannot reproduce it.
            this.cBy.Text = "0,45";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            // label5 starts at x 142, overlapping the right edge of cBx (86 + 58 = 144) by two
            // pixels; its leading space in " * h" keeps the text clear of the box.
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(142, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 16);
            this.label5.TabIndex = 13;
            this.label5.Text = " * h";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(53, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 16);
            this.label4.TabIndex = 12;
            // Together with label5 this frames cBx so the row reads "x = [value] * h".
            this.label4.Text = "x = ";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(9, 146);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(209, 20);
            this.textBox4.TabIndex = 6;
            // 
            // cBx
            // 
            this.cBx.FormattingEnabled = true;
            // The x choices run from "0" to "1,0" in fourteen strings with no sign and no negative
            // values, including 0,001 and 0,999 just inside the ends. For example, picking "0,5"
            // here and "+0,25" in cBy describes the point x = 0,5 * h, y = 0,25 * a, going by the
            // labels.
            this.cBx.Items.AddRange(new object[] {
            "0",
            "0,001",
            "0,1",
            "0,2",
            "0,3",
            "0,4",
            "0,5",
            "0,6",
            "0,7",
            "0,75",
            "0,8",
            "0,9",
            "0,999",
            "1,0"});
            this.cBx.Location = new System.Drawing.Point(86, 33);
            this.cBx.Name = "cBx";
            this.cBx.Size = new System.Drawing.Size(58, 21);
            this.cBx.TabIndex = 11;
            // Like cBy, the initial text "0,15" is typed text rather than a list item, so
            // SelectedIndex stays at -1 until the user picks an entry.
            this.cBx.Text = "0,15";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(9, 120);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(209, 20);
            this.textBox3.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            // label3 sits 22 pixels under label1 at the same x (291) and continues its sentence on
            // a second line.
            this.label3.Location = new System.Drawing.Point(291, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(250, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "appears when the sign is changing or in the corners";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(291, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(204, 13);
            this.label1.TabIndex = 8;
            // The text ends in an arrow pointing to the right of the label, which ends near x 495
            // (291 + 204).
            this.label1.Text = "Max error of realis/imag/magnitude...    -->";
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.textBox5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBox5.Location = new System.Drawing.Point(325, 398);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(183, 20);
            this.textBox5.TabIndex = 7;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.Chartreuse;
            this.textBox2.Location = new System.Drawing.Point(784, 15);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(216, 20);
            this.textBox2.TabIndex = 4;
            // Centred text suits a short caption-style value across the 216-pixel width.
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Yellow;
            this.textBox1.Location = new System.Drawing.Point(547, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(216, 20);
            this.textBox1.TabIndex = 3;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dataGridView5
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView5.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // dataGridView5 has a single text column, added before the cell styles are assigned.
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
            // Data cells use WrapMode False, so long values stay on one line and are cut at the
            // column edge, while the header style above wraps.
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView5.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridView5.Location = new System.Drawing.Point(784, 71);
            this.dataGridView5.Name = "dataGridView5";
            // NullValue is null in the row-header style, so a row header with no value shows
            // nothing instead of a placeholder.
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.NullValue = null;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView5.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            // Widths add up as 70 for row headers plus 120 for the column, which is 190 of the
            // grid's 216 pixels. That leaves 26 for borders and a vertical scroll bar without
            // forcing horizontal scrolling.
            this.dataGridView5.RowHeadersWidth = 70;
            // CellSelect lets the user select single cells rather than whole rows, so copying
            // picks up individual values.
            this.dataGridView5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // At 652 pixels tall, dataGridView5 and dataGridView4 share the same size and top (y
            // 71), keeping their rows level side by side.
            this.dataGridView5.Size = new System.Drawing.Size(216, 652);
            this.dataGridView5.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Column3";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // The fixed width of 120 is what the row-header arithmetic above relies on; widening
            // it past 146 would make the grid scroll horizontally.
            this.dataGridViewTextBoxColumn2.Width = 120;
            // 
            // dataGridView4
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            // This column-header style is the only one of the eleven with a fixed colour (Yellow)
            // instead of a system colour, matching textBox1 above the grid.
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Yellow;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView4.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // dataGridView4's single column is dataGridViewTextBoxColumn1, configured further
            // down.
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView4.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView4.Location = new System.Drawing.Point(547, 71);
            this.dataGridView4.Name = "dataGridView4";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView4.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView4.RowHeadersWidth = 70;
            // The row template's centred alignment outranks the grid's DefaultCellStyle, whose
            // alignment is MiddleLeft. Cells in rows built from the template are therefore
            // centred, while dataGridView5 and dataGridView3 keep their left alignment.
            this.dataGridView4.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridView4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // Same 216 by 652 footprint as dataGridView5, placed 237 pixels to its left (547 vs
            // 784).
            this.dataGridView4.Size = new System.Drawing.Size(216, 652);
            this.dataGridView4.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "bład / realis";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 120;
            // 
            // dataGridView3
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView3.DefaultCellStyle = dataGridViewCellStyle5;
            // At (21, 15) it starts above the other two grids (y 71), so it is the tallest table
            // on its page.
            this.dataGridView3.Location = new System.Drawing.Point(21, 15);
            this.dataGridView3.Name = "dataGridView3";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.NullValue = null;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView3.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            // Widths add up as 80 for row headers plus 170 for Column3, which is 250 of the grid's
            // 267 pixels, leaving 17 for borders and a vertical scroll bar.
            this.dataGridView3.RowHeadersWidth = 80;
            this.dataGridView3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // At 708 pixels it is 56 taller than dataGridView4 and dataGridView5, ending at y 723
            // against their 723 (71 + 652), so all three bottoms line up.
            this.dataGridView3.Size = new System.Drawing.Size(267, 708);
            this.dataGridView3.TabIndex = 0;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            // The width of 170 is the value the row-header arithmetic above depends on.
            this.Column3.Width = 170;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            // tabPage1 holds the boundary-condition radio group, the dGV_BC grid and richTextBox1.
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.dGV_BC);
            this.tabPage1.Controls.Add(this.richTextBox1);
            // Children that do not set their own font inherit this one from the page, so the grid
            // and text box on it render at 8.25 points.
            this.tabPage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            // The page is 1047 by 764; dGV_BC ends at x 984 (261 + 723) and y 661 (56 + 605),
            // inside those bounds.
            this.tabPage1.Size = new System.Drawing.Size(1047, 764);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "BEM - matrices";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton11);
            this.groupBox2.Controls.Add(this.radioButton10);
            this.groupBox2.Location = new System.Drawing.Point(261, 10);
            this.groupBox2.Name = "groupBox2";
            // groupBox2 spans y 10 to 50, and dGV_BC starts at y 56 with the same x 261, so the
            // choice sits directly above the grid it governs.
            this.groupBox2.Size = new System.Drawing.Size(360, 40);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "chose the boundary condition (BC):";
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            // Checked is set before the CheckedChanged handler is attached below, so starting in
            // the Neuman state does not run radioButton11_CheckedChanged during construction.
            // Attaching the handler first would run it while later controls are still
            // unconfigured.
            this.radioButton11.Checked = true;
            this.radioButton11.Location = new System.Drawing.Point(190, 13);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(82, 17);
            this.radioButton11.TabIndex = 1;
            this.radioButton11.TabStop = true;
            this.radioButton11.Text = "Neuman BC";
            this.radioButton11.UseVisualStyleBackColor = true;
            // Switching between the two buttons raises CheckedChanged on both, the one being
            // checked and the one being cleared, so each handler runs once per switch and must
            // read Checked to tell which case it is in.
            this.radioButton11.CheckedChanged += new System.EventHandler(this.radioButton11_CheckedChanged);
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(29, 14);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(80, 17);
            this.radioButton10.TabIndex = 0;
            this.radioButton10.Text = "Dirichlet BC";
            this.radioButton10.UseVisualStyleBackColor = true;
            // radioButton10 starts unchecked and uses the same event as radioButton11, so both
            // handlers run on every change between them.
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // 
            // dGV_BC
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGV_BC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            // As with the result grids, wrapping header text together with AutoSize header height
            // lets long column names grow the header row.
            this.dGV_BC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGV_BC.DefaultCellStyle = dataGridViewCellStyle12;
            this.dGV_BC.Location = new System.Drawing.Point(261, 56);
            this.dGV_BC.Name = "dGV_BC";
            // No columns are added to dGV_BC in this method, unlike the three result grids; 77
            // pixels are reserved for its row headers.
            this.dGV_BC.RowHeadersWidth = 77;
            this.dGV_BC.Size = new System.Drawing.Size(723, 605);
            this.dGV_BC.TabIndex = 2;
            // 
            // rB_LsE
            // 
            this.rB_LsE.AutoSize = true;
            // The presets are colour-coded, and the tooltips pair the colours with a kind: Lime
            // for "E" (LsE, LbE), DarkOrange for "EM" (Lb1 to Lb3, LcH1, LcH2), and Turquoise for
            // "M" (LbM, LsM).
            this.rB_LsE.BackColor = System.Drawing.Color.Lime;
            this.rB_LsE.Location = new System.Drawing.Point(62, 38);
            this.rB_LsE.Name = "rB_LsE";
            this.rB_LsE.Size = new System.Drawing.Size(43, 17);
            this.rB_LsE.TabIndex = 53;
            this.rB_LsE.TabStop = true;
            this.rB_LsE.Text = "LsE";
            // UseVisualStyleBackColor is false so the button paints its BackColor rather than the
            // themed background; setting it back to true would hide the colour code.
            this.rB_LsE.UseVisualStyleBackColor = false;
            // The preset is wired to Click rather than CheckedChanged. Its handler therefore runs
            // only when the button is clicked (or PerformClick is called), runs again if an
            // already-checked button is clicked, and does not run when code sets Checked.
            this.rB_LsE.Click += new System.EventHandler(this.rB_LsE_Click);
            // 
            // bREAD
            // 
            this.bREAD.Location = new System.Drawing.Point(23, 47);
            this.bREAD.Name = "bREAD";
            this.bREAD.Size = new System.Drawing.Size(112, 25);
            this.bREAD.TabIndex = 20;
            this.bREAD.Text = "Read DATA form file";
            this.bREAD.UseVisualStyleBackColor = true;
            this.bREAD.Click += new System.EventHandler(this.bREAD_Click);
            // 
            // bWRITE
            // 
            this.bWRITE.Location = new System.Drawing.Point(23, 77);
            this.bWRITE.Name = "bWRITE";
            this.bWRITE.Size = new System.Drawing.Size(112, 25);
            this.bWRITE.TabIndex = 21;
            this.bWRITE.Text = "Write DATA to file";
            this.bWRITE.UseVisualStyleBackColor = true;
            // Each file button raises its own Click handler; nothing in this method links them to
            // the preset radios.
            this.bWRITE.Click += new System.EventHandler(this.bWRITE_Click);
            // 
            // rB_NH
            // 
            this.rB_NH.AutoSize = true;
            this.rB_NH.Location = new System.Drawing.Point(4, 110);
            this.rB_NH.Name = "rB_NH";
            this.rB_NH.Size = new System.Drawing.Size(77, 17);
            this.rB_NH.TabIndex = 1;
            // The trailing spaces widen the auto-sized button (77 pixels), enlarging its clickable
            // area inside the narrow 75-pixel group.
            this.rB_NH.Text = "NH            ";
            // toolTip1 keeps a tooltip string per control and shows it on hover. gB_refMES's
            // caption tells users to read these tooltips for the meaning of each choice.
            this.toolTip1.SetToolTip(this.rB_NH, "EM Field - analytical solution for NonHomogeneous region");
            this.rB_NH.UseVisualStyleBackColor = true;
            // 
            // rB_NHg
            // 
            this.rB_NHg.AutoSize = true;
            this.rB_NHg.Location = new System.Drawing.Point(4, 133);
            this.rB_NHg.Name = "rB_NHg";
            this.rB_NHg.Size = new System.Drawing.Size(65, 17);
            this.rB_NHg.TabIndex = 2;
            this.rB_NHg.Text = "NHgreat";
            // The tooltip is one string split in two with + and joined into a single sentence.
            this.toolTip1.SetToolTip(this.rB_NHg, "EM Field - analytical solution for Homogeneous region (algorithm for great numbe" +
                    "rs)");
            this.rB_NHg.UseVisualStyleBackColor = true;
            // 
            // rB_H
            // 
            this.rB_H.AutoSize = true;
            // rB_H starts checked, making it the default reference among H, NH and NHg. Because
            // all three share gB_refMES, checking another clears it.
            this.rB_H.Checked = true;
            // Although added last to gB_refMES, rB_H sits at the top (y 87), above NH at 110 and
            // NHg at 133, spaced 23 pixels apart.
            this.rB_H.Location = new System.Drawing.Point(4, 87);
            this.rB_H.Name = "rB_H";
            this.rB_H.Size = new System.Drawing.Size(66, 17);
            this.rB_H.TabIndex = 0;
            this.rB_H.TabStop = true;
            this.rB_H.Text = "H           ";
            this.toolTip1.SetToolTip(this.rB_H, "EM Field - analytical solution for Homogeneous region");
            this.rB_H.UseVisualStyleBackColor = true;
            // 
            // rB_LbE
            // 
            this.rB_LbE.AutoSize = true;
            this.rB_LbE.BackColor = System.Drawing.Color.Lime;
            // The second row of groupBox13 (y 38) runs LcH1 at 5, LsE at 62, LbE at 110, Lb1 at
            // 160, Lb2 at 210 and Lb3 at 256.
            this.rB_LbE.Location = new System.Drawing.Point(110, 38);
            this.rB_LbE.Name = "rB_LbE";
            this.rB_LbE.Size = new System.Drawing.Size(44, 17);
            this.rB_LbE.TabIndex = 9;
            this.rB_LbE.Text = "LbE";
            this.toolTip1.SetToolTip(this.rB_LbE, "ball E");
            this.rB_LbE.UseVisualStyleBackColor = false;
            this.rB_LbE.Click += new System.EventHandler(this.rB_LbE_Click);
            // 
            // rB_Lb2
            // 
            this.rB_Lb2.AutoSize = true;
            // Lb1, Lb2 and Lb3 share the tooltip "ball EM" and the DarkOrange colour, and each has
            // its own Click handler.
            this.rB_Lb2.BackColor = System.Drawing.Color.DarkOrange;
            this.rB_Lb2.Location = new System.Drawing.Point(210, 38);
            this.rB_Lb2.Name = "rB_Lb2";
            this.rB_Lb2.Size = new System.Drawing.Size(43, 17);
            this.rB_Lb2.TabIndex = 8;
            this.rB_Lb2.Text = "Lb2";
            this.toolTip1.SetToolTip(this.rB_Lb2, "ball EM");
            this.rB_Lb2.UseVisualStyleBackColor = false;
            this.rB_Lb2.Click += new System.EventHandler(this.rB_Lb2_Click);
            // 
            // rB_Lb1
            // 
            this.rB_Lb1.AutoSize = true;
            this.rB_Lb1.BackColor = System.Drawing.Color.DarkOrange;
            this.rB_Lb1.Location = new System.Drawing.Point(160, 38);
            this.rB_Lb1.Name = "rB_Lb1";
            this.rB_Lb1.Size = new System.Drawing.Size(43, 17);
            this.rB_Lb1.TabIndex = 7;
            this.rB_Lb1.Text = "Lb1";
            this.toolTip1.SetToolTip(this.rB_Lb1, "ball EM");
            this.rB_Lb1.UseVisualStyleBackColor = false;
            this.rB_Lb1.Click += new System.EventHandler(this.rB_Lb1_Click);
            // 
            // rB_LcH1
            // 
            this.rB_LcH1.AutoSize = true;
            // LcH1 and LcH2 head the first column, at y 38 and 58, and share the tooltip "cylinder
            // horizontal EM".
            this.rB_LcH1.BackColor = System.Drawing.Color.DarkOrange;
            this.rB_LcH1.Location = new System.Drawing.Point(5, 38);
            this.rB_LcH1.Name = "rB_LcH1";
            this.rB_LcH1.Size = new System.Drawing.Size(51, 17);
            this.rB_LcH1.TabIndex = 6;
            this.rB_LcH1.Text = "LcH1";
            this.toolTip1.SetToolTip(this.rB_LcH1, "cylinder horizontal EM");
            this.rB_LcH1.UseVisualStyleBackColor = false;
            this.rB_LcH1.Click += new System.EventHandler(this.rB_LcH1_Click);
            // 
            // rB_Lb3
            // 
            this.rB_Lb3.AutoSize = true;
            this.rB_Lb3.BackColor = System.Drawing.Color.DarkOrange;
            this.rB_Lb3.Location = new System.Drawing.Point(256, 38);
            this.rB_Lb3.Name = "rB_Lb3";
            this.rB_Lb3.Size = new System.Drawing.Size(43, 17);
            this.rB_Lb3.TabIndex = 10;
            this.rB_Lb3.Text = "Lb3";
            this.toolTip1.SetToolTip(this.rB_Lb3, "ball EM");
            this.rB_Lb3.UseVisualStyleBackColor = false;
            this.rB_Lb3.Click += new System.EventHandler(this.rB_Lb3_Click);
            // 
            // rB_LbM
            // 
            this.rB_LbM.AutoSize = true;
            // LbM and LsM form the third row (y 58) with LcH2 and share the Turquoise "M" colour.
            this.rB_LbM.BackColor = System.Drawing.Color.Turquoise;
            this.rB_LbM.Location = new System.Drawing.Point(110, 58);
            this.rB_LbM.Name = "rB_LbM";
            this.rB_LbM.Size = new System.Drawing.Size(46, 17);
            this.rB_LbM.TabIndex = 11;
            this.rB_LbM.Text = "LbM";
            this.toolTip1.SetToolTip(this.rB_LbM, "ball M");
            this.rB_LbM.UseVisualStyleBackColor = false;
            this.rB_LbM.Click += new System.EventHandler(this.rB_LbM_Click);
            // 
            // cB_C1
            // 
            this.cB_C1.AutoSize = true;
            this.cB_C1.Location = new System.Drawing.Point(1064, 253);
            this.cB_C1.Name = "cB_C1";
            this.cB_C1.Size = new System.Drawing.Size(80, 17);
            this.cB_C1.TabIndex = 25;
            this.cB_C1.Text = "checkBox1";
            // The "set to zero" tooltip is shared by cB_C0 to cB_C3, while cB_1_T's says "change
            // the sign".
            this.toolTip1.SetToolTip(this.cB_C1, "set to zero");
            this.cB_C1.UseVisualStyleBackColor = true;
            // Unlike the preset radios, these boxes use CheckedChanged. Their handlers run both
            // when the user toggles them and whenever code assigns Checked a different value.
            this.cB_C1.CheckedChanged += new System.EventHandler(this.cB_C1_CheckedChanged);
            // 
            // cB_C2
            // 
            this.cB_C2.AutoSize = true;
            this.cB_C2.Location = new System.Drawing.Point(1064, 275);
            this.cB_C2.Name = "cB_C2";
            this.cB_C2.Size = new System.Drawing.Size(80, 17);
            this.cB_C2.TabIndex = 26;
            this.cB_C2.Text = "checkBox1";
            this.toolTip1.SetToolTip(this.cB_C2, "set to zero");
            this.cB_C2.UseVisualStyleBackColor = true;
            this.cB_C2.CheckedChanged += new System.EventHandler(this.cB_C2_CheckedChanged);
            // 
            // cB_C3
            // 
            this.cB_C3.AutoSize = true;
            this.cB_C3.Location = new System.Drawing.Point(1064, 297);
            this.cB_C3.Name = "cB_C3";
            this.cB_C3.Size = new System.Drawing.Size(80, 17);
            this.cB_C3.TabIndex = 27;
            this.cB_C3.Text = "checkBox2";
            this.toolTip1.SetToolTip(this.cB_C3, "set to zero");
            this.cB_C3.UseVisualStyleBackColor = true;
            this.cB_C3.CheckedChanged += new System.EventHandler(this.cB_C3_CheckedChanged);
            // 
            // cB_C0
            // 
            this.cB_C0.AutoSize = true;
            this.cB_C0.Location = new System.Drawing.Point(1064, 100);
            this.cB_C0.Name = "cB_C0";
            this.cB_C0.Size = new System.Drawing.Size(80, 17);
            this.cB_C0.TabIndex = 28;
            this.cB_C0.Text = "checkBox1";
            this.toolTip1.SetToolTip(this.cB_C0, "set to zero");
            this.cB_C0.UseVisualStyleBackColor = true;
            this.cB_C0.CheckedChanged += new System.EventHandler(this.cB_C0_CheckedChanged);
            // 
            // cB_1_T
            // 
            this.cB_1_T.AutoSize = true;
            this.cB_1_T.Location = new System.Drawing.Point(1064, 231);
            this.cB_1_T.Name = "cB_1_T";
            this.cB_1_T.Size = new System.Drawing.Size(80, 17);
            this.cB_1_T.TabIndex = 29;
            this.cB_1_T.Text = "checkBox1";
            this.toolTip1.SetToolTip(this.cB_1_T, "change the sign");
            this.cB_1_T.UseVisualStyleBackColor = true;
            // cB_1_T has its own CheckedChanged handler, separate from the four "set to zero"
            // boxes.
            this.cB_1_T.CheckedChanged += new System.EventHandler(this.cB_1_T_CheckedChanged);
            // 
            // rB_LcH2
            // 
            this.rB_LcH2.AutoSize = true;
            this.rB_LcH2.BackColor = System.Drawing.Color.DarkOrange;
            this.rB_LcH2.Location = new System.Drawing.Point(5, 58);
            this.rB_LcH2.Name = "rB_LcH2";
            this.rB_LcH2.Size = new System.Drawing.Size(51, 17);
            this.rB_LcH2.TabIndex = 12;
            this.rB_LcH2.Text = "LcH2";
            this.toolTip1.SetToolTip(this.rB_LcH2, "cylinder horizontal EM");
            this.rB_LcH2.UseVisualStyleBackColor = false;
            this.rB_LcH2.Click += new System.EventHandler(this.rB_LcH2_Click);
            // 
            // Helmholtz_Solution
            // 
            this.Helmholtz_Solution.Location = new System.Drawing.Point(8, 15);
            this.Helmholtz_Solution.Name = "Helmholtz_Solution";
            this.Helmholtz_Solution.Size = new System.Drawing.Size(108, 25);
            this.Helmholtz_Solution.TabIndex = 16;
            this.Helmholtz_Solution.Text = "Slot / Cave";
            // Per its tooltip, this button produces the analytical solution shown on the theory
            // plots and the 2D image view.
            this.toolTip1.SetToolTip(this.Helmholtz_Solution, "Analytical solution for: Theory - plots and 2D image view");
            this.Helmholtz_Solution.UseVisualStyleBackColor = true;
            this.Helmholtz_Solution.Click += new System.EventHandler(this.Helmholtz_Solution_Click);
            // 
            // rB_LsM
            // 
            this.rB_LsM.AutoSize = true;
            this.rB_LsM.BackColor = System.Drawing.Color.Turquoise;
            // LsM lines up under LsE at x 62.
            this.rB_LsM.Location = new System.Drawing.Point(62, 58);
            this.rB_LsM.Name = "rB_LsM";
            this.rB_LsM.Size = new System.Drawing.Size(45, 17);
            this.rB_LsM.TabIndex = 54;
            this.rB_LsM.Text = "LsM";
            this.toolTip1.SetToolTip(this.rB_LsM, "LsM");
            this.rB_LsM.UseVisualStyleBackColor = false;
            this.rB_LsM.Click += new System.EventHandler(this.rB_LsM_Click);
            // 
            // gB_refMES
            // 
            this.gB_refMES.Controls.Add(this.rB_NHg);
            this.gB_refMES.Controls.Add(this.rB_NH);
            this.gB_refMES.Controls.Add(this.rB_H);
            this.gB_refMES.Location = new System.Drawing.Point(1294, 210);
            this.gB_refMES.Name = "gB_refMES";
            // At 75 pixels wide the group is just wider than the widest radio (77 minus the
            // 4-pixel offset still overlaps the right edge by 6 pixels), so the padded texts run
            // to the frame.
            this.gB_refMES.Size = new System.Drawing.Size(75, 160);
            this.gB_refMES.TabIndex = 22;
            this.gB_refMES.TabStop = false;
            this.gB_refMES.Text = "Reference: EM Field analytical  solutions      ( read in        ToolTip)";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.rB_LsM);
            this.groupBox13.Controls.Add(this.rB_LsE);
            this.groupBox13.Controls.Add(this.rB_LcH2);
            this.groupBox13.Controls.Add(this.rB_LbM);
            this.groupBox13.Controls.Add(this.rB_Lb3);
            this.groupBox13.Controls.Add(this.rB_LbE);
            this.groupBox13.Controls.Add(this.rB_Lb2);
            this.groupBox13.Controls.Add(this.rB_Lb1);
            this.groupBox13.Controls.Add(this.rB_LcH1);
            this.groupBox13.Controls.Add(this.rB_Wyklad1);
            this.groupBox13.Controls.Add(this.Book1);
            this.groupBox13.Controls.Add(this.Book2);
            this.groupBox13.Controls.Add(this.rB_dane3);
            this.groupBox13.Controls.Add(this.rB_dane2);
            this.groupBox13.Controls.Add(this.rB_dane1);
            // At (1062, 452) and 302 by 81, the group fits the three 20-pixel rows at y 18, 38 and
            // 58.
            this.groupBox13.Location = new System.Drawing.Point(1062, 452);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(302, 81);
            this.groupBox13.TabIndex = 23;
            this.groupBox13.TabStop = false;
            // The caption explains the prefixes used in the button texts.
            this.groupBox13.Text = "Data  (D - data, B - book, L - levitation, ...)";
            // 
            // rB_Wyklad1
            // 
            this.rB_Wyklad1.AutoSize = true;
            // The first row (y 18) places D1, D2, D3, W1, B1 and B2 at x 6, 56, 106, 156, 206 and
            // 256, 50 pixels apart.
            this.rB_Wyklad1.Location = new System.Drawing.Point(156, 18);
            this.rB_Wyklad1.Name = "rB_Wyklad1";
            this.rB_Wyklad1.Size = new System.Drawing.Size(42, 17);
            this.rB_Wyklad1.TabIndex = 5;
            this.rB_Wyklad1.Text = "W1";
            this.rB_Wyklad1.UseVisualStyleBackColor = true;
            // The handler named rB_Wyklad1_CheckedChanged is attached to Click, so it follows the
            // Click timing described for the levitation presets.
            this.rB_Wyklad1.Click += new System.EventHandler(this.rB_Wyklad1_CheckedChanged);
            // 
            // Book1
            // 
            this.Book1.AutoSize = true;
            this.Book1.Location = new System.Drawing.Point(206, 18);
            this.Book1.Name = "Book1";
            this.Book1.Size = new System.Drawing.Size(38, 17);
            this.Book1.TabIndex = 4;
            this.Book1.Text = "B1";
            this.Book1.UseVisualStyleBackColor = true;
            // Book1 and Book2 likewise hand their *_CheckedChanged-named handlers to Click.
            this.Book1.Click += new System.EventHandler(this.Book1_CheckedChanged);
            // 
            // Book2
            // 
            this.Book2.AutoSize = true;
            this.Book2.Location = new System.Drawing.Point(256, 18);
            this.Book2.Name = "Book2";
            this.Book2.Size = new System.Drawing.Size(38, 17);
            this.Book2.TabIndex = 3;
            this.Book2.Text = "B2";
            this.Book2.UseVisualStyleBackColor = true;
            this.Book2.Click += new System.EventHandler(this.Book2_CheckedChanged);
            // 
            // rB_dane3
            // 
            this.rB_dane3.AutoSize = true;
            this.rB_dane3.Location = new System.Drawing.Point(106, 18);
            this.rB_dane3.Name = "rB_dane3";
            this.rB_dane3.Size = new System.Drawing.Size(39, 17);
            this.rB_dane3.TabIndex = 2;
            this.rB_dane3.Text = "D3";
            this.rB_dane3.UseVisualStyleBackColor = true;
            this.rB_dane3.Click += new System.EventHandler(this.rB_dane3_CheckedChanged);
            // 
            // rB_dane2
            // 
            this.rB_dane2.AutoSize = true;
            this.rB_dane2.Location = new System.Drawing.Point(56, 18);
            this.rB_dane2.Name = "rB_dane2";
            this.rB_dane2.Size = new System.Drawing.Size(39, 17);
            this.rB_dane2.TabIndex = 1;
            this.rB_dane2.Text = "D2";
            this.rB_dane2.UseVisualStyleBackColor = true;
            this.rB_dane2.Click += new System.EventHandler(this.rB_dane2_CheckedChanged);
            // 
            // rB_dane1
            // 
            this.rB_dane1.AutoSize = true;
            // rB_dane1 starts checked, so D1 is the initial preset. Since its handler is attached
            // to Click, this assignment does not run rB_dane1_CheckedChanged.
            this.rB_dane1.Checked = true;
            this.rB_dane1.Location = new System.Drawing.Point(6, 18);
            this.rB_dane1.Name = "rB_dane1";
            this.rB_dane1.Size = new System.Drawing.Size(39, 17);
            this.rB_dane1.TabIndex = 0;
            this.rB_dane1.TabStop = true;
            this.rB_dane1.Text = "D1";
            this.rB_dane1.UseVisualStyleBackColor = true;
            // Clicking D1 while it is already checked still raises Click, so the handler runs
            // again each time.
            this.rB_dane1.Click += new System.EventHandler(this.rB_dane1_CheckedChanged);
            // 
            // Levitation
            // 
            this.Levitation.Location = new System.Drawing.Point(10, 15);
            this.Levitation.Name = "Levitation";
            this.Levitation.Size = new System.Drawing.Size(135, 25);
            this.Levitation.TabIndex = 24;
            this.Levitation.Text = "Cylinder / Spheroid / Ball";
            this.Levitation.UseVisualStyleBackColor = true;
            this.Levitation.Click += new System.EventHandler(this.Levitation_Click);
            // 
            // Helmholtz_MRS
            // 
            this.Helmholtz_MRS.BackColor = System.Drawing.SystemColors.Control;
            this.Helmholtz_MRS.Location = new System.Drawing.Point(17, 47);
            this.Helmholtz_MRS.Name = "Helmholtz_MRS";
            this.Helmholtz_MRS.Size = new System.Drawing.Size(90, 25);
            this.Helmholtz_MRS.TabIndex = 13;
            // The solver buttons FDM, FEM and BEM are stacked 30 pixels apart (y 47, 77, 107)
            // under Helmholtz_Solution, and each has its own Click handler.
            this.Helmholtz_MRS.Text = "FDM";
            this.Helmholtz_MRS.UseVisualStyleBackColor = true;
            this.Helmholtz_MRS.Click += new System.EventHandler(this.Helmholtz_MRS_Click);
            // 
            // Helmholtz_MES
            // 
            this.Helmholtz_MES.Location = new System.Drawing.Point(17, 77);
            this.Helmholtz_MES.Name = "Helmholtz_MES";
            this.Helmholtz_MES.Size = new System.Drawing.Size(90, 25);
            this.Helmholtz_MES.TabIndex = 14;
            this.Helmholtz_MES.Text = "FEM";
            this.Helmholtz_MES.UseVisualStyleBackColor = true;
            this.Helmholtz_MES.Click += new System.EventHandler(this.Helmholtz_MES_Click);
            // 
            // Helmholtz_MEB
            // 
            this.Helmholtz_MEB.Location = new System.Drawing.Point(17, 107);
            this.Helmholtz_MEB.Name = "Helmholtz_MEB";
            this.Helmholtz_MEB.Size = new System.Drawing.Size(90, 25);
            this.Helmholtz_MEB.TabIndex = 15;
            this.Helmholtz_MEB.Text = "BEM";
            this.Helmholtz_MEB.UseVisualStyleBackColor = true;
            this.Helmholtz_MEB.Click += new System.EventHandler(this.Helmholtz_MEB_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.Levitation);
            this.groupBox14.Controls.Add(this.bWRITE);
            this.groupBox14.Controls.Add(this.bREAD);
            // groupBox14 at x 1202 sits 12 pixels right of groupBox15, which spans 1066 to 1190,
            // and both share the top y 535.
            this.groupBox14.Location = new System.Drawing.Point(1202, 535);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(158, 112);
            this.groupBox14.TabIndex = 30;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Levitation";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.Helmholtz_Solution);
            this.groupBox15.Controls.Add(this.Helmholtz_MEB);
            this.groupBox15.Controls.Add(this.Helmholtz_MES);
            this.groupBox15.Controls.Add(this.Helmholtz_MRS);
            this.groupBox15.Location = new System.Drawing.Point(1066, 535);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(124, 144);
            this.groupBox15.TabIndex = 31;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Skin effect";
            // 
            // cB_no_ΔF
            // 
            this.cB_no_ΔF.AutoSize = true;
            this.cB_no_ΔF.Location = new System.Drawing.Point(573, 41);
            this.cB_no_ΔF.Name = "cB_no_ΔF";
            this.cB_no_ΔF.Size = new System.Drawing.Size(76, 17);
            this.cB_no_ΔF.TabIndex = 57;
            this.cB_no_ΔF.Text = "omitted ΔF";
            this.cB_no_ΔF.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The right-hand column must fit the 1370-pixel client width. gB_refMES ends at 1369
            // (1294 + 75), groupBox13 at 1364 (1062 + 302) and groupBox14 at 1360 (1202 + 158).
            this.ClientSize = new System.Drawing.Size(1370, 814);
            // Add order sets z-order: the first control added gets child index 0 and is drawn on
            // top, so the groups added here overlap anything added after them.
            this.Controls.Add(this.groupBox15);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.gB_refMES);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.DGV1);
            this.Controls.Add(this.gBox2);
            this.Controls.Add(this.gBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.cB_C1);
            this.Controls.Add(this.cB_C2);
            this.Controls.Add(this.cB_C3);
            this.Controls.Add(this.cB_C0);
            this.Controls.Add(this.cB_1_T);
            this.Name = "Form1";
            // CenterScreen places the window in the middle of the current screen when it first
            // opens.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // The caption is a single space, so the title bar shows no text.
            this.Text = " ";
            // Each container follows the same pattern: ResumeLayout(false) re-enables layout
            // without running it, and PerformLayout then runs one pass with every child already in
            // place.
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV1)).EndInit();
            this.gBox1.ResumeLayout(false);
            this.gBox1.PerformLayout();
            this.gBox2.ResumeLayout(false);
            this.gBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            // EM_levitation is resumed before the controls inside it finish initialization below,
            // so its own layout pass runs ahead of theirs.
            this.EM_levitation.ResumeLayout(false);
            this.EM_levitation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBδ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGV2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pN_nUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.No_nUD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_hidden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_iN)).EndInit();
            // gB_FP follows the same resume-then-layout pair.
            this.gB_FP.ResumeLayout(false);
            this.gB_FP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.N_nUD)).EndInit();
            // gB_14 is resumed in its own pass before its chart and picture box end
            // initialization.
            this.gB_14.ResumeLayout(false);
            this.gB_14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartLev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            // The Wave_Diffusion_Eqn page and its groups are resumed one after another, each
            // followed by its own layout pass.
            this.Wave_Diffusion_Eqn.ResumeLayout(false);
            this.Wave_Diffusion_Eqn.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.gB_derivative.ResumeLayout(false);
            this.gB_derivative.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tB_a)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Nx2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_Nt)).EndInit();
            // Each group's pass covers only its direct children; the enclosing page was resumed
            // above.
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUDN)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tB_derivative)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tB_function)).EndInit();
            this.gB_function.ResumeLayout(false);
            this.gB_function.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartDW)).EndInit();
            // Theory_plots and its nested groups finish the same way.
            this.Theory_plots.ResumeLayout(false);
            this.Theory_plots.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.grBox_Rect.ResumeLayout(false);
            this.grBox_Rect.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSolution)).EndInit();
            // The Image2D page comes next; its track bars and picture box end initialization after
            // the transformation group is resumed.
            this.Image2D.ResumeLayout(false);
            this.Image2D.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tB_plot_2D)).EndInit();
            this.gB_transformation.ResumeLayout(false);
            this.gB_transformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tB_coeff_2D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tB_blue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tB_green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tB_red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Image_2D)).EndInit();
            // MRS_wykresy and its nested group are resumed around the EndInit calls of their
            // marker-size control, chart and picture box.
            this.MRS_wykresy.ResumeLayout(false);
            this.MRS_wykresy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nUD_MarkerSize)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartFDM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            // MRS_solution's three grids end initialization after the page is resumed.
            this.MRS_solution.ResumeLayout(false);
            this.MRS_solution.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).EndInit();
            // HELMHOLTZ's grids data_Forced and dataGridViewHelmholtz follow its resume.
            this.HELMHOLTZ.ResumeLayout(false);
            this.HELMHOLTZ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data_Forced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHelmholtz)).EndInit();
            // MES_wykresy resumes before its chart and picture boxes end initialization.
            this.MES_wykresy.ResumeLayout(false);
            this.MES_wykresy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartFEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            // tabPage5, groupBox5 and their grids finish next, then tabPage4 and its two grids.
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).EndInit();
            // MEB_wykresy resumes before chartBEM and pictureBoxBEM end initialization.
            this.MEB_wykresy.ResumeLayout(false);
            this.MEB_wykresy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartBEM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBEM)).EndInit();
            // tabPage2 and the groups configured at the top of this method, groupBox4 and
            // groupBox3, are resumed here.
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            // groupBox3 is laid out with the nine children added at the start of this method.
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            // tabPage1 is resumed without its own PerformLayout, unlike most containers here.
            this.tabPage1.ResumeLayout(false);
            // groupBox2's layout pass places the Dirichlet and Neuman radios.
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV_BC)).EndInit();
            // gB_refMES and groupBox13 resume with layout passes that place their radio buttons.
            this.gB_refMES.ResumeLayout(false);
            this.gB_refMES.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            // groupBox14 and groupBox15 are resumed without individual PerformLayout calls.
            this.groupBox14.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            // The form itself is resumed last, so its single top-level pass sees the final
            // settings of every child container configured before it.
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
