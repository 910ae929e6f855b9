/*
 * Cart row that links one item, by IID, to one user, by uid, with its own ID key and navigation
 * properties to both.
 */
namespace arduinoWebProject.Models
{
    using System;
    
    public class cart
    {
        public Nullable<int> IID { get; set; }
        public Nullable<int> uid { get; set; }
        public int ID { get; set; }
    
        public virtual item item { get; set; }
        public virtual login login { get; set; }
    }
}
