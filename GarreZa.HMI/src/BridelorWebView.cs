/*
 * Shows the project's configured web address in a WebView2 control, but only when the loaded
 * project's generation settings enable the web view. Navigation starts on the control's Load
 * event, not in the constructor. A failure to build the address or start navigation, and a
 * navigation that completes unsuccessfully, is reported as a system alarm instead of being thrown.
 */
using Microsoft.Web.WebView2.Core;

using Bridelor.Core;

namespace GarreZa.HMI
{
    public partial class BridelorWebView: UserControl
    {
        #region Constructor

        public BridelorWebView()
        {
            InitializeComponent();
            InitializeControls();
        }

        #endregion

        #region Private Functions

        private void InitializeControls()
        {
            Load += BridelorWebView_Load;
        }
        private void BridelorWebView_Load(object sender, EventArgs e)
        {
            if (BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.EnableWebView)
            {
                try
                {
                    // An empty or non-absolute address makes the Uri constructor throw, which
                    // lands in the catch below, and the completion handler is then never attached.
                    WebViewMain.Source = new Uri(BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.WebViewAddress);
                    WebViewMain.NavigationCompleted += WebViewMain_NavigationCompleted;
                }
                catch (Exception ex)
                {
                    AlarmServer.AddSystemAlarm($"WebView: Error occurred while initialize web view to address {BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.WebViewAddress}! Message: {ex.Message} Type: {ex.GetType()}");
                }
            }
        }
        private void WebViewMain_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (!e.IsSuccess)
            {
                AlarmServer.AddSystemAlarm($"WebView: Error occurred while navigation to web address {BridelorCreatorProjectHandler.LoadedProject.GenerationSettings.WebViewAddress}! Error Status: {e.WebErrorStatus}");
            }
        }

        #endregion
    }
}
