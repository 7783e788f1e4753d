// Stand-in: the OpenHarmony player wraps each napi_value that ArkTS passes to C# in an
// OpenHarmonyJSObject. Here it wraps the plain value that the stand-in web side passes.
using System;
using System.Globalization;

namespace UnityEngine
{
    public class OpenHarmonyJSObject
    {
        private readonly object _value;

        public OpenHarmonyJSObject(object value)
        {
            _value = value;
        }

        public T As<T>()
        {
            if (_value is T value)
                return value;
            return (T)Convert.ChangeType(_value, typeof(T), CultureInfo.InvariantCulture);
        }
    }
}
