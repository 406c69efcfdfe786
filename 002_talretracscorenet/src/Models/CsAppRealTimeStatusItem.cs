/*
 * Holds the display values for one real-time status entry: a title, a text and an icon, each
 * paired with a color. Every setter stores the value and then raises OnPropertyChanged with the
 * property's name. This happens even when the new value equals the old one. Colors are typed as
 * object, so the model accepts whatever color representation the caller supplies.
 */
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System.Runtime.CompilerServices;

namespace talretra.cs.core.net.Models
{
    public class CsAppRealTimeStatusItem : CsModelBaseT<CsAppRealTimeStatusItem>
    {
        #region public properties
        /// <summary>
        /// Unlike the other models here, these setters bypass SetProperty and raise the
        /// notification directly after the assignment.
        /// </summary>
        private string _StatusTitle;
        public string StatusTitle
        {
            get
            {
                return _StatusTitle;
            }
            set
            {
                _StatusTitle = value;
                OnPropertyChanged(nameof(StatusTitle));
            }
        }

        /// <summary>
        /// Typed as object, so no color type is enforced. Readers must cast the value back to
        /// whatever type the setter received.
        /// </summary>
        private object _StatusTitleColor;
        public object StatusTitleColor
        {
            get
            {
                return _StatusTitleColor;
            }
            set
            {
                _StatusTitleColor = value;
                OnPropertyChanged(nameof(StatusTitleColor));
            }
        }

        private string _StatusText;
        public string StatusText
        {
            get
            {
                return _StatusText;
            }
            set
            {
                _StatusText = value;
                OnPropertyChanged(nameof(StatusText));
            }
        }

        private object _StatusTextColor;
        public object StatusTextColor
        {
            get
            {
                return _StatusTextColor;
            }
            set
            {
                _StatusTextColor = value;
                OnPropertyChanged(nameof(StatusTextColor));
            }
        }

        /// <summary>
        /// The icon is held as a string, and its format is left to the caller.
        /// </summary>
        private string _StatusIcon;
        public string StatusIcon
        {
            get
            {
                return _StatusIcon;
            }
            set
            {
                _StatusIcon = value;
                OnPropertyChanged(nameof(StatusIcon));
            }
        }

        private object _StatusIconColor;
        public object StatusIconColor
        {
            get
            {
                return _StatusIconColor;
            }
            set
            {
                _StatusIconColor = value;
                OnPropertyChanged(nameof(StatusIconColor));
            }
        }
        #endregion
    }    
}
