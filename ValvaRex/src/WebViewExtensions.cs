/*
 * Loads a string into a WebView as UTF-8 HTML. A string with no simple HTML tag is shown as bold
 * 20px text, and a null string clears the view.
 */
using Android.Webkit;

using System;
using System.Text.RegularExpressions;

namespace ValvaRex
{
    public static class WebViewExtensions
	{
		public static void SetText(this WebView _webView, string text)
		{
            string mimeType = "text/html";
            string encoding = "utf-8";

            if (text == null)
            {
                // A null string loads an empty page, which clears anything shown before.
                _webView.LoadDataWithBaseURL(null, "", mimeType, encoding, null);
                return;
            }

            // The text counts as plain only if no position starts a bare tag such as <b> or </b>.
            // For example, "Hello" matches and "<b>Hi</b>" does not.
            var r = new System.Text.RegularExpressions.Regex("^((?!\\<(|\\/)[a-z][a-z0-9]*>).)*$");
            // Newlines are removed first, because "." does not match "\n" and multi-line text
            // would otherwise never count as plain.
            var isPlainText = r.Match(text.Replace("\n", "")).Success;

            string txt = text;
            if (isPlainText)
                txt = string.Format("<span style=\"font-size:20px;\"><strong>{0}</strong></span>", text);

            _webView.LoadDataWithBaseURL(null, txt, mimeType, encoding, null);            
        }
    }
}
