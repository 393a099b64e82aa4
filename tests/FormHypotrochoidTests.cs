/*
 * Drives the hypotrochoid window through its private controls, pressing buttons as a user would
 * and checking the results through message box texts, saved files and pixels read back from the
 * screen. Open shows a form and pumps its messages, and Get reaches a private field by name. Click
 * presses a button while a Windows Forms timer, ticking inside the modal loop of each dialog,
 * fills in and closes every dialog and records every message box. Count samples screen pixels and
 * Start works out where the curve begins, so the drawing tests look at the right spot. The
 * assembly attribute runs the tests one at a time because they all share the screen and the
 * open-forms list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DraroLin.Tests
{
    public class FormHypotrochoidTests
    {
        private static FormHypotrochoid Open()
        {
            FormHypotrochoid form = new FormHypotrochoid();

            form.Show();
            // DoEvents lets the window be laid out and painted before a test reads it or the
            // screen.
            Application.DoEvents();
            return form;
        }

        private static T Get<T>(Form form, string name)
        {
            // GetField returns null for a name that is not a private instance field of
            // FormHypotrochoid, so a renamed control makes this call throw rather than return a
            // default.
            return (T)typeof(FormHypotrochoid).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Presses a button while a timer answers the dialogs it opens as a user would: the file
        /// dialog takes path, the colour dialog takes colour, and each message box is recorded as
        /// "caption: text" and closed.
        /// </summary>
        private static List<string> Click(Form form, string button, string path = null, Color? colour = null)
        {
            List<string> boxes = new List<string>();
            // A dialog may still be listed on a later tick after it has been answered; the set
            // makes each dialog be answered once.
            HashSet<Form> answered = new HashSet<Form>();
            // This timer ticks on the UI thread, so its ticks run inside the modal loop of
            // whatever dialog the button opens.
            Timer timer = new Timer { Interval = 200 };

            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because answering a dialog can change the open-forms
                // collection during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == form || !f.Visible || !answered.Add(f)) continue;
                    // Message boxes are known only by this type name, and their text is read from
                    // the private field msgbox_text.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        boxes.Add(f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    }
                    else if (colour != null)
                    {
                        Type(f, "Red:", colour.Value.R);
                        Type(f, "Green:", colour.Value.G);
                        Type(f, "Blue:", colour.Value.B);
                    }
                    else
                    {
                        // The file dialog's name box is taken to be its first editable combo box.
                        f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
                    }
                    // Either label ends the dialog; a form with neither makes First throw inside
                    // the tick.
                    f.Controls.OfType<Button>().First(b => b.Text == "OK" || b.Text == "Open").PerformClick();
                }
            };
            timer.Start();
            // PerformClick returns only once the modal dialogs opened by the handler have closed,
            // so the timer is no longer needed after it.
            Get<Button>(form, button).PerformClick();
            timer.Dispose();
            return boxes;
        }

        // The colour dialog takes a value only after a key press in its box, as from a user.
        private static void Type(Form dialog, string label, int value)
        {
            Label l = dialog.Controls.OfType<Label>().First(c => c.Text == label);
            // The box for a label is the nearest one to its right whose top is within 10 pixels of
            // the label's top.
            TextBox box = dialog.Controls.OfType<TextBox>().Where(t => Math.Abs(t.Top - l.Top) < 10 && t.Left > l.Left).OrderBy(t => t.Left).First();

            // OnKeyPress is protected, so it is called through reflection; the '0' only marks the
            // box as typed in before its text is set.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs('0') });
            box.Text = value.ToString();
        }

        // How many pixels of the square of side size centred on point p of the control show colour.
        private static int Count(Control c, Point p, int size, Color colour)
        {
            using (Bitmap bmp = new Bitmap(size, size))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // This reads real screen pixels, so the form must be visible and uncovered. The
                // corner is p less size / 2 by integer division, so for size 9 the square spans p
                // - 4 to p + 4.
                g.CopyFromScreen(c.PointToScreen(new Point(p.X - size / 2, p.Y - size / 2)), Point.Empty, bmp.Size);
                // Only exact ARGB matches count, so blended edge pixels are left out; the most
                // possible is size * size, 81 for size 9.
                return Enumerable.Range(0, size * size).Count(i => bmp.GetPixel(i % size, i / size).ToArgb() == colour.ToArgb());
            }
        }

        // The curve's point at t = 0 for rows given as radius, speed, phase.
        private static Point Start(Panel panel, double scale, params double[] rows)
        {
            double x = 0.0, y = 0.0;

            for (int r = 0; r < rows.Length; r += 3)
            {
                // The angle is the row's second value times its third. For the default rows (3, 1,
                // 0) and (2, 8, 0.1) the angles are 0 and 0.8, giving x = 3 + 2 cos 0.8 ≈ 4.39 and
                // y = 2 sin 0.8 ≈ 1.43.
                x += rows[r] * Math.Cos(rows[r + 1] * rows[r + 2]);
                y += rows[r] * Math.Sin(rows[r + 1] * rows[r + 2]);
            }
            // At scale 30 those become 131.8 and 43.0, which the cast cuts to 131 and 43 before
            // they are moved so that the origin sits at the panel's centre.
            return new Point((int)(x * scale) + panel.Width / 2, (int)(y * scale) + panel.Height / 2);
        }

        [Fact]
        public void Start_OpensTheMainWindowWithTwoDefaultRows()
        {
            int rows = 0;
            Timer timer = new Timer { Interval = 200 };

            timer.Tick += (s, e) =>
            {
                timer.Stop();
                Form form = Application.OpenForms.OfType<FormHypotrochoid>().Single(f => f.Visible);
                // RowCount includes the grid's empty new row, hence the minus one.
                rows = Get<DataGridView>(form, "dataGridViewParms").RowCount - 1;
                form.Close();
            };
            timer.Start();
            // The entry point is called with no arguments and blocks in the window's message loop
            // until the tick closes the window.
            typeof(FormHypotrochoid).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            Assert.Equal(2, rows);
        }

        [Fact]
        public void Draw_DrawsTheDefaultCurveOnWhiteInTheLineWidth()
        {
            using (FormHypotrochoid form = Open())
            {
                Panel panel = Get<Panel>(form, "panelDraw");

                Get<TextBox>(form, "textBoxLineWidth").Text = "9";

                // No message boxes means every input passed its check.
                Assert.Empty(Click(form, "buttonDraw"));
                // A line 9 pixels wide covers most of the 9 by 9 square round its start; a 1 pixel
                // line covers about 20 pixels of it.
                Assert.InRange(Count(panel, Start(panel, 30.0, 3.0, 1.0, 0, 2.0, 8.0, 0.1), 9, Color.Black), 60, 81);
                // White near the top left corner shows that the background was painted.
                Assert.NotEqual(0, Count(panel, new Point(2, 2), 3, Color.White));
            }
        }

        [Fact]
        public void InputCheck_ListsEveryProblemInOneWarningAndDrawsNothing()
        {
            using (FormHypotrochoid form = Open())
            {
                Get<TextBox>(form, "textBoxScale").Text = "abc";
                // Row index 1 is reported in the warning as Speed 2.
                Get<DataGridView>(form, "dataGridViewParms").Rows[1].Cells[1].Value = "x";

                Assert.Equal(new[] { "Warning: Scale is not a decimal number\r\nSpeed 2 is not a decimal number." }, Click(form, "buttonDraw"));
                // No white at the corner shows that the panel was never painted.
                Assert.Equal(0, Count(Get<Panel>(form, "panelDraw"), new Point(2, 2), 3, Color.White));
            }
        }

        [Theory]
        [InlineData("textBoxScale", "0.01", null)]
        [InlineData("textBoxScale", "1000", null)]
        [InlineData("textBoxScale", "0.009", "Scale must be more than 0.01")]
        [InlineData("textBoxScale", "1000.1", "scale must be less than 1001")]
        [InlineData("textBoxSteps", "100", null)]
        [InlineData("textBoxSteps", "4000", null)]
        [InlineData("textBoxSteps", "99", "Steps must more than 99")]
        [InlineData("textBoxSteps", "4001", "Steps must be less than 4000")]
        [InlineData("textBoxLineWidth", "1", null)]
        [InlineData("textBoxLineWidth", "15", null)]
        [InlineData("textBoxLineWidth", "0", "Line width must more than zero.")]
        [InlineData("textBoxLineWidth", "16", "Line width must be less than 16")]
        public void InputCheck_KeepsEachValueInItsRange(string box, string value, string warning)
        {
            using (FormHypotrochoid form = Open())
            {
                Get<TextBox>(form, box).Text = value;

                // Each limit itself is accepted; a value just past it gives one warning line that
                // ends in a line break.
                Assert.Equal(warning == null ? new string[0] : new[] { "Warning: " + warning + "\r\n" }, Click(form, "buttonDraw"));
            }
        }

        [Fact]
        public void Colour_ChosenColourFillsTheSwatchAndTheNextDrawing()
        {
            Color colour = Color.FromArgb(10, 120, 200);

            using (FormHypotrochoid form = Open())
            {
                Panel panel = Get<Panel>(form, "panelDraw");

                Assert.Empty(Click(form, "buttonColour", colour: colour));
                // A 3 by 3 square at (50, 23) of the swatch must show the chosen colour.
                Assert.NotEqual(0, Count(Get<Panel>(form, "panelColour"), new Point(50, 23), 3, colour));
                Click(form, "buttonDraw");
                Assert.NotEqual(0, Count(panel, Start(panel, 30.0, 3.0, 1.0, 0, 2.0, 8.0, 0.1), 3, colour));
            }
        }

        [Fact]
        public void Save_WritesOneValueALine()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hyp");

            using (FormHypotrochoid form = Open())
            {
                // The colour is set first so that its three lines in the file are known.
                Click(form, "buttonColour", colour: Color.FromArgb(1, 2, 3));

                // The save message has an empty caption, so the recorded text starts with a colon.
                Assert.Equal(new[] { ": File saved: " + path }, Click(form, "buttonSave", path));
                // The order is scale, steps, line width, red, green, blue, the row count, and then
                // each row's radius, speed and phase.
                Assert.Equal(new[] { "30.0", "600", "1", "1", "2", "3", "2", "3.0", "1.0", "0", "2.0", "8.0", "0.1" }, File.ReadAllLines(path));
            }
            File.Delete(path);
        }

        [Fact]
        public void Load_ReplacesSettingsColourAndRows()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hyp");
            // The layout is the same as a saved file, with a row count of 3 followed by nine row
            // values.
            string[] lines = { "25.5", "800", "3", "200", "30", "60", "3", "1.5", "2", "0", "2", "-3", "0.5", "0.5", "7", "0.2" };
            Color colour = Color.FromArgb(200, 30, 60);

            File.WriteAllLines(path, lines);
            using (FormHypotrochoid form = Open())
            {
                Panel panel = Get<Panel>(form, "panelDraw");
                DataGridView grid = Get<DataGridView>(form, "dataGridViewParms");

                Assert.Equal(new[] { ": File Loaded: " + path }, Click(form, "buttonLoad", path));
                Assert.Equal(lines.Take(3), new[] { "textBoxScale", "textBoxSteps", "textBoxLineWidth" }.Select(n => Get<TextBox>(form, n).Text));
                Assert.NotEqual(0, Count(Get<Panel>(form, "panelColour"), new Point(50, 23), 3, colour));
                // Cells are read with as string, so a value stored as anything but the file's text
                // would read as null and fail the match.
                Assert.Equal(lines.Skip(7), grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).SelectMany(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value as string)));
                Click(form, "buttonDraw");
                // The start point is worked out from the loaded scale of 25.5 and the loaded rows.
                Assert.NotEqual(0, Count(panel, Start(panel, 25.5, lines.Skip(7).Select(double.Parse).ToArray()), 3, colour));
            }
            File.Delete(path);
        }
    }
}
