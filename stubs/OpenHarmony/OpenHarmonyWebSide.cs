// Stand-in: the ArkTS side of the OpenHarmony player, which holds one Web component per view,
// cannot be had. This plain side takes what Webview hands over (the views' JSON, the queued
// calls, posted messages), records them in the order received, and answers as a web component
// would: Initialized after a view is created and Loaded after each load, through the callbacks
// Webview registered, with (index, state, instanceId, navigationId), and NavigationSkipped instead
// of Loaded when a LoadUrl stays within the page (the URL differs only after '#'). A page raises
// its view's events (Error, HttpError, Console) through RaiseEvent. A web component answers later,
// not inside the call, so the answers wait until ProcessEvents runs them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace UnityEngine.OpenHarmony
{
    public static class OpenHarmonyWebSide
    {
        private const int Initialized = 1, Loaded = 3, NavigationSkipped = 4;
        private static readonly string[] LoadCalls = { "LoadUrl", "LoadHTMLString", "LoadData", "Reload", "GoForward", "GoBack" };

        // Callbacks by name; each is a JSCallbackFunc (engine code, so named here as Delegate).
        private static readonly Dictionary<string, Delegate> _callbacks = new();
        // index -> (instanceId, navigationId) of each view that has a Web component.
        private static readonly Dictionary<int, (int instanceId, int navigationId)> _views = new();
        private static readonly Queue<(string callback, object[] args, string text)> _pending = new();
        // instanceId -> the URL its Web component shows, as a LoadUrl set it (null after other loads).
        private static readonly Dictionary<int, string> _pages = new();

        /// <summary>Everything received and answered, in order.</summary>
        public static List<string> Received { get; } = new();

        public static void RegisterCallback(string name, Delegate callback)
        {
            _callbacks[name] = callback;
        }

        /// <summary>The JSON array of every view's info: creates and removes Web components.</summary>
        public static void SyncWebviewInfo(string json)
        {
            foreach (JsonElement info in JsonDocument.Parse(json).RootElement.EnumerateArray())
            {
                int index = info.GetProperty("index").GetInt32();
                int instanceId = info.GetProperty("instanceId").GetInt32();
                int navigationId = info.GetProperty("navigationId").GetInt32();
                bool known = _views.TryGetValue(index, out var view) && view.instanceId == instanceId;
                if (!info.GetProperty("valid").GetBoolean())
                {
                    if (known && _views.Remove(index))
                        Received.Add($"view {index} removed (instance {instanceId})");
                    continue;
                }
                _views[index] = (instanceId, navigationId);
                if (!known)
                {
                    Received.Add($"view {index} created (instance {instanceId})");
                    AnswerState(index, Initialized);
                    AnswerState(index, Loaded); // the component's first page
                }
            }
        }

        /// <summary>One queued call of a view; its first argument is the view's index.</summary>
        public static void Call(string funcName, object[] parameters)
        {
            Received.Add($"call {funcName}({string.Join(", ", parameters.Select(Show))})");
            if (!LoadCalls.Contains(funcName))
                return;
            int index = (int)parameters[0];
            bool skipped = funcName != "Reload"
                && WithinPage(_views[index].instanceId, funcName == "LoadUrl" ? (string)parameters[1] : null);
            AnswerState(index, skipped ? NavigationSkipped : Loaded);
        }

        /// <summary>The view's navigation id, as its info last told the web side.</summary>
        public static int NavigationId(int index) => _views[index].navigationId;

        public static void PostMessage(string messageType, string messageData)
        {
            Received.Add($"post message {messageType}: {messageData}");
        }

        /// <summary>What the page's script does through WebviewUtils.SendMessageToCSharp.</summary>
        public static void SendMessageToCSharp(string messageType, string messageData)
        {
            _pending.Enqueue(("WebviewReceiveMessageCallback", new object[] { messageType, messageData },
                $"message to C# {messageType}: {messageData}"));
        }

        /// <summary>What the page does to raise an event (Error, HttpError, Console) of its view.</summary>
        public static void RaiseEvent(int index, string name, string message)
        {
            int instanceId = _views[index].instanceId;
            _pending.Enqueue(("WebviewEventCallback", new object[] { index, name, message, instanceId },
                $"event {name} (index {index}, instance {instanceId}): {message}"));
        }

        /// <summary>Delivers the pending answers in order, including those they cause.</summary>
        public static void ProcessEvents()
        {
            while (_pending.Count > 0)
            {
                var (callback, args, text) = _pending.Dequeue();
                Received.Add(text);
                var wrapped = args.Select(a => new OpenHarmonyJSObject(a)).ToArray();
                _callbacks[callback].DynamicInvoke(new object[] { wrapped });
            }
        }

        private static void AnswerState(int index, int state)
        {
            // The navigation id is the one the view last sent in its info, when the load starts.
            if (!_views.TryGetValue(index, out var view))
                return;
            var (instanceId, navigationId) = view;
            string name = state switch { Initialized => "Initialized", Loaded => "Loaded", _ => "NavigationSkipped" };
            _pending.Enqueue(("WebviewStateCallback", new object[] { index, state, instanceId, navigationId },
                $"state {name} (index {index}, instance {instanceId}, navigation {navigationId})"));
        }

        // Sets the page a load leaves the component on, and tells whether the load stays within the
        // page it was on: a URL that differs from it only after '#', the same document.
        private static bool WithinPage(int instanceId, string url)
        {
            _pages.TryGetValue(instanceId, out string page);
            _pages[instanceId] = url;
            return url != null && url != page && url.Contains('#') && url.Split('#')[0] == page?.Split('#')[0];
        }

        private static string Show(object value) => value switch
        {
            string s => $"\"{s}\"",
            string[] a => "[" + string.Join(", ", a.Select(Show)) + "]",
            _ => Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture),
        };
    }
}
