/*
 * xUnit tests that drive the Main form through its controls. Each test shows a fresh form, fills
 * four named text boxes, clicks Enter_ and checks the text or colour the form writes back. Results
 * are compared as exact strings, trailing spaces included, so any change to the output format
 * breaks them.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Match_Loss_calculator;
using Xunit;

public class MainTests
{
    /// <summary>
    /// Controls are found by Name among the form's direct children only. PerformClick fires only
    /// while the button can be selected, which is why every caller shows the form first.
    /// </summary>
    static void Calculate(Main form, string rt, string ra, string jx, string q)
    {
        form.Controls["TextBox1"].Text = rt;
        form.Controls["TextBox3"].Text = ra;
        form.Controls["TextBox4"].Text = jx;
        form.Controls["TextBox9"].Text = q;
        ((Button)form.Controls["Enter_"]).PerformClick();
    }

    [Fact]
    public void EnterFillsTheResults()
    {
        using (Main form = new Main())
        {
            form.Show();
            Calculate(form, "50", "50", "0", "100");
            Assert.Equal("98.95 %  ", form.Controls["TextBox5"].Text);
            Assert.Equal("-0.04 dB  ", form.Controls["TextBox11"].Text);
            Assert.Equal("1 W      ", form.Controls["TextBox10"].Text);
            Assert.Equal("15 W      ", form.Controls["TextBox8"].Text);
        }
    }

    [Theory]
    [InlineData("50", "10", "0", 5, 2)]
    [InlineData("50", "30", "-40", 1, 1.05)]
    [InlineData("50", "0.05", "0", 999.9, 99.99)]
    [InlineData("50", "-50", "0", 999.9, 99.99)]
    public void RatioSetsDelta(string rt, string ra, string jx, double ratio, double delta)
    {
        using (Main form = new Main())
        {
            form.Show();
            Calculate(form, rt, ra, jx, "100");
            // Both values are rounded to three decimals before comparing. The last two rows expect
            // the same 999.9 and 99.99 for a tiny ra and for a negative ra.
            Assert.Equal(ratio, double.Parse(form.Controls["TextBox6"].Text), 3);
            Assert.Equal(delta, double.Parse(form.Controls["TextBox7"].Text), 3);
        }
    }

    [Fact]
    public void MatchLossTurnsRedBelowMinusOneDbAndWhiteAgain()
    {
        using (Main form = new Main())
        {
            form.Show();
            // A failing case followed by a good one on the same form checks that the colour is
            // reset, not only set.
            Calculate(form, "50", "0.05", "0", "100");
            Assert.Equal(Color.Red, form.Controls["TextBox11"].ForeColor);
            Calculate(form, "50", "50", "0", "100");
            Assert.Equal(Color.White, form.Controls["TextBox11"].ForeColor);
        }
    }

    [Fact]
    public void QAtOrBelowOneIsTakenAsOneAndEfficiencyStopsAtZero()
    {
        using (Main form = new Main())
        {
            form.Show();
            Calculate(form, "50", "10", "0", "-5");
            Assert.Equal("0 %  ", form.Controls["TextBox5"].Text);
            Assert.Equal("-Infinity dB  ", form.Controls["TextBox11"].Text);
            Assert.Equal("100 W      ", form.Controls["TextBox10"].Text);
        }
    }

    [Fact]
    public void EnterWithAnEmptyBoxShowsAMessageAndKeepsTheForm()
    {
        using (Main form = new Main())
        using (Timer timer = new Timer { Interval = 100 })
        {
            form.Show();
            Form message = null;
            // If Enter opens a modal window, Calculate blocks until it closes. This Tick handler
            // runs inside that modal loop, records the first open form other than the main one and
            // closes it, so the test can go on.
            timer.Tick += (sender, e) =>
            {
                message = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                if (message != null) message.Close();
            };
            timer.Start();
            Calculate(form, "", "50", "0", "100");
            Assert.NotNull(message);
            Assert.Equal("%  ", form.Controls["TextBox5"].Text);
        }
    }

    [Fact]
    public void AboutOpensTheAboutBoxAgainOnceClosed()
    {
        using (Main form = new Main())
        {
            form.Show();
            // Two rounds check that once OK has disposed the box, the menu item opens a new one
            // instead of reusing the disposed instance.
            for (int i = 0; i < 2; i++)
            {
                form.MainMenuStrip.Items["AboutToolStripMenuItem"].PerformClick();
                AboutBox1 about = Application.OpenForms.OfType<AboutBox1>().Single();
                Assert.True(about.Visible);
                ((Button)about.Controls["OKButton"]).PerformClick();
                Assert.True(about.IsDisposed);
            }
        }
    }
}
