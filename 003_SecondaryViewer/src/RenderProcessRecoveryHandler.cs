using System;
using CefSharp;
using CefSharp.WinForms;

namespace SecondaryViewer
{
    /// <summary>
    /// Hands the end of the page's render process to the viewer, which reloads the page.
    /// </summary>
    public class RenderProcessRecoveryHandler : IRequestHandler
    {
        private readonly Action<CefTerminationStatus> _onTerminated;

        public RenderProcessRecoveryHandler(Action<CefTerminationStatus> onTerminated)
        {
            _onTerminated = onTerminated;
        }

        public void OnRenderProcessTerminated(ChromiumWebBrowser browser, CefTerminationStatus status)
        {
            _onTerminated(status);
        }
    }
}
