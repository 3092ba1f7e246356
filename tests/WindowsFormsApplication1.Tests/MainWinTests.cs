/*
 * Tests for the MainWin form that build it without showing it, find its grids and text box by
 * control name, and fake a click on button1. One test checks the example matrix A and right-hand
 * side shown at start. One checks the solved x after a click and that the elapsed time is an
 * integer. One checks that a singular A replaces an earlier result with NaN.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class MainWinTests
    {
        private static DataGridView Grid(MainWin form, string name)
        {
            // Controls[name] matches the control's Name. The cast fails if that control is not a
            // DataGridView.
            return (DataGridView)form.Controls[name];
        }

        private static double Cell(DataGridView grid, int column, int row)
        {
            return Convert.ToDouble(grid[column, row].Value);
        }

        private static void ClickSolve(MainWin form)
        {
            Control button = form.Controls["button1"];
            // OnMouseClick is protected, so it is reached through reflection. This raises the
            // button's MouseClick as a single left click at (0,0).
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        [Fact]
        public void StartShowsTheWholeExample()
        {
            using (MainWin form = new MainWin())
            {
                DataGridView a = Grid(form, "GMatrixA");
                DataGridView y = Grid(form, "GSolution");
                // Reads row 0 across all four columns, then row 3 below.
                Assert.Equal(new double[] { 3, -5, 4, -3 }, new[] { Cell(a, 0, 0), Cell(a, 1, 0), Cell(a, 2, 0), Cell(a, 3, 0) });
                Assert.Equal(new double[] { 5, -2, 3, -3 }, new[] { Cell(a, 0, 3), Cell(a, 1, 3), Cell(a, 2, 3), Cell(a, 3, 3) });
                // GSolution holds one column, so its four values are read down the rows.
                Assert.Equal(new[] { -2.5, -1.7, 14.8, 4 }, new[] { Cell(y, 0, 0), Cell(y, 0, 1), Cell(y, 0, 2), Cell(y, 0, 3) });
            }
        }

        [Fact]
        public void SolveShowsXAndTime()
        {
            using (MainWin form = new MainWin())
            {
                ClickSolve(form);
                DataGridView x = Grid(form, "GSearched");
                double[] expected = { 1.2, 2.2, 2.5, 1.7 };
                for (int i = 0; i < expected.Length; i++)
                {
                    // Compares to 9 decimal places, so small floating-point error in the solve
                    // still passes.
                    Assert.Equal(expected[i], Cell(x, i, 0), 9);
                }
                long ms;
                // Only checks that tbTime parses as a whole number, not its value.
                Assert.True(long.TryParse(form.Controls["tbTime"].Text, out ms));
            }
        }

        [Fact]
        public void SingularMatrixShowsNaNInsteadOfThePreviousX()
        {
            using (MainWin form = new MainWin())
            {
                // The first solve fills x with finite values, so the NaN checks below prove those
                // values were overwritten.
                ClickSolve(form);
                DataGridView a = Grid(form, "GMatrixA");
                DataGridView x = Grid(form, "GSearched");
                for (int i = 0; i < 4; i++)
                {
                    // Zeroing all of row 2 makes A singular. The new values are strings, which
                    // Cell still converts.
                    a[i, 2].Value = "0";
                }
                ClickSolve(form);
                for (int i = 0; i < 4; i++)
                {
                    Assert.True(double.IsNaN(Cell(x, i, 0)));
                }
            }
        }
    }
}
