using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Microsoft.Identity.Client;

namespace TestMFA_1 {
  /// <summary>Ustawienia programu</summary>
  public sealed class Konfiguracja {
    /// <summary>Odczytaj plik JSON i przekształć go na konfigurację</summary>
    /// <param name="pJSON">Wczytany plik JSON</param>
    /// <returns>Konfiguracja aplikacji</returns>
    public static Konfiguracja DajZJSON(string pJSON) {
      // Null, empty or whitespace-only text gets defaults without attempting to parse.
      if(string.IsNullOrWhiteSpace(pJSON))
        return Domyslna;
      try {
        // Properties missing from the JSON keep their initializer values (empty strings, None),
        // not the Domyslna values, so a partial file does not get the debug defaults.
        return JsonConvert.DeserializeObject<Konfiguracja>(pJSON);
      } catch(Exception e) {
        Trace.WriteLine(e.ToString());
        // Any parse failure is only traced and falls back to defaults, so the caller cannot tell
        // bad text from no text.
        return Konfiguracja.Domyslna;
      }
    }    // DajZJSON

    public void ZapiszDoJSON(string pPlik) {
      try {
        // Encoding.Default is the system code page, so whatever reads this file back must use the
        // same encoding. Write errors are only traced and never reach the caller.
        File.WriteAllText(pPlik, ZapiszDoJSON(), Encoding.Default);
      } catch(Exception e) {
        Trace.WriteLine(e.ToString());
      }
    }  // ZapiszDoJSON

    public string ZapiszDoJSON() {
      try {
        return JsonConvert.SerializeObject(this);
      } catch(Exception e) {
        Trace.WriteLine(e.ToString());
        // An empty result passed back to DajZJSON yields the defaults.
        return string.Empty;
      }
    }  // ZapiszDoJSON()

    /// <summary>Domyślne ustawienia konfiguracji.
    /// Domyslna builds a new instance on every access and checks Debugger.IsAttached each time, so
    /// its values depend on whether a debugger is attached at that moment.
    /// </summary>
    public static Konfiguracja Domyslna => new Konfiguracja {
      Audience = (Debugger.IsAttached)
        ? AadAuthorityAudience.PersonalMicrosoftAccount
        : AadAuthorityAudience.None,
      ClientId = (Debugger.IsAttached)
        ? "YOUR_CLIENT_ID"
        : string.Empty,
      ClientName = (Debugger.IsAttached) ? "TestMFA_1"
        : string.Empty,
      CzyAplikacjaPoufna = true,
      Instance = "https://login.microsoftonline.com/",
      RedirectUri = (Debugger.IsAttached) ? "https://login-redirect.example:2222"
        : string.Empty,
      Scope = "openid email",
    };

    public AadAuthorityAudience Audience { get; set; } = AadAuthorityAudience.None;

    /// <summary>ID utworzonej aplikacji w Azure AD.
    /// Wygenerował Azure, jest to wartość wymagana do konfiguraji serwera</summary>
    public string ClientId { get; set; } = string.Empty;

    /// <summary>Nazwa aplikacji.
    /// Na podstawie tej nazwy, Azure szuka właściwej aplikacji i wysyła logowanie.</summary>
    public string ClientName { get; set; } = string.Empty;

    /// <summary>Pole nie jest używane.
    /// Kiedyś będzie inna procedura logowania dla aplikacji publicznych,
    /// które nie mają wstawionego secret'a /który jest tajną wartością/.</summary>
    public bool CzyAplikacjaPoufna { get; set; } = true;

    /// <summary>Instancja MS. Adres serwera logowania.
    /// Domyślnie https://login.microsoftonline.com/</summary>
    public string Instance { get; set; } = string.Empty;

    /// <summary>Do tego adresu Azure wyśle logowanie.
    /// Pierwsze logowanie jest wysyłane na domyślny port. <br />
    /// Kiedy jest to port 80 = http://localhost,
    /// kiedy https 443 (GCAHost)</summary>
    public string RedirectUri { get; set; } = string.Empty;


    /// <summary> txt
    /// Pole nie jest używane.
    /// Można dodać uprawnienie do tego zasobu po logowaniu,
    /// domyślnie to openid (GCAHost) </summary>
    public string Scope { get; set; } = string.Empty;

    /// <summary>Identyfikator katalogu, tenant,
    /// Pole nie jest używane
    /// </summary>
    public string TenantId { get; set;} = string.Empty;

    /// <summary> Pole nie jest używane.
    /// Secret dla aplikacji poufnych.
    /// Takie aplikacje nie logują się poprzez przeglądarkę.
    /// </summary>
    public string ClientSecret { get; set; } = string.Empty;
  }   // class Konfiguracja
}   // TestMFA_1
