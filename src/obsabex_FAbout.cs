/*
 * About dialog that fills a read-only text box with program details when it loads and can be
 * closed with its button or the Escape key. When built with the main form, it takes the program
 * caption as its title and re-enables that form as it closes, so the main form can stay disabled
 * while the dialog is open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MIS
{
	public class obsabex_FAbout
	: Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pb_logo;
		private System.Windows.Forms.Button b_close;
		private System.Windows.Forms.TextBox tb_about;
		/// <summary>
		/// Null when the parameterless constructor is used; closing then leaves every other form as
		/// it was.
		/// </summary>
		private obsabex_FMain _MainForm;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer-built layout; KeyPreview is set so the form's KeyDown sees keys before the
		/// focused control does, and StartPosition is Manual, so the form's location is left to
		/// whoever shows it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(obsabex_FAbout));
			this.b_close = new System.Windows.Forms.Button();
			this.tb_about = new System.Windows.Forms.TextBox();
			this.pb_logo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pb_logo)).BeginInit();
			this.SuspendLayout();
			// 
			// b_close
			// 
			this.b_close.Location = new System.Drawing.Point(341, 304);
			this.b_close.Name = "b_close";
			this.b_close.Size = new System.Drawing.Size(75, 23);
			this.b_close.TabIndex = 9;
			this.b_close.Text = "Close";
			this.b_close.UseVisualStyleBackColor = true;
			this.b_close.Click += new System.EventHandler(this.b_close_Click);
			// 
			// tb_about
			// 
			this.tb_about.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.tb_about.Location = new System.Drawing.Point(12, 118);
			this.tb_about.Multiline = true;
			this.tb_about.Name = "tb_about";
			this.tb_about.ReadOnly = true;
			this.tb_about.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tb_about.Size = new System.Drawing.Size(404, 180);
			this.tb_about.TabIndex = 8;
			// 
			// pb_logo
			// 
			this.pb_logo.Image = ((System.Drawing.Image)(resources.GetObject("pb_logo.Image")));
			this.pb_logo.Location = new System.Drawing.Point(14, 12);
			this.pb_logo.Name = "pb_logo";
			this.pb_logo.Size = new System.Drawing.Size(400, 100);
			this.pb_logo.TabIndex = 10;
			this.pb_logo.TabStop = false;
			// 
			// obsabex_FAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(428, 339);
			this.Controls.Add(this.pb_logo);
			this.Controls.Add(this.b_close);
			this.Controls.Add(this.tb_about);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(434, 371);
			this.Name = "obsabex_FAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "FAbout";
			this.Load += new System.EventHandler(this.obsabex_FAbout_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.obsabex_FAbout_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.obsabex_FAbout_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pb_logo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public obsabex_FAbout()
		{
			InitializeComponent();
		}
		public obsabex_FAbout(obsabex_FMain _f)
		{
			InitializeComponent();
			this._MainForm = _f;
			// The title is set after InitializeComponent, which would otherwise overwrite it with
			// its own text.
			this.Text = TSettings.General.ProgramCaption;
		}

		/// <summary>
		/// The version line comes from Application.ProductVersion through TSettings; the rest is
		/// fixed text, appended to the box in one call.
		/// </summary>
		private void obsabex_FAbout_Load(object sender, EventArgs e)
		{
			string _Result = string.Empty;
			_Result += "# Name: MU Image Skinner" + Environment.NewLine;
			_Result += "# Version: " + TSettings.General.FileVersion + Environment.NewLine;
			_Result += "# Creation date: " + TSettings.General.CreationDate + Environment.NewLine;
			_Result += "# Team: Sample Team (ST)" + Environment.NewLine;
			_Result += "# Teammates: Alex, Robin, Casey, Drew, Jordan" + Environment.NewLine + Environment.NewLine;

			_Result += "# License: Freeware" + Environment.NewLine;
			_Result += "# Language: English" + Environment.NewLine + Environment.NewLine;

			_Result += "# Requirements:" + Environment.NewLine;
			_Result += "- Microsoft .NET Framework 2.0" + Environment.NewLine;
			_Result += "- 50 Mb free" + Environment.NewLine + Environment.NewLine;

			_Result += "# Web Site: http://forum.example/" + Environment.NewLine;
			_Result += "# Head forum: http://forum.example/forums/" + Environment.NewLine;
			_Result += "# Web Site(ST): http://team.example/" + Environment.NewLine + Environment.NewLine;

			_Result += "# Main feature: Quick View and converting images." + Environment.NewLine;
			_Result += "# Description: The given program allows to view and convert files of the following extension: *.bmp <> *.ozb; *.jpg <> *.ozj; *.tga <> *.ozt;" + Environment.NewLine;
			_Result += " - Before beginning work, we advise to make a backup copy of the file, in order to prevent undesirable results after editing.";
			_Result += Environment.NewLine + Environment.NewLine;

			_Result += "# Development Leader: Alex[ST]" + Environment.NewLine;
			_Result += "# Project Coordinator: Robin[ST]" + Environment.NewLine;
			_Result += "# Beta Testers: Morgan[GuildA], Taylor[GuildB], Jamie[GuildC]" + Environment.NewLine;
			_Result += "# Special Thanks: Morgan[GuildA](Logo)" + Environment.NewLine + Environment.NewLine;

			_Result += "# Contact Information:" + Environment.NewLine;
			_Result += "- ICQ: '000000000'" + Environment.NewLine;
			_Result += "- MSN: 'messenger@forum.example'" + Environment.NewLine;
			_Result += "- Email: 'info@forum.example' or 'alex@team.example'" + Environment.NewLine + Environment.NewLine;

			_Result += "# Important!" + Environment.NewLine + "- We are not responsible for any case of shutdown the program in illegal way." + Environment.NewLine;

			_Result += Environment.NewLine + "***";
			this.tb_about.AppendText(_Result);
		}
		private void obsabex_FAbout_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs on every way of closing, including Escape and the Close button, so the main
			// form is re-enabled however the dialog ends.
			if (this._MainForm != null)
				this._MainForm.Enabled = true;
		}

		private void obsabex_FAbout_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape closes the form only when Shift, Control and Alt are all up; other keys are
			// ignored.
			if (!e.Shift && !e.Control && !e.Alt)
				switch (e.KeyCode)
				{
					case Keys.Escape:
						this.Close();
						break;
				}
		}

		private void b_close_Click(object sender, EventArgs e) {
			this.Close();
		}
	}
}
