namespace CAManager.OpenTrustCAService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrust.com/OpenTrust/XML/Message/1.2", IncludeInSchema = false)]
    public enum ItemChoiceType
    {

        /// <remarks/>
        Array,

        /// <remarks/>
        HashTable,

        /// <remarks/>
        Value,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.opentrust.com/OpenTrust/XML/Message/1.2", IncludeInSchema = false)]
    public enum Item1ChoiceType
    {

        /// <remarks/>
        Array,

        /// <remarks/>
        HashTable,

        /// <remarks/>
        Value,
    }
}
