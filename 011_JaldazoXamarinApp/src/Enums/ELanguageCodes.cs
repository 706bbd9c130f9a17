/*
 * Shop country codes, each carrying a German display name in its Description attribute from
 * System.ComponentModel. The values are distinct powers of two, so codes can be combined with
 * bitwise OR and tested with AND. For example, de | at gives 1 + 16 = 17.
 */
using System.ComponentModel;

namespace Jaldazo.XamarinApp.Enums
{
    public enum ELanguageCodes
    {
        [Description("Deutschland")]
        de = 1,		/* 0000_0001 */
        /// <summary>
        /// en stands for the international shop rather than for a single country.
        /// </summary>
        [Description("International")]
        en = 2,     /* 0000_0010 */
        [Description("Schweiz")]
        ch = 4,		/* 0000_0100 */
        [Description("Schweden")]
        se = 8,		/* 0000_1000 */
        [Description("Österreich")]
        at = 16,	/* 0001_0000 */
        [Description("Dänemark")]
        dk = 32,
        [Description("Großbritannien")]
        uk = 64,
        [Description("Italien")]
        it = 128,
        [Description("Frankreich")]
        fr = 256,
        [Description("Spanien")]
        es = 512,
        [Description("Niederlande")]
        nl = 1024,
        [Description("Belgien")]
        be = 2048,
        [Description("Irland")]
        ie = 4096,
        [Description("Finnland")]
        fi = 8192,
        [Description("Polen")]
        pl = 16384,
        [Description("Portugal")]
        pt = 32768,
        [Description("Tschechien")]
        cz = 65536
    }
}
