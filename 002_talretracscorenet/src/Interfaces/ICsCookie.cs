namespace talretra.cs.core.net.Interfaces  { 
    /// <summary>
    /// Basic definition for a browser cookie object (required by most CsViewModelBase implementations) to store session information. 
    /// </summary>
    public interface ICsCookie   { 
        /// <summary>
        /// Domain, name and value together identify the stored session cookie.
        /// </summary>
        System.String Domain 
        { 
            get; 
            set; 
        } 
        System.String Name 
        { 
            get; 
            set; 
        } 
        System.String Value 
        { 
            get; 
            set; 
        } 
        /// <summary>
        /// Int16 lifetime in days, with a maximum of 32767.
        /// </summary>
        System.Int16 Days 
        { 
            get; 
            set; 
        } 
    }
}
