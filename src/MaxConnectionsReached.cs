/*
 * Exception type with only a parameterless constructor and no added data.
 */
namespace Garvito.FTP
{
    using System;

    public class MaxConnectionsReached : Exception
    {
        public MaxConnectionsReached()
            : base()
        {
        }
    }
}
