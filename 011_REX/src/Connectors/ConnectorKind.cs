/*
 * Connector kinds: None is 0, and Single, Start and End are distinct powers of two.
 */
using System.Xml.Serialization;
using System;

namespace Connectors
{
    internal enum ConnectorKind: int
    {
        None = 0,
        Single = 1,
        Start = 2,
        End = 4,
    }
}
