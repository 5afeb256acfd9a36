/*
 * Two WebView subtypes that each add one string property, HtmlContent or UrlSource, which this
 * code only stores.
 */
using Xamarin.Forms;

namespace DraroZo
{
    public class CMWebView: WebView
    {
        public string HtmlContent { get; set; }
        public CMWebView()
        {

        }
    }

    public class CMCameraWebView: WebView
    {
        public string UrlSource { get; set; }
        public CMCameraWebView()
        {

        }
    }
}
