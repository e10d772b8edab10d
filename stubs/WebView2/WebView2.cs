// Stand-in for the WebView2 browser control (NuGet Microsoft.Web.WebView2), which cannot run on these machines:
// it needs the Windows WebView2 runtime. This control loads no page and fakes no server: it shows the address it is at.
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
namespace Microsoft.Web.WebView2.WinForms {
   public class WebView2 : Control {
      public CoreWebView2 CoreWebView2 { get; private set; }
      public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null) {
         if (CoreWebView2 == null) CoreWebView2 = new CoreWebView2(environment ?? new CoreWebView2Environment(null, null, null), Invalidate);
         return Task.FromResult(0); }
      protected override void OnPaint(PaintEventArgs e) {
         base.OnPaint(e);
         TextRenderer.DrawText(e.Graphics, "WebView2 (stand-in): " + (CoreWebView2 == null ? "no engine" : CoreWebView2.Source), Font, new Point(12, 12), Color.Gainsboro); }
   }
}
