/*
 * Wraps a web view drawn by the ArkTS side. Each Webview instance keeps a WebviewInfo entry in a
 * shared static table, and every change to layout, visibility or attributes sends the whole table
 * to ArkTS as a JSON array. Commands such as loading a URL or running script go into a
 * per-instance FIFO queue, which is drained only when the view's state allows it. A
 * load-triggering command bumps a navigation id and blocks the queue until ArkTS reports Loaded
 * for that id. ArkTS reports back through three static callbacks, which find the view by index and
 * drop reports whose instance id or navigation id no longer match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.OpenHarmony;

namespace UnityEngine.OpenHarmony
{
    /// <summary>
    /// 嵌入式浏览器组件
    /// </summary>
    public class Webview
    {
        /// <summary>
        /// Keyed by index and never shrunk, so keys stay 0..Count-1; deleted views remain with
        /// valid false and are still included in every JSON sync.
        /// </summary>
        private static Dictionary<int, WebviewInfo> _webviewInfos = new();
        /// <summary>
        /// Index-to-instance map used by the callbacks; a reused index overwrites the deleted
        /// view's entry.
        /// </summary>
        private static Dictionary<int, Webview> _webviews = new();
        /// <summary>
        /// Incremented before use, so the first view gets instance id 1; callbacks compare it to
        /// tell a new view from an older one that held the same index.
        /// </summary>
        private static int _nextInstanceId;

        // The ArkTS side reports state changes, events and posted messages through these.
        static Webview()
        {
            OpenHarmonyWebSide.RegisterCallback(nameof(WebviewStateCallback), new JSCallbackFunc(WebviewStateCallback));
            OpenHarmonyWebSide.RegisterCallback(nameof(WebviewEventCallback), new JSCallbackFunc(WebviewEventCallback));
            OpenHarmonyWebSide.RegisterCallback(nameof(WebviewReceiveMessageCallback), new JSCallbackFunc(WebviewReceiveMessageCallback));
        }

        /// <summary>
        /// Set once in the constructor and never replaced, so members keep working on this view's
        /// own entry after Delete.
        /// </summary>
        private WebviewInfo _ownInfo;

        private WebviewInfo webviewInfo
        {
            // The entry created by this instance, even after its index is reused by another view.
            get => _ownInfo;
        }

        /// <summary>
        /// Serialized inside each info entry; SetWebviewAttributes stores the caller's object
        /// itself, so later edits to it go out with the next sync.
        /// </summary>
        [Serializable]
        public class WebviewAttributes
        {
            public int borderWidth = 0;
            public string borderColor = "#ffffff";
            public int borderRadius = 0;
            public int borderStyle = 0;
            public string backgroundColor = "#ffffff";
        }

        [Serializable]
        private class WebviewInfo
        {
            public int instanceId;
            /// <summary>
            /// ArkTS must echo this id in Loaded and NavigationSkipped reports; it stays 0 until
            /// the first load-triggering call runs.
            /// </summary>
            public int navigationId;
            public int index = -1;
            public bool valid = true;
            public int x = 0;
            public int y = 0;
            public int w = 0;
            public int h = 0;
            public string url = null;
            public bool visible = false;
            public WebviewAttributes attributes = new WebviewAttributes();
        }

        [Serializable]
        private class WebviewInfoList
        {
            public List<WebviewInfo> webviewInfos;
        }

        /// <summary>
        /// Values travel as ints in state reports, and their order matters: State &lt;= Initing
        /// covers both Initing and Invalid.
        /// </summary>
        private enum WebviewState {
            Invalid = -1,
            Initing = 0,
            Initialized = 1,
            Loading = 2,
            Loaded = 3,
            NavigationSkipped = 4,
        }

        public int Index { get; private set; } = -1;

        /// <summary>
        /// One deferred ArkTS call; the triggerLoad flag tells the drain loop that running it
        /// starts a navigation, which must block the calls behind it.
        /// </summary>
        private class OpenHarmonyFuncCall
        {
            private string _funcName;
            private object[] _parameters;
            public bool _triggerLoad;

            public OpenHarmonyFuncCall(string funcName, bool triggerLoad, params object[] parameters)
            {
                _funcName = funcName;
                _parameters = parameters;
                _triggerLoad = triggerLoad;
            }

            public void Execute()
            {
                OpenHarmonyWebSide.Call(_funcName, _parameters);
            }
        }

        private Queue<OpenHarmonyFuncCall> funcQueue = new();
        /// <summary>
        /// isFuncQueueDirty stays true when draining stops early at a load, which lets the Loaded
        /// transition resume the rest of the queue.
        /// </summary>
        private bool isInfoDirty = false, isFuncQueueDirty = false;
        /// <summary>
        /// previousNavigationId keeps the id from before the latest load so a NavigationSkipped
        /// report can restore it.
        /// </summary>
        private int nextNavigationId = 0, previousNavigationId = 0;
        private WebviewState _state = WebviewState.Initing;
        /// <summary>
        /// Invalid is accepted from any state and is final; Initing accepts only Initialized,
        /// Loading accepts only Loaded, and any other state accepts every value.
        /// </summary>
        private WebviewState State
        {
            get => _state;
            set {
                if (value == WebviewState.Invalid)
                {
                    _state = value;
                    return;
                }
                switch (_state)
                {
                    case WebviewState.Initing:
                        if (value == WebviewState.Initialized)
                        {
                            _state = value;
                            SyncWebviewInfoToETS();

                            // Initialized moves straight on to Loading, so the control sync below
                            // returns at once; queued calls first run when a Loaded report
                            // carrying the current navigation id arrives.
                            State = WebviewState.Loading;

                            SyncWebviewControlToETS();
                        }
                        break;
                    case WebviewState.Loading:
                        if (value == WebviewState.Loaded)
                        {
                            // Leaving Loading flushes pending info, then resumes the queue up to
                            // and including the next load-triggering call.
                            _state = value;
                            SyncWebviewInfoToETS();
                            SyncWebviewControlToETS();
                        }
                        break;
                    case WebviewState.Invalid:
                        break;
                    default:
                        _state = value;
                        break;
                }
            }
        }

        /// <summary>
        /// Webview是否有效.
        /// </summary>
        public bool IsValid => webviewInfo.valid;

        /// <summary>
        /// Webview是否可见.
        /// </summary>
        public bool Visible
        {
            get => webviewInfo.visible;
            set
            {
                // Unchanged values return before marking the info dirty, so no JSON is sent.
                if (webviewInfo.visible == value)
                    return;
                webviewInfo.visible = value;
                isInfoDirty = true;
                // Each sync sends the entries of all views, not just this one.
                SyncWebviewInfoToETS();
            }
        }

        /// <summary>
        /// Webview的左上角Px位置.
        /// </summary>
        public Vector2Int Position
        {
            get => new Vector2Int(webviewInfo.x, webviewInfo.y);
            set
            {
                if (webviewInfo.x == value.x && webviewInfo.y == value.y)
                    return;
                webviewInfo.x = value.x;
                webviewInfo.y = value.y;
                isInfoDirty = true;
                SyncWebviewInfoToETS();
            }
        }

        /// <summary>
        /// Webview的Px宽度和高度.
        /// </summary>
        public Vector2Int Size
        {
            get => new Vector2Int(webviewInfo.w, webviewInfo.h);
            set
            {
                if (webviewInfo.w == value.x && webviewInfo.h == value.y)
                    return;
                webviewInfo.w = value.x;
                webviewInfo.h = value.y;
                isInfoDirty = true;
                SyncWebviewInfoToETS();
            }
        }

        /// <summary>
        /// Webview create with the URL.
        /// </summary>
        public string Url
        {
            get => webviewInfo.url;
            set
            {
                if (webviewInfo.url == value)
                    return;
                webviewInfo.url = value;
                // The url is stored without marking the info dirty; LoadUrl triggers a load, so it
                // waits behind earlier queued calls and any load in progress.
                AddFuncToQueue("LoadUrl", true, Index, value);
            }
        }

        /// <summary>
        /// The event emitted when an error or console message begins with a warning triangle.
        /// </summary>
        public event Action<string> OnError;

        /// <summary>
        /// The event emitted when an HttpError occurs after initiating a resource load request.
        /// </summary>
        public event Action<string> OnHttpError;
         
        /// <summary>
        /// The event emitted when an alert, confirm, or prompt message is received.
        /// </summary>
        public event Action<string> OnConsole;

        /// <summary>
        /// The event emitted when a browser/webview in the same domain sent a message by postMessage.
        /// </summary>
        public static event Action<string, string> OnReceiveMessage;


        private static WebviewInfo GetInfo(int index)
        {
            _webviewInfos.TryGetValue(index, out var info);
            return info;
        }

        private static Webview GetWebview(int index)
        {
            _webviews.TryGetValue(index, out var webview);
            return webview;
        }

        /// <summary>
        /// Construct a new empty webview with parameters.
        /// </summary>
        public Webview(int leftMargin = 0, int topMargin = 0, int rightMargin = 0, int bottomMargin = 0, bool visible = true)
        {
            // Reuses a deleted view's index if there is one, else takes the next key; with views
            // 0, 1, 2 and view 1 deleted, the new view gets 1.
            Index = GetAvailableIndex();
            WebviewInfo info = new WebviewInfo
            {
                index = Index,
                instanceId = _nextInstanceId += 1,
                valid = true,
                visible = visible,
            };
            _webviewInfos[Index] = info;
            _ownInfo = info;
            SetMargins(leftMargin, topMargin, rightMargin, bottomMargin);
            isInfoDirty = true;
            // The state already starts at Initing, and Initing only accepts Initialized, so this
            // assignment changes nothing.
            State = WebviewState.Initing;
            _webviews[Index] = this;

            // Forced sync that ignores the dirty flag.
            SyncWebviewInfoToETS(true);

            string[] methodList = { "RegisterCSharpMessageListener", "UnregisterCSharpMessageListener", "SendMessageToCSharp" };
            // This registration and the Reload below are only queued, since the state is Initing;
            // they run after ArkTS reports Initialized and then Loaded.
            RegisterJavaScriptProxy("WebviewUtils", methodList);
            Reload();
        }


        private void SyncWebviewInfoToETS(bool isCreating = false)
        {
            if (!isCreating && !isInfoDirty)
            {
                return;
            }
            // Values are wrapped in WebviewInfoList for JsonUtility, and the wrapper object is
            // stripped below so ArkTS receives a bare array.
            WebviewInfoList infoList = new WebviewInfoList { webviewInfos = _webviewInfos.Values.ToList() };
            string json = WrapperJsonStringStrip(JsonUtility.ToJson(infoList));
            OpenHarmonyWebSide.SyncWebviewInfo(json);
            isInfoDirty = false;
        }

        private void SyncWebviewControlToETS()
        {
            // Nothing runs before Initialized, after Delete, or when no call was added since the
            // last full drain.
            if (State <= WebviewState.Initing || funcQueue.Count == 0 || !isFuncQueueDirty)
            {
                return;
            }

            while (funcQueue.Count > 0)
            {
                // A load started earlier, or by this loop, blocks the rest of the queue; the dirty
                // flag stays set so the Loaded transition resumes.
                if (State == WebviewState.Loading)
                {
                    return;
                }
                OpenHarmonyFuncCall call = funcQueue.Dequeue();
                if (call._triggerLoad)
                {
                    // Example: with navigationId 2, GoBack saves 2 as previous and moves to 3, so
                    // a later Loaded report carrying 2 is ignored.
                    previousNavigationId = webviewInfo.navigationId;
                    webviewInfo.navigationId = ++nextNavigationId;
                    isInfoDirty = true;
                    // The new navigation id is synced before the call executes.
                    SyncWebviewInfoToETS();
                    State = WebviewState.Loading;
                }
                // The load-triggering call itself still runs; the next iteration returns because
                // the state is now Loading.
                call.Execute();
            }
            isFuncQueueDirty = false;
        }

        private static int GetAvailableIndex()
        {
            // Returns the first invalid entry in dictionary order; with none, Count is the next
            // unused key because keys are never removed.
            foreach (var info in _webviewInfos.Values)
            {
                if (!info.valid)
                {
                    return info.index;
                }
            }
            return _webviewInfos.Count;
        }

        private static string WrapperJsonStringStrip(string wrapperJson)
        {
            // Empty input or an empty object yields an empty array.
            if (string.IsNullOrEmpty(wrapperJson) || wrapperJson == "{}")
            {
                return "[]";
            }
            // Keeps the text from the first '[' to the last ']'; for example {"webviewInfos":[]}
            // becomes [].
            int startIndex = wrapperJson.IndexOf("[");
            int endIndex = wrapperJson.LastIndexOf("]") + 1;
            if (startIndex != -1 && endIndex != 0 && endIndex > startIndex)
            {
                return wrapperJson.Substring(startIndex, endIndex - startIndex);
            }
            return "[]";
        }

        private void AddFuncToQueue(string funcName, bool triggerLoad, params object[] parameters)
        {
            // Every call is queued even when it could run at once, so calls always execute in the
            // order they were made.
            funcQueue.Enqueue(new OpenHarmonyFuncCall(funcName, triggerLoad, parameters));
            isFuncQueueDirty = true;
            SyncWebviewControlToETS();
        }

        /// <summary>
        /// Delete the webview.
        /// </summary>
        public void Delete()
        {
            // Queued like any call, so it only reaches ArkTS if the queue can drain now; otherwise
            // the Clear below discards it.
            DeleteJavaScriptRegister("WebviewUtils");
            // The entry stays in the table with valid false, so ArkTS sees the removal in the sync
            // and GetAvailableIndex can hand the index to the next view.
            webviewInfo.valid = false;
            isInfoDirty = true;
            funcQueue.Clear();
            SyncWebviewInfoToETS();
            // Set last; Invalid is final, so later reports no longer change the state and the
            // queue never drains again.
            State = WebviewState.Invalid;
        }

        /// <summary>
        /// Set margins of the webview, unit is Px.
        /// </summary>
        public void SetMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            webviewInfo.x = leftMargin;
            webviewInfo.y = topMargin;
            // Size is what the margins leave of the screen: a 1080x2340 screen with margins 0,
            // 100, 0, 200 gives x 0, y 100, w 1080, h 2040. Margins wider than the screen give a
            // negative size, as nothing clamps it.
            webviewInfo.w = Screen.width - leftMargin - rightMargin;
            webviewInfo.h = Screen.height - topMargin - bottomMargin;
            isInfoDirty = true;
            SyncWebviewInfoToETS();
        }

        /// <summary>
        /// Set attributes of the webview, Refer to WebviewAttributes.
        /// </summary>
        public void SetWebviewAttributes(WebviewAttributes attributes)
        {
            webviewInfo.attributes = attributes;
            isInfoDirty = true;
            SyncWebviewInfoToETS();
        }

        /// <summary>
        /// Loads HTML string to webview.
        /// </summary>
        public void LoadHTMLString(string contents, string baseUrl)
        {
            AddFuncToQueue("LoadHTMLString", true, Index, contents, baseUrl);
        }

        /// <summary>
        /// Loads data to webview.
        /// </summary>
        public void LoadData(string contents, string mimeType, string encoding, string baseUrl)
        {
            AddFuncToQueue("LoadData", true, Index, contents, mimeType, encoding, baseUrl);
        }

        /// <summary>
        /// Executes javascript in webview.
        /// </summary>
        public void EvaluateJS(string jsContents)
        {
            // Does not trigger a load, but still waits while a load is in progress.
            AddFuncToQueue("EvaluateJS", false, Index, jsContents);
        }

        /// <summary>
        /// Reloads the webview.
        /// </summary>
        public void Reload()
        {
            AddFuncToQueue("Reload", true, Index);
        }

        /// <summary>
        /// Stops loading the webview.
        /// </summary>
        public void StopLoading()
        {
            // Does nothing before Initialized or after Delete.
            if (State <= 0)
            {
                return;
            }
            // Ends the load only on this side: no call is sent to ArkTS, and the state change
            // resumes the queued calls.
            if (State == WebviewState.Loading)
                State = WebviewState.Loaded;
        }

        /// <summary>
        /// Go forward.
        /// </summary>
        public void GoForward()
        {
            AddFuncToQueue("GoForward", true, Index);
        }

        /// <summary>
        /// Go Back.
        /// </summary>
        public void GoBack()
        {
            AddFuncToQueue("GoBack", true, Index);
        }

        /// <summary>
        /// Registers arkTS side methods for javascript.
        /// </summary>
        public void RegisterJavaScriptProxy(string className, string[] methodList, string[] asyncMethodList = null, string permission = null)
        {
            // A null async list and a null permission become empty values before the call is
            // queued.
            if (asyncMethodList == null)
                asyncMethodList = new string[] {};
            if (permission == null)
                permission = "";
            AddFuncToQueue("RegisterJavaScriptProxy", false, Index, className, methodList, asyncMethodList, permission);
        }

        /// <summary>
        /// Deletes arkTS side methods for javascript.
        /// </summary>
        public void DeleteJavaScriptRegister(string className)
        {
            AddFuncToQueue("DeleteJavaScriptRegister", false, Index, className);
        }

        /// <summary>
        /// Post a message to javascript, the javascript should has one callback registered to receive it.
        /// </summary>
        public static void PostMessageToJavaScript(string messageType, string messageData)
        {
            // Sent at once, bypassing every instance's queue and state.
            OpenHarmonyWebSide.PostMessage(messageType, messageData);
        }
        

        // callback for all webviews state changed.
        private static object WebviewStateCallback(params OpenHarmonyJSObject[] args)
        {
            // Report layout: view index, state as int, instance id, navigation id.
            int index = args[0].As<int>();
            WebviewInfo info = GetInfo(index);
            Webview webview = GetWebview(index);
            // Drops reports for unknown indexes and for deleted views.
            if (info == null || webview == null || !info.valid)
                return null;
            WebviewState state = (WebviewState)args[1].As<int>();
            int id = args[2].As<int>();
            int navigationId = args[3].As<int>(); // for state comparisions
            // && binds tighter than ||, so any report from another instance is dropped, while
            // Loaded and NavigationSkipped reports must also carry the current navigation id;
            // stale ones from an earlier load are dropped.
            if (id != info.instanceId || (state == WebviewState.Loaded || state == WebviewState.NavigationSkipped) && (navigationId != info.navigationId))
            {
                // call skipped
                return null;
            }
            // A skipped navigation restores the id from before the load and then counts as Loaded;
            // marking the info dirty lets the Loaded transition resend the restored id.
            if (state == WebviewState.NavigationSkipped)
            {
                info.navigationId = webview.previousNavigationId;
                webview.isInfoDirty = true;
                state = WebviewState.Loaded;
            }
            // Passes through the transition rules, so, for example, a Loaded report that arrives
            // while Initing is ignored.
            webview.State = state;
            return null;
        }

        // callback for webview event raised.
        private static object WebviewEventCallback(params OpenHarmonyJSObject[] args)
        {
            // Event layout: view index, event name, message, instance id.
            int index = args[0].As<int>();
            Webview webview = GetWebview(index);
            if (webview == null || !webview.IsValid)
            {
                return null;
            }
            // Drops events from an earlier view that held the same index.
            int id = args[3].As<int>();
            if (id != webview.webviewInfo.instanceId)
            {
                return null;
            }
            string name = args[1].As<string>();
            string message = args[2].As<string>();
            switch (name)
            {
                // Error and HttpError raise their event and also log it; Console only raises its
                // event.
                case "Error": {
                    webview.OnError?.Invoke(message);
                    Debug.LogError("Error: " + message + ".");
                    break;
                }
                case "HttpError": {
                    webview.OnHttpError?.Invoke(message);
                    Debug.LogError("HttpError: " + message + ".");
                    break;
                }
                case "Console": {
                    webview.OnConsole?.Invoke(message);
                    break;
                }
                default: {
                    Debug.LogError("Unknown Webview Event Name: " + name + " , Event Message: " + message + ".");
                    break;
                }
            }
            return null;
        }

        // callback for receive message by post.
        private static object WebviewReceiveMessageCallback(params OpenHarmonyJSObject[] args)
        {
            // Not tied to any view: every posted message goes to the static event with its type
            // and data.
            string messageType = args[0].As<string>();
            string messageData = args[1].As<string>();
            OnReceiveMessage?.Invoke(messageType, messageData);
            return null;
        }
    }
}
