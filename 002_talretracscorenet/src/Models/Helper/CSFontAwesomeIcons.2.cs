/*
 * Supplies named one-character strings for UI icons as static read-only fields, so callers use
 * CSFontAwesomeIcons.Plus and the like without an instance. Each value is a single code point in
 * the Unicode Private Use Area, which has no standard glyph. It therefore draws as an icon only
 * when the text is rendered in a font that maps that code point; other fonts typically show a box
 * or nothing. The fields are read-only but not const, so their values are read at run time rather
 * than copied into calling assemblies.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CSFontAwesomeIcons
    {
        /// <summary>
        /// All members are static, so an instance carries no state.
        /// </summary>
        public CSFontAwesomeIcons()
        {

        }

        public readonly static string Plus = "\uF067";

        public readonly static string Minus = "\uF068";

        public readonly static string ChevronLeft = "\uF053";

        public readonly static string ChevronRight = "\uF054";

        public readonly static string PlusCircle = "\uF055";

        public readonly static string MinusCircle = "\uF056";

        public readonly static string TimesCircle = "\uF057";

        public readonly static string Times = "\uF00D";

        public readonly static string Edit = "\uF044";

        public readonly static string Trash = "\uF1F8";

        public readonly static string ChartBar = "\uF080";

        public readonly static string Save = "\uF0C7";

        public readonly static string Cancel = "\uF05E";

        public readonly static string AddressCard = "\uF2BB";

        public readonly static string Tasks = "\uF0AE";

        public readonly static string UserEdit = "\uF4FF";

        public readonly static string UserShield = "\uF505";

        public readonly static string User = "\uF007";

        public readonly static string Server = "\uF233";

        public readonly static string UsersCog = "\uF509";

        public readonly static string MapMarkedAlt = "\uF5A0";

        public readonly static string Users = "\uF0C0";

        public readonly static string MobileAlt = "\uF3CD";

        public readonly static string Fingerprint = "\uF577";

        public readonly static string Chalkboard = "\uF51B";

        public readonly static string ListAlt = "\uF022";

        public readonly static string DoorOpen = "\uF52B";

        public readonly static string CodeBranch = "\uF126";

        public readonly static string Bolt = "\uF0E7";

        public readonly static string Briefcase = "\uF0B1";

        public readonly static string Flag = "\uF024";

        public readonly static string Smile = "\uF118";

        public readonly static string Disease = "\uF7FA";

        public readonly static string ThumbsUp = "\uF164";

        public readonly static string ThumbsDown = "\uF165";

        public readonly static string Sync = "\uF021";

        public readonly static string Cloud = "\uF0C2";

        public readonly static string Circle = "\uF111";
    }
}
