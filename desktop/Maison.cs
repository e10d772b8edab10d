/*
 * Hosts a web app inside a WebView2 window that has a thin top bar of two buttons. The server
 * address starts as a built-in default. It is replaced by server.txt under local application data,
 * then by a --server argument. The engine is created only once the form is shown, and from then on
 * the shared address field decides which origin the page may stay on. LoadServer is the single
 * route for validating, normalizing, optionally saving and loading an address, used at startup, by
 * the account button and by the connection dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
class Maison : Form {
   WebView2 web = new WebView2();
   /// <summary>
   /// After LoadServer runs, address holds only scheme, host and port. An empty debugPort means no
   /// remote debugging, and an empty testFolder means the default user data folder.
   /// </summary>
   string address = "https://maison.example", settingsFolder, debugPort = "", testFolder = "";
   Panel bar = new Panel();
   [STAThread] static void Main(string[] args) {
      Application.EnableVisualStyles(); Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new Maison(args)); }
   Maison(string[] args) {
      Text = "Maison"; Width = 1440; Height = 950; MinimumSize = new System.Drawing.Size(760, 540); BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
      settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MaisonDesktop");
      Directory.CreateDirectory(settingsFolder);
      var serverFile = Path.Combine(settingsFolder, "server.txt");
      if (File.Exists(serverFile)) address = File.ReadAllText(serverFile).Trim();
      foreach (var arg in args) {
         // Each Substring length equals its prefix length, so "--server=" is 9 characters. The
         // value is not checked here; LoadServer rejects it later if it is malformed.
         if (arg.StartsWith("--server=")) address = arg.Substring(9);
         if (arg.StartsWith("--debug-port=")) debugPort = arg.Substring(13);
         if (arg.StartsWith("--test-folder=")) testFolder = arg.Substring(14); }
      bar.Height = 34; bar.Dock = DockStyle.Top; bar.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
      var account = new Button { Text = "Compte Maison", AutoSize = true, FlatStyle = FlatStyle.Flat, ForeColor = System.Drawing.Color.Gainsboro, Location = new System.Drawing.Point(8, 2) };
      account.Click += async delegate {
         // ExecuteScriptAsync returns the result as JSON text, so "true" appears only when the
         // page defines the hook. Without the engine or the hook, the default site is loaded and
         // saved.
         bool shown = web.CoreWebView2 != null && await web.CoreWebView2.ExecuteScriptAsync("window.maisonShell ? (window.maisonShell.showAccount(), true) : false") == "true";
         if (!shown) LoadServer("https://maison.example", true); };
      bar.Controls.Add(account);
      var direct = new Button { Text = "Connexion directe…", AutoSize = true, FlatStyle = FlatStyle.Flat, ForeColor = System.Drawing.Color.Gray, Location = new System.Drawing.Point(150, 2) };
      direct.Click += delegate { ChooseServer(); };
      bar.Controls.Add(direct);
      web.Dock = DockStyle.Fill; Controls.Add(web); Controls.Add(bar); Shown += async delegate {
         // An empty debug port passes empty extra browser arguments, and testFolder replaces the
         // per-user WebView2 data folder.
         try { var env = await CoreWebView2Environment.CreateAsync(null, string.IsNullOrEmpty(testFolder) ? Path.Combine(settingsFolder, "WebView2") : testFolder, new CoreWebView2EnvironmentOptions(string.IsNullOrEmpty(debugPort) ? "" : "--remote-debugging-port=" + debugPort));
            await web.EnsureCoreWebView2Async(env); web.CoreWebView2.Settings.AreDevToolsEnabled = !string.IsNullOrEmpty(debugPort); web.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            web.CoreWebView2.NavigationStarting += (s, e) => {
               // Only cross-origin navigations are examined. Same-origin ones, and any URI that
               // fails to parse, proceed untouched.
               if (Uri.TryCreate(e.Uri, UriKind.Absolute, out Uri target) && Uri.TryCreate(address, UriKind.Absolute, out Uri current) && target.GetLeftPart(UriPartial.Authority) != current.GetLeftPart(UriPartial.Authority)) {
                  // From the default HTTPS host, an HTTPS target with the ticket fragment and no
                  // user info moves address to the target's origin and is allowed. Later checks
                  // then use that origin, though nothing is written to server.txt.
                  if (current.Scheme=="https"&&current.Host=="maison.example"&&target.Fragment.StartsWith("#maison-ticket=")&&target.Scheme=="https"&&string.IsNullOrEmpty(target.UserInfo)) address=target.GetLeftPart(UriPartial.Authority);
                  else { e.Cancel = true; if (e.IsUserInitiated && (target.Scheme == "https" || target.Scheme == "http")) Process.Start(target.AbsoluteUri); }
               } };
            // Pop-ups never open inside the app. http and https targets go to the system browser,
            // and others are dropped.
            web.CoreWebView2.NewWindowRequested += (s, e) => { e.Handled = true; if (Uri.TryCreate(e.Uri, UriKind.Absolute, out Uri target) && (target.Scheme == "http" || target.Scheme == "https")) Process.Start(target.AbsoluteUri); };
            web.CoreWebView2.ContainsFullScreenElementChanged += (s, e) => { bool full = web.CoreWebView2.ContainsFullScreenElement; bar.Visible = !full; FormBorderStyle = full ? FormBorderStyle.None : FormBorderStyle.Sizable; WindowState = full ? FormWindowState.Maximized : FormWindowState.Normal; };
            LoadServer(address, false); } catch (Exception ex) { MessageBox.Show("Impossible de lancer le moteur WebView2 : "+ex.Message, "Maison"); } };
   }
   void LoadServer(string value, bool save) {
      if (!Uri.TryCreate(value.Trim(), UriKind.Absolute, out Uri uri) || (uri.Scheme != "http" && uri.Scheme != "https") || !string.IsNullOrEmpty(uri.UserInfo)) {
         MessageBox.Show("Indiquez http://IP-DU-PC:3210 ou une adresse HTTPS."); return; }
      address = uri.GetLeftPart(UriPartial.Authority);
      if (save) File.WriteAllText(Path.Combine(settingsFolder, "server.txt"), address);
      // Before the engine exists, only address changes, and the Shown handler loads it later.
      web.CoreWebView2?.Navigate(address + "/?client=desktop"); }
   void ChooseServer() {
      using (var dialog = new Form { Text = "Connexion à Maison", Width = 520, Height = 180, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false }) {
         var box = new TextBox { Text = address, Left = 20, Top = 25, Width = 460 };
         var ok = new Button { Text = "Connexion", Left = 355, Top = 75, Width = 125 };
         // The dialog closes even when validation fails, right after the error message.
         ok.Click += delegate { LoadServer(box.Text, true); dialog.Close(); };
         dialog.Controls.Add(box); dialog.Controls.Add(ok); dialog.AcceptButton = ok;
         dialog.ShowDialog(this); } }
}
