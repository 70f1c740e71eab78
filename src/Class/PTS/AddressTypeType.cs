namespace Lantelin.Cloud.Core.Class.PTS;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.teleadress.se")]
public enum AddressTypeType {
    
    BA,
    
    UA,
}
