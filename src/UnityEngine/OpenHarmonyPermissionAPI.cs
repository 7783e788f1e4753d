using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Bindings;
using UnityEngine.Scripting;



namespace UnityEngine
{
    /// <summary>
    /// Each extern call binds to a static function on OpenHarmonyPermissionBindingsHelpers,
    /// declared in the named native header. The native part is built only when PLATFORM_OPENHARMONY
    /// is defined. The callbacks receive a permission name as a string. HasUserAuthorizedPermission
    /// answers synchronously and shows no request.
    /// </summary>
    [StaticAccessor("OpenHarmonyPermissionBindingsHelpers", StaticAccessorType.DoubleColon)]
    [NativeHeader("Modules/OpenHarmonyJS/Public/OpenHarmonyPermissionBindingsHelpers.h")]
    [NativeConditional("PLATFORM_OPENHARMONY")]
    public static class OpenHarmonyPermissionAPI
    {
        /// <summary>
        /// To call user permission request UI.
        /// </summary>
        /// <param name="permissions">Permission list to request, example: {"ohos.permission.MICROPHONE"}.</param>
        /// <param name="onPermissionGranted">Permission has been granted by user, example: {"ohos.permission.MICROPHONE"}.</param>
        /// <param name="onPermissionDenied">Permission has been denied by user, example: {"ohos.permission.MICROPHONE"}.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void RequestUserPermissions(string[] permissions, Action<string> onPermissionGranted, Action<string> onPermissionDenied);

        /// <summary>
        /// To check whether a certain permission has been authorized, if not so, send permission request.
        /// </summary>
        /// <param name="permission">Permission to check, example: "ohos.permission.MICROPHONE".</param>
        /// <param name="onPermissionAuthorized">Permission has been authorized, example: "ohos.permission.MICROPHONE".</param>
        /// <param name="onPermissionUnauthorized">Permission has not been authorized, example: "ohos.permission.MICROPHONE".</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void CheckUserAuthorizedPermission(string permission, Action<string> onPermissionAuthorized, Action<string> onPermissionUnauthorized);


        /// <summary>
        /// To directly check whether a certain permission has been authorized, but would not send permission request.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern bool HasUserAuthorizedPermission(string permission);
    }
}
