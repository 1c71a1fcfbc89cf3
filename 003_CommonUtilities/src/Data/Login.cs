using System;

namespace CommonUtilities.Data
{
    /// <summary>
    /// A login request handed from a login view to its model: the credentials and the panel they are for.
    /// </summary>
    public class Login
    {
        public Login(String username, String password, String newPassword, String confirmPassword)
        {
            Username = username;
            Password = password;
            NewPassword = newPassword;
            ConfirmPassword = confirmPassword;
        }

        public String Username { get; set; }

        public String Password { get; set; }

        public String NewPassword { get; set; }

        public String ConfirmPassword { get; set; }

        public Panel Panel { get; set; }

        /// <summary>
        /// The model that runs the login.
        /// </summary>
        public object Model { get; set; }
    }
}
