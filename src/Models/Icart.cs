using System.Collections.Generic;
using System.Web;

namespace arduinoWebProject.Models
{
   public interface Icart
    {
        void addcart(int id , string uid);
        void removecart(int id);

        List<item> getcart(int id);
    }
}
