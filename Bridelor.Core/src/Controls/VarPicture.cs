/*
 * Shows one of two images as the background of a picture box, chosen from the current value of an
 * item. Assigning Variable subscribes to ValueChanged and applies the current value at once. Each
 * change is marshalled to the UI thread with a blocking Invoke and classified as bool or integer,
 * and the matching image is rescaled to the control width by ResizePicByWidth. SetShownImage
 * installs the new bitmap and disposes the one it replaces, so this control keeps only the most
 * recently created bitmap alive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// PictureBox showing ImageOn or ImageOff as BackgroundImage, scaled to the control width,
    /// chosen from a bool or integer variable.
    /// </summary>
    [ToolboxItem(true)]
    
    public class VarPicture : PictureBox
    {
        private delegate void ValueChangedDelegate(object sender, ItemValueChangedEventArgs e);
        

        private volatile Object m_value;
        
        private ItemVariable m_variable;
        /// <summary>
        /// Values that count as "on". Both default to 1, so only 1 is "on" unless changed.
        /// </summary>
        private int onValue1 = 1;
        private int onValue2 = 1;
        private Image imageOn;
        private Image imageOff;
        /// <summary>
        /// Bitmap created by ResizePicByWidth and currently used as BackgroundImage. This control
        /// owns it and disposes it when it is replaced, while ImageOn and ImageOff themselves are
        /// not disposed here.
        /// </summary>
        private Bitmap m_shownImage;
        private IContainer components;

        public VarPicture() {
            this.InitializeComponent();
        }
        
        #region Variable
        public ItemVariable Variable {
            get {
                return m_variable;
            }

            // A null value unsubscribes the old item and leaves the current picture in place,
            // since OnVariableChanged then does nothing.
            set {
                if (m_variable != null) {
                    m_variable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                }
                m_variable = value;
                OnVariableChanged();
            }
        }
        #endregion
#region ImageOn
        /// <summary>
        /// A new image only appears at the next value change.
        /// </summary>
        public Image ImageOn
        {
            get
            {
                return imageOn;

            }
            set
            {
                imageOn = value;
            }
        }
        #endregion
#region ImageOff
        public Image ImageOff
        {
            get
            {
                return imageOff;
            }
            set
            {
                imageOff = value;
            }
        }
#endregion
        #region OnValue1
        [DefaultValue(1)]
        public int OnValue1
        {
            get {
                return onValue1;
            }
            set
            {
                onValue1 = value;
            }
        }

        #endregion

        #region OnValue2
        [DefaultValue(1)]
        public int OnValue2
        {
            get {
                return onValue2;
            }
            set
            {
                onValue2 = value;
            }
        }
#endregion
        protected override void OnBackgroundImageChanged(EventArgs e) {
            base.OnBackgroundImageChanged(e);
        }

        private void OnVariableChanged() {
            if (m_variable != null) {
                m_variable.ValueChanged += new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
                // Applies the current value immediately so the picture is set before the first
                // change.
                m_variable_ValueChanged(null, new ItemValueChangedEventArgs(m_variable.Value));
            }
        }
       
        private void m_variable_ValueChanged(object sender, ItemValueChangedEventArgs e) {
                // Invoke is synchronous and blocks the notifying thread until the picture is set.
                if (this.InvokeRequired) {
                    ValueChangedDelegate s = new ValueChangedDelegate(m_variable_ValueChanged);
                    this.Invoke(s, new object[] { sender, e });
                    return;
                }

                if (m_variable != null) {
                    m_value = e.Value;
                }

                // Values of any other type, including null, byte and floating point, fall through
                // both branches and leave the picture unchanged.
                if (m_value is bool)
                {
                    if ((bool)m_value)
                    {
                        // The bitmap is sized to Width at the time of the change, so resizing the
                        // control later keeps the old bitmap until the next change.
                        SetShownImage(ResizePicByWidth(imageOn, this.Width));
                    }
                    else { SetShownImage(ResizePicByWidth(imageOff, this.Width)); }
                }
                else if (m_value is short || m_value is int || m_value is ushort ||
                           m_value is uint || m_value is sbyte || m_value is ulong || m_value is long)
                {
                    // Comparing as decimal covers ulong values above long's range without
                    // overflow. E.g. with OnValue1 1 and OnValue2 3, a ushort 3 shows ImageOn and
                    // a ushort 2 shows ImageOff.
                    if (Convert.ToDecimal(m_value) == onValue1 || Convert.ToDecimal(m_value) == onValue2)
                    {
                        SetShownImage(ResizePicByWidth(imageOn, this.Width));
                    }
                    else
                    {
                        SetShownImage(ResizePicByWidth(imageOff, this.Width));
                    }
                }
                this.Invalidate();
        }

        private void SetShownImage(Bitmap bmp)
        {
            Bitmap previous = m_shownImage;
            // The new bitmap is assigned before the previous one is disposed, so BackgroundImage
            // never refers to a disposed bitmap. A null bmp clears the background.
            BackgroundImage = bmp;
            m_shownImage = bmp;
            if (previous != null)
            {
                previous.Dispose();
            }
        }
        /// <summary>
        /// Keeps the aspect ratio. E.g. a 200x100 image at width 110 gives scale 0.55 and a 110x55
        /// bitmap. A null image returns null, which clears the background.
        /// </summary>
        private static Bitmap ResizePicByWidth(Image sourceImage, double newWidth)
        {
            if (sourceImage == null)
                return null;

            // Computed in double, so the scale keeps its fraction until the height is truncated to
            // int.
            var widthScale = newWidth / sourceImage.Width;

            var newHeight = widthScale * sourceImage.Height;

            // A width or truncated height of 0 makes Bitmap throw ArgumentException.
            var bmp = new Bitmap((int)newWidth, (int)newHeight);

            using (var g = Graphics.FromImage(bmp))
            {
                // Bicubic interpolation gives smoother results when the source is shrunk or
                // enlarged.
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                g.DrawImage(sourceImage, new Rectangle(0, 0, (int)newWidth, (int)newHeight));
            }
            return bmp;
        }
        /// <summary>
        /// Unsubscribing keeps the item from calling into this control after disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (m_variable != null)) {
                m_variable.ValueChanged -= new EventHandler<ItemValueChangedEventArgs>(m_variable_ValueChanged);
            }
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
