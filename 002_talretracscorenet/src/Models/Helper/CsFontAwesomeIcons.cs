/*
 * Collects icon glyphs as static strings, each a single character from the Unicode Private Use
 * Area, which shows as an icon only when rendered in a font that maps those code points; in any
 * other font it appears as a blank or a placeholder box. The fields are static readonly rather
 * than const, so they are read at run time and can't serve where a constant is required, such as
 * attribute arguments or switch cases. The public constructor does nothing, since every member is
 * static. The last field differs from the rest: it holds a CSS class string for markup instead of
 * a glyph.
 */
namespace talretra.cs.core.net.Models.Helper
{
    public class CsFontAwesomeIcons
    {

        public CsFontAwesomeIcons()
        {

        }

        public static readonly string Plus = "\uf067";
        public static readonly string Minus = "\uf068";
        public static readonly string ChevronLeft = "\uf053";
        public static readonly string ChevronRight = "\uf054";

        public static readonly string PlusCircle = "\uf055";
        public static readonly string MinusCircle = "\uf056";
        public static readonly string TimesCircle = "\uf057";
        public static readonly string Times = "\uf00d";

        public static readonly string Edit = "\uf044";
        public static readonly string Trash = "\uf1f8";
        public static readonly string ChartBar = "\uf080";
        public static readonly string Save = "\uf0c7";
        public static readonly string Cancel = "\uf05e";
        public static readonly string AddressCard = "\uF2BB";
        public static readonly string Tasks = "\uf0ae";
        public static readonly string UserEdit = "\uF4FF";
        public static readonly string UserShield = "\uF505";
        public static readonly string User = "\uF007";

        public static readonly string Server = "\uF233";
        public static readonly string UsersCog = "\uF509";
        public static readonly string MapMarkedAlt = "\uF5A0";

        public static readonly string Users = "\uF0C0";

        public static readonly string MobileAlt = "\uF3CD";
        public static readonly string Fingerprint = "\uF577";

        public static readonly string Chalkboard = "\uF51B";

        public static readonly string ListAlt = "\uF022";

        public static readonly string DoorOpen = "\uF52B";

        public static readonly string CodeBranch = "\uF126";

        public static readonly string Bolt = "\uF0E7";
        public static readonly string Briefcase = "\uF0B1";

        public static readonly string Flag = "\uF024";
        public static readonly string Smile = "\uF118";
        public static readonly string Disease = "\uF7FA";

        public static readonly string ThumbsUp = "\uF164";
        public static readonly string ThumbsDown = "\uF165";

        public static readonly string Sync = "\uF021";
        public static readonly string Cloud = "\uF0c2";

        public static readonly string Circle = "\uF111";
        public static readonly string CircleAsClassName = "fas fa-circle";
    }
}
