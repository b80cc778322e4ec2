/*
 * A data contract type whose only serialized member is filename.
 */
namespace AntiSpy.Classes
{
    [System.Runtime.Serialization.DataContract]
    class OnlineUpdateItem
    {
        [System.Runtime.Serialization.DataMember]
        internal string filename;

    }
}
