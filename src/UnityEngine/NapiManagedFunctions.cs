using System;
using UnityEngine.Bindings;

namespace UnityEngine
{
    /// <summary>
    /// JS code invokes C# function
    /// </summary>
    /// <param name="args"> The argument array wraps napi_value </param>
    /// <returns> The return napi_value, cast to (IntPtr), wrapped by OpenHarmonyJSObject </returns>
    public delegate object JSCallbackFunc(params OpenHarmonyJSObject[] args);

    /// <summary>
    /// C# invokes napi instace function
    /// </summary>
    /// <param name="args"> The argument array wraps napi_value </param>
    /// <returns> The return void * by cast the napi_value </returns>
    public delegate object NapiCallbackFunc(params IntPtr[] args);
}
