/*
 * Marks a type as serializable, yet its deserialization constructor reads no values and
 * GetObjectData writes none, so instances carry no state through serialization.
 */
namespace SerializationSupport
{
  using global::System;
  using global::System.Collections.Generic;
  using global::System.Linq;
  using global::System.Text;

  using SerializationInfo = System.Runtime.Serialization.SerializationInfo;
  using StreamingContext = System.Runtime.Serialization.StreamingContext;
  using ISerializable = System.Runtime.Serialization.ISerializable;

  [Serializable]
  internal class SerializableError : ISerializable
  {
public SerializableError() {
}

internal SerializableError(SerializationInfo info, StreamingContext ctx) {
}

/// <summary>
/// Being virtual, a subclass can override this to write its own values.
/// </summary>
public virtual void GetObjectData(SerializationInfo a, StreamingContext b) {
}

}
}
