/*
 * Contract for starting an external client program for an absolute URI.
 */
using System;

namespace Miletia.ClientGateway.Protocols
{
    public interface IProtocol
    {
        void Launch(Uri uri);
    }
}
