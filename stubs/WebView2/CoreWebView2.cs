// Stand-in for the WebView2 browser control (NuGet Microsoft.Web.WebView2), which cannot run on these machines:
// it needs the Windows WebView2 runtime. No script runs and no page loads; a test raises the page's own actions.
using System;
using System.Threading.Tasks;
namespace Microsoft.Web.WebView2.Core {
   public class CoreWebView2Environment {
      public string UserDataFolder { get; }
      public string AdditionalBrowserArguments { get; }
      internal CoreWebView2Environment(string browserExecutableFolder, string userDataFolder, CoreWebView2EnvironmentOptions options) {
         UserDataFolder = userDataFolder; AdditionalBrowserArguments = options?.AdditionalBrowserArguments; }
      /// <summary>
      /// This stub never checks for a runtime and ignores browserExecutableFolder, whereas WebView2
      /// uses that folder to find the runtime and fails when none is found.
      /// </summary>
      public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null) =>
         Task.FromResult(new CoreWebView2Environment(browserExecutableFolder, userDataFolder, options));
   }
   public class CoreWebView2EnvironmentOptions {
      public string AdditionalBrowserArguments { get; set; }
      public CoreWebView2EnvironmentOptions(string additionalBrowserArguments = null) { AdditionalBrowserArguments = additionalBrowserArguments; }
   }
   public class CoreWebView2Settings {
      public bool AreDevToolsEnabled { get; set; } = true;
      public bool AreDefaultContextMenusEnabled { get; set; } = true;
   }
   public class CoreWebView2NavigationStartingEventArgs : EventArgs {
      public string Uri { get; internal set; }
      public bool IsUserInitiated { get; internal set; }
      public bool Cancel { get; set; }
   }
   public class CoreWebView2NewWindowRequestedEventArgs : EventArgs {
      public string Uri { get; internal set; }
      public bool Handled { get; set; }
   }
   public class CoreWebView2 {
      readonly Action changed;
      internal CoreWebView2(CoreWebView2Environment environment, Action changed) { Environment = environment; this.changed = changed; }
      public CoreWebView2Environment Environment { get; }
      public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
      public string Source { get; private set; } = "about:blank";
      public bool ContainsFullScreenElement { get; private set; }
      public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
      public event EventHandler<CoreWebView2NewWindowRequestedEventArgs> NewWindowRequested;
      public event EventHandler<object> ContainsFullScreenElementChanged;
      public void Navigate(string uri) => Go(uri, false);
      // Answers as a page without window.maisonShell would.
      public Task<string> ExecuteScriptAsync(string javaScript) => Task.FromResult("false");
      // The page's own actions, raised by a test.
      public void RaiseUserNavigation(string uri) => Go(uri, true);
      public CoreWebView2NewWindowRequestedEventArgs RaiseNewWindowRequested(string uri) {
         var e = new CoreWebView2NewWindowRequestedEventArgs { Uri = uri };
         NewWindowRequested?.Invoke(this, e); return e; }
      public void SetFullScreen(bool full) { ContainsFullScreenElement = full; ContainsFullScreenElementChanged?.Invoke(this, null); }
      void Go(string uri, bool user) {
         var e = new CoreWebView2NavigationStartingEventArgs { Uri = uri, IsUserInitiated = user };
         NavigationStarting?.Invoke(this, e);
         if (!e.Cancel) { Source = uri; changed(); } }
   }
}
