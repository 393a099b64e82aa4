/*
 * Draws a closed curve as a sum of rotating vectors, where each grid row supplies a radius, speed
 * and phase, and the curve is scaled and centred on the drawing panel. The Draw button runs
 * NoErrors and, if it passes, sets the drawH flag and refreshes the panel; the panel's Paint
 * handler draws only while that flag is set, then clears it. The chosen colour lives in
 * mainColour, which the swatch, drawing, save and load all share. Save and Load use one plain text
 * format with one value per line: scale, steps, line width, red, green, blue, row count, then
 * radius, speed and phase for each row.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace DraroLin
{
    public partial class FormHypotrochoid : Form
    {
        /// <summary>
        /// One-shot request flag: buttonDraw_Click sets it and panelDraw_Paint consumes it, so
        /// ordinary repaints never parse the inputs or draw the curve.
        /// </summary>
        private bool drawH;
        private Color mainColour = Color.Black;

        public FormHypotrochoid()
        {
            InitializeComponent();

            drawH = false;
            // Default terms: radius 3 turning once per circuit, plus radius 2 turning eight times
            // with phase 0.1.
            dataGridViewParms.Rows.Add("3.0", "1.0", "0");
            dataGridViewParms.Rows.Add("2.0", "8.0", "0.1");
        } // Constructor

        /// <summary>
        /// Uses Parse rather than TryParse, so it depends on NoErrors having passed first, which
        /// buttonDraw_Click ensures.
        /// </summary>
        private void DrawHypotrochoid(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int r, c;
            double t, deltaT, twoPi, sumX, sumY, scale;
            int linkX, linkY, halfWidth, halfHeight;
            int prevX = 0, prevY = 0, firstPrevX = 0, firstPrevY = 0;
            bool prevMissing;
            Pen p;
            double[] radius, speed, phase;

            // RowCount includes the grid's blank entry row, so the loops below stop one short and
            // the last array slot stays unused.
            if (dataGridViewParms.RowCount > 0)
            {
                prevMissing = true;   // this is the first value in a sequence.
                p = new Pen(mainColour);
                radius = new double[dataGridViewParms.RowCount];
                speed = new double[dataGridViewParms.RowCount];
                phase = new double[dataGridViewParms.RowCount];

                g.FillRectangle(Brushes.White, 0, 0, panelDraw.Width, panelDraw.Height);
                Cursor.Current = Cursors.WaitCursor;
                for (r = 0, c = dataGridViewParms.RowCount - 1; r < c; r++)  // without last row which is blank.
                {
                    radius[r] = double.Parse(dataGridViewParms.Rows[r].Cells[0].Value as string);
                    speed[r] = double.Parse(dataGridViewParms.Rows[r].Cells[1].Value as string);
                    phase[r] = double.Parse(dataGridViewParms.Rows[r].Cells[2].Value as string);
                } // setting up data focused on cartesian X, Y.
                p.Width = int.Parse(textBoxLineWidth.Text);
                scale = double.Parse(textBoxScale.Text);
                twoPi = Math.PI * 2.0;
                // With the default 600 steps, deltaT = 2π/600 ≈ 0.01047 rad, giving about 600
                // points around the circle.
                deltaT = twoPi / double.Parse(this.textBoxSteps.Text);  // angular step in radians.
                halfWidth = panelDraw.Width / 2;
                halfHeight = panelDraw.Height / 2;
                for (t = 0.0; t < twoPi; t += deltaT)
                {
                    sumX = 0.0;  // x position
                    sumY = 0.0; // y position
                    for (r = 0, c = dataGridViewParms.RowCount - 1; r < c; r++)
                    {
                        // Worked example with the defaults at t = 0: sumX = 3·cos 0 + 2·cos 0.8 ≈
                        // 4.393 and sumY = 0 + 2·sin 0.8 ≈ 1.435; scale 30 gives 131.8 and 43.0.
                        sumX += radius[r] * Math.Cos(speed[r] * (t + phase[r]));
                        sumY += radius[r] * Math.Sin(speed[r] * (t + phase[r]));
                    } // adding up terms
                    sumX *= scale;
                    sumY *= scale;
                    // The cast truncates toward zero. Continuing the example on a 984×480 panel,
                    // this gives 131 + 492 = 623 and 43 + 240 = 283. Screen y grows downward, so
                    // the curve appears mirrored vertically compared with the usual maths axes.
                    linkX = (int)sumX + halfWidth;
                    linkY = (int)sumY + halfHeight;
                    // The first point is only remembered; lines are drawn from the second point
                    // on, each joining the previous point to the current one.
                    if (prevMissing)  // If very first data point
                    {
                        firstPrevX = prevX = linkX;   // Make previous = first on so first and last are same.
                        firstPrevY = prevY = linkY;
                        prevMissing = false;
                    }
                    else
                    {
                        g.DrawLine(p, prevX, prevY, linkX, linkY);
                        prevX = linkX;
                        prevY = linkY;
                    } // drawing lines.
                } // go around full circle.
                // The loop stops before t reaches 2π, so this segment closes the curve back to its
                // first point.
                g.DrawLine(p, prevX, prevY, firstPrevX, firstPrevY); // link last pixel with first.
                p.Dispose();

                Cursor.Current = Cursors.Default;
            } // if pattern data
        } // DrawHypotrochoid

        /// <summary>
        /// Checks every field instead of stopping at the first problem, collects all messages into
        /// one warning box, and returns true only when nothing failed. Accepted ranges are
        /// inclusive: scale 0.01 to 1000, steps 100 to 4000, line width 1 to 15. Grid values only
        /// need to parse as doubles.
        /// </summary>
        private bool NoErrors()
        {
            bool errors;
            int i;
            double d;
            int rows;
            StringBuilder reason = new StringBuilder();

            errors = false;
            if (!double.TryParse(this.textBoxScale.Text, out d))
            {
                reason.Append("Scale is not a decimal number\r\n");
                errors = true;
            }
            else if ( d < 0.01)
            {
                reason.Append("Scale must be more than 0.01\r\n");
                errors = true;
            }
            else if (d > 1000.0)
            {
                reason.Append("scale must be less than 1001\r\n");
                errors = true;
            }  // should be between 0.01 and 1000.

            if (!int.TryParse(this.textBoxSteps.Text, out i))
            {
                reason.Append("Steps is not a whole number\r\n");
                errors = true;
            }
            else if (i < 100)
            {
                reason.Append("Steps must more than 99\r\n");
                errors = true;
            }
            else if (i > 4000)
            {
                reason.Append("Steps must be less than 4000\r\n");
                errors = true;
            }  // 100 and 4000.

            if (!int.TryParse(this.textBoxLineWidth.Text, out i))
            {
                reason.Append("Line Width is not a whole number\r\n");
                errors = true;
            }
            else if (i < 1)
            {
                reason.Append("Line width must more than zero.\r\n");
                errors = true;
            }
            else if (i > 15)
            {
                reason.Append("Line width must be less than 16\r\n");
                errors = true;
            }  // 1 and 15

            // Excludes the blank entry row, in the same way as the drawing loops.
            rows = dataGridViewParms.RowCount - 1;
            for (i = 0; i < rows; i++)
            {
                if (!double.TryParse(this.dataGridViewParms.Rows[i].Cells[0].Value as string, out d))
                {
                    errors = true;
                    reason.Append("Radius " + (i + 1).ToString() + " is not a decimal number.");
                }
                if (!double.TryParse(this.dataGridViewParms.Rows[i].Cells[1].Value as string, out d))
                {
                    errors = true;
                    reason.Append("Speed " + (i + 1).ToString() + " is not a decimal number.");
                }
                if (!double.TryParse(this.dataGridViewParms.Rows[i].Cells[2].Value as string, out d))
                {
                    errors = true;
                    reason.Append("Phase " + (i + 1).ToString() + " is not a decimal number.");
                }
            } // go through all rows.
            if (errors)
            {
                MessageBox.Show(reason.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } // Tell user what is wrong.
            return !errors;
        } // NoErrors

        private void buttonDraw_Click(object sender, EventArgs e)
        {
            if (NoErrors())
            {
                // Set before Refresh, because Refresh paints immediately and the Paint handler
                // reads the flag.
                drawH = true;
                panelDraw.Refresh();
            }
        } // buttonDraw_Click

        private void panelDraw_Paint(object sender, PaintEventArgs e)
        {
            if (drawH)
            {
                DrawHypotrochoid(e);
                // Cleared after drawing so that later repaints, such as after a resize, do not
                // redraw the curve.
                drawH = false;
            }
        } // panelDraw_Paint

        private void buttonColour_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();

            // The dialog opens on the current colour; if it is cancelled, mainColour is left
            // unchanged.
            cd.Color = mainColour;
            if (cd.ShowDialog() == DialogResult.OK)
            {
                mainColour = cd.Color;
                panelColour.Refresh();
            } // If user made a choice.
        } // buttonColour_Click

        private void panelColour_Paint(object sender, PaintEventArgs e)
        {
            // Fills the whole swatch with the current colour so the user can see the pen colour
            // before drawing.
            SolidBrush b = new SolidBrush(mainColour);

            e.Graphics.FillRectangle(b, 0, 0, panelColour.Width, panelColour.Height);
            b.Dispose();
        } // panelColour_Paint

        private void buttonSave_Click(object sender, EventArgs e)
        {
            OpenFileDialog od = new OpenFileDialog();
            StreamWriter sw;
            int r, col;
            int rows;

            // With CheckFileExists off, the dialog accepts a name that does not exist yet, and
            // DefaultExt adds .hyp when no extension is typed.
            od.CheckFileExists = false;
            od.CheckPathExists = true;
            od.DefaultExt = "hyp";

            if (od.ShowDialog() == DialogResult.OK)
            {
                sw = new StreamWriter(od.FileName);
                try {
                    sw.WriteLine(textBoxScale.Text);
                    sw.WriteLine(textBoxSteps.Text);
                    sw.WriteLine(textBoxLineWidth.Text);
                    // Colour is stored as three decimal byte lines; alpha is not written, so Load
                    // rebuilds an opaque colour.
                    sw.WriteLine(mainColour.R);
                    sw.WriteLine(mainColour.G);
                    sw.WriteLine(mainColour.B);
                    // The row count excludes the blank entry row and is written before the rows so
                    // that Load knows how many triples to read.
                    rows = dataGridViewParms.RowCount - 1;
                    sw.WriteLine(rows);
                    for (r = 0; r < rows; r++)
                    {
                        for (col = 0; col < 3; col++)
                        {
                            sw.WriteLine(dataGridViewParms.Rows[r].Cells[col].Value as string);
                        } // write 3 values to row.
                    } // go down number of rows.
                }
                finally
                {
                    // Closes the file even if a write throws; the exception then propagates and
                    // the success message is skipped.
                    if (sw != null) sw.Dispose();
                } // since sw isn't being used --> close.
                MessageBox.Show("File saved: " + od.FileName);
            } // did the user save the file.

        } // buttonSave_Click

        /// <summary>
        /// Reads fields in exactly the order buttonSave_Click writes them, so the two methods must
        /// change together.
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog od = new OpenFileDialog();
            StreamReader sr;
            string line, radius, speed, phase;
            int red, green, blue;
            int i, rows;


            od.CheckFileExists = true;
            od.CheckPathExists = true;
            od.DefaultExt = "hyp";
            od.Filter = "hypotrochoid file (*.hyp)|*.hyp|all files (*.*) |*.*";

            if (od.ShowDialog() == DialogResult.OK)
            {
                sr = new StreamReader(od.FileName);
                try {

                    // These lines are not checked here; NoErrors validates them only when Draw is
                    // pressed.
                    textBoxScale.Text = sr.ReadLine();
                    textBoxSteps.Text = sr.ReadLine();
                    textBoxLineWidth.Text = sr.ReadLine();
                    line = sr.ReadLine();
                    red = int.Parse(line);
                    line = sr.ReadLine();
                    green = int.Parse(line);
                    line = sr.ReadLine();
                    blue = int.Parse(line);
                    // FromArgb throws if any component falls outside 0 to 255, and that exception
                    // lands in the catch below.
                    mainColour = Color.FromArgb(red, green, blue);
                    line = sr.ReadLine();
                    rows = int.Parse(line);

                    // The grid is cleared only after the header lines have parsed. Fields set
                    // before a failing line keep their new values, and rows added before a failure
                    // stay in the grid.
                    dataGridViewParms.Rows.Clear();
                    for (i = 0; i < rows; i++)
                    {
                        radius = sr.ReadLine();
                        speed = sr.ReadLine();
                        phase = sr.ReadLine();
                        dataGridViewParms.Rows.Add(radius, speed, phase);
                    } // go down number of rows.
                }
                catch (Exception ex)
                {
                    MessageBox.Show("File not loaded: " + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Returning here skips the swatch refresh and the success message, while the
                    // finally block still closes the reader.
                    return;
                } // missing or bad colour or row count line.
                finally
                {
                    if (sr != null) sr.Dispose();
                } // since sr isn't being used --> close.
                // Repaints the swatch with the loaded colour; the curve is not redrawn until Draw
                // is pressed.
                panelColour.Refresh();
                MessageBox.Show("File Loaded: " + od.FileName);
            } // did the user load a file.

        } // buttonLoad_Click
    } // FormHypotrochoid
} // DraroLin
