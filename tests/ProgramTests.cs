using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.ReportSource;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's forms as a user would. Needs the display, and the SQL Server stand-in on
/// MariaDB with the password of the README (the README's test command starts both).
/// </summary>
public class ProgramTests : IDisposable
{
	/// <summary>
	/// Must match the password the database accepts. Tests that query the database save it first
	/// through LoginForm.
	/// </summary>
	const string Password = "Yonetici1";
	static readonly string PasswordFile = Environment.SystemDirectory + @"\Settings_GARNEMEX.ini";
	static readonly string SettingsFile = Path.Combine(Application.StartupPath, "Settings_GARNEMEX.ini");
	static readonly string LogFile = Path.Combine(Application.StartupPath, "Hata.log");
	readonly string savedPasswordFile, savedSettings;
	readonly long logStart;

	[DllImport("kernel32")]
	static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

	public ProgramTests()
	{
		// The password file may not exist yet; null means Dispose deletes it again.
		savedPasswordFile = File.Exists(PasswordFile) ? File.ReadAllText(PasswordFile) : null;
		savedSettings = File.ReadAllText(SettingsFile);
		// Each test reads only the log bytes written after this offset.
		logStart = File.Exists(LogFile) ? new FileInfo(LogFile).Length : 0;
	}

	public void Dispose()
	{
		// Closes every form a test left open, so Open<T> in the next test finds exactly one.
		foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
		{
			form.Dispose();
		}
		if (savedPasswordFile == null) File.Delete(PasswordFile);
		else File.WriteAllText(PasswordFile, savedPasswordFile);
		File.WriteAllText(SettingsFile, savedSettings);
	}

