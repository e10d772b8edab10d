using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
class Maison : Form {
   WebView2 web = new WebView2();
   string address = "https://maison.example", settings, debugPort = "", testFolder = "";
   Panel bar = new Panel();
   [STAThread] static void Main(string[] args) {
      Application.EnableVisualStyles(); Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new Maison(args)); }
   Maison(string[] args) {
      Text = "Maison"; Width = 1440; Height = 950; MinimumSize = new System.Drawing.Size(760, 540); BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
      settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MaisonDesktop");
      Directory.CreateDirectory(settings);
      var f = Path.Combine(settings, "server.txt");
      if (File.Exists(f)) address = File.ReadAllText(f).Trim();
      foreach (var a in args) {
         // Command-line values override the saved file but are not written back.
         if (a.StartsWith("--server=")) address = a.Substring(9);
         if (a.StartsWith("--debug-port=")) debugPort = a.Substring(13);
         if (a.StartsWith("--test-folder=")) testFolder = a.Substring(14); }
      bar.Height = 34; bar.Dock = DockStyle.Top; bar.BackColor = System.Drawing.Color.FromArgb(30, 30, 30);
      var account = new Button { Text = "Compte Maison", AutoSize = true, FlatStyle = FlatStyle.Flat, ForeColor = System.Drawing.Color.Gainsboro, Location = new System.Drawing.Point(8, 2) };
      account.Click += async delegate {
         // ExecuteScriptAsync returns JSON, so the page must yield the literal true. Before the
         // engine exists, or without window.maisonShell, the account page is loaded and saved
         // instead.
         bool shown = web.CoreWebView2 != null && await web.CoreWebView2.ExecuteScriptAsync("window.maisonShell ? (window.maisonShell.showAccount(), true) : false") == "true";
         if (!shown) LoadServer("https://maison.example", true); };
      bar.Controls.Add(account);
      var direct = new Button { Text = "Connexion directe…", AutoSize = true, FlatStyle = FlatStyle.Flat, ForeColor = System.Drawing.Color.Gray, Location = new System.Drawing.Point(150, 2) };
      direct.Click += delegate { ChooseServer(); };
      bar.Controls.Add(direct);
      web.Dock = DockStyle.Fill; Controls.Add(web); Controls.Add(bar); Shown += async delegate {
         // An empty debug port passes no extra browser arguments.
         try { var env = await CoreWebView2Environment.CreateAsync(null, string.IsNullOrEmpty(testFolder) ? Path.Combine(settings, "WebView2") : testFolder, new CoreWebView2EnvironmentOptions(string.IsNullOrEmpty(debugPort) ? "" : "--remote-debugging-port=" + debugPort));
            await web.EnsureCoreWebView2Async(env); web.CoreWebView2.Settings.AreDevToolsEnabled = !string.IsNullOrEmpty(debugPort); web.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            web.CoreWebView2.NavigationStarting += (s, e) => {
               // Only navigations whose origin (scheme, host and port) differs from the current
               // address are examined; same-origin pages load unchanged. A target that fails to
               // parse as an absolute URI also passes through.
               if (Uri.TryCreate(e.Uri, UriKind.Absolute, out Uri n) && Uri.TryCreate(address, UriKind.Absolute, out Uri a) && n.GetLeftPart(UriPartial.Authority) != a.GetLeftPart(UriPartial.Authority)) {
                  // While still on the default HTTPS host, an HTTPS navigation carrying a
                  // "#maison-ticket=" fragment and no user info moves the remembered address to
                  // that origin without saving it. Any other cross-origin navigation is cancelled,
                  // and only user-initiated http or https targets go to the default browser.
                  if (a.Scheme=="https"&&a.Host=="maison.example"&&n.Fragment.StartsWith("#maison-ticket=")&&n.Scheme=="https"&&string.IsNullOrEmpty(n.UserInfo)) address=n.GetLeftPart(UriPartial.Authority);
                  else { e.Cancel = true; if (e.IsUserInitiated && (n.Scheme == "https" || n.Scheme == "http")) Process.Start(n.AbsoluteUri); }
               } };
            web.CoreWebView2.NewWindowRequested += (s, e) => { e.Handled = true; if (Uri.TryCreate(e.Uri, UriKind.Absolute, out Uri n) && (n.Scheme == "http" || n.Scheme == "https")) Process.Start(n.AbsoluteUri); };
            // Leaving full screen always restores Normal, even if the window was maximized before.
            web.CoreWebView2.ContainsFullScreenElementChanged += (s, e) => { bool full = web.CoreWebView2.ContainsFullScreenElement; bar.Visible = !full; FormBorderStyle = full ? FormBorderStyle.None : FormBorderStyle.Sizable; WindowState = full ? FormWindowState.Maximized : FormWindowState.Normal; };
            LoadServer(address, false); } catch (Exception ex) { MessageBox.Show("Impossible de lancer le moteur WebView2 : "+ex.Message, "Maison"); } };
   }
   void LoadServer(string value, bool save) {
      // Rejects relative text, schemes other than http and https, and addresses with user info,
      // keeping the current address.
      if (!Uri.TryCreate(value.Trim(), UriKind.Absolute, out Uri u) || (u.Scheme != "http" && u.Scheme != "https") || !string.IsNullOrEmpty(u.UserInfo)) {
         MessageBox.Show("Indiquez http://IP-DU-PC:3210 ou une adresse HTTPS."); return; }
      address = u.GetLeftPart(UriPartial.Authority);
      if (save) File.WriteAllText(Path.Combine(settings, "server.txt"), address);
      // Before the engine starts this only updates the address; the Shown handler later loads it.
      web.CoreWebView2?.Navigate(address + "/?client=desktop"); }
   void ChooseServer() {
      using (var dialog = new Form { Text = "Connexion à Maison", Width = 520, Height = 180, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false }) {
         var box = new TextBox { Text = address, Left = 20, Top = 25, Width = 460 };
         var ok = new Button { Text = "Connexion", Left = 355, Top = 75, Width = 125 };
         ok.Click += delegate { LoadServer(box.Text, true); dialog.Close(); };
         dialog.Controls.Add(box); dialog.Controls.Add(ok); dialog.AcceptButton = ok;
         dialog.ShowDialog(this); } }
}
