/*
 * Holds a user score, parsed from a score string, together with a memo, and derives an invoice
 * category and an address category from them. The constructor parses the string as an integer in
 * tenths. It then passes the resulting float to the invoice mapping and the memo to the address
 * mapping.
 */
using System;

namespace Jaldazo.Utils.Enums
{
   public interface IUserScoreInformation
   {
      string ScoreString { get; }
      float Score { get; }
      UserScoreInvoiceInfo ScoreInvoiceInfo { get; }
      UserScoreAddressInfo ScoreAddressInfo { get; }
      string Memo { get; set; }
      bool Error { get; }
   }

   public class UserScoreInformation: IUserScoreInformation
   {
      #region :: class properties ::

      public string ScoreString { get; private set; }
      public float Score { get; private set; }
      public UserScoreInvoiceInfo ScoreInvoiceInfo { get; private set; }
      public UserScoreAddressInfo ScoreAddressInfo { get; private set; }
      public string Memo { get; set; }
      public bool Error { get; private set; }

      #endregion :: class properties ::

      #region instance

      public UserScoreInformation(string scoreString, string memo, bool error)
      {
         this.ScoreString = scoreString;
         this.Memo = memo;
         this.Error = error;
		 int scoreAsInt = 0;

		 // A string that isn't an integer leaves Score at 0, which the invoice mapping turns into
		 // Nicht_Verfügbar. For example, "27" gives 27 / 10f = 2.7f.
		 if (int.TryParse(ScoreString, out scoreAsInt))
		 {
			this.Score = scoreAsInt / 10f;
		 }		 

		 this.ScoreInvoiceInfo = RcsString2UserScoreInvoiceInfo(this.Score);
         this.ScoreAddressInfo = RcsAdressString2USerScoreAdressInfo(memo);
      }

      public static UserScoreInvoiceInfo RcsString2UserScoreInvoiceInfo(float rcsFloat)
      {
         // The ranges cover every real number, and negatives land in Rechnung_Ja. Example: 2.7f is
         // slightly above the double 2.7, so "27" maps to Rechnung_Vielleicht, "30" stays there
         // and "31" gives Rechnung_Nein. Only NaN, where every comparison fails, reaches
         // Nicht_gesetzt.
         if (rcsFloat == 0) return UserScoreInvoiceInfo.Nicht_Verfügbar;
         if (rcsFloat < 2.7) return UserScoreInvoiceInfo.Rechnung_Ja;
         if ((rcsFloat >= 2.7) && (rcsFloat <= 3.0)) return UserScoreInvoiceInfo.Rechnung_Vielleicht;
         if ((rcsFloat > 3) && (rcsFloat < 4.0)) return UserScoreInvoiceInfo.Rechnung_Nein;
         if ((rcsFloat >= 4) && (rcsFloat < 5.0)) return UserScoreInvoiceInfo.Kritisch;
         if (rcsFloat >= 5.0) return UserScoreInvoiceInfo.Schlecht;

         return UserScoreInvoiceInfo.Nicht_gesetzt;
      }

      public static UserScoreAddressInfo RcsAdressString2USerScoreAdressInfo(string memo)
      {
         memo = memo.ToLower();
         // Matching is case-insensitive and only tests containment. The combined phrase must be
         // checked before "person unbekannt", which it contains, or it would never match. A null
         // memo throws at ToLower.
         if (memo.LastIndexOf("person unbekannt/anschrift bekannt") >= 0) return UserScoreAddressInfo.Person_unbekannt_Adresse_bekannt;
         if (memo.LastIndexOf("person unbekannt") >= 0) return UserScoreAddressInfo.Person_unbekannt;
         if (memo.LastIndexOf("person und anschrift bekannt") >= 0) return UserScoreAddressInfo.Person_bekannt_Adresse_bekannt;
         if (memo.LastIndexOf("person/anschrift abweichend") >= 0) return UserScoreAddressInfo.Person_Anschrift_abweichend;
         if (memo.LastIndexOf("mehrere personen bekannt") >= 0) return UserScoreAddressInfo.Mehrere_Personen_bekannt;

         return UserScoreAddressInfo.Nicht_gesetzt;
      }

      #endregion instance
   }
}
