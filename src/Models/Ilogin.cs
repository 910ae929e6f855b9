/*
 * Account operations: register an account, change a password, check credentials and get a user id,
 * and list user names.
 */
using System.Collections.Generic;
using System.Web;

namespace arduinoWebProject.Models
{
    public interface Ilogin
    {
        void registerAccount(login l);
        void resetPassword(login l, string newpassword);
        int checkAccount(login l);
        IList<string> getusername();
    }
}
