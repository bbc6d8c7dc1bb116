/*
 * Runs the application's main window: a row of clickable icons along the top, a content panel
 * below them, and a status strip. Most icons check a flag in PermissionFlags, then either swap a
 * child form into ContentPanel and record its name in the static CurrentView, or open a separate
 * window; a denied flag shows a warning instead. Load sets the font, builds the title from cnf.ini
 * and the Sube table, opens the user screen and, with more than one monitor, a full-size window on
 * another screen. Resizing sets PendingOpenFlag, and reopenTimer polls it and rebuilds the
 * recorded screen at the new size. Each event handler wraps its work in a try block that logs
 * failures through ErrorLogger.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;


/// <summary>
/// Static fields here are shared by every MainForm instance, so CurrentView and PendingOpenFlag
/// keep their values after a form closes and carry into the next one.
/// </summary>
public sealed class MainForm : Form
{
    /// <summary>
    /// Container that owns reopenTimer, so disposing it in Dispose also disposes the timer and
    /// stops its ticks.
    /// </summary>
    private IContainer components;

    private PictureBox pctBoxMusteriler;

    private Label lblMusteriler;

    private Label lblKursMuste;

    private PictureBox pctBoxKursMust;

    private Label label1;

    private PictureBox pictureBox1;

    private Label lblRaporlar;

    private PictureBox pctRaporlar;

    private StatusStrip statusStrip1;

    private ToolStripSplitButton tssbtnKullanici;

    private Label lblKargoSirketleri;

    private PictureBox pctBoxKargSirket;

    private Label label5;

    private PictureBox pictureBox2;

    private Label label4;

    private PictureBox pictureBox3;

    private Label label2;

    private PictureBox pictureBox4;

    /// <summary>
    /// Enabled in InitializeComponent with no Interval set, so it ticks at the Windows Forms
    /// default of 100 ms for the life of the form and polls PendingOpenFlag each time.
    /// </summary>
    private Timer reopenTimer;

    /// <summary>
    /// Hosting area for the embedded screens; each one is a non-top-level form added here, and
    /// Anasayfa_ClientSizeChanged sizes the panel relative to the form.
    /// </summary>
    public Panel ContentPanel;

    private Label label3;

    private PictureBox pictureBox5;

    [DllImport("kernel32")]
    static extern long WritePrivateProfileString(string Section, string Key, string Value, string FilePath);
    /// <summary>
    /// Used by ReadBranchNameFromIni to read the Sube section of cnf.ini.
    /// </summary>
    [DllImport("kernel32")]
    static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

    public MainForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Name of the screen last placed in ContentPanel. reopenTimer_Tick compares it with fixed
    /// strings, so the names set by the screen methods and the names tested in the tick branches
    /// must match exactly.
    /// </summary>
    public static string CurrentView = string.Empty;
    /// <summary>
    /// PendingOpenFlag is 1 while a resize waits to be applied and 0 once a known screen has been
    /// rebuilt; SavedPanelWidth and SavedPanelHeight hold the last panel size computed on resize.
    /// </summary>
    public static int PendingOpenFlag = 0, SavedPanelWidth = 0, SavedPanelHeight = 0;
    private void KaraListe(object sender, EventArgs e)
    {
        try
        {
            if (PermissionFlags.KaraListe)
            {
                // Child forms must have TopLevel set to false before they can be added to a panel;
                // adding a top-level form there throws. Disposing and clearing the old screen first
                // keeps only one screen in the panel. CurrentView records the screen so a resize can
                // rebuild it.
                DisposeScreens();
                ContentPanel.Controls.Clear();
                ChildFormOne frm1 = new ChildFormOne();
                frm1.TopLevel = false;
                this.ContentPanel.Controls.Add(frm1);
                CurrentView = "KaraListe";
                frm1.Show();
            }
            else
            {
                // A denied request leaves the panel content and CurrentView as they were.
                MessageBox.Show("Yetkiniz Yok !", "PT : Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }
        catch (Exception exc)
        {
            // The log entry carries the message and stack trace, the current window title and the
            // local time as text.
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Disposes the screens in the panel, so a removed child form does not keep its window handles.
    /// </summary>
    private void DisposeScreens()
    {
        // Runs backward because disposing a control removes it from its parent's collection, which
        // would shift the remaining indices under a forward loop and skip every other control.
        for (int i = ContentPanel.Controls.Count - 1; i >= 0; i--)
        {
            ContentPanel.Controls[i].Dispose();
        }
    }

    /// <summary>
    /// Opens the user screen with no permission check and no arguments. Load and reopenTimer_Tick
    /// call it, so it is the start-up screen and is rebuilt after a resize when it is the current
    /// view.
    /// </summary>
    private void KullaniciIslemleri()
    {
        try
        {
            DisposeScreens();
            ContentPanel.Controls.Clear();
            ChildFormNine frm1 = new ChildFormNine();
            frm1.TopLevel = false;
            this.ContentPanel.Controls.Add(frm1);
            CurrentView = "KullaniciIslemleri";
            frm1.Show();
        }
        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// sender and e are never read, which lets reopenTimer_Tick call this with nulls to rebuild the
    /// screen.
    /// </summary>
    private void MusteriIslemleri(object sender, EventArgs e)
    {
        try
        {
            if (PermissionFlags.MusteriIslemleri)
            {
                DisposeScreens();
                ContentPanel.Controls.Clear();
                ChildFormEight frm1 = new ChildFormEight();
                frm1.TopLevel = false;
                this.ContentPanel.Controls.Add(frm1);
                CurrentView = "MusteriIslemleri";
                frm1.Show();

            }
            else
            {
                MessageBox.Show("Yetkiniz Yok !", "PT : Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Appends the name from the branch row to whatever title is already set. Example: an ini name
    /// "A" and SubeAd "B" give "A / B". No matching row leaves the title unchanged, and each extra
    /// row adds another " / " segment. A connection or query failure is logged and the title keeps
    /// the ini value.
    /// </summary>
    private void SubeBilgisi()
    {
        try
        {
            using (SqlConnection sqlcon = new SqlConnection(ConnectionStringProvider.GetConnectionString()))
            {
                sqlcon.Open();
                SqlCommand cmd = new SqlCommand("SELECT * FROM Sube WHERE SubeId=1", sqlcon);
                SqlDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The right side reads the current title, so calling this method a second time
                    // would append the name again.
                    this.Text = Text + " / " + dr["SubeAd"].ToString();
                }
                sqlcon.Close();
            }
        }
        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// The font is replaced only when a name is set, it differs from "Arial", and YaziTipiAktif is
    /// exactly the string "true". The comparison is case-sensitive, so "True" leaves the designer font in
    /// place.
    /// </summary>
    private void fntChange()
    {
        try
        {
            if (PermissionFlags.YaziTipi.Length != 0 && PermissionFlags.YaziTipi != "Arial" && PermissionFlags.YaziTipiAktif == "true")
            {
                this.Font = new Font(PermissionFlags.YaziTipi, 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            }
        }
        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// The order matters. ReadBranchNameFromIni replaces the designer title with the branch name
    /// from cnf.ini, and SubeBilgisi then appends the database name to it. If they were swapped,
    /// the ini value would overwrite the database name. KullaniciIslemleri runs without a
    /// permission check, so this screen is always the first one shown.
    /// </summary>
    private void Anasayfa_Load(object sender, EventArgs e)
    {
        try
        {
            fntChange();

            ReadBranchNameFromIni();
            SubeBilgisi();
            // Marks the main form as open; Anasayfa_FormClosed sets this back to 0.
            AppState.MainFormOpen = 1;
            // The status strip shows the local machine name.
            tssbtnKullanici.Text = Environment.MachineName + " tarafından açılmıştır";
            KullaniciIslemleri();
            OpenSecondScreen();
        }
        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Shows a second window sized to the working area of a non-primary monitor. It is owned by
    /// this form, so it stays above it and closes with it. If FindNonPrimaryScreen still returns
    /// null, reading WorkingArea throws, the error is logged and no second window appears.
    /// </summary>
    private void OpenSecondScreen()
    {
        try
        {
            if (Screen.AllScreens.Length > 1)
            {
                SecondScreenForm frm1 = new SecondScreenForm();
                frm1.StartPosition = FormStartPosition.Manual;

                Screen scrItem = FindNonPrimaryScreen();
                frm1.Location = scrItem.WorkingArea.Location;
                frm1.Size = new Size(scrItem.WorkingArea.Width, scrItem.WorkingArea.Height);
                frm1.Show(this);
            }
        }
        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }
    /// <summary>
    /// Replaces the whole title with the SubeAd key of the Sube section in cnf.ini beside the
    /// executable. A missing file or key returns the empty default, so the title becomes empty and
    /// the designer title is lost. The buffer holds 255 characters, so a longer value is cut to 254
    /// characters plus the terminator.
    /// </summary>
    private void ReadBranchNameFromIni()
    {
        try
        {
            StringBuilder buffer = new StringBuilder(255);
            GetPrivateProfileString("Sube", "SubeAd", string.Empty, buffer, 255, Application.StartupPath + @"\cnf.ini");
            this.Text = buffer.ToString();
        }
        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }
    /// <summary>
    /// Returns the first monitor in AllScreens order whose Primary flag is false. It returns null
    /// with a single monitor or when no monitor qualifies. It has no try block, so any failure
    /// reaches the caller.
    /// </summary>
    public Screen FindNonPrimaryScreen()
    {
        if (Screen.AllScreens.Length == 1)
        {
            return null;
        }

        foreach (var item in Screen.AllScreens)
        {
            if (!item.Primary)
            {
                return item;
            }
        }

        return null;
    }
    private void KurumsalMusteri(object sender, EventArgs e)
    {
        try
        {
            if (PermissionFlags.KurumsalMusteri)
            {
                DisposeScreens();
                ContentPanel.Controls.Clear();
                ChildFormTwo frm1 = new ChildFormTwo();
                frm1.TopLevel = false;
                this.ContentPanel.Controls.Add(frm1);
                CurrentView = "KurumsalMusteri";
                frm1.Show();

            }
            else
            {
                MessageBox.Show("Yetkiniz Yok !", "PT : Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }


    }

    /// <summary>
    /// Resets the open flag set in Load and raises a separate closed flag; both live in AppState,
    /// not in the form.
    /// </summary>
    private void Anasayfa_FormClosed(object sender, FormClosedEventArgs e)
    {
        try
        {

            AppState.MainFormOpen = 0;
            AppState.MainFormClosed = 1;
        }
        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void KargoSirketi(object sender, EventArgs e)
    {
        try
        {
            if (PermissionFlags.KargoSirketi)
            {
                DisposeScreens();
                ContentPanel.Controls.Clear();
                // The same SecondScreenForm class that OpenSecondScreen shows on another monitor
                // is embedded here as a panel screen, each time as a separate instance.
                SecondScreenForm frm1 = new SecondScreenForm();
                frm1.TopLevel = false;
                this.ContentPanel.Controls.Add(frm1);
                CurrentView = "KargoSirketi";
                frm1.Show();
            }
            else
            {
                MessageBox.Show("Yetkiniz Yok !", "PT : Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }

    }

    /// <summary>
    /// Reports open as separate windows, not in the panel, and CurrentView is left unchanged. Which
    /// form opens depends on ConnectionInfo.UseDailyReport.
    /// </summary>
    private void Raporlar_Click(object sender, EventArgs e)
    {
        try
        {
            if (PermissionFlags.Raporlar)
            {
                if (ConnectionInfo.UseDailyReport)
                {
                    ChildFormThree frmR = new ChildFormThree();
                    // Each click creates another report window, and earlier ones stay open.
                    frmR.Show();
                }
                else
                {
                    ChildFormFour frmRP = new ChildFormFour();
                    frmRP.Show();
                }
            }
            else
            {
                MessageBox.Show("Yetkiniz Yok !", "PT : Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Runs on every tick of reopenTimer. After a resize has set PendingOpenFlag to 1, this
    /// reopens the screen named in CurrentView so a new child form is built at the new panel size.
    /// The flag is cleared only when a branch matches, so with an empty or unknown CurrentView it
    /// stays 1 and nothing is reopened.
    /// </summary>
    private void reopenTimer_Tick(object sender, EventArgs e)
    {
        try
        {
            if (PendingOpenFlag == 1)
            {
                if (CurrentView == "MusteriIslemleri")
                {
                    MusteriIslemleri(null, null);
                    // Each screen method catches its own exceptions, so the flag is cleared even
                    // when rebuilding fails, and nothing is retried until the next resize.
                    PendingOpenFlag = 0;
                }
                else if (CurrentView == "KurumsalMusteri")
                {
                    KurumsalMusteri(null, null);
                    PendingOpenFlag = 0;
                }
                else if (CurrentView == "KargoSirketi")
                {
                    KargoSirketi(null, null);
                    PendingOpenFlag = 0;
                }
                else if (CurrentView == "KaraListe")
                {
                    KaraListe(null, null);
                    PendingOpenFlag = 0;
                }
                else if (CurrentView == "Raporlar")
                {
                    Raporlar_Click(null, null);
                    PendingOpenFlag = 0;
                }
                else if (CurrentView == "Urun")
                {
                    Urun(null, null);
                    PendingOpenFlag = 0;
                }
                else if (CurrentView == "KullaniciIslemleri")
                {
                    KullaniciIslemleri();
                    PendingOpenFlag = 0;
                }

            }
        }
        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    private void Urun(object sender, EventArgs e)
    {
        try
        {
            if (PermissionFlags.Urun)
            {
                DisposeScreens();
                ContentPanel.Controls.Clear();
                ChildFormFive frm1 = new ChildFormFive();
                frm1.TopLevel = false;
                this.ContentPanel.Controls.Add(frm1);
                CurrentView = "Urun";
                frm1.Show();
            }
            else
            {
                MessageBox.Show("Yetkiniz Yok !", "PT : Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// This uses the same Raporlar permission as the reports. The message is modal, so the updater at
    /// the fixed path starts only after it is dismissed. If that executable is missing,
    /// Process.Start throws and the exception is only logged.
    /// </summary>
    private void YazılımDestek(object sender, EventArgs e)
    {
        try
        {
            if (PermissionFlags.Raporlar)
            {
                System.Windows.Forms.MessageBox.Show("Güncelleme işleminin devam etmesi için program kapatılıp açılacaktır.Lütfen işleminize adım vermek için bekleyiniz...\nİletileceğiniz site aşağıdaki gibidir;\ndestek.example\nkullancı adı destekkullanici şifre <PASSWORD>\n\n\nİşleminiz bittikten sonra program tekrar açılacaktır.", "PT : Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Information);
                System.Diagnostics.Process.Start("C:\\A\\up\\step1.exe");
            }
            else
            {
                MessageBox.Show("Yetkiniz Yok !", "PT : Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Settings open as a separate window, leaving CurrentView and the panel untouched; each click
    /// creates another instance.
    /// </summary>
    private void ArayuzAyari(object sender, EventArgs e)
    {
        try
        {
            if (PermissionFlags.ArayuzAyari)
            {
                ChildFormSix frm1 = new ChildFormSix();
                frm1.Show();
            }
            else
            {
                MessageBox.Show("Yetkiniz Yok !", "PT : Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// Runs on every client-size change, including the one caused by the maximized start. Example:
    /// for a form 1000 by 700 pixels overall, the panel becomes 980 by 550, because the margins are
    /// subtracted from the outer size, which includes borders and title bar. Setting the flag
    /// defers the rebuild to the next timer tick, so a drag that fires many size events rebuilds
    /// the screen at most once per tick.
    /// </summary>
    private void Anasayfa_ClientSizeChanged(object sender, EventArgs e)
    {
        try
        {
            ContentPanel.Width = this.Width - 20;
            ContentPanel.Height = this.Height - 150;
            SavedPanelWidth = ContentPanel.Width;
            SavedPanelHeight = ContentPanel.Height;
            PendingOpenFlag = 1;
        }
        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }
    }

    /// <summary>
    /// The marketing summary opens as a separate window under its own Pazarlama permission and
    /// leaves the panel untouched.
    /// </summary>
    private void PazarlamaOzetFrm(object sender, EventArgs e)
    {
        try
        {
            if (PermissionFlags.Pazarlama)
            {
                ChildFormSeven frm1 = new ChildFormSeven();
                frm1.Show();
            }
            else
            {
                MessageBox.Show("Yetkiniz Yok !", "PT : Uyarı !", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        catch (Exception exc)
        {
            ErrorLogger.Log(exc.Message + Environment.NewLine + exc.StackTrace.ToString(), this.Text, DateTime.Now.ToString());
        }

    }

    /// <summary>
    /// Disposing components disposes reopenTimer, so ticks stop before the base form disposes its
    /// controls, including the form embedded in ContentPanel.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Only the picture boxes get Click handlers, each wired to one screen or window method, so the
    /// labels under them do not respond to clicks. Also attaches Load, ClientSizeChanged and
    /// FormClosed, starts the form maximized, and places the content panel at y 98 below the icon
    /// row.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        this.pctBoxMusteriler = new PictureBox();
        this.lblMusteriler = new Label();
        this.lblKursMuste = new Label();
        this.pctBoxKursMust = new PictureBox();
        this.label1 = new Label();
        this.pictureBox1 = new PictureBox();
        this.lblRaporlar = new Label();
        this.pctRaporlar = new PictureBox();
        this.ContentPanel = new Panel();
        this.statusStrip1 = new StatusStrip();
        this.tssbtnKullanici = new ToolStripSplitButton();
        this.lblKargoSirketleri = new Label();
        this.pctBoxKargSirket = new PictureBox();
        this.reopenTimer = new Timer(this.components);
        this.label5 = new Label();
        this.pictureBox2 = new PictureBox();
        this.label4 = new Label();
        this.pictureBox3 = new PictureBox();
        this.label2 = new Label();
        this.pictureBox4 = new PictureBox();
        this.label3 = new Label();
        this.pictureBox5 = new PictureBox();
        ((ISupportInitialize)(this.pctBoxMusteriler)).BeginInit();
        ((ISupportInitialize)(this.pctBoxKursMust)).BeginInit();
        ((ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((ISupportInitialize)(this.pctRaporlar)).BeginInit();
        this.statusStrip1.SuspendLayout();
        ((ISupportInitialize)(this.pctBoxKargSirket)).BeginInit();
        ((ISupportInitialize)(this.pictureBox2)).BeginInit();
        ((ISupportInitialize)(this.pictureBox3)).BeginInit();
        ((ISupportInitialize)(this.pictureBox4)).BeginInit();
        ((ISupportInitialize)(this.pictureBox5)).BeginInit();
        this.SuspendLayout();
        // 
        // pctBoxMusteriler
        // 
        this.pctBoxMusteriler.BackColor = Color.Transparent;
        this.pctBoxMusteriler.Cursor = Cursors.Hand;
        this.pctBoxMusteriler.Image = ((Image)(resources.GetObject("pctBoxMusteriler.Image")));
        this.pctBoxMusteriler.Location = new Point(17, 12);
        this.pctBoxMusteriler.Name = "pctBoxMusteriler";
        this.pctBoxMusteriler.Size = new Size(50, 50);
        this.pctBoxMusteriler.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pctBoxMusteriler.TabIndex = 0;
        this.pctBoxMusteriler.TabStop = false;
        this.pctBoxMusteriler.Click += new EventHandler(this.MusteriIslemleri);
        // 
        // lblMusteriler
        // 
        this.lblMusteriler.AutoSize = true;
        this.lblMusteriler.BackColor = Color.Transparent;
        this.lblMusteriler.Location = new Point(12, 65);
        this.lblMusteriler.Name = "lblMusteriler";
        this.lblMusteriler.Size = new Size(62, 13);
        this.lblMusteriler.TabIndex = 1;
        this.lblMusteriler.Text = "Müşteriler";
        // 
        // lblKursMuste
        // 
        this.lblKursMuste.AutoSize = true;
        this.lblKursMuste.BackColor = Color.Transparent;
        this.lblKursMuste.Location = new Point(102, 65);
        this.lblKursMuste.Name = "lblKursMuste";
        this.lblKursMuste.Size = new Size(52, 13);
        this.lblKursMuste.TabIndex = 3;
        this.lblKursMuste.Text = "Kurumsal";
        // 
        // pctBoxKursMust
        // 
        this.pctBoxKursMust.BackColor = Color.Transparent;
        this.pctBoxKursMust.Cursor = Cursors.Hand;
        this.pctBoxKursMust.Image = ((Image)(resources.GetObject("pctBoxKursMust.Image")));
        this.pctBoxKursMust.Location = new Point(103, 12);
        this.pctBoxKursMust.Name = "pctBoxKursMust";
        this.pctBoxKursMust.Size = new Size(48, 50);
        this.pctBoxKursMust.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pctBoxKursMust.TabIndex = 2;
        this.pctBoxKursMust.TabStop = false;
        this.pctBoxKursMust.Click += new EventHandler(this.KurumsalMusteri);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.BackColor = Color.Transparent;
        this.label1.Location = new Point(528, 65);
        this.label1.Name = "label1";
        this.label1.Size = new Size(39, 13);
        this.label1.TabIndex = 6;
        this.label1.Text = "Kara Liste";
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = Color.Transparent;
        this.pictureBox1.Cursor = Cursors.Hand;
        this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
        this.pictureBox1.Location = new Point(523, 12);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(48, 50);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 5;
        this.pictureBox1.TabStop = false;
        this.pictureBox1.Click += new EventHandler(this.KaraListe);
        // 
        // lblRaporlar
        // 
        this.lblRaporlar.AutoSize = true;
        this.lblRaporlar.BackColor = Color.Transparent;
        this.lblRaporlar.Location = new Point(698, 65);
        this.lblRaporlar.Name = "lblRaporlar";
        this.lblRaporlar.Size = new Size(37, 13);
        this.lblRaporlar.TabIndex = 9;
        this.lblRaporlar.Text = "Raporlar";
        // 
        // pctRaporlar
        // 
        this.pctRaporlar.BackColor = Color.Transparent;
        this.pctRaporlar.Cursor = Cursors.Hand;
        this.pctRaporlar.Image = ((Image)(resources.GetObject("pctRaporlar.Image")));
        this.pctRaporlar.Location = new Point(691, 12);
        this.pctRaporlar.Name = "pctRaporlar";
        this.pctRaporlar.Size = new Size(48, 50);
        this.pctRaporlar.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pctRaporlar.TabIndex = 8;
        this.pctRaporlar.TabStop = false;
        this.pctRaporlar.Click += new EventHandler(this.Raporlar_Click);
        // 
        // ContentPanel
        // 
        this.ContentPanel.BackColor = Color.Transparent;
        this.ContentPanel.Location = new Point(0, 98);
        this.ContentPanel.Name = "ContentPanel";
        this.ContentPanel.Size = new Size(924, 500);
        this.ContentPanel.TabIndex = 10;
        // 
        // statusStrip1
        // 
        this.statusStrip1.Items.AddRange(new ToolStripItem[] {
        this.tssbtnKullanici});
        this.statusStrip1.Location = new Point(0, 598);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.RenderMode = ToolStripRenderMode.Professional;
        this.statusStrip1.Size = new Size(924, 22);
        this.statusStrip1.TabIndex = 11;
        this.statusStrip1.Text = "statusStrip1";
        // 
        // tssbtnKullanici
        // 
        this.tssbtnKullanici.DropDownButtonWidth = 0;
        this.tssbtnKullanici.Image = ((Image)(resources.GetObject("tssbtnKullanici.Image")));
        this.tssbtnKullanici.ImageTransparentColor = Color.Magenta;
        this.tssbtnKullanici.Name = "tssbtnKullanici";
        this.tssbtnKullanici.Size = new Size(120, 20);
        this.tssbtnKullanici.Text = "Kullanıcı";
        // 
        // lblKargoSirketleri
        // 
        this.lblKargoSirketleri.AutoSize = true;
        this.lblKargoSirketleri.BackColor = Color.Transparent;
        this.lblKargoSirketleri.Location = new Point(192, 65);
        this.lblKargoSirketleri.Name = "lblKargoSirketleri";
        this.lblKargoSirketleri.Size = new Size(49, 13);
        this.lblKargoSirketleri.TabIndex = 14;
        this.lblKargoSirketleri.Text = "Kargo";
        // 
        // pctBoxKargSirket
        // 
        this.pctBoxKargSirket.BackColor = Color.Transparent;
        this.pctBoxKargSirket.Cursor = Cursors.Hand;
        this.pctBoxKargSirket.Image = ((Image)(resources.GetObject("pctBoxKargSirket.Image")));
        this.pctBoxKargSirket.Location = new Point(187, 12);
        this.pctBoxKargSirket.Name = "pctBoxKargSirket";
        this.pctBoxKargSirket.Size = new Size(48, 50);
        this.pctBoxKargSirket.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pctBoxKargSirket.TabIndex = 13;
        this.pctBoxKargSirket.TabStop = false;
        this.pctBoxKargSirket.Click += new EventHandler(this.KargoSirketi);
        // 
        // reopenTimer
        // 
        this.reopenTimer.Enabled = true;
        this.reopenTimer.Tick += new EventHandler(this.reopenTimer_Tick);
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.BackColor = Color.Transparent;
        this.label5.Location = new Point(442, 65);
        this.label5.Name = "label5";
        this.label5.Size = new Size(45, 13);
        this.label5.TabIndex = 16;
        this.label5.Text = "Ürün";
        // 
        // pictureBox2
        // 
        this.pictureBox2.BackColor = Color.Transparent;
        this.pictureBox2.Cursor = Cursors.Hand;
        this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
        this.pictureBox2.Location = new Point(439, 12);
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.Size = new Size(48, 50);
        this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox2.TabIndex = 15;
        this.pictureBox2.TabStop = false;
        this.pictureBox2.Click += new EventHandler(this.Urun);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.BackColor = Color.Transparent;
        this.label4.Location = new Point(612, 65);
        this.label4.Name = "label4";
        this.label4.Size = new Size(44, 13);
        this.label4.TabIndex = 18;
        this.label4.Text = "Destek";
        // 
        // pictureBox3
        // 
        this.pictureBox3.BackColor = Color.Transparent;
        this.pictureBox3.Cursor = Cursors.Hand;
        this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
        this.pictureBox3.Location = new Point(607, 12);
        this.pictureBox3.Name = "pictureBox3";
        this.pictureBox3.Size = new Size(48, 50);
        this.pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox3.TabIndex = 17;
        this.pictureBox3.TabStop = false;
        this.pictureBox3.Click += new EventHandler(this.YazılımDestek);
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.BackColor = Color.Transparent;
        this.label2.Location = new Point(362, 65);
        this.label2.Name = "label2";
        this.label2.Size = new Size(41, 13);
        this.label2.TabIndex = 20;
        this.label2.Text = "Ayarlar";
        // 
        // pictureBox4
        // 
        this.pictureBox4.BackColor = Color.Transparent;
        this.pictureBox4.Cursor = Cursors.Hand;
        this.pictureBox4.Image = ((Image)(resources.GetObject("pictureBox4.Image")));
        this.pictureBox4.Location = new Point(355, 12);
        this.pictureBox4.Name = "pictureBox4";
        this.pictureBox4.Size = new Size(48, 50);
        this.pictureBox4.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox4.TabIndex = 19;
        this.pictureBox4.TabStop = false;
        this.pictureBox4.Click += new EventHandler(this.ArayuzAyari);
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.BackColor = Color.Transparent;
        this.label3.Location = new Point(265, 65);
        this.label3.Name = "label3";
        this.label3.Size = new Size(64, 13);
        this.label3.TabIndex = 22;
        this.label3.Text = "Pazarlama";
        // 
        // pictureBox5
        // 
        this.pictureBox5.BackColor = Color.Transparent;
        this.pictureBox5.Cursor = Cursors.Hand;
        this.pictureBox5.Image = ((Image)(resources.GetObject("pictureBox5.Image")));
        this.pictureBox5.Location = new Point(271, 12);
        this.pictureBox5.Name = "pictureBox5";
        this.pictureBox5.Size = new Size(48, 50);
        this.pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox5.TabIndex = 21;
        this.pictureBox5.TabStop = false;
        this.pictureBox5.Click += new EventHandler(this.PazarlamaOzetFrm);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.WhiteSmoke;
        this.ClientSize = new Size(924, 620);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.pictureBox5);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.pictureBox4);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.pictureBox3);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.pictureBox2);
        this.Controls.Add(this.lblKargoSirketleri);
        this.Controls.Add(this.pctBoxKargSirket);
        this.Controls.Add(this.statusStrip1);
        this.Controls.Add(this.ContentPanel);
        this.Controls.Add(this.lblRaporlar);
        this.Controls.Add(this.pctRaporlar);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.lblKursMuste);
        this.Controls.Add(this.pctBoxKursMust);
        this.Controls.Add(this.lblMusteriler);
        this.Controls.Add(this.pctBoxMusteriler);
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.Name = "MainForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Anasayfa";
        this.WindowState = FormWindowState.Maximized;
        this.Load += new EventHandler(this.Anasayfa_Load);
        this.ClientSizeChanged += new EventHandler(this.Anasayfa_ClientSizeChanged);
        this.FormClosed += new FormClosedEventHandler(this.Anasayfa_FormClosed);
        ((ISupportInitialize)(this.pctBoxMusteriler)).EndInit();
        ((ISupportInitialize)(this.pctBoxKursMust)).EndInit();
        ((ISupportInitialize)(this.pictureBox1)).EndInit();
        ((ISupportInitialize)(this.pctRaporlar)).EndInit();
        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        ((ISupportInitialize)(this.pctBoxKargSirket)).EndInit();
        ((ISupportInitialize)(this.pictureBox2)).EndInit();
        ((ISupportInitialize)(this.pictureBox3)).EndInit();
        ((ISupportInitialize)(this.pictureBox4)).EndInit();
        ((ISupportInitialize)(this.pictureBox5)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

}
