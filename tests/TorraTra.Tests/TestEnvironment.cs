using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using EntitiesService;
using Timer = System.Windows.Forms.Timer;

namespace TorraTra.Tests
{
	/// <summary>
	/// The client's folders under a temporary application-data folder, and the entities service
	/// stand-in on a free loopback port, which TorraTra.ini's _baseURIOverride points at.
	/// </summary>
	internal static class TestEnvironment
	{
		public static readonly string ConfigHome = Path.Combine(Path.GetTempPath(), "torratra-tests-" + Guid.NewGuid().ToString("N"));
		public static readonly string OptionsFile = Path.Combine(ConfigHome, "OCLC", "Connex", "TorraTra.ini");
		public static readonly string ProfilesFolder = Path.Combine(ConfigHome, "VELTARIX", "Connex", "Profiles");
		public static readonly string ServiceURI = "http://127.0.0.1:" + FreePort() + "/entities/";

		static TestEnvironment()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
			Directory.CreateDirectory(Path.GetDirectoryName(OptionsFile));
			EntitiesServer.Start(ServiceURI);
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>A TorraTra.ini holding only the service address.</summary>
		public static void ResetSettings(string serviceURI = null)
		{
			File.WriteAllLines(OptionsFile, new[] { "[Options]", "_baseURIOverride=" + (serviceURI ?? ServiceURI) });
		}

		/// <summary>The client's profile files; a null defaultProfile leaves Profile.xml out.</summary>
		public static void WriteProfile(string defaultProfile, string profileName, string logonItems, string language = "English")
		{
			if (Directory.Exists(ProfilesFolder))
			{
				Directory.Delete(ProfilesFolder, true);
			}
			Directory.CreateDirectory(Path.Combine(ProfilesFolder, profileName));
			if (defaultProfile != null)
			{
				File.WriteAllText(Path.Combine(ProfilesFolder, "Profile.xml"), "<settings><section name=\"ProfileSettings\"><item key=\"ProfileXMLDefaultKey\" value=\"" + defaultProfile + "\" /></section></settings>");
			}
			File.WriteAllText(Path.Combine(ProfilesFolder, profileName, "UserLogonInfo.xml"), "<settings>\n" + logonItems + "</settings>\n");
			File.WriteAllText(Path.Combine(ProfilesFolder, profileName, "Options.xml"), "<settings>\n<item key=\"InterfaceLanguage\" value=\"" + language + "\" />\n</settings>\n");
		}

		public const string LogonItems = "<item key=\"SessionID\" value=\"session-1\" />\n<item key=\"InstCode\" value=\"EXMPL\" />\n<item key=\"InstNum\" value=\"12345\" />\n";
	}

	/// <summary>
	/// Drives modal windows the way a user would: a WinForms Timer starts the script inside the
	/// modal loop, so the script runs on the UI thread while the dialog is shown.
	/// </summary>
	internal static class Ui
	{
		public static TResult Drive<TResult>(Func<TResult> show, Func<Task> script)
		{
			ExceptionDispatchInfo failure = null;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += async (sender, e) =>
			{
				timer.Stop();
				try
				{
					await script();
				}
				catch (Exception exception)
				{
					failure = ExceptionDispatchInfo.Capture(exception);
					foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
					{
						form.Close();
					}
				}
			};
			timer.Start();
			TResult result = show();
			timer.Dispose();
			failure?.Throw();
			return result;
		}

		public static async Task Until(Func<bool> condition, string what)
		{
			for (int wait = 0; wait < 200 && !condition(); wait++)
			{
				await Task.Delay(50);
			}
			if (!condition())
			{
				throw new TimeoutException("waited for " + what);
			}
		}

		public static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		public static async Task<SearchInsertWorldCatEntityDlg> Dialog()
		{
			await Until(() => Application.OpenForms.OfType<SearchInsertWorldCatEntityDlg>().Any(), "the dialog");
			return Application.OpenForms.OfType<SearchInsertWorldCatEntityDlg>().Single();
		}

		public static async Task Results(Form dialog, string text)
		{
			Label label = Find<Label>(dialog, "SearchResultLabel");
			await Until(() => label.Text == text, "'" + text + "', not '" + label.Text + "'");
		}

		/// <summary>Closes the message box that is shown and returns its text.</summary>
		public static async Task<string> CloseMessageBox()
		{
			Func<Form> box = () => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
			await Until(() => box() != null, "a message box");
			Form shown = box();
			string text = (string)shown.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shown);
			shown.Close();
			return text;
		}

		/// <summary>Raises the control's own key or cell event, as a key press or click does.</summary>
		public static void Raise(Control control, string onEvent, EventArgs e)
		{
			control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}
	}
}
