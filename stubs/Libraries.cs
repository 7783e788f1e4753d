// Stand-ins for packages that cannot be had here: Unity.Mathematics (math), SFB (the standalone file browser:
// the dialog answers with the file given by the player's `pick` command), the OpenHarmony player's binding attributes,
// and the namespaces that only a `using` line names.
using System;

namespace Unity.Mathematics
{
    public static class math
    {
        public static double sqrt(double x) => Math.Sqrt(x);
    }
}

namespace SFB
{
    public struct ExtensionFilter
    {
        public string Name;
        public string[] Extensions;
        public ExtensionFilter(string filterName, params string[] filterExtensions) { Name = filterName; Extensions = filterExtensions; }
    }

    public static class StandaloneFileBrowser
    {
        // The file that the next dialog answers with (the player's `pick`); no pick is a cancelled dialog.
        public static string picked;
        public static string[] OpenFilePanel(string title, string directory, string extension, bool multiselect) =>
            OpenFilePanel(title, directory, new[] { new ExtensionFilter("", extension) }, multiselect);
        public static string[] OpenFilePanel(string title, string directory, ExtensionFilter[] extensions, bool multiselect)
        {
            var answer = picked == null ? new string[0] : new[] { picked };
            picked = null;
            return answer;
        }
    }
}

namespace UnityEngine.Bindings
{
    public enum StaticAccessorType { Dot, Arrow, DoubleColon, ArrowWithDefaultReturnIfNull }
    [AttributeUsage(AttributeTargets.All)] public class StaticAccessorAttribute : Attribute { public StaticAccessorAttribute(string name, StaticAccessorType type) { } }
    [AttributeUsage(AttributeTargets.All)] public class NativeHeaderAttribute : Attribute { public NativeHeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.All)] public class NativeConditionalAttribute : Attribute { public NativeConditionalAttribute(string condition) { } }
}

namespace UnityEngine.Scripting { [AttributeUsage(AttributeTargets.All)] public class PreserveAttribute : Attribute { } }
namespace UnityEngine.Networking { public static class NetworkingMarker { } }
namespace UnityEngine.SceneManagement { public static class SceneManagementMarker { } }
namespace UnityEngine.InputSystem { public static class InputSystemMarker { } }
namespace UnityEngine.UIElements { public static class UIElementsMarker { } }
namespace UnityEngine.Experimental.Rendering { public static class RenderingMarker { } }
namespace UnityEngine.iOS { public static class iOSMarker { } }
namespace Unity.VisualScripting { public static class VisualScriptingMarker { } }
