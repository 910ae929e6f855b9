/*
 * Holds the display names and validation rules that MVC applies to the login model's properties
 * with the same names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace arduinoWebProject.Models
{
    public class loginmetadata
    {

        [DisplayName("User Name :")]
        [Required]

        [StringLength(50, MinimumLength = 3, ErrorMessage = "User Name must be between 3 and 50 characters!")]
        public string uname { get; set; }
        /// <summary>
        /// The password must start with one or more digits, followed only by letters, apostrophes
        /// or whitespace. For example, "12ab" passes and "ab12" fails.
        /// </summary>
        [DisplayName("Password:")]
        [RegularExpression("^[0-9]+[a-zA-Z''-'\\s]*$")]
        [Required]
        [StringLength(50, MinimumLength = 3, ErrorMessage = "Password must be of lenght be between 3 and 50 characters! ")]



        public string pwd { get; set; }
      

        [DisplayName("First Name :")]

        [Required]
        public string email { get; set; }
        public Nullable<int> active { get; set; }

        public virtual ICollection<cart> carts { get; set; }
    }
}
