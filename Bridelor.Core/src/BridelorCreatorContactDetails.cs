using System.ComponentModel;

namespace Bridelor.Core
{
    /// <summary>
    /// Stores the users contact details.
    /// </summary>
    public class BridelorCreatorContactDetails : INotifyPropertyChanged
    {
        /// <summary>
        /// All fields start as empty strings, so a new object returns "" rather than null. The
        /// setters still accept null.
        /// </summary>
        private string _firstName = string.Empty;
        private string _lastName = string.Empty;
        private string _emailAddress = string.Empty;
        private string _telephoneNumber = string.Empty;
        private string _company = string.Empty;
        private string _address = string.Empty;
        private string _town = string.Empty;
        private string _postalCode = string.Empty;
        private string _country = string.Empty;

        #region INotifyPropertyChanged

        /// <summary>
        /// Fires when the selected property is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="BridelorCreatorContactDetails"/> class.
        /// </summary>
        public BridelorCreatorContactDetails()
        {
            
        }

        #region Public members

        /// <summary>
        /// The first name of the contact.
        /// </summary>
        public string FirstName
        {
            get { return this._firstName; }
            set 
            {
                // Ordinal comparison, so a change only in letter case, such as "anna" to "Anna",
                // still notifies. Replacing "" with null also counts as a change.
                if (string.Equals(this._firstName, value, System.StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }
                // Stored as given, with no trimming or validation. The same holds for every
                // property below.
                this._firstName = value;
                this.RaisePropertyChanged(PropertyChangedArgs.FirstName);
            }
        }

        /// <summary>
        /// The surname of the contact.
        /// </summary>
        public string LastName
        {
            get { return this._lastName; }
            set
            {
                if (string.Equals(this._lastName, value, System.StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }
                this._lastName = value;
                this.RaisePropertyChanged(PropertyChangedArgs.LastName);
            }
        }

        /// <summary>
        /// The email address of the contact.
        /// </summary>
        public string EmailAddress
        {
            get { return this._emailAddress; }
            set
            {
                // No format check is made, so any text, including null, is accepted as the
                // address.
                if (string.Equals(this._emailAddress, value, System.StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }
                this._emailAddress = value;
                this.RaisePropertyChanged(PropertyChangedArgs.EmailAddress);
            }
        }
        
        /// <summary>
        /// The telephone number of the contact.
        /// </summary>
        public string TelephoneNumber
        {
            get { return this._telephoneNumber; }
            set
            {
                if (string.Equals(this._telephoneNumber, value, System.StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }
                this._telephoneNumber = value;
                this.RaisePropertyChanged(PropertyChangedArgs.TelephoneNumber);
            }
        }

        /// <summary>
        /// The company of the contact.
        /// </summary>
        public string Company
        {
            get { return this._company; }
            set
            {
                if (string.Equals(this._company, value, System.StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }
                this._company = value;
                this.RaisePropertyChanged(PropertyChangedArgs.Company);
            }
        }

        /// <summary>
        /// The address of the contact.
        /// </summary>
        public string Address
        {
            get { return this._address; }
            set
            {
                if (string.Equals(this._address, value, System.StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }
                this._address = value;
                this.RaisePropertyChanged(PropertyChangedArgs.Address);
            }
        }
        
        /// <summary>
        /// The town of the contact.
        /// </summary>
        public string Town
        {
            get { return this._town; }
            set
            {
                if (string.Equals(this._town, value, System.StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }
                this._town = value;
                this.RaisePropertyChanged(PropertyChangedArgs.Town);
            }
        }

        /// <summary>
        /// The postal code of the contact.
        /// </summary>
        public string PostalCode
        {
            get { return this._postalCode; }
            set
            {
                if (string.Equals(this._postalCode, value, System.StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }
                this._postalCode = value;
                this.RaisePropertyChanged(PropertyChangedArgs.PostalCode);
            }
        }

        /// <summary>
        /// The country of the contact.
        /// </summary>
        public string Country
        {
            get { return this._country; }
            set
            {
                if (string.Equals(this._country, value, System.StringComparison.Ordinal))
                {
                    //No change so return
                    return;
                }
                this._country = value;
                this.RaisePropertyChanged(PropertyChangedArgs.Country);
            }
        }
        #endregion
    }
}
