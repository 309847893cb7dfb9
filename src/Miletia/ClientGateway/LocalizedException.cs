using System;

namespace Miletia.ClientGateway
{
    /// <summary>
    /// An exception whose message is meant for the user.
    /// </summary>
    public class LocalizedException : Exception
    {
        public LocalizedException(string message) : base(message)
        {
        }
    }
}
