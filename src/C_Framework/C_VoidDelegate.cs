using UnityEngine;

namespace C_Framework
{
    /// <summary>
    /// 无返回值的委托类型
    /// </summary>
    public class C_VoidDelegate
    {
        public delegate void WithVoid();
        public delegate void WithInt(int param);
        public delegate void WithDouble(double param);
        public delegate void WithFloat(float param);
        public delegate void WithString(string param);
        public delegate void WithBool(bool param);
        public delegate void WithObject(Object param);
        public delegate void WithParamList(params object[] paramList);
        /// <summary>
        /// Load callbacks: the loaded object, then the parameters given with the request.
        /// </summary>
        public delegate void WithObjectParamList(Object obj, params object[] paramList);
    }
}
