/*
 * Shape the login reply JSON is deserialized into; only its sessionKey value is read.
 */
using System;

namespace TruPortalRestCallMethod
{
    public class SessionKey
    {
        public String sessionKey { get; set; }

        public SessionKey()
        {
        }
    }
}
