/*
 * Entity for a shop item: id, name, image bytes, optional price and stored file name, plus the
 * cart rows that refer to it.
 */
namespace arduinoWebProject.Models
{
    using System;
    using System.Collections.Generic;
    
    public class item
    {
        public item()
        {
            // Starting with an empty set lets a new item be used without a null check on carts.
            this.carts = new HashSet<cart>();
        }
    
        public int Itemid { get; set; }
        public string Iname { get; set; }
        public byte[] Iimg { get; set; }
        public Nullable<int> Iprice { get; set; }
        public string filename { get; set; }
    
        public virtual ICollection<cart> carts { get; set; }
    }
}
