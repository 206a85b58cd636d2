using System.Windows.Forms;
using System.Drawing;

namespace DravanoEd
{
    public class NewMap : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.NumericUpDown nWidth;
        private System.Windows.Forms.NumericUpDown nHeight;
        private System.Windows.Forms.Label labelNa;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        public NewMap()
        {
            InitializeComponent();
        }

        public int W { get { return (int)nWidth.Value; } }
        public int H { get { return (int)nHeight.Value; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewMap));
            this.labelSize = new System.Windows.Forms.Label();
            this.nWidth = new System.Windows.Forms.NumericUpDown();
            this.nHeight = new System.Windows.Forms.NumericUpDown();
            this.labelNa = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(12, 9);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(242, 13);
            this.labelSize.TabIndex = 0;
            this.labelSize.Text = "Wprowadź rozmiar mapy (szerokość X wysokość):";
            // 
            // nWidth
            // 
            this.nWidth.Location = new System.Drawing.Point(22, 46);
            this.nWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nWidth.Name = "nWidth";
            this.nWidth.Size = new System.Drawing.Size(90, 20);
            this.nWidth.TabIndex = 3;
            this.nWidth.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // nHeight
            // 
            this.nHeight.Location = new System.Drawing.Point(153, 46);
            this.nHeight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nHeight.Name = "nHeight";
            this.nHeight.Size = new System.Drawing.Size(90, 20);
            this.nHeight.TabIndex = 4;
            this.nHeight.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // labelNa
            // 
            this.labelNa.AutoSize = true;
            this.labelNa.Location = new System.Drawing.Point(123, 50);
            this.labelNa.Name = "labelNa";
            this.labelNa.Size = new System.Drawing.Size(14, 13);
            this.labelNa.TabIndex = 3;
            this.labelNa.Text = "X";
            // 
            // OK
            // 
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Location = new System.Drawing.Point(112, 81);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(131, 24);
            this.OK.TabIndex = 1;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(24, 81);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(72, 24);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "Anuluj";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // NewMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 117);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.labelNa);
            this.Controls.Add(this.nHeight);
            this.Controls.Add(this.nWidth);
            this.Controls.Add(this.labelSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NewMap";
            this.Text = "NowaMapa";
            ((System.ComponentModel.ISupportInitialize)(this.nWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
