/*
 * A fixed dialog that, on Load, replaces its placeholder texts with the product name and version
 * read from its own assembly. It closes when OK is clicked, or when Enter is pressed, since OK is
 * the AcceptButton.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Match_Loss_calculator
{
    public class AboutBox1 : Form
    {
        internal Label LabelProductName;
        internal Label LabelVersion;
        internal Button OKButton;

        public AboutBox1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            LabelProductName = new Label();
            LabelVersion = new Label();
            OKButton = new Button();
            SuspendLayout();
            // 
            // LabelProductName
            // 
            LabelProductName.AutoSize = true;
            LabelProductName.Location = new Point(12, 12);
            LabelProductName.Name = "LabelProductName";
            LabelProductName.Size = new Size(75, 13);
            LabelProductName.TabIndex = 0;
            LabelProductName.Text = "Product Name";
            // 
            // LabelVersion
            // 
            LabelVersion.AutoSize = true;
            LabelVersion.Location = new Point(12, 35);
            LabelVersion.Name = "LabelVersion";
            LabelVersion.Size = new Size(42, 13);
            LabelVersion.TabIndex = 1;
            LabelVersion.Text = "Version";
            // 
            // OKButton
            // 
            OKButton.Location = new Point(197, 64);
            OKButton.Name = "OKButton";
            OKButton.Size = new Size(75, 23);
            OKButton.TabIndex = 2;
            OKButton.Text = "&OK";
            OKButton.Click += new EventHandler(OKButton_Click);
            // 
            // AboutBox1
            // 
            AcceptButton = OKButton;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 99);
            Controls.Add(OKButton);
            Controls.Add(LabelVersion);
            Controls.Add(LabelProductName);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox1";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "AboutBox1";
            Load += new EventHandler(AboutBox1_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        private void AboutBox1_Load(object sender, EventArgs e)
        {
            Assembly assembly = typeof(AboutBox1).Assembly;
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            Text = "About " + product;
            LabelProductName.Text = product;
            LabelVersion.Text = "Version " + assembly.GetName().Version.ToString(3);
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
