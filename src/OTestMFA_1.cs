/*
 * Lets a user edit sign-in settings, saves them as JSON and requests an access token through MSAL
 * as either a public or a confidential client. OnLoad loads the settings, falling back to defaults
 * when the file is missing or unreadable, binds each input control to that one settings object,
 * and wires the buttons. A test click saves the settings, picks the token path from
 * CzyAplikacjaPoufna, and shows the returned token in the result label. The _czyTrwaWykonanie
 * flag, reflected on screen by Steruj, stops a second test from starting while one is still
 * running.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Identity.Client;
using System.Diagnostics;
using System.IO;

namespace TestMFA_1
{
  public class OTestMFA_1: Form
  {
    /// <summary>
    /// Settings object that every input control is bound to; it stays null until OnLoad runs, so
    /// the token methods depend on OnLoad having run first.
    /// </summary>
    private Konfiguracja _konfiguracja;
    /// <summary>
    /// True while a test is running; it blocks re-entry into GdyTestPrzyciskClick and is shown by
    /// Steruj.
    /// </summary>
    private bool _czyTrwaWykonanie = false;
    /// <summary>
    /// A file named after a fixed GUID with a .json extension, in the roaming application data
    /// folder; it is read on load, written before each test and overwritten on reset.
    /// </summary>
    private readonly string _plik = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), string.Format("{0}.json", new Guid("37125434-a9b7-483b-8f1c-b915a2081ae6")));

    #region komponenty

    private System.ComponentModel.IContainer components = null;
    private TableLayoutPanel _dolnaTabela;
    private Button _testPrzycisk;
    private TableLayoutPanel _ukladTabela;
    private Label _clientIdNapis;
    private Label _scopeNapis;
    private TextBox _clientId;
    private TextBox _scope;
    private Label _rezultatNapis;
    private Label _proszeCzekacNapis;
    private Label _redirectUriNapis;
    private TextBox _redirectUri;
    private Label _clientNameNapis;
    private TextBox _clientName;
    private TextBox _instance;
    private Label _instanceNapis;
    private TextBox _tenantId;
    private Label _tenantIdNapis;
    private Label _audienceNapis;
    private ComboBox _audience;
    private Button _domyslnePrzycisk;
    private RadioButton _czyAplikacjaPubliczna;
    private RadioButton _czyAplikacjaPoufna;
    private Label _clientSecretNapis;
    private TextBox _clientSecret;

    #endregion komponenty
    #region konstruktor

    public OTestMFA_1()
    {
      InitializeComponent();
    }

    #endregion konstruktor
    #region przesłonięcia

    /// <summary>
    /// Przygotowuje okno przed wyświetlaniem.
    /// </summary>
    /// <param name="e">e.</param>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // In the designer, skip file access and bindings.
      if (DesignMode)
        return;

      if (File.Exists(_plik))
      {
        try
        {
          _konfiguracja = Konfiguracja.DajZJSON(File.ReadAllText(_plik, System.Text.Encoding.Default));
        }
        catch (Exception ex)
        {
          // Any read or parse failure falls back to defaults; the error goes only to trace output,
          // so the user is not told.
          _konfiguracja = Konfiguracja.Domyslna;
          Trace.WriteLine(ex.ToString());
        }
      }
      else
      {
        _konfiguracja = Konfiguracja.Domyslna;
      }

      // Items must be filled before the SelectedItem binding is added, because a value missing
      // from Items cannot be selected.
      foreach (AadAuthorityAudience aadAuthorityAudience in Enum.GetValues(typeof(AadAuthorityAudience)))
      {
        _audience.Items.Add(aadAuthorityAudience);
      }

      // Initial pick; the binding below then replaces it with the stored Audience.
      _audience.SelectedItem = AadAuthorityAudience.None;

      _audience.DataBindings.Add("SelectedItem", _konfiguracja, nameof(Konfiguracja.Audience));
      _clientId.DataBindings.Add("Text", _konfiguracja, nameof(Konfiguracja.ClientId));
      _clientName.DataBindings.Add("Text", _konfiguracja, nameof(Konfiguracja.ClientName));
      _clientSecret.DataBindings.Add("Text", _konfiguracja, nameof(Konfiguracja.ClientSecret));
      // Only the confidential button is bound. The public button is in the same container, so
      // checking it clears this one; it is checked below when the settings say public.
      _czyAplikacjaPoufna.DataBindings.Add("Checked", _konfiguracja, nameof(Konfiguracja.CzyAplikacjaPoufna));
      _instance.DataBindings.Add("Text", _konfiguracja, nameof(Konfiguracja.Instance));
      _redirectUri.DataBindings.Add("Text", _konfiguracja, nameof(Konfiguracja.RedirectUri));
      _scope.DataBindings.Add("Text", _konfiguracja, nameof(Konfiguracja.Scope));
      _tenantId.DataBindings.Add("Text", _konfiguracja, nameof(Konfiguracja.TenantId));
      // Runs before the CheckedChanged handler is attached below, so this initial sync does not
      // write back into the settings.
      _czyAplikacjaPubliczna.Checked = !_konfiguracja.CzyAplikacjaPoufna;

      _domyslnePrzycisk.Click += (sender, args) =>
      {
        if (MessageBox.Show(this, "Czy na pewno chcesz przywrócić wartości domyślne?", "Odpowiedz na pytanie:", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
        {
          // Defaults are written to disk and the process restarts, so the new instance loads them
          // in OnLoad instead of the current bindings being refreshed.
          Konfiguracja.Domyslna.ZapiszDoJSON(_plik);
          Application.Restart();
        }
      };

      _testPrzycisk.Click += async (sender, args) =>
      {
        // The event handler is async void; GdyTestPrzyciskClick catches its own exceptions, so
        // none escapes here.
        await GdyTestPrzyciskClick();
      };

      _czyAplikacjaPoufna.CheckedChanged += (sender, args) =>
      {
        // Writes the value at once rather than on validation, so a test started right after
        // switching sees the new choice; this also fires when the public button is checked,
        // because that unchecks this one.
        _czyAplikacjaPoufna.DataBindings[0].WriteValue();
      };

      Steruj();
    }

    #endregion przesłonięcia

    public async Task<string> DajTokenMFA_aplikacja_publiczna()
    {
      var options = new PublicClientApplicationOptions
      {
        AadAuthorityAudience = _konfiguracja.Audience,
        ClientId = _konfiguracja.ClientId,
        ClientName = _konfiguracja.ClientName,
        Instance = _konfiguracja.Instance,
        TenantId = _konfiguracja.TenantId
      };

      IPublicClientApplication app = PublicClientApplicationBuilder.CreateWithApplicationOptions(options).WithRedirectUri(_konfiguracja.RedirectUri).Build();

      var accounts = await app.GetAccountsAsync();
      // The first cached account, or null if there is none; SelectAccount still shows the account
      // picker in the embedded window.
      var result = await app.AcquireTokenInteractive(new[] { _konfiguracja.Scope }).WithAccount(accounts.FirstOrDefault()).WithPrompt(Prompt.SelectAccount).WithUseEmbeddedWebView(true).ExecuteAsync();
      return result.AccessToken;
    }

    public async Task<string> DajTokenMFA_aplikacja_poufna()
    {
      var options = new ConfidentialClientApplicationOptions
      {
        AadAuthorityAudience = _konfiguracja.Audience,
        ClientId = _konfiguracja.ClientId,
        ClientName = _konfiguracja.ClientName,
        Instance = _konfiguracja.Instance,
        TenantId = _konfiguracja.TenantId
      };

      // A new application, with its own in-memory token cache, is built on every test.
      IConfidentialClientApplication app = ConfidentialClientApplicationBuilder.CreateWithApplicationOptions(options).WithRedirectUri(_konfiguracja.RedirectUri).WithClientSecret(_konfiguracja.ClientSecret).Build();

      var accounts = await app.GetAccountsAsync();
      // No sign-in window appears. With no cached account, the app asks for its own token with the
      // client secret; a failure there reaches the caller, which shows the error.
      AuthenticationResult result;
      try
      {
        result = await app.AcquireTokenSilent(new[] { _konfiguracja.Scope }, accounts.FirstOrDefault()).ExecuteAsync();
      }
      catch (MsalUiRequiredException)
      {
        // Client-credential requests generally expect a scope ending in "/.default".
        result = await app.AcquireTokenForClient(new[] { _konfiguracja.Scope }).ExecuteAsync();
      }
      return result.AccessToken;
    }

    private async Task GdyTestPrzyciskClick()
    {
      // Second guard alongside the disabled button.
      if (_czyTrwaWykonanie)
        return;

      _czyTrwaWykonanie = true;
      Invoke(new Action(() => _rezultatNapis.Text = string.Empty));
      Invoke(new Action(() => Steruj()));

      try
      {
        // Saved before the request, so the entries persist even when token acquisition fails.
        _konfiguracja.ZapiszDoJSON(_plik);

        string rezultat;

        if (_konfiguracja.CzyAplikacjaPoufna)
        {
          rezultat = await DajTokenMFA_aplikacja_poufna();
        }
        else
        {
          rezultat = await DajTokenMFA_aplikacja_publiczna();
        }

        Invoke(new Action(() => _rezultatNapis.Text = rezultat));
      }
      catch (Exception ex)
      {
        // Failures from saving or from either token path end up here; the result label stays
        // empty.
        MessageBox.Show(this, ex.Message, "Błąd:", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        // Reset in finally so the Test button comes back after an error.
        _czyTrwaWykonanie = false;
        Invoke(new Action(() => Steruj()));
      }
    }

    /// <summary>
    /// Shows the wait label and disables Test while a run is in progress.
    /// </summary>
    private void Steruj()
    {
      _proszeCzekacNapis.Visible = _czyTrwaWykonanie;
      _testPrzycisk.Enabled = !_czyTrwaWykonanie;
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OTestMFA_1));
      this._dolnaTabela = new System.Windows.Forms.TableLayoutPanel();
      this._domyslnePrzycisk = new System.Windows.Forms.Button();
      this._testPrzycisk = new System.Windows.Forms.Button();
      this._ukladTabela = new System.Windows.Forms.TableLayoutPanel();
      this._clientIdNapis = new System.Windows.Forms.Label();
      this._scopeNapis = new System.Windows.Forms.Label();
      this._clientId = new System.Windows.Forms.TextBox();
      this._scope = new System.Windows.Forms.TextBox();
      this._rezultatNapis = new System.Windows.Forms.Label();
      this._proszeCzekacNapis = new System.Windows.Forms.Label();
      this._redirectUriNapis = new System.Windows.Forms.Label();
      this._redirectUri = new System.Windows.Forms.TextBox();
      this._clientNameNapis = new System.Windows.Forms.Label();
      this._clientName = new System.Windows.Forms.TextBox();
      this._instance = new System.Windows.Forms.TextBox();
      this._instanceNapis = new System.Windows.Forms.Label();
      this._tenantId = new System.Windows.Forms.TextBox();
      this._tenantIdNapis = new System.Windows.Forms.Label();
      this._audienceNapis = new System.Windows.Forms.Label();
      this._audience = new System.Windows.Forms.ComboBox();
      this._czyAplikacjaPubliczna = new System.Windows.Forms.RadioButton();
      this._czyAplikacjaPoufna = new System.Windows.Forms.RadioButton();
      this._clientSecretNapis = new System.Windows.Forms.Label();
      this._clientSecret = new System.Windows.Forms.TextBox();
      this._dolnaTabela.SuspendLayout();
      this._ukladTabela.SuspendLayout();
      this.SuspendLayout();
      // 
      // _dolnaTabela
      // 
      this._dolnaTabela.AutoSize = true;
      this._dolnaTabela.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._dolnaTabela.ColumnCount = 2;
      this._dolnaTabela.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._dolnaTabela.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._dolnaTabela.Controls.Add(this._domyslnePrzycisk, 0, 0);
      this._dolnaTabela.Controls.Add(this._testPrzycisk, 1, 0);
      this._dolnaTabela.Dock = System.Windows.Forms.DockStyle.Bottom;
      this._dolnaTabela.Location = new System.Drawing.Point(0, 382);
      this._dolnaTabela.Name = "_dolnaTabela";
      this._dolnaTabela.RowCount = 1;
      this._dolnaTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._dolnaTabela.Size = new System.Drawing.Size(484, 29);
      this._dolnaTabela.TabIndex = 1;
      // 
      // _domyslnePrzycisk
      // 
      this._domyslnePrzycisk.AutoSize = true;
      this._domyslnePrzycisk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._domyslnePrzycisk.Location = new System.Drawing.Point(3, 3);
      this._domyslnePrzycisk.Name = "_domyslnePrzycisk";
      this._domyslnePrzycisk.Size = new System.Drawing.Size(149, 23);
      this._domyslnePrzycisk.TabIndex = 1;
      this._domyslnePrzycisk.Text = "&Przywróć wartości domyślne";
      this._domyslnePrzycisk.UseVisualStyleBackColor = true;
      // 
      // _testPrzycisk
      // 
      this._testPrzycisk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this._testPrzycisk.Location = new System.Drawing.Point(406, 3);
      this._testPrzycisk.Name = "_testPrzycisk";
      this._testPrzycisk.Size = new System.Drawing.Size(75, 23);
      this._testPrzycisk.TabIndex = 0;
      this._testPrzycisk.Text = "&Test";
      this._testPrzycisk.UseVisualStyleBackColor = true;
      // 
      // _ukladTabela
      // 
      this._ukladTabela.ColumnCount = 4;
      this._ukladTabela.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this._ukladTabela.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this._ukladTabela.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._ukladTabela.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this._ukladTabela.Controls.Add(this._clientIdNapis, 1, 7);
      this._ukladTabela.Controls.Add(this._scopeNapis, 1, 8);
      this._ukladTabela.Controls.Add(this._clientId, 2, 7);
      this._ukladTabela.Controls.Add(this._scope, 2, 8);
      this._ukladTabela.Controls.Add(this._rezultatNapis, 2, 11);
      this._ukladTabela.Controls.Add(this._proszeCzekacNapis, 2, 0);
      this._ukladTabela.Controls.Add(this._redirectUriNapis, 1, 9);
      this._ukladTabela.Controls.Add(this._redirectUri, 2, 9);
      this._ukladTabela.Controls.Add(this._clientNameNapis, 1, 6);
      this._ukladTabela.Controls.Add(this._clientName, 2, 6);
      this._ukladTabela.Controls.Add(this._instance, 2, 3);
      this._ukladTabela.Controls.Add(this._instanceNapis, 1, 3);
      this._ukladTabela.Controls.Add(this._tenantId, 2, 4);
      this._ukladTabela.Controls.Add(this._tenantIdNapis, 1, 4);
      this._ukladTabela.Controls.Add(this._audienceNapis, 1, 5);
      this._ukladTabela.Controls.Add(this._audience, 2, 5);
      this._ukladTabela.Controls.Add(this._czyAplikacjaPubliczna, 1, 1);
      this._ukladTabela.Controls.Add(this._czyAplikacjaPoufna, 1, 2);
      this._ukladTabela.Controls.Add(this._clientSecretNapis, 1, 10);
      this._ukladTabela.Controls.Add(this._clientSecret, 2, 10);
      this._ukladTabela.Dock = System.Windows.Forms.DockStyle.Fill;
      this._ukladTabela.Location = new System.Drawing.Point(0, 0);
      this._ukladTabela.Name = "_ukladTabela";
      this._ukladTabela.RowCount = 12;
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this._ukladTabela.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this._ukladTabela.Size = new System.Drawing.Size(484, 382);
      this._ukladTabela.TabIndex = 0;
      // 
      // _clientIdNapis
      // 
      this._clientIdNapis.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this._clientIdNapis.AutoSize = true;
      this._clientIdNapis.Location = new System.Drawing.Point(53, 187);
      this._clientIdNapis.Name = "_clientIdNapis";
      this._clientIdNapis.Size = new System.Drawing.Size(47, 13);
      this._clientIdNapis.TabIndex = 11;
      this._clientIdNapis.Text = "Client id:";
      // 
      // _scopeNapis
      // 
      this._scopeNapis.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this._scopeNapis.AutoSize = true;
      this._scopeNapis.Location = new System.Drawing.Point(53, 213);
      this._scopeNapis.Name = "_scopeNapis";
      this._scopeNapis.Size = new System.Drawing.Size(41, 13);
      this._scopeNapis.TabIndex = 13;
      this._scopeNapis.Text = "Scope:";
      // 
      // _clientId
      // 
      this._clientId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this._clientId.Location = new System.Drawing.Point(127, 184);
      this._clientId.Name = "_clientId";
      this._clientId.Size = new System.Drawing.Size(304, 20);
      this._clientId.TabIndex = 12;
      // 
      // _scope
      // 
      this._scope.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this._scope.Location = new System.Drawing.Point(127, 210);
      this._scope.Name = "_scope";
      this._scope.Size = new System.Drawing.Size(304, 20);
      this._scope.TabIndex = 14;
      // 
      // _rezultatNapis
      // 
      this._rezultatNapis.AutoSize = true;
      this._rezultatNapis.Dock = System.Windows.Forms.DockStyle.Fill;
      this._rezultatNapis.Location = new System.Drawing.Point(127, 285);
      this._rezultatNapis.Name = "_rezultatNapis";
      this._rezultatNapis.Size = new System.Drawing.Size(304, 97);
      this._rezultatNapis.TabIndex = 19;
      this._rezultatNapis.Text = "...";
      this._rezultatNapis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // _proszeCzekacNapis
      // 
      this._proszeCzekacNapis.AutoSize = true;
      this._proszeCzekacNapis.Dock = System.Windows.Forms.DockStyle.Fill;
      this._proszeCzekacNapis.Location = new System.Drawing.Point(127, 0);
      this._proszeCzekacNapis.Name = "_proszeCzekacNapis";
      this._proszeCzekacNapis.Size = new System.Drawing.Size(304, 30);
      this._proszeCzekacNapis.TabIndex = 0;
      this._proszeCzekacNapis.Text = "Proszę czekać...";
      this._proszeCzekacNapis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this._proszeCzekacNapis.Visible = false;
      // 
      // _redirectUriNapis
      // 
      this._redirectUriNapis.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this._redirectUriNapis.AutoSize = true;
      this._redirectUriNapis.Location = new System.Drawing.Point(53, 239);
      this._redirectUriNapis.Name = "_redirectUriNapis";
      this._redirectUriNapis.Size = new System.Drawing.Size(64, 13);
      this._redirectUriNapis.TabIndex = 15;
      this._redirectUriNapis.Text = "Redirect uri:";
      // 
      // _redirectUri
      // 
      this._redirectUri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this._redirectUri.Location = new System.Drawing.Point(127, 236);
      this._redirectUri.Name = "_redirectUri";
      this._redirectUri.Size = new System.Drawing.Size(304, 20);
      this._redirectUri.TabIndex = 16;
      // 
      // _clientNameNapis
      // 
      this._clientNameNapis.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this._clientNameNapis.AutoSize = true;
      this._clientNameNapis.Location = new System.Drawing.Point(53, 161);
      this._clientNameNapis.Name = "_clientNameNapis";
      this._clientNameNapis.Size = new System.Drawing.Size(65, 13);
      this._clientNameNapis.TabIndex = 9;
      this._clientNameNapis.Text = "Client name:";
      // 
      // _clientName
      // 
      this._clientName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this._clientName.Location = new System.Drawing.Point(127, 158);
      this._clientName.Name = "_clientName";
      this._clientName.Size = new System.Drawing.Size(304, 20);
      this._clientName.TabIndex = 10;
      // 
      // _instance
      // 
      this._instance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this._instance.Location = new System.Drawing.Point(127, 79);
      this._instance.Name = "_instance";
      this._instance.Size = new System.Drawing.Size(304, 20);
      this._instance.TabIndex = 4;
      // 
      // _instanceNapis
      // 
      this._instanceNapis.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this._instanceNapis.AutoSize = true;
      this._instanceNapis.Location = new System.Drawing.Point(53, 82);
      this._instanceNapis.Name = "_instanceNapis";
      this._instanceNapis.Size = new System.Drawing.Size(48, 13);
      this._instanceNapis.TabIndex = 3;
      this._instanceNapis.Text = "Instance";
      // 
      // _tenantId
      // 
      this._tenantId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this._tenantId.Location = new System.Drawing.Point(127, 105);
      this._tenantId.Name = "_tenantId";
      this._tenantId.Size = new System.Drawing.Size(304, 20);
      this._tenantId.TabIndex = 6;
      // 
      // _tenantIdNapis
      // 
      this._tenantIdNapis.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this._tenantIdNapis.AutoSize = true;
      this._tenantIdNapis.Location = new System.Drawing.Point(53, 108);
      this._tenantIdNapis.Name = "_tenantIdNapis";
      this._tenantIdNapis.Size = new System.Drawing.Size(53, 13);
      this._tenantIdNapis.TabIndex = 5;
      this._tenantIdNapis.Text = "TenantId:";
      // 
      // _audienceNapis
      // 
      this._audienceNapis.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this._audienceNapis.AutoSize = true;
      this._audienceNapis.Location = new System.Drawing.Point(53, 135);
      this._audienceNapis.Name = "_audienceNapis";
      this._audienceNapis.Size = new System.Drawing.Size(55, 13);
      this._audienceNapis.TabIndex = 7;
      this._audienceNapis.Text = "Audience:";
      // 
      // _audience
      // 
      this._audience.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this._audience.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this._audience.FormattingEnabled = true;
      this._audience.Location = new System.Drawing.Point(127, 131);
      this._audience.Name = "_audience";
      this._audience.Size = new System.Drawing.Size(304, 21);
      this._audience.TabIndex = 8;
      // 
      // _czyAplikacjaPubliczna
      // 
      this._czyAplikacjaPubliczna.AutoSize = true;
      this._ukladTabela.SetColumnSpan(this._czyAplikacjaPubliczna, 3);
      this._czyAplikacjaPubliczna.Location = new System.Drawing.Point(53, 33);
      this._czyAplikacjaPubliczna.Name = "_czyAplikacjaPubliczna";
      this._czyAplikacjaPubliczna.Size = new System.Drawing.Size(116, 17);
      this._czyAplikacjaPubliczna.TabIndex = 1;
      this._czyAplikacjaPubliczna.Text = "Aplikacja publiczna";
      this._czyAplikacjaPubliczna.UseVisualStyleBackColor = true;
      // 
      // _czyAplikacjaPoufna
      // 
      this._czyAplikacjaPoufna.AutoSize = true;
      this._czyAplikacjaPoufna.Checked = true;
      this._ukladTabela.SetColumnSpan(this._czyAplikacjaPoufna, 3);
      this._czyAplikacjaPoufna.Location = new System.Drawing.Point(53, 56);
      this._czyAplikacjaPoufna.Name = "_czyAplikacjaPoufna";
      this._czyAplikacjaPoufna.Size = new System.Drawing.Size(104, 17);
      this._czyAplikacjaPoufna.TabIndex = 2;
      this._czyAplikacjaPoufna.TabStop = true;
      this._czyAplikacjaPoufna.Text = "Aplikacja poufna";
      this._czyAplikacjaPoufna.UseVisualStyleBackColor = true;
      // 
      // _clientSecretNapis
      // 
      this._clientSecretNapis.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this._clientSecretNapis.AutoSize = true;
      this._clientSecretNapis.Location = new System.Drawing.Point(53, 265);
      this._clientSecretNapis.Name = "_clientSecretNapis";
      this._clientSecretNapis.Size = new System.Drawing.Size(68, 13);
      this._clientSecretNapis.TabIndex = 17;
      this._clientSecretNapis.Text = "Client secret:";
      // 
      // _clientSecret
      // 
      this._clientSecret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this._clientSecret.Location = new System.Drawing.Point(127, 262);
      this._clientSecret.Name = "_clientSecret";
      this._clientSecret.Size = new System.Drawing.Size(304, 20);
      this._clientSecret.TabIndex = 18;
      // 
      // OTestMFA_1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(484, 411);
      this.Controls.Add(this._ukladTabela);
      this.Controls.Add(this._dolnaTabela);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(500, 450);
      this.MinimumSize = new System.Drawing.Size(500, 450);
      this.Name = "OTestMFA_1";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Test MFA";
      this._dolnaTabela.ResumeLayout(false);
      this._dolnaTabela.PerformLayout();
      this._ukladTabela.ResumeLayout(false);
      this._ukladTabela.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}
