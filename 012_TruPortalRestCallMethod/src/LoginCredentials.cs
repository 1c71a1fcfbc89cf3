/*
 * Username and password object that Program serializes with Json.NET into the login request body,
 * with lowercase keys.
 */
using System;

namespace TruPortalRestCallMethod
{
    public class LoginCredentials
    {
        public String username { get; set; }
        public String password { get; set; }

        public LoginCredentials()
        {
        }
    }
}
