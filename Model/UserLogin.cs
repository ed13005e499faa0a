/*
 * Carries a single login name, stored in yhm and exposed as LoginName.
 */
using System;

namespace Model
{
   public class UserLogin
    {
        private String yhm;
        public String LoginName
        {
            set { yhm = value; }
            get { return yhm; }
        }
    }
}
