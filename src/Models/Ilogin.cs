using System.Collections.Generic;
using System.Web;

namespace arduinoWebProject.Models
{
    public interface Ilogin
    {
        void regiterAccount(login l);
        void resetPassword(login l, string newpassword);
        int checkacount(login l);
        IList<string> getusername();
    }
}