	/// <summary>
	/// Runs the message loop by hand, because the tests never call Application.Run; Load, timers
	/// and handlers only fire here.
	/// </summary>
	static void Pump(int milliseconds)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (watch.ElapsedMilliseconds < milliseconds)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
		}
	}

	static T Find<T>(Control form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true).Single();
	}

	static void Click(Control form, string name)
	{
		// Control.OnClick is protected and only buttons have PerformClick, so reflection raises
		// Click on picture boxes as well.
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>(form, name), new object[] { EventArgs.Empty });
		Pump(100);
	}

	static T Open<T>() where T : Form
	{
		// Fails unless exactly one undisposed form of the type is open.
		return Application.OpenForms.OfType<T>().Single(form => !form.IsDisposed);
	}

	/// <summary>Answers the message box that the action shows, and returns its caption and text.</summary>
	static string AnswerMessageBox(Action action)
	{
		string shown = null;
		// The box is modal, so action blocks until it closes; this WinForms timer still ticks
		// inside the modal loop and closes the box.
		using (Timer timer = new Timer { Interval = 100 })
		{
			timer.Tick += (sender, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
				if (box == null) return;
				timer.Stop();
				shown = box.Text + ": " + string.Join(" ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(field => field.FieldType == typeof(string)).Select(field => field.GetValue(box)));
				box.Close();
			};
			timer.Start();
			action();
		}
		// Null when no box appeared.
		return shown;
	}

	string NewLog()
	{
		byte[] log = File.Exists(LogFile) ? File.ReadAllBytes(LogFile) : new byte[0];
		return Encoding.UTF8.GetString(log, (int)logStart, log.Length - (int)logStart);
	}

	static void SavePassword(string password)
	{
		// Clicking loginButton writes the encoded password to the system-folder file, or shows
		// "Şifre Boş Olamaz" when the password is empty.
		using (LoginForm login = new LoginForm())
		{
			login.Show();
			Find<TextBox>(login, "passwordTextBox").Text = password;
			Click(login, "loginButton");
		}
	}

	static void Setting(string key, string value)
	{
		// Only settings read at the time of use react to this. PermissionFlags fields were read
		// once, so tests assign those fields directly.
		WritePrivateProfileString("Settings_GARNEMEX", key, value, SettingsFile);
	}

	static void Sql(string text, params string[] values)
	{
		// Uses the program's own connection string, so the right password must be saved first. The
		// values bind to @p0, @p1 and so on, in order.
		using (SqlConnection connection = new SqlConnection(ConnectionStringProvider.GetConnectionString()))
		{
			connection.Open();
			SqlCommand command = new SqlCommand(text, connection);
			for (int i = 0; i < values.Length; i++)
			{
				command.Parameters.AddWithValue("@p" + i, values[i]);
			}
			command.ExecuteNonQuery();
		}
	}

	static MainForm ShowMainForm()
	{
		MainForm main = new MainForm();
		main.Show();
		// Lets Load and the first screen finish before the test asserts.
		Pump(300);
		return main;
	}

	[Fact]
	public void LoginSavesTheEncodedPasswordOrAsksForOne()
	{
		File.Delete(PasswordFile);
		SavePassword(string.Empty);
		Assert.Equal("Şifre Boş Olamaz", Find<Label>(Open<SelectionForm>(), "messageLabel").Text);
		Assert.Equal(string.Empty, ConnectionStringProvider.ReadSavedPassword());
		Open<SelectionForm>().Dispose();

		SavePassword(Password);
		Assert.Equal("Program Kapandı", Find<Label>(Open<SelectionForm>(), "messageLabel").Text);
		Assert.Equal("Information", Open<SelectionForm>().Text);
		// The file stores Base64 of the UTF-8 bytes: "Yonetici1" gives "WW9uZXRpY2kx".
		Assert.Contains("DBCYSERVER=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Password)), File.ReadAllText(PasswordFile));
	}

	[Fact]
	public void YedekAlOpensTheVehicleReportScreenAndClosesTheLogin()
	{
		LoginForm login = new LoginForm();
		login.Show();
		Click(login, "backupButton");
		// The backup button closes and disposes the login form.
		Assert.True(login.IsDisposed);
		Assert.True(Open<ChildFormFour>().Visible);
	}

	[Fact]
	public void MainFormShowsBranchMachineUserScreenAndFont()
	{
		SavePassword(Password);
		Sql("DELETE FROM Sube");
		Sql("INSERT INTO Sube (SubeId, SubeAd) VALUES (1, @p0)", "Kadıköy");
		// These statics are shared by every test, so the font flag is turned off again right after
		// the form is built, before any assert can fail.
		PermissionFlags.YaziTipi = "DejaVu Serif";
		PermissionFlags.YaziTipiAktif = "true";
		MainForm main = ShowMainForm();
		PermissionFlags.YaziTipiAktif = "false";
		// The title is "Merkez / " followed by the branch name read from Sube.
		Assert.Equal("Merkez / Kadıköy", main.Text);
		Assert.Equal(Environment.MachineName + " tarafından açılmıştır", main.Controls.OfType<StatusStrip>().Single().Items[0].Text);
		// ChildFormNine is the screen the main form shows first.
		Assert.IsType<ChildFormNine>(main.ContentPanel.Controls[0]);
		Assert.Equal("DejaVu Serif", main.Font.Name);
		Assert.True(main.Font.Bold);
	}

	[Fact]
	public void WrongPasswordIsLoggedAndTheTitleKeepsTheBranch()
	{
		SavePassword("yanlis");
		MainForm main = ShowMainForm();
		// When the login fails, the branch part of the title is left out and the error goes to the
		// log.
		Assert.Equal("Merkez", main.Text);
		Assert.Contains("Login failed for user 'sa'", NewLog());
	}

	[Fact]
	public void EachIconOpensItsScreen()
	{
		MainForm main = ShowMainForm();
		foreach (var icon in new[] { Tuple.Create("pctBoxMusteriler", typeof(ChildFormEight)), Tuple.Create("pctBoxKursMust", typeof(ChildFormTwo)), Tuple.Create("pctBoxKargSirket", typeof(SecondScreenForm)), Tuple.Create("pictureBox2", typeof(ChildFormFive)), Tuple.Create("pictureBox1", typeof(ChildFormOne)) })
		{
			Click(main, icon.Item1);
			// Single means the previous screen must be gone from the panel.
			Assert.IsType(icon.Item2, main.ContentPanel.Controls.Cast<Control>().Single());
		}
		Click(main, "pictureBox5");
		Assert.True(Open<ChildFormSeven>().Visible);
		Click(main, "pictureBox4");
		Assert.True(Open<ChildFormSix>().Visible);
	}

	[Fact]
	public void IconWithoutPermissionSaysSo()
	{
		MainForm main = ShowMainForm();
		// The static is shared, so it is restored in finally; later tests then see the screen
		// granted.
		PermissionFlags.KaraListe = false;
		try
		{
			Assert.Contains("Yetkiniz Yok !", AnswerMessageBox(() => Click(main, "pictureBox1")));
			Assert.IsType<ChildFormNine>(main.ContentPanel.Controls[0]);
		}
		finally
		{
			PermissionFlags.KaraListe = true;
		}
	}

	[Fact]
	public void RaporlarOpensTheDailyScreenOnlyWhenGunlukRaporIsSet()
	{
		MainForm main = ShowMainForm();
		Click(main, "pctRaporlar");
		Assert.True(Open<ChildFormFour>().Visible);
		// Reset straight after the click, so a failing assert cannot leak the flag into other
		// tests.
		ConnectionInfo.UseDailyReport = true;
		Click(main, "pctRaporlar");
		ConnectionInfo.UseDailyReport = false;
		Assert.True(Open<ChildFormThree>().Visible);
	}

	[Fact]
	public void DestekShowsItsNoticeThenLogsTheMissingUpdater()
	{
		MainForm main = ShowMainForm();
		Assert.Contains("Güncelleme", AnswerMessageBox(() => Click(main, "pictureBox3")));
		Assert.Contains("YazılımDestek", NewLog());
	}

	[Fact]
	public void ResizingRebuildsTheScreenAtTheNewPanelSize()
	{
		MainForm main = ShowMainForm();
		Click(main, "pictureBox1");
		Control before = main.ContentPanel.Controls[0];
		// Size is applied to the visible window only in Normal state.
		main.WindowState = FormWindowState.Normal;
		main.Size = new System.Drawing.Size(800, 600);
		Pump(500);
		// With the form at 800x600, the panel is expected at 780x450: 20 narrower and 150 shorter.
		Assert.Equal(new System.Drawing.Size(780, 450), main.ContentPanel.Size);
		Control after = main.ContentPanel.Controls.Cast<Control>().Single();
		Assert.NotSame(before, after);
		Assert.True(before.IsDisposed);
		Assert.IsType<ChildFormOne>(after);
		Assert.Equal(main.ContentPanel.Size, after.Size);
	}

	[Fact]
	public void ConnectionSettingPrefersTheBinFileAndFallsBackToTheDefault()
	{
		string encodedDefault = TextUtility.EncodeSetting(Environment.MachineName + @"\CYTL", string.Empty);
		string bin = Path.Combine(Application.StartupPath, "Settings_GARNEMEX.bin");
		try
		{
			// A .bin file beside the exe wins over the ini value.
			File.WriteAllText(bin, "[Settings_GARNEMEX]\nDSServer=Ymlu\n");
			Assert.Equal("Ymlu", ConfigReader.ReadConnectionSetting());
			File.Delete(bin);
			// Neither this value nor an empty one is accepted; both give the encoded machine-name
			// default.
			Setting("DSServer", "SW5pdGlhbCBDYXRhbG9n Initial");
			Assert.Equal(encodedDefault, ConfigReader.ReadConnectionSetting());
			Setting("DSServer", string.Empty);
			Assert.Equal(encodedDefault, ConfigReader.ReadConnectionSetting());
		}
		finally
		{
			File.Delete(bin);
		}
	}

	[Fact]
	public void CachedReportSourcesCreateANewSitedReportEachCall()
	{
		foreach (var source in new[] { Tuple.Create<ICachedReport, Type>(new CachedReportSource(), typeof(CachedReportDocument)), Tuple.Create<ICachedReport, Type>(new CachedReportSource4(), typeof(CachedReportDocument2)), Tuple.Create<ICachedReport, Type>(new CachedReportComponent(), typeof(CachedReportDocument4)), Tuple.Create<ICachedReport, Type>(new CachedReportSource5(), typeof(CachedReportDocument5)) })
		{
			// The container gives the source a non-null Site, so the test can check that the
			// report shares it.
			Container container = new Container();
			container.Add((Component)source.Item1);
			var first = source.Item1.CreateReport();
			Assert.IsType(source.Item2, first);
			Assert.NotSame(first, source.Item1.CreateReport());
			Assert.Same(((Component)source.Item1).Site, first.Site);
		}
	}

	[Fact]
	public void DailyReportShowsTheCallsOfThePickedDayOnly()
	{
		SavePassword(Password);
		Sql("DELETE FROM Cagri");
		Sql("INSERT INTO Cagri (Plaka, Tarih, Aciklama) VALUES (@p0, @p1, @p2)", "34 GUN 5", "2026-12-05", "Beşinci gün");
		Sql("INSERT INTO Cagri (Plaka, Tarih, Aciklama) VALUES (@p0, @p1, @p2)", "34 GUN 6", "2026-12-06", "Altıncı gün");
		ChildFormThree screen = new ChildFormThree();
		screen.Show();
		// Midnight of the picked day; the row dated the day after must not appear.
		Find<DateTimePicker>(screen, "reportDatePicker").Value = new DateTime(2026, 12, 5);
		Click(screen, "showReportButton");
		string report = Find<TextBox>(Open<DailyReportForm>(), "raporGorunumu").Text;
		Assert.StartsWith("Günlük Çağrı Raporu", report);
		Assert.Contains("Beşinci gün | 34 GUN 5", report);
		Assert.DoesNotContain("34 GUN 6", report);
	}

	static string PrintVehicleReport(string plate)
	{
		ChildFormFour screen = new ChildFormFour();
		screen.Show();
		Find<TextBox>(screen, "plateTextBox").Text = plate;
		Find<DateTimePicker>(screen, "reportDatePicker").Value = new DateTime(2026, 12, 5);
		// Printing writes a file named after the printer. It is deleted first so a stale one is
		// not read, and null means nothing was printed.
		string printer = Path.Combine(Application.StartupPath, "printers", "TestYazici");
		File.Delete(printer);
		Click(screen, "printButton");
		return File.Exists(printer) ? File.ReadAllText(printer) : null;
	}

	[Fact]
	public void VehicleReportPrintsThePlatesCallsOfTheDay()
	{
		SavePassword(Password);
		Setting("RaporlarYazici", "TestYazici");
		Sql("DELETE FROM Cagri");
		Sql("INSERT INTO Cagri (Plaka, Tarih, Musteri) VALUES (@p0, @p1, @p2)", "34 ARC 1", "2026-12-05", "Ayşe");
		Sql("INSERT INTO Cagri (Plaka, Tarih, Musteri) VALUES (@p0, @p1, @p2)", "34 ARC 1", "2026-12-06", "Ertesi");
		Sql("INSERT INTO Cagri (Plaka, Tarih, Musteri) VALUES (@p0, @p1, @p2)", "34 BAS 2", "2026-12-05", "Başkası");
		// The output ends with a newline, so four lines split into five parts, the last one empty.
		string[] lines = PrintVehicleReport("34 ARC 1").Split('\n');
		Assert.Equal("Araç Çağrı Raporu", lines[0]);
		Assert.Equal("Araç Çağrı Detayı", lines[2]);
		Assert.Contains("Ayşe", lines[1]);
		Assert.Contains("Ayşe", lines[3]);
		Assert.Equal(5, lines.Length);
		Open<PrintReportForm>().Dispose();

		Setting("RaporlarMusteri", "Close");
		// With RaporlarMusteri set to Close, a plate with no calls prints only the two headings
		// and leaves no report form open.
		Assert.Equal("Araç Çağrı Raporu\nAraç Çağrı Detayı\n", PrintVehicleReport("34 YOK 0"));
		Assert.All(Application.OpenForms.OfType<PrintReportForm>(), form => Assert.True(form.IsDisposed));
	}

	[Fact]
	public void PerCustomerPrintingLogsTheHiddenQueryAndPrintsNothing()
	{
		SavePassword(Password);
		Setting("RaporlarYazici", "TestYazici");
		// With RaporlarYazdir set to Money, nothing is printed and the log holds "Gizli metin".
		Setting("RaporlarYazdir", "Money");
		Assert.Null(PrintVehicleReport("34 ARC 1"));
		Assert.Contains("Gizli metin", NewLog());
	}
}
