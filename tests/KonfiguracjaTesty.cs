/*
 * Tests that a Konfiguracja saved to JSON reads back unchanged, comparing every setting through
 * Wartosci. Both a typed-in configuration and the defaults go through a temporary file, and empty
 * or malformed text must give the defaults.
 */
using System.IO;
using System.Text;
using Microsoft.Identity.Client;
using Xunit;

namespace TestMFA_1.Tests
{
  public class KonfiguracjaTesty
  {
    /// <summary>Wszystkie ustawienia, do porównania dwóch konfiguracji.</summary>
    internal static object[] Wartosci(Konfiguracja k) => new object[] {
      k.Audience, k.ClientId, k.ClientName, k.ClientSecret, k.CzyAplikacjaPoufna, k.Instance, k.RedirectUri, k.Scope, k.TenantId };

    /// <summary>
    /// ClientName has non-ASCII letters, so the round trip also covers text encoding.
    /// </summary>
    internal static Konfiguracja Wpisana() => new Konfiguracja {
      Audience = AadAuthorityAudience.AzureAdMyOrg,
      ClientId = "11111111-2222-3333-4444-555555555555",
      ClientName = "Zażółć gęślą jaźń",
      ClientSecret = "sekret",
      CzyAplikacjaPoufna = false,
      Instance = "https://login.example/",
      RedirectUri = "http://localhost",
      Scope = "openid",
      TenantId = "organizations",
    };

    [Fact]
    public void DajZJSON_oddaje_co_ZapiszDoJSON_zapisal_do_pliku_takze_wartosci_domyslne()
    {
      // GetTempFileName creates an empty file, which each loop pass overwrites.
      string plik = Path.GetTempFileName();
      try
      {
        // Domyślne zapisuje "Przywróć wartości domyślne", a po restarcie OnLoad czyta je tak samo.
        foreach (var konfiguracja in new[] { Wpisana(), Konfiguracja.Domyslna })
        {
          konfiguracja.ZapiszDoJSON(plik);
          // Assert.Equal compares the two arrays element by element, in Wartosci order.
          Assert.Equal(Wartosci(konfiguracja), Wartosci(Konfiguracja.DajZJSON(File.ReadAllText(plik, Encoding.Default))));
        }
      }
      finally
      {
        // Runs even when an assertion fails, so no temporary file is left behind.
        File.Delete(plik);
      }
    }

    [Theory]
    [InlineData("")]
    [InlineData("{ to nie jest JSON")]
    public void DajZJSON_z_pustego_lub_blednego_tekstu_daje_wartosci_domyslne(string tekst)
    {
      Assert.Equal(Wartosci(Konfiguracja.Domyslna), Wartosci(Konfiguracja.DajZJSON(tekst)));
    }
  }
}
