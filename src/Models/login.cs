/*
 * Entity for a user account: id, name, password, email and an active flag, plus the user's cart
 * rows. Its validation rules come from loginmetadata.
 */
namespace arduinoWebProject.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// MetadataType applies the attributes declared on loginmetadata's matching properties to this
    /// class during MVC validation.
    /// </summary>
    [MetadataType(typeof(loginmetadata))]
    public class login
    {
        public login()
        {
            this.carts = new HashSet<cart>();
        }
    
        public int uid { get; set; }
        public string uname { get; set; }
        public string pwd { get; set; }
        public string email { get; set; }
        public Nullable<int> active { get; set; }
    
        public virtual ICollection<cart> carts { get; set; }
    }
}
