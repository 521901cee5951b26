using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Identity.Client;
using Xunit;

// Testy po kolei: pierwsze Trace.WriteLine w dwóch wątkach naraz psuje konfigurację pod Mono.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TestMFA_1.Tests
{
  /// <summary>
  /// Okno uruchomione tak jak przez Program.Main, z plikiem ustawień w folderze tymczasowym
  /// ($XDG_CONFIG_HOME pod Mono), nigdy w prawdziwych ustawieniach.
  /// </summary>
  public class OknoTesty : IDisposable
  {
    private readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    private readonly string _plik;

    public OknoTesty()
    {
      Directory.CreateDirectory(_folder);
      Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _folder);
      _plik = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "37125434-a9b7-483b-8f1c-b915a2081ae6.json");
      Assert.StartsWith(_folder, _plik);
    }

    public void Dispose() => Directory.Delete(_folder, true);

    [Fact]
    public void Start_pokazuje_ustawienia_z_pliku_z_wyborem_aplikacji_publicznej()
    {
      KonfiguracjaTesty.Wpisana().ZapiszDoJSON(_plik);

      Uruchom(okno => NaOknie(okno, () => Assert.Equal(KonfiguracjaTesty.Wartosci(KonfiguracjaTesty.Wpisana()), Pokazane(okno))));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("{ to nie jest JSON")]
    public void Start_bez_pliku_lub_z_blednym_plikiem_pokazuje_wartosci_domyslne(string tresc)
    {
      if (tresc != null)
        File.WriteAllText(_plik, tresc, Encoding.Default);

      Uruchom(okno => NaOknie(okno, () => Assert.Equal(KonfiguracjaTesty.Wartosci(Konfiguracja.Domyslna), Pokazane(okno))));
    }

    [Theory]
    [InlineData(true, "11111111-2222-3333-4444-555555555555", "Connection refused")]
    [InlineData(false, "", "No ClientId was specified.")]
    public void Test_zapisuje_wpisane_ustawienia_i_pokazuje_odpowiedz_MSAL(bool poufna, string clientId, string odpowiedz)
    {
      // Instance na tym komputerze, na porcie, którego nikt nie słucha: prośba o token kończy się
      // odmową połączenia.
      var sluchacz = new TcpListener(IPAddress.Loopback, 0);
      sluchacz.Start();
      string instancja = $"https://localhost:{((IPEndPoint)sluchacz.LocalEndpoint).Port}/";
      sluchacz.Stop();

      Uruchom(okno =>
      {
        okno.BeginInvoke(new Action(() =>
        {
          Pole<RadioButton>(okno, poufna ? "_czyAplikacjaPoufna" : "_czyAplikacjaPubliczna").PerformClick();
          Wpisz(okno, "_instance", instancja);
          Wpisz(okno, "_clientId", clientId);
          Wpisz(okno, "_clientSecret", "sekret");
          Wpisz(okno, "_scope", "User.Read");
          Pole<Button>(okno, "_testPrzycisk").Select();
          Pole<Button>(okno, "_testPrzycisk").PerformClick();
        }));

        Form komunikat = null;
        Czekaj(okno, () => (komunikat = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Błąd:")) != null);
        // Póki komunikat jest otwarty, Test trwa: napis "Proszę czekać..." widać, a przycisk jest wyłączony.
        var wTrakcie = (bool[])okno.Invoke(new Func<bool[]>(() =>
          new[] { Pole<Label>(okno, "_proszeCzekacNapis").Visible, Pole<Button>(okno, "_testPrzycisk").Enabled }));
        // Komunikat Mono rysuje swój tekst sam, bez kontrolki: test czyta go z pola MessageBoxForm.
        string tekst = (string)okno.Invoke(new Func<object>(() =>
          komunikat.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(komunikat)));
        NaOknie(okno, () => komunikat.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
        // Po odpowiedzi Test się kończy i przycisk znów działa.
        Czekaj(okno, () => !Pole<Label>(okno, "_proszeCzekacNapis").Visible && Pole<Button>(okno, "_testPrzycisk").Enabled);
        Assert.Equal(new[] { true, false }, wTrakcie);
        Assert.Contains(odpowiedz, tekst);

        var zapisana = Konfiguracja.DajZJSON(File.ReadAllText(_plik, Encoding.Default));
        Assert.Equal(new object[] { poufna, clientId, "sekret", "User.Read" },
          new object[] { zapisana.CzyAplikacjaPoufna, zapisana.ClientId, zapisana.ClientSecret, zapisana.Scope });
      });
    }

    /// <summary>Wartości pól okna, w kolejności <see cref="KonfiguracjaTesty.Wartosci"/>.</summary>
    private static object[] Pokazane(Form okno)
    {
      Assert.NotEqual(Pole<RadioButton>(okno, "_czyAplikacjaPoufna").Checked, Pole<RadioButton>(okno, "_czyAplikacjaPubliczna").Checked);
      return new object[] {
        (AadAuthorityAudience)Pole<ComboBox>(okno, "_audience").SelectedItem,
        Pole<TextBox>(okno, "_clientId").Text,
        Pole<TextBox>(okno, "_clientName").Text,
        Pole<TextBox>(okno, "_clientSecret").Text,
        Pole<RadioButton>(okno, "_czyAplikacjaPoufna").Checked,
        Pole<TextBox>(okno, "_instance").Text,
        Pole<TextBox>(okno, "_redirectUri").Text,
        Pole<TextBox>(okno, "_scope").Text,
        Pole<TextBox>(okno, "_tenantId").Text };
    }

    private static T Pole<T>(Form okno, string nazwa) where T : Control => (T)okno.Controls.Find(nazwa, true).Single();

    private static void Wpisz(Form okno, string nazwa, string tekst)
    {
      var pole = Pole<TextBox>(okno, nazwa);
      pole.Select();
      pole.Text = tekst;
    }

    private static void NaOknie(Form okno, Action akcja) => okno.Invoke(akcja);

    /// <summary>Czeka, aż <paramref name="warunek"/> sprawdzony w wątku okna będzie spełniony.</summary>
    private static void Czekaj(Form okno, Func<bool> warunek)
    {
      for (int i = 0; !(bool)okno.Invoke(warunek); i++)
      {
        Assert.True(i < 600, "Nie doczekano się.");
        Thread.Sleep(100);
      }
    }

    /// <summary>
    /// Jeden wątek okna na wszystkie testy: Mono oddaje dalszy ciąg po await wątkowi, w którym pętla
    /// okna ruszyła pierwszy raz.
    /// </summary>
    private static readonly BlockingCollection<Action> _zadaniaWatkuOkna = new BlockingCollection<Action>();

    static OknoTesty()
    {
      var watek = new Thread(() => { foreach (var zadanie in _zadaniaWatkuOkna.GetConsumingEnumerable()) zadanie(); }) { IsBackground = true };
      watek.SetApartmentState(ApartmentState.STA);
      watek.Start();
    }

    /// <summary>
    /// Uruchamia program jak przy starcie, w wątku okna, czeka aż okno po załadowaniu jest bezczynne
    /// i zamyka je po <paramref name="wTrakcie"/>.
    /// </summary>
    private static void Uruchom(Action<Form> wTrakcie)
    {
      var gotowe = new ManualResetEventSlim();
      var zakonczone = new ManualResetEventSlim();
      EventHandler bezczynny = (s, e) => gotowe.Set();
      _zadaniaWatkuOkna.Add(() =>
      {
        Application.Idle += bezczynny;
        typeof(OTestMFA_1).Assembly.EntryPoint.Invoke(null, null);
        Application.Idle -= bezczynny;
        zakonczone.Set();
      });
      Assert.True(gotowe.Wait(TimeSpan.FromMinutes(1)));
      Form okno = Application.OpenForms.OfType<OTestMFA_1>().Single();
      try
      {
        wTrakcie(okno);
      }
      finally
      {
        okno.Invoke(new Action(okno.Close));
        Assert.True(zakonczone.Wait(TimeSpan.FromMinutes(1)));
      }
    }
  }
}
