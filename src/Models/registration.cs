/*
 * Account storage through the database context, with a new context opened and disposed in each
 * method. checkAccount finds users by name and password, marks each match active, and returns a
 * match's id, or 0 when none is found. resetPassword changes a password only when the given
 * current password matches. getusername returns every user name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace arduinoWebProject.Models
{
    public class registration:Ilogin
    {

        public void registerAccount(login l)
        {
            ArduinoDatabaseEntities7 context = new ArduinoDatabaseEntities7();
            context.logins.Add(l);
            context.SaveChanges();
            context.Dispose();
        }

        public void resetPassword(login l, string newpassword)
        {
            ArduinoDatabaseEntities7 context = new ArduinoDatabaseEntities7();
            // Only the first account with this name is checked. An unknown name or a wrong current
            // password leaves everything unchanged and tells the caller nothing.
            login logg = context.logins.FirstOrDefault(x => x.uname == l.uname);
             if (logg != null && logg.pwd == l.pwd )
			{
                logg.pwd = newpassword;
                context.SaveChanges();
             }
            
            context.Dispose();
        }

        public IList<string> getusername()
        {
            ArduinoDatabaseEntities7 context = new ArduinoDatabaseEntities7();
            var use = from l in context.logins select l.uname;
            IList<string> list = use.ToList();
            context.Dispose();
            return list;
        }
        public int checkAccount(login l )
                
        {
            // Stays 0 when the query finds no account, which callers read as a failed sign-in.
            int id = 0;
            ArduinoDatabaseEntities7 context = new ArduinoDatabaseEntities7();
           // Name and password are both matched in the query, so every returned row already has
           // the given password.
           var result= context.logins.Where(x => x.uname == l.uname && x.pwd == l.pwd);
            List<login> use = result.ToList();
              
            foreach (login item in use) // loop through List with foreach
            {
                // With duplicate accounts, each match is marked active and saved, and id ends as
                // the last match's uid.
                if(item.pwd==l.pwd)
                {
                    item.active = 1;
                    context.SaveChanges();
               
                    id = item.uid;

                }
                else
                {
                    id = 0;
                }
                
            }
            
            context.Dispose();
            return id;
              
            
        }

    }
}
