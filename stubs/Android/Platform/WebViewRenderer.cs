// Stands in for the WebView renderer of Xamarin.Forms.Platform.Android and Android's WebView behind it:
// an HTML source's inline scripts run in Jint and EvaluateJavaScriptAsync is answered from them, as
// Android's evaluateJavascript does (the result as JSON, "null" on an error); a URL source is recorded.
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Jint;
using Jint.Native;
using Jint.Native.Json;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(WebView), typeof(WebViewRenderer))]

namespace Xamarin.Forms.Platform.Android
{
	public class WebViewRenderer : ViewRenderer<WebView, global::Android.Views.View>, IWebViewDelegate
	{
		// The page's document, as far as a script without a screen uses it: elements by id that keep
		// what is written to them.
		const string DocumentScript = "var document = { elements: {}, getElementById: function (id) { " +
			"return this.elements[id] || (this.elements[id] = { id: id, innerHTML: '' }); } };";

		Engine mEngine;

		public WebViewRenderer(Context context) : base(context)
		{
		}

		// The address of the page shown: a URL source's URL, or an HTML source's base URL.
		public string Url { get; private set; }

		protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
		{
			base.OnElementChanged(e);

			if (e.OldElement != null)
			{
				((IWebViewController)e.OldElement).EvaluateJavaScriptRequested -= EvaluateJavaScript;
			}
			if (e.NewElement != null)
			{
				((IWebViewController)e.NewElement).EvaluateJavaScriptRequested += EvaluateJavaScript;
				e.NewElement.Source?.Load(this);
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);
			if (e.PropertyName == WebView.SourceProperty.PropertyName)
			{
				Element.Source?.Load(this);
			}
		}

		public void LoadHtml(string html, string baseUrl)
		{
			Url = baseUrl;
			mEngine = new Engine();
			mEngine.Execute(DocumentScript);
			foreach (Match lScript in Regex.Matches(html ?? "", @"<script(?![^>]*\ssrc=)[^>]*>(.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
			{
				try
				{
					mEngine.Execute(lScript.Groups[1].Value);
				}
				catch (Exception)
				{
				}
			}
			Navigated(baseUrl);
		}

		public void LoadUrl(string url)
		{
			Url = url;
			mEngine = null;
			Navigated(url);
		}

		void Navigated(string url)
		{
			((IWebViewController)Element).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, Element.Source, url, WebNavigationResult.Success));
		}

		Task<string> EvaluateJavaScript(string script)
		{
			string lResult = "null";
			try
			{
				if (mEngine != null)
				{
					JsValue lJson = new JsonSerializer(mEngine).Serialize(mEngine.Evaluate(script));
					if (lJson.IsString())
					{
						lResult = lJson.AsString();
					}
				}
			}
			catch (Exception)
			{
			}
			return Task.FromResult(lResult);
		}
	}
}
