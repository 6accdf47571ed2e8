namespace NAVM2MCmdDocument
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum UpdateDocumentResult
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "UPDATE_DOCUMENT_SUCCESS")]
        UPDATE_DOCUMENT_SUCCESS = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "UNKNOWN_FILE_ID")]
        UNKNOWN_FILE_ID = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "STATUS_CHANGE_NOT_ENABLED")]
        STATUS_CHANGE_NOT_ENABLED = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "SUBMIT_ERROR")]
        SUBMIT_ERROR = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "TO_BIG_KR_FILE")]
        TO_BIG_KR_FILE = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "OTHER_ERROR")]
        OTHER_ERROR = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "INVALID_SIGNATURE")]
        INVALID_SIGNATURE = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "INVALID_SENDER")]
        INVALID_SENDER = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "INVALID_TAXPAYER")]
        INVALID_TAXPAYER = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "SENDER_HAS_NO_RIGHT")]
        SENDER_HAS_NO_RIGHT = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "INVALID_DOCUMENT_TYPE")]
        INVALID_DOCUMENT_TYPE = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "INVALID_DOCUMENT_VERSION")]
        INVALID_DOCUMENT_VERSION = 11,
    }
}
