namespace GarreZa.HMI
{
    partial class BridelorWebView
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.WebViewMain = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)(this.WebViewMain)).BeginInit();
            this.SuspendLayout();
            // 
            // WebViewMain
            // 
            this.WebViewMain.AllowExternalDrop = true;
            this.WebViewMain.CreationProperties = null;
            this.WebViewMain.DefaultBackgroundColor = System.Drawing.Color.White;
            this.WebViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebViewMain.Location = new System.Drawing.Point(0, 0);
            this.WebViewMain.Name = "WebViewMain";
            this.WebViewMain.Size = new System.Drawing.Size(150, 150);
            this.WebViewMain.TabIndex = 0;
            this.WebViewMain.ZoomFactor = 1D;
            // 
            // BridelorWebView
            // 
            this.Controls.Add(this.WebViewMain);
            this.Name = "BridelorWebView";
            ((System.ComponentModel.ISupportInitialize)(this.WebViewMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Web.WebView2.WinForms.WebView2 WebViewMain;
    }
}
