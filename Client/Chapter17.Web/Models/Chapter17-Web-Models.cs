/*
 * Holds one employee record on the client as a RIA Services entity: it combines employee fields
 * such as hire date, title and leave hours with contact fields such as name, email and phone. Each
 * property setter follows the same path: it ignores a value equal to the current one, checks the
 * incoming value against the property's validation attributes, stores it, and raises the matching
 * notifications. Every data property except EmployeeID is wrapped in
 * RaiseDataMemberChanging/RaiseDataMemberChanged, so the entity's change tracking sees each edit.
 * EmployeeID is the key. It is set with plain property-change notification and returned by
 * GetIdentity, which the entity set uses to tell instances apart.
 */
namespace Chapter17.Web.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    using System.Windows;
    using System.Windows.Controls;
    using Chapter17.Web.Models;
    
    
    /// <summary>
    /// Expanded information about an employee of the company
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Chapter17.Web.Models")]
    public sealed partial class EmployeePresentationModel : Entity
    {
        /// <summary>
        /// Value types such as this DateTime start at their default, DateTime.MinValue, until the
        /// service or the UI assigns a value.
        /// </summary>
        private System.DateTime _birthDate;
        
        private int _contactID;
        
        private bool _currentFlag;
        
        private string _emailAddress;
        
        private int _emailPromotion;
        
        /// <summary>
        /// The entity key. It stays 0 until assigned, so every new, unsaved instance reports the
        /// same identity of 0 through GetIdentity.
        /// </summary>
        private int _employeeID;
        
        private string _firstName;
        
        /// <summary>
        /// Only a one-character M or F, in either case, passes the attributes on Gender. For
        /// example, "m" is accepted, while "Male" fails both the pattern and the length limit of 1.
        /// </summary>
        private string _gender;
        
        private System.DateTime _hireDate;
        
        private string _lastName;
        
        private string _loginID;
        
        private string _maritalStatus;
        
        private bool _nameStyle;
        
        private string _nationalIDNumber;
        
        private string _phone;
        
        private bool _salariedFlag;
        
        private int _sickLeaveHours;
        
        private string _title;
        
        private int _vacationHours;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="EmployeePresentationModel"/> class.
        /// </summary>
        public EmployeePresentationModel()
        {
        }
        
        /// <summary>
        /// Gets or sets the 'BirthDate' value.
        /// </summary>
        [DataMember()]
        [Display(Name="Birth Date")]
        public System.DateTime BirthDate
        {
            get
            {
                return this._birthDate;
            }
            set
            {
                // An assignment equal to the stored value returns early: no validation runs, no
                // events fire, and the entity is not marked as changed.
                if ((this._birthDate != value))
                {
                    // Changing is raised before the field is written so change tracking can still
                    // see the old value. Changed is raised after the write, once the new value is
                    // in place.
                    this.RaiseDataMemberChanging("BirthDate");
                    // Validation runs on the incoming value before the field is overwritten, so
                    // any errors refer to the value being set.
                    this.ValidateProperty("BirthDate", value);
                    this._birthDate = value;
                    this.RaiseDataMemberChanged("BirthDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ContactID' value.
        /// </summary>
        [DataMember()]
        [Display(AutoGenerateField=false)]
        public int ContactID
        {
            get
            {
                return this._contactID;
            }
            set
            {
                if ((this._contactID != value))
                {
                    this.RaiseDataMemberChanging("ContactID");
                    this.ValidateProperty("ContactID", value);
                    this._contactID = value;
                    this.RaiseDataMemberChanged("ContactID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CurrentFlag' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public bool CurrentFlag
        {
            get
            {
                return this._currentFlag;
            }
            set
            {
                // Required on a bool can never fail, because a boxed bool is never null. The
                // attribute therefore adds no real check here.
                if ((this._currentFlag != value))
                {
                    this.RaiseDataMemberChanging("CurrentFlag");
                    this.ValidateProperty("CurrentFlag", value);
                    this._currentFlag = value;
                    this.RaiseDataMemberChanged("CurrentFlag");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'EmailAddress' value.
        /// </summary>
        [DataMember()]
        [Display(Name="Email Address")]
        public string EmailAddress
        {
            get
            {
                return this._emailAddress;
            }
            set
            {
                // EmailAddress has no Required or format attribute, so null, empty or malformed
                // addresses all pass client-side validation.
                if ((this._emailAddress != value))
                {
                    this.RaiseDataMemberChanging("EmailAddress");
                    this.ValidateProperty("EmailAddress", value);
                    this._emailAddress = value;
                    this.RaiseDataMemberChanged("EmailAddress");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'EmailPromotion' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public int EmailPromotion
        {
            get
            {
                return this._emailPromotion;
            }
            set
            {
                // As with the bool flags, Required on an int never fails, since an int always has
                // a value. Zero and negative numbers are accepted.
                if ((this._emailPromotion != value))
                {
                    this.RaiseDataMemberChanging("EmailPromotion");
                    this.ValidateProperty("EmailPromotion", value);
                    this._emailPromotion = value;
                    this.RaiseDataMemberChanged("EmailPromotion");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'EmployeeID' value.
        /// </summary>
        [Key()]
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Display(AutoGenerateField=false)]
        [RoundtripOriginal()]
        public int EmployeeID
        {
            get
            {
                return this._employeeID;
            }
            set
            {
                // The key setter skips RaiseDataMemberChanging/Changed and raises only
                // PropertyChanged. Editable(false, AllowInitialValue=true) limits edits to setting
                // the initial value, and RoundtripOriginal sends the original key back when
                // changes are submitted.
                if ((this._employeeID != value))
                {
                    // The Editable attribute is checked here, before the key field is written.
                    this.ValidateProperty("EmployeeID", value);
                    this._employeeID = value;
                    this.RaisePropertyChanged("EmployeeID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FirstName' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public string FirstName
        {
            get
            {
                return this._firstName;
            }
            set
            {
                if ((this._firstName != value))
                {
                    this.RaiseDataMemberChanging("FirstName");
                    this.ValidateProperty("FirstName", value);
                    this._firstName = value;
                    this.RaiseDataMemberChanged("FirstName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Gender' value.
        /// </summary>
        [DataMember()]
        [RegularExpression("[MFmf]", ErrorMessage="Specify (M)ale or (F)emale, please")]
        [StringLength(1)]
        [Required()]
        public string Gender
        {
            get
            {
                return this._gender;
            }
            set
            {
                // Gender still goes through the same equality check. Assigning "M" when the stored
                // value is "M" is skipped, but changing "M" to "m" counts as a change and is
                // validated.
                if ((this._gender != value))
                {
                    this.RaiseDataMemberChanging("Gender");
                    this.ValidateProperty("Gender", value);
                    this._gender = value;
                    this.RaiseDataMemberChanged("Gender");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'HireDate' value.
        /// </summary>
        [DataMember()]
        [Display(Name="Hire Date")]
        [Required()]
        public System.DateTime HireDate
        {
            get
            {
                return this._hireDate;
            }
            set
            {
                // HireDate compares full DateTime values, so a new value with the same date but a
                // different time of day still counts as a change.
                if ((this._hireDate != value))
                {
                    this.RaiseDataMemberChanging("HireDate");
                    this.ValidateProperty("HireDate", value);
                    this._hireDate = value;
                    this.RaiseDataMemberChanged("HireDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LastName' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public string LastName
        {
            get
            {
                return this._lastName;
            }
            set
            {
                if ((this._lastName != value))
                {
                    this.RaiseDataMemberChanging("LastName");
                    this.ValidateProperty("LastName", value);
                    this._lastName = value;
                    this.RaiseDataMemberChanged("LastName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LoginID' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public string LoginID
        {
            get
            {
                return this._loginID;
            }
            set
            {
                // LoginID is required, so null or an empty string fails validation when it is
                // assigned here.
                if ((this._loginID != value))
                {
                    this.RaiseDataMemberChanging("LoginID");
                    this.ValidateProperty("LoginID", value);
                    this._loginID = value;
                    this.RaiseDataMemberChanged("LoginID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'MaritalStatus' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public string MaritalStatus
        {
            get
            {
                return this._maritalStatus;
            }
            set
            {
                if ((this._maritalStatus != value))
                {
                    this.RaiseDataMemberChanging("MaritalStatus");
                    this.ValidateProperty("MaritalStatus", value);
                    this._maritalStatus = value;
                    this.RaiseDataMemberChanged("MaritalStatus");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'NameStyle' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public bool NameStyle
        {
            get
            {
                return this._nameStyle;
            }
            set
            {
                // NameStyle is tracked like the other data members. Toggling it from false to true
                // marks the entity as changed even when no other field changes.
                if ((this._nameStyle != value))
                {
                    this.RaiseDataMemberChanging("NameStyle");
                    this.ValidateProperty("NameStyle", value);
                    this._nameStyle = value;
                    this.RaiseDataMemberChanged("NameStyle");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'NationalIDNumber' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public string NationalIDNumber
        {
            get
            {
                return this._nationalIDNumber;
            }
            set
            {
                if ((this._nationalIDNumber != value))
                {
                    this.RaiseDataMemberChanging("NationalIDNumber");
                    this.ValidateProperty("NationalIDNumber", value);
                    this._nationalIDNumber = value;
                    this.RaiseDataMemberChanged("NationalIDNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Phone' value.
        /// </summary>
        [DataMember()]
        public string Phone
        {
            get
            {
                return this._phone;
            }
            set
            {
                // Phone has no validation attributes, so ValidateProperty imposes nothing beyond
                // the property's type.
                if ((this._phone != value))
                {
                    this.RaiseDataMemberChanging("Phone");
                    this.ValidateProperty("Phone", value);
                    this._phone = value;
                    this.RaiseDataMemberChanged("Phone");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'SalariedFlag' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public bool SalariedFlag
        {
            get
            {
                return this._salariedFlag;
            }
            set
            {
                if ((this._salariedFlag != value))
                {
                    this.RaiseDataMemberChanging("SalariedFlag");
                    this.ValidateProperty("SalariedFlag", value);
                    this._salariedFlag = value;
                    this.RaiseDataMemberChanged("SalariedFlag");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'SickLeaveHours' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public int SickLeaveHours
        {
            get
            {
                return this._sickLeaveHours;
            }
            set
            {
                // No range attribute limits SickLeaveHours, so a value such as -5 passes
                // client-side validation and is stored.
                if ((this._sickLeaveHours != value))
                {
                    this.RaiseDataMemberChanging("SickLeaveHours");
                    this.ValidateProperty("SickLeaveHours", value);
                    this._sickLeaveHours = value;
                    this.RaiseDataMemberChanged("SickLeaveHours");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Title' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                if ((this._title != value))
                {
                    this.RaiseDataMemberChanging("Title");
                    this.ValidateProperty("Title", value);
                    this._title = value;
                    this.RaiseDataMemberChanged("Title");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'VacationHours' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public int VacationHours
        {
            get
            {
                return this._vacationHours;
            }
            set
            {
                // VacationHours has no range check either. The only client-side rule, Required,
                // never fails for an int.
                if ((this._vacationHours != value))
                {
                    this.RaiseDataMemberChanging("VacationHours");
                    this.ValidateProperty("VacationHours", value);
                    this._vacationHours = value;
                    this.RaiseDataMemberChanged("VacationHours");
                }
            }
        }
        
#pragma warning disable 672
        /// <summary>
        /// Provides access to this instance's identity parts.  May not be valid while the entity
        /// has validation errors.
        /// </summary>
        public override object GetIdentity()
        {
            // Returns the key boxed as an object. Two instances with the same EmployeeID, for
            // example 7, report equal identities.
            return this._employeeID;
        }
#pragma warning restore 672
    }
}
