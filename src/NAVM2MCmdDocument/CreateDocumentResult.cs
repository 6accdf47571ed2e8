namespace NAVM2MCmdDocument
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum CreateDocumentResult
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "CREATE_DOCUMENT_SUCCESS")]
        CREATE_DOCUMENT_SUCCESS = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "OTHER_ERROR")]
        OTHER_ERROR = 1,
    }
}
