/*
 * A fixed-size window estimates the loss of a simple L matching circuit from a transmitter
 * resistance, an antenna resistance and reactance, and an unloaded Q, all typed into text boxes.
 * The ENTER button handler does all the work in one pass: it parses the inputs, forms an impedance
 * ratio, maps it through a piecewise-linear table to a factor, and turns that factor and Q into
 * efficiency, dB loss and watts lost. The private fields only carry values within one click and
 * are overwritten each time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Match_Loss_calculator
{
    public class Main : Form
    {
        private System.ComponentModel.IContainer components;
        internal TextBox TextBox1;
        internal Label Label1;
        internal Button Enter_;
        internal Label Label2;
        internal TextBox TextBox2;
        internal Label Label3;
        internal Label Label4;
        internal TextBox TextBox3;
        internal TextBox TextBox4;
        internal Label Label5;
        internal TextBox TextBox5;
        internal Label Label6;
        internal Label Label7;
        internal TextBox TextBox6;
        internal TextBox TextBox7;
        internal Label Label9;
        internal TextBox TextBox9;
        internal TextBox TextBox8;
        internal TextBox TextBox10;
        internal Label Label11;
        internal TextBox TextBox11;
        internal Label Label10;
        internal MenuStrip MenuStrip1;
        internal ToolStripMenuItem AboutToolStripMenuItem;

        private float RT, RA, jX;
        private double ZA;
        private float R1, transf, delta, eta;
        private string eta1;
        private float Qu, Pow1, Pow2;
        private string Pow10, Pow20;
        private float Loss;
        private string Loss1;

        public Main()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            TextBox1 = new TextBox();
            Label1 = new Label();
            Enter_ = new Button();
            Label2 = new Label();
            TextBox2 = new TextBox();
            Label3 = new Label();
            Label4 = new Label();
            TextBox3 = new TextBox();
            TextBox4 = new TextBox();
            Label5 = new Label();
            TextBox5 = new TextBox();
            Label6 = new Label();
            Label7 = new Label();
            TextBox6 = new TextBox();
            TextBox7 = new TextBox();
            Label9 = new Label();
            TextBox9 = new TextBox();
            TextBox8 = new TextBox();
            TextBox10 = new TextBox();
            Label11 = new Label();
            TextBox11 = new TextBox();
            Label10 = new Label();
            MenuStrip1 = new MenuStrip();
            AboutToolStripMenuItem = new ToolStripMenuItem();
            MenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // TextBox1
            // 
            TextBox1.Location = new Point(46, 200);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new Size(149, 20);
            TextBox1.TabIndex = 0;
            TextBox1.Text = "50";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(2, 177);
            Label1.Name = "Label1";
            Label1.Size = new Size(145, 13);
            Label1.TabIndex = 1;
            Label1.Text = "TX output impedance in Ohm";
            // 
            // Enter_
            // 
            Enter_.BackColor = Color.FromArgb(0, 192, 0);
            Enter_.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            Enter_.ForeColor = Color.White;
            Enter_.Location = new Point(385, 200);
            Enter_.Name = "Enter_";
            Enter_.Size = new Size(75, 75);
            Enter_.TabIndex = 2;
            Enter_.Text = "ENTER";
            Enter_.UseVisualStyleBackColor = false;
            Enter_.Click += new EventHandler(Enter_Click);
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(2, 200);
            Label2.Name = "Label2";
            Label2.Size = new Size(15, 13);
            Label2.TabIndex = 3;
            Label2.Text = "R";
            // 
            // TextBox2
            // 
            TextBox2.Location = new Point(46, 226);
            TextBox2.Name = "TextBox2";
            TextBox2.ReadOnly = true;
            TextBox2.Size = new Size(149, 20);
            TextBox2.TabIndex = 4;
            TextBox2.Text = "0";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(2, 229);
            Label3.Name = "Label3";
            Label3.Size = new Size(16, 13);
            Label3.TabIndex = 5;
            Label3.Text = "jX";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new Point(241, 177);
            Label4.Name = "Label4";
            Label4.Size = new Size(102, 13);
            Label4.TabIndex = 6;
            Label4.Text = "Antenna impedance";
            // 
            // TextBox3
            // 
            TextBox3.Location = new Point(244, 200);
            TextBox3.Name = "TextBox3";
            TextBox3.Size = new Size(131, 20);
            TextBox3.TabIndex = 7;
            TextBox3.Text = "50";
            // 
            // TextBox4
            // 
            TextBox4.Location = new Point(244, 229);
            TextBox4.Name = "TextBox4";
            TextBox4.Size = new Size(131, 20);
            TextBox4.TabIndex = 8;
            TextBox4.Text = "0";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new Point(2, 33);
            Label5.Name = "Label5";
            Label5.Size = new Size(70, 13);
            Label5.TabIndex = 9;
            Label5.Text = "Efficiency (%)";
            // 
            // TextBox5
            // 
            TextBox5.BackColor = Color.Black;
            TextBox5.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            TextBox5.ForeColor = Color.Gold;
            TextBox5.Location = new Point(5, 49);
            TextBox5.Name = "TextBox5";
            TextBox5.ReadOnly = true;
            TextBox5.Size = new Size(216, 44);
            TextBox5.TabIndex = 10;
            TextBox5.Text = "%  ";
            TextBox5.TextAlign = HorizontalAlignment.Right;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new Point(2, 122);
            Label6.Name = "Label6";
            Label6.Size = new Size(174, 13);
            Label6.TabIndex = 11;
            Label6.Text = "Loss for 100 Watts output in Watts ";
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new Point(241, 122);
            Label7.Name = "Label7";
            Label7.Size = new Size(172, 13);
            Label7.TabIndex = 12;
            Label7.Text = "Loss for 1.5 kWatt output in Watts ";
            // 
            // TextBox6
            // 
            TextBox6.BackColor = Color.FromArgb(64, 0, 64);
            TextBox6.ForeColor = Color.Yellow;
            TextBox6.Location = new Point(161, 303);
            TextBox6.Name = "TextBox6";
            TextBox6.ReadOnly = true;
            TextBox6.Size = new Size(124, 20);
            TextBox6.TabIndex = 14;
            TextBox6.Text = "0";
            // 
            // TextBox7
            // 
            TextBox7.BackColor = Color.FromArgb(64, 0, 64);
            TextBox7.ForeColor = Color.Yellow;
            TextBox7.Location = new Point(161, 332);
            TextBox7.Name = "TextBox7";
            TextBox7.ReadOnly = true;
            TextBox7.Size = new Size(124, 20);
            TextBox7.TabIndex = 15;
            TextBox7.Text = "0";
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new Point(2, 258);
            Label9.Name = "Label9";
            Label9.Size = new Size(193, 13);
            Label9.TabIndex = 17;
            Label9.Text = "Q - Factor of Unloaded Inductance >>>";
            // 
            // TextBox9
            // 
            TextBox9.Location = new Point(244, 255);
            TextBox9.Name = "TextBox9";
            TextBox9.Size = new Size(131, 20);
            TextBox9.TabIndex = 18;
            TextBox9.Text = "100";
            // 
            // TextBox8
            // 
            TextBox8.BackColor = Color.FromArgb(64, 0, 64);
            TextBox8.ForeColor = Color.Yellow;
            TextBox8.Location = new Point(244, 138);
            TextBox8.Name = "TextBox8";
            TextBox8.ReadOnly = true;
            TextBox8.Size = new Size(216, 20);
            TextBox8.TabIndex = 21;
            TextBox8.Text = "Watts ";
            TextBox8.TextAlign = HorizontalAlignment.Right;
            // 
            // TextBox10
            // 
            TextBox10.BackColor = Color.FromArgb(64, 0, 64);
            TextBox10.ForeColor = Color.Yellow;
            TextBox10.Location = new Point(5, 138);
            TextBox10.Name = "TextBox10";
            TextBox10.ReadOnly = true;
            TextBox10.Size = new Size(216, 20);
            TextBox10.TabIndex = 20;
            TextBox10.Text = " Watts ";
            TextBox10.TextAlign = HorizontalAlignment.Right;
            // 
            // Label11
            // 
            Label11.AutoSize = true;
            Label11.Location = new Point(12, 306);
            Label11.Name = "Label11";
            Label11.Size = new Size(27, 13);
            Label11.TabIndex = 22;
            Label11.Text = "ratio";
            // 
            // TextBox11
            // 
            TextBox11.BackColor = Color.Black;
            TextBox11.Font = new Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            TextBox11.ForeColor = Color.White;
            TextBox11.Location = new Point(244, 49);
            TextBox11.Name = "TextBox11";
            TextBox11.ReadOnly = true;
            TextBox11.Size = new Size(216, 44);
            TextBox11.TabIndex = 23;
            TextBox11.Text = "dB  ";
            TextBox11.TextAlign = HorizontalAlignment.Right;
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Location = new Point(241, 33);
            Label10.Name = "Label10";
            Label10.Size = new Size(84, 13);
            Label10.TabIndex = 24;
            Label10.Text = "Match Loss (dB)";
            // 
            // MenuStrip1
            // 
            MenuStrip1.Items.AddRange(new ToolStripItem[] { AboutToolStripMenuItem });
            MenuStrip1.Location = new Point(0, 0);
            MenuStrip1.Name = "MenuStrip1";
            MenuStrip1.Size = new Size(466, 24);
            MenuStrip1.TabIndex = 25;
            MenuStrip1.Text = "MenuStrip1";
            // 
            // AboutToolStripMenuItem
            // 
            AboutToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
            AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            AboutToolStripMenuItem.Size = new Size(48, 20);
            AboutToolStripMenuItem.Text = "About";
            AboutToolStripMenuItem.Click += new EventHandler(AboutToolStripMenuItem_Click);
            // 
            // Main
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(466, 282);
            Controls.Add(Label10);
            Controls.Add(TextBox11);
            Controls.Add(Label11);
            Controls.Add(TextBox8);
            Controls.Add(TextBox10);
            Controls.Add(TextBox9);
            Controls.Add(Label9);
            Controls.Add(TextBox7);
            Controls.Add(TextBox6);
            Controls.Add(Label7);
            Controls.Add(Label6);
            Controls.Add(TextBox5);
            Controls.Add(Label5);
            Controls.Add(TextBox4);
            Controls.Add(TextBox3);
            Controls.Add(Label4);
            Controls.Add(Label3);
            Controls.Add(TextBox2);
            Controls.Add(Label2);
            Controls.Add(Enter_);
            Controls.Add(Label1);
            Controls.Add(TextBox1);
            Controls.Add(MenuStrip1);
            ForeColor = Color.Black;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MainMenuStrip = MenuStrip1;
            MaximizeBox = false;
            Name = "Main";
            Text = "Match Loss calculator for simple L circuit";
            MenuStrip1.ResumeLayout(false);
            MenuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void Enter_Click(object sender, EventArgs e)
        {
            // All four boxes must parse; TryParse stops at the first failure, a message is shown,
            // and the output boxes keep their previous text.
            if (!float.TryParse(TextBox1.Text, out RT) || !float.TryParse(TextBox3.Text, out RA)
                || !float.TryParse(TextBox4.Text, out jX) || !float.TryParse(TextBox9.Text, out Qu))
            {
                MessageBox.Show("Please type a number in each box.", Text);
                return;
            }
            // Q is raised to at least 1 and antenna resistance to a small positive value, so the
            // antenna impedance magnitude can't be zero.
            if (Qu <= 1) Qu = 1;
            if (RA <= 0) RA = .001f;
            jX = Math.Abs(jX);
            ZA = RA * RA + jX * jX;
            ZA = Math.Sqrt(ZA);
            // The ratio is always at least 1. For example, RT=50, RA=30, jX=40 gives ZA=50 and
            // transf=1.
            if (RT >= ZA) transf = (float)(RT / ZA);
            if (ZA >= RT) transf = (float)(ZA / RT);
            if (transf > 15000) transf = 15000f;
            // Any ratio of 999 or more becomes 999.9, so the 15000 cap is always overridden.
            if (transf >= 999) transf = 999.9f;
            if (transf < 3000) delta = (float)(0.1 * (transf - 300f) + 30);
            if (transf < 300) delta = (float)(0.1 * (transf - 200f) + 20);
            if (transf < 200) delta = (float)(0.1 * (transf - 100f) + 10);
            if (transf < 100) delta = (float)(0.06 * (transf - 50f) + 7);
            if (transf < 50) delta = (float)(0.0933 * (transf - 20f) + 4.2);
            if (transf < 20) delta = (float)(0.12 * (transf - 10f) + 3);
            if (transf < 10) delta = (float)(0.25 * (transf - 8f) + 2.5);
            if (transf < 8) delta = (float)(0.166 * (transf - 5f) + 2);
            if (transf < 5) delta = (float)(0.25 * (transf - 4f) + 1.75);
            if (transf < 4) delta = (float)(0.3 * (transf - 3f) + 1.45);
            if (transf < 3) delta = (float)(0.25 * (transf - 2f) + 1.2);
            if (transf < 2) delta = (float)(0.2 * (transf - 1.5) + 1.1);
            if (transf < 1.5) delta = (float)(0.166 * (transf - 1) + 1.05);
            if (transf < 1) delta = 1.005f;
            TextBox6.Text = transf.ToString();
            TextBox7.Text = delta.ToString();
            // eta is efficiency in hundredths of a percent. With delta=3.6 and Qu=100 it is 9640,
            // shown as "96.4 %".
            eta = 10000 * (1 - delta / Qu);
            if (eta < 0) eta = 0;
            eta1 = (Math.Truncate(eta) / 100).ToString();
            TextBox5.Text = eta1 + " %  ";
            Pow1 = 1000 * (1 - eta / 10000);
            Pow2 = 1500 * (1 - eta / 10000);
            // The loss is 10·log10(eta/10000), truncated toward zero to two decimals. For eta=9640
            // that is -0.15 dB; eta=0 gives negative infinity.
            Loss = (float)(100 * 10 * Math.Log10(eta / 10000));
            Loss = (float)(Math.Truncate(Loss) / 100);
            Loss1 = Loss.ToString();
            // Losses worse than -1 dB are shown in red.
            if (Loss >= -1) TextBox11.ForeColor = Color.White;
            if (Loss < -1) TextBox11.ForeColor = Color.Red;
            TextBox11.Text = Loss1 + " dB  ";
            Pow1 = (float)(Math.Truncate(Pow1) / 10);
            Pow2 = (float)Math.Truncate(Pow2);
            Pow10 = Pow1.ToString();
            Pow20 = Pow2.ToString();
            TextBox10.Text = Pow10 + " W      ";
            TextBox8.Text = Pow20 + " W      ";
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            My.MyProject.Forms.AboutBox1.Show();
        }
    }
}
