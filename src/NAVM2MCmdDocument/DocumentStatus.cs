namespace NAVM2MCmdDocument
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum DocumentStatus
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "UNDER_VALIDATION")]
        UNDER_VALIDATION = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "VALIDATION_ERROR")]
        VALIDATION_ERROR = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "VALIDATED")]
        VALIDATED = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "UNDER_SUBMIT")]
        UNDER_SUBMIT = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "SUBMIT_ERROR")]
        SUBMIT_ERROR = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "SUBMITTED")]
        SUBMITTED = 5,
    }
}
