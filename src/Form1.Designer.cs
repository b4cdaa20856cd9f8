namespace PIC2BYTES
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsBitmapImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox_log = new System.Windows.Forms.TextBox();
            this.button_Run = new System.Windows.Forms.Button();
            this.copy_uncompressed = new System.Windows.Forms.Button();
            this.button_copy_compressed = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox_retest = new PIC2BYTES.PictureBoxWithInterpolationMode();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pictureBox_out= new PIC2BYTES.PictureBoxWithInterpolationMode();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new PIC2BYTES.PictureBoxWithInterpolationMode();
            this.label_compression_ratio = new System.Windows.Forms.Label();
            this.button_copy_padding = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_retest)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_out)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1837, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAsBitmapImageToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(44, 24);
            this.toolStripMenuItem1.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(240, 26);
            this.openToolStripMenuItem.Text = "Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsBitmapImageToolStripMenuItem
            // 
            this.saveAsBitmapImageToolStripMenuItem.Name = "saveAsBitmapImageToolStripMenuItem";
            this.saveAsBitmapImageToolStripMenuItem.Size = new System.Drawing.Size(240, 26);
            this.saveAsBitmapImageToolStripMenuItem.Text = "Save as bitmap Image...";
            this.saveAsBitmapImageToolStripMenuItem.Click += new System.EventHandler(this.saveAsBitmapImageToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(62, 24);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // textBox_log
            // 
            this.textBox_log.Location = new System.Drawing.Point(596, 80);
            this.textBox_log.Multiline = true;
            this.textBox_log.Name = "textBox_log";
            this.textBox_log.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_log.Size = new System.Drawing.Size(931, 397);
            this.textBox_log.TabIndex = 5;
            // 
            // button_Run
            // 
            this.button_Run.Enabled = false;
            this.button_Run.Location = new System.Drawing.Point(1283, 501);
            this.button_Run.Name = "button_Run";
            this.button_Run.Size = new System.Drawing.Size(244, 37);
            this.button_Run.TabIndex = 6;
            this.button_Run.Text = "Run";
            this.button_Run.UseVisualStyleBackColor = true;
            this.button_Run.Click += new System.EventHandler(this.button_Run_Click);
            // 
            // copy_uncompressed
            // 
            this.copy_uncompressed.Enabled = false;
            this.copy_uncompressed.Location = new System.Drawing.Point(1293, 37);
            this.copy_uncompressed.Name = "copy_uncompressed";
            this.copy_uncompressed.Size = new System.Drawing.Size(234, 37);
            this.copy_uncompressed.TabIndex = 7;
            this.copy_uncompressed.Text = "Copy Uncompressed C Array";
            this.copy_uncompressed.UseVisualStyleBackColor = true;
            this.copy_uncompressed.Click += new System.EventHandler(this.copy_uncompressed_Click);
            // 
            // button_copy_compressed
            // 
            this.button_copy_compressed.Enabled = false;
            this.button_copy_compressed.Location = new System.Drawing.Point(1283, 561);
            this.button_copy_compressed.Name = "button_copy_compressed";
            this.button_copy_compressed.Size = new System.Drawing.Size(244, 37);
            this.button_copy_compressed.TabIndex = 8;
            this.button_copy_compressed.Text = "Copy Compressed C Array";
            this.button_copy_compressed.UseVisualStyleBackColor = true;
            this.button_copy_compressed.Click += new System.EventHandler(this.button_copy_compressed_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox_retest);
            this.groupBox1.Location = new System.Drawing.Point(596, 510);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(557, 284);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Recreated Image From Compressed Bytes";
            // 
            // pictureBox_retest
            // 
            this.pictureBox_retest.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.pictureBox_retest.Location = new System.Drawing.Point(6, 21);
            this.pictureBox_retest.Name = "pictureBox_retest";
            this.pictureBox_retest.Size = new System.Drawing.Size(100, 50);
            this.pictureBox_retest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_retest.TabIndex = 9;
            this.pictureBox_retest.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pictureBox_out);
            this.groupBox2.Location = new System.Drawing.Point(11, 510);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(557, 284);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Converted to 1-bit";
            // 
            // pictureBox_out
            // 
            this.pictureBox_out.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.pictureBox_out.Location = new System.Drawing.Point(6, 21);
            this.pictureBox_out.Name = "pictureBox_out";
            this.pictureBox_out.Size = new System.Drawing.Size(100, 50);
            this.pictureBox_out.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_out.TabIndex = 4;
            this.pictureBox_out.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pictureBox1);
            this.groupBox3.Location = new System.Drawing.Point(11, 74);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(557, 284);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Original Image";
            // 
            // pictureBox1
            // 
            this.pictureBox1.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
            this.pictureBox1.Location = new System.Drawing.Point(6, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label_compression_ratio
            // 
            this.label_compression_ratio.AutoSize = true;
            this.label_compression_ratio.Location = new System.Drawing.Point(1172, 700);
            this.label_compression_ratio.Name = "label_compression_ratio";
            this.label_compression_ratio.Size = new System.Drawing.Size(0, 17);
            this.label_compression_ratio.TabIndex = 13;
            this.label_compression_ratio.Tag = "label1";
            // 
            // button_copy_padding
            // 
            this.button_copy_padding.Enabled = false;
            this.button_copy_padding.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_copy_padding.Location = new System.Drawing.Point(1283, 621);
            this.button_copy_padding.Name = "button_copy_padding";
            this.button_copy_padding.Size = new System.Drawing.Size(244, 37);
            this.button_copy_padding.TabIndex = 14;
            this.button_copy_padding.Text = "Copy Compressed C Array+Padding Struct";
            this.button_copy_padding.UseVisualStyleBackColor = true;
            this.button_copy_padding.Click += new System.EventHandler(this.button_copy_padding_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1837, 815);
            this.Controls.Add(this.button_copy_padding);
            this.Controls.Add(this.label_compression_ratio);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_copy_compressed);
            this.Controls.Add(this.copy_uncompressed);
            this.Controls.Add(this.button_Run);
            this.Controls.Add(this.textBox_log);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "BICTES";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_retest)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_out)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private PictureBoxWithInterpolationMode pictureBox_retest;
        private System.Windows.Forms.ToolStripMenuItem saveAsBitmapImageToolStripMenuItem;
        private System.Windows.Forms.TextBox textBox_log;
        private System.Windows.Forms.Button button_Run;
        private System.Windows.Forms.Button copy_uncompressed;
        private System.Windows.Forms.Button button_copy_compressed;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label_compression_ratio;
        private PictureBoxWithInterpolationMode pictureBox1;
        private PictureBoxWithInterpolationMode pictureBox_out;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button button_copy_padding;
    }
}
