/*
 * Marks a serializable type whose constructors and GetObjectData read and write no data, so its
 * instances serialize with no state.
 */
using System;
using System.Runtime.Serialization;

namespace App.Serialization
{
    [Serializable]
    class PlaceholderSerializable : ISerializable
    {
        public PlaceholderSerializable()
        {
        }
        internal PlaceholderSerializable(SerializationInfo info, StreamingContext ctx)
        {
        }

        /// <summary>
        /// Virtual, so subclasses can override it to add their own data.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo a, StreamingContext b)
        {
        }
    }
}
