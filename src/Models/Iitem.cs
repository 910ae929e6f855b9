/*
 * Item operations: store a new item, and read either all items or only their names.
 */
using System.Collections.Generic;
using System.Web;

namespace arduinoWebProject.Models
{
    public interface Iitem
    {
        void uploadimage(item i);
        List<item> getitems();
        List<string> getitemnames();
    }
}
