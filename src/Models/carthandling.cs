/*
 * Cart storage through the database context, with a new context opened and disposed in each
 * method. Adding writes a row of item id and user id. Removing deletes one matching row. Listing
 * loads the user's rows and looks up the item for each one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace arduinoWebProject.Models
{
    public class carthandling:Icart
    {

        public void addcart(int id , string uid)
        {
            ArduinoDatabaseEntities7 i = new ArduinoDatabaseEntities7();
            cart c = new cart();
            c.IID = id;
            // Parse throws if uid is null or non-numeric, so callers pass the session id only
            // after checking that someone is signed in.
            c.uid = int.Parse(uid);
            i.carts.Add(c);
            i.SaveChanges();
            i.Dispose();
            

        }
        public void removecart(int id, int uid)
        {
            ArduinoDatabaseEntities7 i = new ArduinoDatabaseEntities7();
            // Only the first match is removed, so an item added twice keeps one copy in the cart.
            cart c = i.carts.FirstOrDefault(x => x.IID == id && x.uid == uid);
            if (c != null)
            {
                i.carts.Remove(c);
                i.SaveChanges();
            }
            i.Dispose();

        }
        public List<item> getcart(int id)
        {
            ArduinoDatabaseEntities7 i = new ArduinoDatabaseEntities7();
            ArduinoDatabaseEntities7 g = new ArduinoDatabaseEntities7();
            // Item lookups run on the second context g while rows are still being enumerated from
            // i, so they do not share the context whose query is open.
            var rows = i.carts.Where(x=>x.uid==id);

            List<item> items = new List<item>();
            foreach (var row in rows)
            {
                // First throws if a cart row points to an item id with no item. An item that is in
                // the cart twice appears twice in the list.
                var found = g.items.First(x => x.Itemid == row.IID);
                items.Add(found);



            }

            i.Dispose();
            g.Dispose();
            return items;
        }
    }
}
