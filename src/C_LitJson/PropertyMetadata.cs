/*
 * Reflected member paired with its Type and a flag that tells fields apart.
 */
namespace C_LitJson {
	
	using System;
	using System.Reflection;
	
	internal struct PropertyMetadata
    {
        public MemberInfo Info;
        public bool       IsField;
        public Type       Type;
    }
}
