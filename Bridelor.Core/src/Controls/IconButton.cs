/*
 * Button that paints an icon over its normal face at a chosen location and turns its text white
 * while the mouse button is held down. OnPaint lets the base Button draw first, then draws the
 * normal icon when enabled, or when disabled the disabled icon, falling back to the normal one.
 * The constructor wires mouse handlers that switch ForeColor, and a Disposed handler that unhooks
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;


namespace Bridelor.Core.Controls
{
    [ToolboxItem(true)]
    public class IconButton : Button
    {
        #region '' ** Member Variables **

        private Icon m_icon;
        private Icon m_iconDisabled;
        private Point m_iconLocation;
        private System.ComponentModel.IContainer components;

        #endregion

        #region '' ** Constructors **


        public IconButton()
        {
            InitializeComponent();

            // Add any construction here
            InitializeVisiWinNETComponents();

            // lets be well behaved...
            this.Disposed += new EventHandler(IconButton_Disposed);
            this.MouseDown += new MouseEventHandler(IconButton_MouseDown);
            this.MouseUp += new MouseEventHandler(IconButton_MouseUp);
        }


        #endregion

        #region '' ** Properties **


        /// <summary>
        /// Only stored; the new icon appears at the next repaint.
        /// </summary>
        public Icon Icon
        {
            get
            {
                return m_icon;
            }
            set
            {
                m_icon = value;
            }
        }


        public Icon IconDisabled
        {
            get
            {
                return m_iconDisabled;
            }
            set
            {
                m_iconDisabled = value;
            }
        }


        /// <summary>
        /// Client coordinates of the icon's top-left corner; setting it repaints at once so the
        /// icon moves immediately.
        /// </summary>
        public Point IconLocation
        {
            get
            {
                return m_iconLocation;
            }
            set
            {
                m_iconLocation = value;
                Refresh();
            }
        }


        #endregion

        #region '' ** Delegated Events **


        void IconButton_Disposed(object sender, EventArgs e)
        {
            MouseUp -= IconButton_MouseUp;
            MouseDown -= IconButton_MouseDown;
        }


        void IconButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the system text color after the white pressed look set on MouseDown.
            ForeColor = SystemColors.ControlText;
        }


        void IconButton_MouseDown(object sender, MouseEventArgs e)
        {
            ForeColor = Color.White;
        }



        protected override void OnPaint(PaintEventArgs pe)
        {
            // Base painting runs first so the icon lands on top of the button face and text.
            base.OnPaint(pe);

            if (Enabled)
            {
                if (m_icon != null)
                {
                    pe.Graphics.DrawIcon(m_icon, m_iconLocation.X, m_iconLocation.Y);
                }
            }
            else
            {
                // With no disabled icon set, the normal icon is drawn unchanged.
                if (m_iconDisabled != null)
                {
                    pe.Graphics.DrawIcon(m_iconDisabled, m_iconLocation.X, m_iconLocation.Y);
                }
                else if (m_icon != null)
                {
                    pe.Graphics.DrawIcon(m_icon, m_iconLocation.X, m_iconLocation.Y);
                }
            }
        }


        #endregion

        #region '' ** visiwin.NET Custom Control Functions **


        private void InitializeVisiWinNETComponents()
        {
        }


        #endregion

        #region '' ** Windows Auto-Generated Code **


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal and only when one exists; base
            // disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Default look: bold 9.75 pt Segoe UI at a 91 by 65 size, set while layout is suspended.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // IconButton
            //
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Size = new System.Drawing.Size(91, 65);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
