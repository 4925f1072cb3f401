// Stand-in for the UniRx plug-in (UniRx.Triggers.ObservableTriggerExtensions): only the members the game's scripts call.
using System;
using UnityEngine;

namespace UniRx.Triggers
{
    public static class ObservableTriggerExtensions
    {
        public static IObservable<bool> OnSelectAsObservable(this Component component)
        {
            // In both methods a null or destroyed component throws here, while UniRx returns an
            // empty observable instead.
            ObservableSelectTrigger trigger = component.GetComponent<ObservableSelectTrigger>();
            if (trigger == null) trigger = component.gameObject.AddComponent<ObservableSelectTrigger>();
            return trigger.OnSelectAsObservable();
        }

        public static IObservable<bool> OnPressAsObservable(this Component component)
        {
            ObservablePressTrigger trigger = component.GetComponent<ObservablePressTrigger>();
            if (trigger == null) trigger = component.gameObject.AddComponent<ObservablePressTrigger>();
            return trigger.OnPressAsObservable();
        }
    }
}
