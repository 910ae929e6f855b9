/*
 * Item storage through the database context, with a new context opened and disposed in each
 * method.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace arduinoWebProject.Models
{
    public class handleitems:Iitem
    {
        public void uploadimage(item i)
        {
            ArduinoDatabaseEntities7 ac = new ArduinoDatabaseEntities7();
            // The posted item, including its filename, becomes a new row when SaveChanges runs.
            ac.items.Add(i);
            ac.SaveChanges();
            ac.Dispose();
        }

        public List<item> getitems()
        {
            ArduinoDatabaseEntities7 ac = new ArduinoDatabaseEntities7();
            // ToList runs the query before the context is disposed, so the returned list is
            // already loaded.
            List<item> list = ac.items.ToList();
            ac.Dispose();
            return list;
        }

        public List<string> getitemnames()
        {
            ArduinoDatabaseEntities7 ac = new ArduinoDatabaseEntities7();
            // Projects only the names, so the image bytes are not loaded. Items with no name give
            // null entries.
            var list = (from i in ac.items select i.Iname).ToList();
            ac.Dispose();
            return list;
        }
    }
}
