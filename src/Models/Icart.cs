/*
 * Cart operations: add or remove an item for a user, and list the items in a user's cart. addcart
 * takes the user id as a string.
 */
using System.Collections.Generic;
using System.Web;

namespace arduinoWebProject.Models
{
   public interface Icart
    {
        void addcart(int id , string uid);
        void removecart(int id, int uid);

        List<item> getcart(int id);
    }
}
