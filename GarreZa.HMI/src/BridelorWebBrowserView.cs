/*
 * Hosts a WebBrowser that fills the control and, when the loaded project's generation settings
 * enable the web view, navigates once at construction to the configured address.
 */
using Bridelor.Core;

namespace GarreZa.HMI
{
    public partial class BridelorWebBrowserView : UserControl
    {
        public BridelorWebBrowserView()
        {
            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableWebView)
            {
                WebBrowser.Navigate(BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.WebViewAddress);
            }
        }
    }
}
