namespace MIS
{
    partial class obsabex_FInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.l_FrameCount = new System.Windows.Forms.Label();
            this.l_BitDepth = new System.Windows.Forms.Label();
            this.l_VerRes = new System.Windows.Forms.Label();
            this.l_HorRes = new System.Windows.Forms.Label();
            this.l_oheight = new System.Windows.Forms.Label();
            this.l_owidth = new System.Windows.Forms.Label();
            this.ln_FrameCount = new System.Windows.Forms.Label();
            this.ln_BitDepth = new System.Windows.Forms.Label();
            this.ln_VerRes = new System.Windows.Forms.Label();
            this.ln_HorRes = new System.Windows.Forms.Label();
            this.ln_oheight = new System.Windows.Forms.Label();
            this.ln_owidth = new System.Windows.Forms.Label();
            this.ln_cwidth = new System.Windows.Forms.Label();
            this.ln_cheight = new System.Windows.Forms.Label();
            this.l_cwidth = new System.Windows.Forms.Label();
            this.l_cheight = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // l_FrameCount
            // 
            this.l_FrameCount.AutoSize = true;
            this.l_FrameCount.Location = new System.Drawing.Point(150, 100);
            this.l_FrameCount.Name = "l_FrameCount";
            this.l_FrameCount.Size = new System.Drawing.Size(0, 13);
            this.l_FrameCount.TabIndex = 11;
            // 
            // l_BitDepth
            // 
            this.l_BitDepth.AutoSize = true;
            this.l_BitDepth.Location = new System.Drawing.Point(150, 87);
            this.l_BitDepth.Name = "l_BitDepth";
            this.l_BitDepth.Size = new System.Drawing.Size(0, 13);
            this.l_BitDepth.TabIndex = 10;
            // 
            // l_VerRes
            // 
            this.l_VerRes.AutoSize = true;
            this.l_VerRes.Location = new System.Drawing.Point(150, 74);
            this.l_VerRes.Name = "l_VerRes";
            this.l_VerRes.Size = new System.Drawing.Size(0, 13);
            this.l_VerRes.TabIndex = 9;
            // 
            // l_HorRes
            // 
            this.l_HorRes.AutoSize = true;
            this.l_HorRes.Location = new System.Drawing.Point(150, 61);
            this.l_HorRes.Name = "l_HorRes";
            this.l_HorRes.Size = new System.Drawing.Size(0, 13);
            this.l_HorRes.TabIndex = 8;
            // 
            // l_oheight
            // 
            this.l_oheight.AutoSize = true;
            this.l_oheight.Location = new System.Drawing.Point(150, 22);
            this.l_oheight.Name = "l_oheight";
            this.l_oheight.Size = new System.Drawing.Size(0, 13);
            this.l_oheight.TabIndex = 7;
            // 
            // l_owidth
            // 
            this.l_owidth.AutoSize = true;
            this.l_owidth.Location = new System.Drawing.Point(150, 9);
            this.l_owidth.Name = "l_owidth";
            this.l_owidth.Size = new System.Drawing.Size(0, 13);
            this.l_owidth.TabIndex = 6;
            // 
            // ln_FrameCount
            // 
            this.ln_FrameCount.AutoSize = true;
            this.ln_FrameCount.Location = new System.Drawing.Point(12, 100);
            this.ln_FrameCount.Name = "ln_FrameCount";
            this.ln_FrameCount.Size = new System.Drawing.Size(69, 13);
            this.ln_FrameCount.TabIndex = 5;
            this.ln_FrameCount.Text = "Frame Count";
            // 
            // ln_BitDepth
            // 
            this.ln_BitDepth.AutoSize = true;
            this.ln_BitDepth.Location = new System.Drawing.Point(12, 87);
            this.ln_BitDepth.Name = "ln_BitDepth";
            this.ln_BitDepth.Size = new System.Drawing.Size(51, 13);
            this.ln_BitDepth.TabIndex = 4;
            this.ln_BitDepth.Text = "Bit Depth";
            // 
            // ln_VerRes
            // 
            this.ln_VerRes.AutoSize = true;
            this.ln_VerRes.Location = new System.Drawing.Point(12, 74);
            this.ln_VerRes.Name = "ln_VerRes";
            this.ln_VerRes.Size = new System.Drawing.Size(95, 13);
            this.ln_VerRes.TabIndex = 3;
            this.ln_VerRes.Text = "Vertical Resolution";
            // 
            // ln_HorRes
            // 
            this.ln_HorRes.AutoSize = true;
            this.ln_HorRes.Location = new System.Drawing.Point(12, 61);
            this.ln_HorRes.Name = "ln_HorRes";
            this.ln_HorRes.Size = new System.Drawing.Size(108, 13);
            this.ln_HorRes.TabIndex = 2;
            this.ln_HorRes.Text = "Horizontal Resolution";
            // 
            // ln_oheight
            // 
            this.ln_oheight.AutoSize = true;
            this.ln_oheight.Location = new System.Drawing.Point(12, 22);
            this.ln_oheight.Name = "ln_oheight";
            this.ln_oheight.Size = new System.Drawing.Size(77, 13);
            this.ln_oheight.TabIndex = 1;
            this.ln_oheight.Text = "Original Height";
            // 
            // ln_owidth
            // 
            this.ln_owidth.AutoSize = true;
            this.ln_owidth.Location = new System.Drawing.Point(12, 9);
            this.ln_owidth.Name = "ln_owidth";
            this.ln_owidth.Size = new System.Drawing.Size(74, 13);
            this.ln_owidth.TabIndex = 0;
            this.ln_owidth.Text = "Original Width";
            // 
            // ln_cwidth
            // 
            this.ln_cwidth.AutoSize = true;
            this.ln_cwidth.Location = new System.Drawing.Point(12, 35);
            this.ln_cwidth.Name = "ln_cwidth";
            this.ln_cwidth.Size = new System.Drawing.Size(75, 13);
            this.ln_cwidth.TabIndex = 12;
            this.ln_cwidth.Text = "Current Width";
            // 
            // ln_cheight
            // 
            this.ln_cheight.AutoSize = true;
            this.ln_cheight.Location = new System.Drawing.Point(12, 48);
            this.ln_cheight.Name = "ln_cheight";
            this.ln_cheight.Size = new System.Drawing.Size(78, 13);
            this.ln_cheight.TabIndex = 13;
            this.ln_cheight.Text = "Current Height";
            // 
            // l_cwidth
            // 
            this.l_cwidth.AutoSize = true;
            this.l_cwidth.Location = new System.Drawing.Point(150, 35);
            this.l_cwidth.Name = "l_cwidth";
            this.l_cwidth.Size = new System.Drawing.Size(0, 13);
            this.l_cwidth.TabIndex = 14;
            // 
            // l_cheight
            // 
            this.l_cheight.AutoSize = true;
            this.l_cheight.Location = new System.Drawing.Point(150, 48);
            this.l_cheight.Name = "l_cheight";
            this.l_cheight.Size = new System.Drawing.Size(0, 13);
            this.l_cheight.TabIndex = 15;
            // 
            // obsabex_FInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 121);
            this.Controls.Add(this.l_cheight);
            this.Controls.Add(this.l_cwidth);
            this.Controls.Add(this.ln_cheight);
            this.Controls.Add(this.ln_cwidth);
            this.Controls.Add(this.l_FrameCount);
            this.Controls.Add(this.l_BitDepth);
            this.Controls.Add(this.ln_owidth);
            this.Controls.Add(this.l_VerRes);
            this.Controls.Add(this.ln_oheight);
            this.Controls.Add(this.l_HorRes);
            this.Controls.Add(this.ln_HorRes);
            this.Controls.Add(this.l_oheight);
            this.Controls.Add(this.ln_VerRes);
            this.Controls.Add(this.l_owidth);
            this.Controls.Add(this.ln_BitDepth);
            this.Controls.Add(this.ln_FrameCount);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "obsabex_FInfo";
            this.Opacity = 0.5D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Information";
            this.Load += new System.EventHandler(this.obsabex_FInfo_Load);
            this.MouseEnter += new System.EventHandler(this.obsabex_FInfo_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.obsabex_FInfo_MouseLeave);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.obsabex_FInfo_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label ln_FrameCount;
        private System.Windows.Forms.Label ln_BitDepth;
        private System.Windows.Forms.Label ln_VerRes;
        private System.Windows.Forms.Label ln_HorRes;
        private System.Windows.Forms.Label ln_oheight;
        private System.Windows.Forms.Label ln_owidth;
        public System.Windows.Forms.Label l_FrameCount;
        public System.Windows.Forms.Label l_BitDepth;
        public System.Windows.Forms.Label l_VerRes;
        public System.Windows.Forms.Label l_HorRes;
        public System.Windows.Forms.Label l_oheight;
        public System.Windows.Forms.Label l_owidth;
        private System.Windows.Forms.Label ln_cwidth;
        private System.Windows.Forms.Label ln_cheight;
        public System.Windows.Forms.Label l_cwidth;
        public System.Windows.Forms.Label l_cheight;
    }
}
