namespace Chapter17.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// 'Contact' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Chapter17.Web")]
    public sealed class Contact : Entity {
        
        private string _additionalContactInfo;
        
        private int _contactID;
        
        private string _emailAddress;
        
        private int _emailPromotion;
        
        private EntityCollection<Employee> _employees;
        
        private string _firstName;
        
        private string _lastName;
        
        private string _middleName;
        
        private System.DateTime _modifiedDate;
        
        private bool _nameStyle;
        
        private string _passwordHash;
        
        private string _passwordSalt;
        
        private string _phone;
        
        private System.Guid _rowguid;
        
        private string _suffix;
        
        private string _title;
        
        public Contact() {
        }
        
        /// <summary>
        /// Gets or sets the 'AdditionalContactInfo' value.
        /// </summary>
        [DataMember]
        public string AdditionalContactInfo {
            get {
                return this._additionalContactInfo;
            }
            set {
                if ((this._additionalContactInfo != value)) {
                    this.RaiseDataMemberChanging("AdditionalContactInfo");
                    this.ValidateProperty("AdditionalContactInfo", value);
                    this._additionalContactInfo = value;
                    this.RaiseDataMemberChanged("AdditionalContactInfo");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ContactID' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [DataMember()]
        [RoundtripOriginal()]
        public int ContactID {
            get {
                return this._contactID;
            }
            set {
                if ((this._contactID != value)) {
                    this.ValidateProperty("ContactID", value);
                    this._contactID = value;
                    this.RaisePropertyChanged("ContactID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'EmailAddress' value.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string EmailAddress {
            get {
                return this._emailAddress;
            }
            set {
                if ((this._emailAddress != value)) {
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
        [DataMember]
        public int EmailPromotion {
            get {
                return this._emailPromotion;
            }
            set {
                if ((this._emailPromotion != value)) {
                    this.RaiseDataMemberChanging("EmailPromotion");
                    this.ValidateProperty("EmailPromotion", value);
                    this._emailPromotion = value;
                    this.RaiseDataMemberChanged("EmailPromotion");
                }
            }
        }
        
        [Association("Contact_Employee", "ContactID", "ContactID")]
        [XmlIgnore()]
        public EntityCollection<Employee> Employees {
            get {
                if ((this._employees == null)) {
                    this._employees = new EntityCollection<Employee>(this, "Employees", this.FilterEmployees, this.AttachEmployees, this.DetachEmployees);
                }
                return this._employees;
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FirstName' value.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        [Required()]
        public string FirstName {
            get {
                return this._firstName;
            }
            set {
                if ((this._firstName != value)) {
                    this.RaiseDataMemberChanging("FirstName");
                    this.ValidateProperty("FirstName", value);
                    this._firstName = value;
                    this.RaiseDataMemberChanged("FirstName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LastName' value.
        /// </summary>
        [StringLength(50)]
        [DataMember()]
        [Required()]
        public string LastName {
            get {
                return this._lastName;
            }
            set {
                if ((this._lastName != value)) {
                    this.RaiseDataMemberChanging("LastName");
                    this.ValidateProperty("LastName", value);
                    this._lastName = value;
                    this.RaiseDataMemberChanged("LastName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'MiddleName' value.
        /// </summary>
        [StringLength(50)]
        [DataMember()]
        public string MiddleName {
            get {
                return this._middleName;
            }
            set {
                if ((this._middleName != value)) {
                    this.RaiseDataMemberChanging("MiddleName");
                    this.ValidateProperty("MiddleName", value);
                    this._middleName = value;
                    this.RaiseDataMemberChanged("MiddleName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ModifiedDate' value.
        /// </summary>
        [DataMember]
        public System.DateTime ModifiedDate {
            get {
                return this._modifiedDate;
            }
            set {
                if ((this._modifiedDate != value)) {
                    this.RaiseDataMemberChanging("ModifiedDate");
                    this.ValidateProperty("ModifiedDate", value);
                    this._modifiedDate = value;
                    this.RaiseDataMemberChanged("ModifiedDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'NameStyle' value.
        /// </summary>
        [DataMember]
        public bool NameStyle {
            get {
                return this._nameStyle;
            }
            set {
                if ((this._nameStyle != value)) {
                    this.RaiseDataMemberChanging("NameStyle");
                    this.ValidateProperty("NameStyle", value);
                    this._nameStyle = value;
                    this.RaiseDataMemberChanged("NameStyle");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PasswordHash' value.
        /// </summary>
        [DataMember()]
        [StringLength(128)]
        [Required()]
        public string PasswordHash {
            get {
                return this._passwordHash;
            }
            set {
                if ((this._passwordHash != value)) {
                    this.RaiseDataMemberChanging("PasswordHash");
                    this.ValidateProperty("PasswordHash", value);
                    this._passwordHash = value;
                    this.RaiseDataMemberChanged("PasswordHash");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PasswordSalt' value.
        /// </summary>
        [Required()]
        [DataMember()]
        [StringLength(10)]
        public string PasswordSalt {
            get {
                return this._passwordSalt;
            }
            set {
                if ((this._passwordSalt != value)) {
                    this.RaiseDataMemberChanging("PasswordSalt");
                    this.ValidateProperty("PasswordSalt", value);
                    this._passwordSalt = value;
                    this.RaiseDataMemberChanged("PasswordSalt");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Phone' value.
        /// </summary>
        [DataMember]
        [StringLength(25)]
        public string Phone {
            get {
                return this._phone;
            }
            set {
                if ((this._phone != value)) {
                    this.RaiseDataMemberChanging("Phone");
                    this.ValidateProperty("Phone", value);
                    this._phone = value;
                    this.RaiseDataMemberChanged("Phone");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'rowguid' value.
        /// </summary>
        [DataMember]
        public System.Guid rowguid {
            get {
                return this._rowguid;
            }
            set {
                if ((this._rowguid != value)) {
                    this.RaiseDataMemberChanging("rowguid");
                    this.ValidateProperty("rowguid", value);
                    this._rowguid = value;
                    this.RaiseDataMemberChanged("rowguid");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Suffix' value.
        /// </summary>
        [StringLength(10)]
        [DataMember()]
        public string Suffix {
            get {
                return this._suffix;
            }
            set {
                if ((this._suffix != value)) {
                    this.RaiseDataMemberChanging("Suffix");
                    this.ValidateProperty("Suffix", value);
                    this._suffix = value;
                    this.RaiseDataMemberChanged("Suffix");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Title' value.
        /// </summary>
        [StringLength(8)]
        [DataMember]
        public string Title {
            get {
                return this._title;
            }
            set {
                if ((this._title != value)) {
                    this.RaiseDataMemberChanging("Title");
                    this.ValidateProperty("Title", value);
                    this._title = value;
                    this.RaiseDataMemberChanged("Title");
                }
            }
        }
        
        /// <summary>
        /// Called when a new Employee entity is attached to this Contact instance, updating
        /// related entity state.
        /// </summary>
        /// <param name="entity">
        /// The new Employee entity.
        /// </param>
        private void AttachEmployees(Employee entity) {
            entity.Contact = this;
        }
        
        /// <summary>
        /// Called when a Employee entity is detached from this Contact instance, updating
        /// related entity state.
        /// </summary>
        /// <param name="entity">
        /// The previously attached Employee entity.
        /// </param>
        private void DetachEmployees(Employee entity) {
            entity.Contact = null;
        }
        
        private bool FilterEmployees(Employee entity) {
            return (entity.ContactID == this.ContactID);
        }
        
        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>
        /// A new 'object' containing the entity's key value.
        /// </returns>
        public override object GetIdentity() {
            return this._contactID;
        }
    }
    
    /// <summary>
    /// 'Employee' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/Chapter17.Web")]
    public sealed class Employee : Entity {
        
        private System.DateTime _birthDate;
        
        private EntityRef<Contact> _contact;
        
        private int _contactID;
        
        private bool _currentFlag;
        
        private EntityCollection<Employee> _employee1;
        
        private EntityRef<Employee> _employee2;
        
        private int _employeeID;
        
        private string _gender;
        
        private System.DateTime _hireDate;
        
        private string _loginID;
        
        private Nullable<int> _managerID;
        
        private string _maritalStatus;
        
        private System.DateTime _modifiedDate;
        
        private string _nationalIDNumber;
        
        private System.Guid _rowguid;
        
        private bool _salariedFlag;
        
        private short _sickLeaveHours;
        
        private string _title;
        
        private short _vacationHours;
        
        public Employee() {
        }
        
        /// <summary>
        /// Gets or sets the 'BirthDate' value.
        /// </summary>
        [Display(Name="Birth Date", Description="The date this person was born.")]
        [DataMember]
        public System.DateTime BirthDate {
            get {
                return this._birthDate;
            }
            set {
                if ((this._birthDate != value)) {
                    this.RaiseDataMemberChanging("BirthDate");
                    this.ValidateProperty("BirthDate", value);
                    this._birthDate = value;
                    this.RaiseDataMemberChanged("BirthDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Contact' value.
        /// </summary>
        [Association("Contact_Employee", "ContactID", "ContactID", IsForeignKey=true)]
        [XmlIgnore()]
        public Contact Contact {
            get {
                if ((this._contact == null)) {
                    this._contact = new EntityRef<Contact>(this, "Contact", this.FilterContact);
                }
                return this._contact.Entity;
            }
            set {
                Contact previous = this.Contact;
                if ((previous != value)) {
                    this.ValidateProperty("Contact", value);
                    if ((previous != null)) {
                        this._contact.Entity = null;
                        previous.Employees.Remove(this);
                    }
                    if ((value != null)) {
                        this.ContactID = value.ContactID;
                    }
                    else {
                        this.ContactID = default(int);
                    }
                    this._contact.Entity = value;
                    if ((value != null)) {
                        value.Employees.Add(this);
                    }
                    this.RaisePropertyChanged("Contact");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ContactID' value.
        /// </summary>
        [DataMember]
        [RoundtripOriginal()]
        public int ContactID {
            get {
                return this._contactID;
            }
            set {
                if ((this._contactID != value)) {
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
        [DataMember]
        public bool CurrentFlag {
            get {
                return this._currentFlag;
            }
            set {
                if ((this._currentFlag != value)) {
                    this.RaiseDataMemberChanging("CurrentFlag");
                    this.ValidateProperty("CurrentFlag", value);
                    this._currentFlag = value;
                    this.RaiseDataMemberChanged("CurrentFlag");
                }
            }
        }
        
        [XmlIgnore()]
        [Association("Employee_Employee", "EmployeeID", "ManagerID")]
        public EntityCollection<Employee> Employee1 {
            get {
                if ((this._employee1 == null)) {
                    this._employee1 = new EntityCollection<Employee>(this, "Employee1", this.FilterEmployee1, this.AttachEmployee1, this.DetachEmployee1);
                }
                return this._employee1;
            }
        }
        
        [Association("Employee_Employee", "ManagerID", "EmployeeID", IsForeignKey=true)]
        [XmlIgnore()]
        public Employee Employee2 {
            get {
                if ((this._employee2 == null)) {
                    this._employee2 = new EntityRef<Employee>(this, "Employee2", this.FilterEmployee2);
                }
                return this._employee2.Entity;
            }
            set {
                Employee previous = this.Employee2;
                if ((previous != value)) {
                    this.ValidateProperty("Employee2", value);
                    if ((previous != null)) {
                        this._employee2.Entity = null;
                        previous.Employee1.Remove(this);
                    }
                    if ((value != null)) {
                        this.ManagerID = value.EmployeeID;
                    }
                    else {
                        this.ManagerID = default(Nullable<int>);
                    }
                    this._employee2.Entity = value;
                    if ((value != null)) {
                        value.Employee1.Add(this);
                    }
                    this.RaisePropertyChanged("Employee2");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'EmployeeID' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int EmployeeID {
            get {
                return this._employeeID;
            }
            set {
                if ((this._employeeID != value)) {
                    this.ValidateProperty("EmployeeID", value);
                    this._employeeID = value;
                    this.RaisePropertyChanged("EmployeeID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Gender' value.
        /// </summary>
        [StringLength(1)]
        [DataMember()]
        [Required()]
        [RegularExpression("[MFmf]", ErrorMessage="Specify (M)ale or (F)emale, please")]
        public string Gender {
            get {
                return this._gender;
            }
            set {
                if ((this._gender != value)) {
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
        [DataMember]
        public System.DateTime HireDate {
            get {
                return this._hireDate;
            }
            set {
                if ((this._hireDate != value)) {
                    this.RaiseDataMemberChanging("HireDate");
                    this.ValidateProperty("HireDate", value);
                    this._hireDate = value;
                    this.RaiseDataMemberChanged("HireDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LoginID' value.
        /// </summary>
        [StringLength(256)]
        [DataMember()]
        [Required()]
        public string LoginID {
            get {
                return this._loginID;
            }
            set {
                if ((this._loginID != value)) {
                    this.RaiseDataMemberChanging("LoginID");
                    this.ValidateProperty("LoginID", value);
                    this._loginID = value;
                    this.RaiseDataMemberChanged("LoginID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ManagerID' value.
        /// </summary>
        [RoundtripOriginal()]
        [DataMember]
        public Nullable<int> ManagerID {
            get {
                return this._managerID;
            }
            set {
                if ((this._managerID != value)) {
                    this.RaiseDataMemberChanging("ManagerID");
                    this.ValidateProperty("ManagerID", value);
                    this._managerID = value;
                    this.RaiseDataMemberChanged("ManagerID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'MaritalStatus' value.
        /// </summary>
        [Required()]
        [DataMember()]
        [StringLength(1)]
        public string MaritalStatus {
            get {
                return this._maritalStatus;
            }
            set {
                if ((this._maritalStatus != value)) {
                    this.RaiseDataMemberChanging("MaritalStatus");
                    this.ValidateProperty("MaritalStatus", value);
                    this._maritalStatus = value;
                    this.RaiseDataMemberChanged("MaritalStatus");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ModifiedDate' value.
        /// </summary>
        [DataMember]
        public System.DateTime ModifiedDate {
            get {
                return this._modifiedDate;
            }
            set {
                if ((this._modifiedDate != value)) {
                    this.RaiseDataMemberChanging("ModifiedDate");
                    this.ValidateProperty("ModifiedDate", value);
                    this._modifiedDate = value;
                    this.RaiseDataMemberChanged("ModifiedDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'NationalIDNumber' value.
        /// </summary>
        [StringLength(15)]
        [Required()]
        [DataMember()]
        public string NationalIDNumber {
            get {
                return this._nationalIDNumber;
            }
            set {
                if ((this._nationalIDNumber != value)) {
                    this.RaiseDataMemberChanging("NationalIDNumber");
                    this.ValidateProperty("NationalIDNumber", value);
                    this._nationalIDNumber = value;
                    this.RaiseDataMemberChanged("NationalIDNumber");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'rowguid' value.
        /// </summary>
        [DataMember]
        public System.Guid rowguid {
            get {
                return this._rowguid;
            }
            set {
                if ((this._rowguid != value)) {
                    this.RaiseDataMemberChanging("rowguid");
                    this.ValidateProperty("rowguid", value);
                    this._rowguid = value;
                    this.RaiseDataMemberChanged("rowguid");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'SalariedFlag' value.
        /// </summary>
        [DataMember]
        public bool SalariedFlag {
            get {
                return this._salariedFlag;
            }
            set {
                if ((this._salariedFlag != value)) {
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
        [DataMember]
        public short SickLeaveHours {
            get {
                return this._sickLeaveHours;
            }
            set {
                if ((this._sickLeaveHours != value)) {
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
        [StringLength(50)]
        [Required()]
        [DataMember()]
        public string Title {
            get {
                return this._title;
            }
            set {
                if ((this._title != value)) {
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
        [DataMember]
        public short VacationHours {
            get {
                return this._vacationHours;
            }
            set {
                if ((this._vacationHours != value)) {
                    this.RaiseDataMemberChanging("VacationHours");
                    this.ValidateProperty("VacationHours", value);
                    this._vacationHours = value;
                    this.RaiseDataMemberChanged("VacationHours");
                }
            }
        }
        
        private bool FilterContact(Contact entity) {
            return (entity.ContactID == this.ContactID);
        }
        
        /// <summary>
        /// Called when a new Employee entity is attached to this Employee instance, updating
        /// related entity state.
        /// </summary>
        /// <param name="entity">
        /// The new Employee entity.
        /// </param>
        private void AttachEmployee1(Employee entity) {
            entity.Employee2 = this;
        }
        
        /// <summary>
        /// Called when a Employee entity is detached from this Employee instance, updating
        /// related entity state.
        /// </summary>
        /// <param name="entity">
        /// The previously attached Employee entity.
        /// </param>
        private void DetachEmployee1(Employee entity) {
            entity.Employee2 = null;
        }
        
        private bool FilterEmployee1(Employee entity) {
            return (entity.ManagerID == this.EmployeeID);
        }
        
        private bool FilterEmployee2(Employee entity) {
            return (entity.EmployeeID == this.ManagerID);
        }
        
        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>
        /// A new 'object' containing the entity's key value.
        /// </returns>
        public override object GetIdentity() {
            return this._employeeID;
        }
    }
}
