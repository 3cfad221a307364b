/*
 * Empty ISerializable base: GetObjectData writes nothing and the deserialization constructor reads
 * nothing, so derived types supply their own fields.
 */
using System;
using System.Runtime.Serialization;


namespace Persistence;

/// <summary>
/// Represents <see cref="ISerializable"/> object.
/// </summary>
[Serializable]
internal class SerializableRecord : ISerializable
{
    public SerializableRecord()
    {
    }

    internal SerializableRecord(SerializationInfo info, StreamingContext ctx)
    {
    }

    ///<inheritdoc />
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
    }
}
