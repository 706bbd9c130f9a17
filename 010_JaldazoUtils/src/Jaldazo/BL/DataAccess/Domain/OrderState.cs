/*
 * Numbers order states 0 to 7 for display, each with a Description equal to its name or, for the
 * last two, a spaced form of it.
 */
using System.ComponentModel;

namespace Jaldazo.BL.DataAccess.Domain
{
   public enum OrderState
   {
      [Description("Übersicht")]
      Übersicht = 0,
      [Description("Offen")]
      Offen = 1,
      [Description("Bezahlt")]
      Bezahlt = 2,
      [Description("Versandbereit")]
      Versandbereit = 3,
      [Description("Versendet")]
      Versendet = 4,
      [Description("Abgeschlossen")]
      Abgeschlossen = 5,
      [Description("Abbruch durch Kunde")]
      AbbruchDurchKunde = 6,
      [Description("Abbruch durch Inhaber")]
      AbbruchDurchInhaber = 7
   }
}
