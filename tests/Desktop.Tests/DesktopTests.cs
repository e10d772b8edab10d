// One test per job of the desktop program (desktop/Maison.cs) on the WebView2 stand-in, settings in a temporary folder.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using NUnit.Framework;
[TestFixture]
public class DesktopTests {
   string data, saved; Form form;
   [SetUp] public void SetUp() {
      data = Path.Combine(Path.GetTempPath(), "maison-desktop-" + Guid.NewGuid().ToString("N"));
      Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
      saved = Path.Combine(data, "MaisonDesktop", "server.txt"); }
   [TearDown] public void TearDown() { form?.Close(); form?.Dispose(); form = null; Directory.Delete(data, true); }

   Form Start(params string[] args) {
      form?.Close();
      var type = typeof(WebView2).Assembly.GetType("Maison");
      form = (Form)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { args }, null);
      form.Show(); Pump(); return form; }
   static void Pump() { for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(5); } }
   CoreWebView2 Core => form.Controls.OfType<WebView2>().Single().CoreWebView2;
   Panel Bar => form.Controls.OfType<Panel>().Single();
   void Click(string text) { Bar.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick(); Pump(); }
   // Acts on the first open form that matches, from a timer, since dialogs block until closed.
   static System.Windows.Forms.Timer WhenOpen(Func<Form, bool> match, Action<Form> act) {
      var timer = new System.Windows.Forms.Timer { Interval = 50 };
      timer.Tick += delegate { var f = Application.OpenForms.Cast<Form>().FirstOrDefault(match); if (f != null) { timer.Dispose(); act(f); } };
      timer.Start(); return timer; }
   static string MessageText(Form f) => f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) as string;
   string Connect(string text) {
      string message = null;
      var dialog = WhenOpen(f => f.Text == "Connexion à Maison", f => { f.Controls.OfType<TextBox>().Single().Text = text; f.Controls.OfType<Button>().Single().PerformClick(); });
      var box = WhenOpen(f => MessageText(f) != null, f => { message = MessageText(f); f.Close(); });
      Click("Connexion directe…");
      dialog.Dispose(); box.Dispose(); return message; }

   [Test] public void StartsAtSavedAddressElseDefault() {
      Start();
      Assert.That(Core.Source, Is.EqualTo("https://maison.example/?client=desktop"));
      Assert.That(Bar.Visible && Bar.Controls.Count == 2);
      Assert.That(Core.Environment.UserDataFolder, Is.EqualTo(Path.Combine(data, "MaisonDesktop", "WebView2")));
      Assert.That(Core.Environment.AdditionalBrowserArguments, Is.Empty);
      Assert.That(!Core.Settings.AreDevToolsEnabled && !Core.Settings.AreDefaultContextMenusEnabled);
      File.WriteAllText(saved, "http://192.168.1.20:3210\n");
      Start();
      Assert.That(Core.Source, Is.EqualTo("http://192.168.1.20:3210/?client=desktop")); }

   [Test] public void CommandLineOverridesForThisRunOnly() {
      Directory.CreateDirectory(Path.GetDirectoryName(saved)); File.WriteAllText(saved, "http://192.168.1.20:3210");
      var folder = Path.Combine(data, "test-folder");
      Start("--server=http://10.0.0.5:3210", "--debug-port=9222", "--test-folder=" + folder);
      Assert.That(Core.Source, Is.EqualTo("http://10.0.0.5:3210/?client=desktop"));
      Assert.That(Core.Environment.UserDataFolder, Is.EqualTo(folder));
      Assert.That(Core.Environment.AdditionalBrowserArguments, Is.EqualTo("--remote-debugging-port=9222"));
      Assert.That(Core.Settings.AreDevToolsEnabled);
      Assert.That(File.ReadAllText(saved), Is.EqualTo("http://192.168.1.20:3210")); }

   [Test] public void DirectConnectionCutsSavesAndLoads() {
      Start();
      Assert.That(Connect("  https://maison.lan:8443/some/path?x=1 "), Is.Null);
      Assert.That(File.ReadAllText(saved), Is.EqualTo("https://maison.lan:8443"));
      Assert.That(Core.Source, Is.EqualTo("https://maison.lan:8443/?client=desktop")); }

   [TestCase("maison.lan")] [TestCase("ftp://files.example")] [TestCase("http://me:secret@maison.lan:3210")]
   public void DirectConnectionRefusesBadAddress(string text) {
      Start();
      Assert.That(Connect(text), Does.StartWith("Indiquez"));
      Assert.That(File.Exists(saved), Is.False);
      Assert.That(Core.Source, Is.EqualTo("https://maison.example/?client=desktop")); }

   [Test] public void AccountLoadsAndSavesDefaultWhenPageDoesNotAnswer() {
      Start("--server=http://10.0.0.5:3210");
      Click("Compte Maison");
      Assert.That(Core.Source, Is.EqualTo("https://maison.example/?client=desktop"));
      Assert.That(File.ReadAllText(saved), Is.EqualTo("https://maison.example")); }

   [Test] public void NavigationGuard() {
      Start();
      Core.Navigate("https://maison.example/jeu");
      Assert.That(Core.Source, Is.EqualTo("https://maison.example/jeu"));
      Core.Navigate("https://other.example/");
      Assert.That(Core.Source, Is.EqualTo("https://maison.example/jeu"));
      // Handed to the default browser: Process.Start(url) throws under Debian's mono, out of the handler.
      Assert.Throws<Win32Exception>(() => Core.RaiseUserNavigation("https://other.example/page"));
      Assert.That(Core.Source, Is.EqualTo("https://maison.example/jeu"));
      Core.RaiseUserNavigation("file:///etc/passwd");
      Core.Navigate("http://maison.lan:3210/#maison-ticket=a");
      Core.Navigate("https://me@maison.lan:8443/#maison-ticket=a");
      Assert.That(Core.Source, Is.EqualTo("https://maison.example/jeu"));
      Core.Navigate("https://maison.lan:8443/#maison-ticket=a");
      Core.Navigate("https://maison.lan:8443/jeu");
      Assert.That(Core.Source, Is.EqualTo("https://maison.lan:8443/jeu"));
      Core.Navigate("https://maison.example/");
      Assert.That(Core.Source, Is.EqualTo("https://maison.lan:8443/jeu"));
      Assert.That(File.Exists(saved), Is.False); }

   [Test] public void NewWindowsAreHandledAndWebOnesGoToTheBrowser() {
      Start();
      Assert.That(Core.RaiseNewWindowRequested("mailto:jeu@maison.example").Handled);
      Assert.Throws<Win32Exception>(() => Core.RaiseNewWindowRequested("https://other.example/"));
      Assert.That(Core.Source, Is.EqualTo("https://maison.example/?client=desktop")); }

   // Mono's WindowState reads the state back from X, where no window manager maximizes anything:
   // its field keeps what the program asked for until the next read.
   object Requested => typeof(Form).GetField("window_state", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
   [Test] public void FullScreenHidesBarAndBorder() {
      Start();
      Core.SetFullScreen(true);
      Assert.That((Bar.Visible, form.FormBorderStyle, Requested), Is.EqualTo((false, FormBorderStyle.None, FormWindowState.Maximized)));
      Core.SetFullScreen(false);
      Assert.That((Bar.Visible, form.FormBorderStyle, Requested), Is.EqualTo((true, FormBorderStyle.Sizable, FormWindowState.Normal))); }
}
