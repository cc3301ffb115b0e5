/*
 * Shows picture details in a half-transparent tool window. The window turns fully opaque and takes
 * focus while the pointer is over it. When the pointer leaves, it drops back to half opacity and
 * gives focus to the main form passed to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIS
{
    public partial class obsabex_FInfo : Form
    {
        /// <summary>
        /// The leave handler calls Focus on this form, so a window that receives mouse events needs
        /// the constructor that sets it.
        /// </summary>
        obsabex_FMain _MainForm;
        public obsabex_FInfo()
        {
            InitializeComponent();
        }
        public obsabex_FInfo(obsabex_FMain _f)
        {
            InitializeComponent();
            _MainForm = _f;
        }
        private void obsabex_FInfo_Load(object sender, EventArgs e)
        {
            
        }
        private void obsabex_FInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        private void obsabex_FInfo_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
            Opacity = 1;
        }
        private void obsabex_FInfo_MouseLeave(object sender, EventArgs e)
        {
            // A form also gets MouseLeave when the pointer moves onto one of its labels. The
            // cursor is therefore checked against the client area, and the window fades only when
            // the pointer is really outside it, counting the edge at 0 as outside.
            System.Windows.Forms.Control con = (System.Windows.Forms.Control)sender;
            System.Drawing.Point RCP = con.PointToClient(System.Windows.Forms.Cursor.Position);

            if (RCP.X <= 0
                | RCP.X >= con.ClientRectangle.Width
                | RCP.Y <= 0
                | RCP.Y >= con.ClientRectangle.Height)
            {
                Opacity = 0.5;
                _MainForm.Focus();
            }
        }
    }
}
