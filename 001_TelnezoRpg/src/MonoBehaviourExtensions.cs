using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Hooks a component's methods, by name, to the buttons and sliders under it (as a prefab's
/// button events would).
/// </summary>
public static class MonoBehaviourExtensions
{
    /// <summary>Runs the action on the object when there is one (a destroyed engine object counts as none).</summary>
    public static void IfDo<T>(this T target, Action<T> action) where T : class
    {
        UnityEngine.Object engineObject = target as UnityEngine.Object;
        if (target == null || (!ReferenceEquals(engineObject, null) && engineObject == null))
        {
            return;
        }
        action(target);
    }

    /// <summary>Runs the action on the object.</summary>
    public static void Do<T>(this T target, Action<T> action)
    {
        action(target);
    }

    /// <summary>A world position as the main camera shows it on the screen, centred on the screen's middle (UI coordinates).</summary>
    public static Vector3 WorldToScreen(this MonoBehaviour target, Vector3 worldPosition)
    {
        Camera[] cams = Camera.allCameras;
        Camera cam = cams.Length > 0 ? cams[0] : null;
        Vector3 screen = cam != null ? cam.WorldToScreenPoint(worldPosition) : worldPosition;
        return new Vector3(screen.x - Screen.width / 2f, screen.y - Screen.height / 2f, 0f);
    }

    /// <summary>Makes the button at path under target's object call target's method of that name.</summary>
    public static void SetBtnHandler(this MonoBehaviour target, string path, string methodName)
    {
        SetBtnHandler(target, target.transform.Find(path), methodName);
    }

    /// <summary>
    /// The button's clicks call the method; a method taking one GameObject gets the button's
    /// object.
    /// </summary>
    public static void SetBtnHandler(this MonoBehaviour target, Transform button, string methodName)
    {
        if (button == null)
        {
            CloverLog.LogError("no button for " + methodName);
            return;
        }
        UIButton btn = button.GetComponent<UIButton>();
        GameObject go = button.gameObject;
        btn.onClick.Clear();
        btn.onClick.Add(new EventDelegate(() => CallHandler(target, methodName, go, true)));
    }

    public static void SetBtnHandlerForSelf(this MonoBehaviour target, string methodName)
    {
        SetBtnHandler(target, target.transform, methodName);
    }

    /// <summary>The button object of that name anywhere under target's object (else at that path) calls target's method (given that object if it takes one).</summary>
    public static void SetBtnHandlerForGameObject(this MonoBehaviour target, string path, string methodName)
    {
        SetBtnHandler(target, target.transform.FindChildGameObject(path).transform, methodName);
    }

    /// <summary>A touch held this long (seconds) is a long touch.</summary>
    public const float LongTouchTime = 1f;

    /// <summary>
    /// A touch on the button (NGUI's OnPress): the method gets (object, true) when it goes down and
    /// (object, false) when it comes up, beside the click's own handler.
    /// </summary>
    public static void SetBtnPressHandler(this MonoBehaviour target, string path, string methodName)
    {
        SetBtnPressHandler(target, target.transform.Find(path), methodName);
    }

    public static void SetBtnPressHandler(this MonoBehaviour target, Transform button, string methodName)
    {
        GameObject go = button.gameObject;
        go.AddMissingComponent<TouchWatcher>().onPress = pressed => CallHandler(target, methodName, go, pressed);
    }

    /// <summary>A long touch on the button: the method gets (object, object) once the touch has been held LongTouchTime.</summary>
    public static void SetBtnLongTouchHandler(this MonoBehaviour target, string path, string methodName)
    {
        GameObject go = target.transform.Find(path).gameObject;
        SetLongTouchHandler(go, () => CallHandler(target, methodName, go, true));
    }

    /// <summary>The action runs once when a touch on the object has been held LongTouchTime.</summary>
    public static void SetLongTouchHandler(GameObject go, Action action)
    {
        go.AddMissingComponent<TouchWatcher>().onLongTouch = action;
    }

    /// <summary>Takes NGUI's OnPress messages on a button: hands on the press and the release, and tells a long touch once.</summary>
    private class TouchWatcher : MonoBehaviour
    {
        public Action<bool> onPress;
        public Action onLongTouch;
        /// <summary>How long the touch has been down; negative when up or once told as long.</summary>
        private float mHeld = -1f;

        private void OnPress(bool isPressed)
        {
            mHeld = isPressed ? 0f : -1f;
            if (onPress != null)
            {
                onPress(isPressed);
            }
        }

        private void Update()
        {
            if (mHeld < 0f)
            {
                return;
            }
            mHeld += Time.unscaledDeltaTime;
            if (mHeld >= LongTouchTime)
            {
                mHeld = -1f;
                if (onLongTouch != null)
                {
                    onLongTouch();
                }
            }
        }
    }

    public static void SetSliderValueChangeHandler(this MonoBehaviour target, string path, string methodName)
    {
        SetSliderValueChangeHandler(target, target.transform.Find(path), methodName);
    }

    /// <summary>The method is called after each change of the slider's value.</summary>
    public static void SetSliderValueChangeHandler(this MonoBehaviour target, Transform slider, string methodName)
    {
        SliderWatcher watcher = slider.gameObject.AddComponent<SliderWatcher>();
        watcher.slider = slider.GetComponent<UISlider>();
        watcher.last = watcher.slider.value;
        watcher.target = target;
        watcher.methodName = methodName;
    }

    /// <summary>Watches a slider's value each frame and calls the handler when it has changed.</summary>
    private class SliderWatcher : MonoBehaviour
    {
        public UISlider slider;
        public float last;
        public MonoBehaviour target;
        public string methodName;

        private void Update()
        {
            if (slider != null && slider.value != last)
            {
                last = slider.value;
                CallHandler(target, methodName, gameObject, true);
            }
        }
    }

    /// <summary>Calls target's method (of any access, declared on its class or a base) with what it takes.</summary>
    private static void CallHandler(MonoBehaviour target, string methodName, GameObject go, bool pressed)
    {
        if (target == null)
        {
            return;
        }
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (m.Name != methodName)
                {
                    continue;
                }
                ParameterInfo[] ps = m.GetParameters();
                object[] args = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                {
                    if (ps[i].ParameterType == typeof(GameObject))
                    {
                        args[i] = go;
                    }
                    else if (ps[i].ParameterType == typeof(bool))
                    {
                        args[i] = pressed;
                    }
                    else if (ps[i].ParameterType == typeof(UnityEngine.Object))
                    {
                        // a press as an object: the button's while it is down, none when it comes up
                        args[i] = pressed ? go : null;
                    }
                }
                m.Invoke(target, args);
                return;
            }
        }
        CloverLog.LogError(target.GetType().Name + " has no handler " + methodName);
    }
}
