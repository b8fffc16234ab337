/*
 * Flattens one employee and its contact into a single record that clients edit. Its data
 * annotations drive validation and decide which fields generated forms show and how they are
 * labelled.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Chapter17.Web.Models
{
    public class EmployeePresentationModel
    {
        /// <summary>
        /// The key the service uses to find the stored employee on update. It is hidden from
        /// generated forms, and inserts fill it in.
        /// </summary>
        [Key]
        [Display(AutoGenerateField = false)]
        public int EmployeeID { get; set; }

        [Required]
        public string NationalIDNumber { get; set; }
        [Required]
        public string FirstName { get; set; }
        [Required]
        public string LastName { get; set; }
        [Required]
        public bool NameStyle { get; set; }

        /// <summary>
        /// This is hidden from generated forms and set by the service after an insert.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int ContactID { get; set; }

        [Display(Name = "Email Address")]
        public string EmailAddress { get; set; }

        [Required]
        public int EmailPromotion { get; set; }
        public string Phone { get; set; }

        [Required]
        public string Title { get; set; }

        [Display(Name = "Birth Date")]
        public DateTime BirthDate { get; set; }

        [Required]
        [Display(Name = "Hire Date")]
        public DateTime HireDate { get; set; }

        [Required]
        public string LoginID { get; set; }

        [Required]
        public string MaritalStatus { get; set; }

        /// <summary>
        /// Together these accept exactly one character out of M, F, m or f, so "f" passes while "X"
        /// or "MF" fails.
        /// </summary>
        [Required]
        [StringLength(1)]
        [RegularExpression("[MFmf]", ErrorMessage = "Specify (M)ale or (F)emale, please")]
        public string Gender { get; set; }

        [Required]
        public bool SalariedFlag { get; set; }

        /// <summary>
        /// The service narrows this value to Int16 when it writes it back.
        /// </summary>
        [Required]
        public int VacationHours { get; set; }

        [Required]
        public int SickLeaveHours { get; set; }

        [Required]
        public bool CurrentFlag { get; set; }
    }
}
