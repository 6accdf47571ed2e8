namespace NAVM2MCmdCommon
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public enum VirusScanResult
    {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "PASSED")]
        PASSED = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "WAITING")]
        WAITING = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value = "OTHER_ERROR")]
        OTHER_ERROR = 2,
    }
}
