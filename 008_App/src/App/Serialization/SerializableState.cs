/*
 * Serializable base type that writes no data in GetObjectData and reads none in its
 * deserialization constructor. GetObjectData is virtual, so derived types can add their own
 * values.
 */
using System;

namespace App.Serialization
{
  [System.Serializable()]
  class SerializableState: System.Runtime.Serialization.ISerializable
  {
    public SerializableState()
    {

    }
    internal SerializableState(System.Runtime.Serialization.SerializationInfo info,
    System.Runtime.Serialization.StreamingContext ctx)
    {

    }
    public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info,System.Runtime.Serialization.StreamingContext context)
    {
    }
  }
}
