/*
 * Schedules delayed callbacks as coroutines on one lazily created object that survives scene
 * loads. Each call takes the next id from a shared counter and files its coroutine under that id
 * in a static table. The table loses the entry when the delay ends or when StopCoroutine cancels
 * it, and the generic overloads just wrap their arguments in a closure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs callbacks after a delay on the frame loop, as coroutines of one hidden object. Each call
/// returns an id that StopCoroutine takes to cancel it.
/// </summary>
public class BehaviourUtil : MonoBehaviour
{
	private static BehaviourUtil instance;
	private static uint lastId;
	private static Dictionary<uint, Coroutine> running = new Dictionary<uint, Coroutine>();

	private static BehaviourUtil Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject("BehaviourUtil");
				UnityEngine.Object.DontDestroyOnLoad(go);
				instance = go.AddComponent<BehaviourUtil>();
			}
			return instance;
		}
	}

	public static uint DelayCall(float delay, Action callback)
	{
		uint id = ++lastId;
		// Delay always yields before removing its id, so this entry is stored before Delay can
		// remove it.
		running[id] = Instance.StartCoroutine(Delay(id, delay, callback));
		return id;
	}

	public static uint DelayCall<T>(float delay, Action<T> callback, T arg)
	{
		return DelayCall(delay, () => callback(arg));
	}

	public static uint JSDelayCall(float delay, Action callback)
	{
		return DelayCall(delay, callback);
	}

	public static uint JSDelayCall<T>(float delay, Action<T> callback, T arg)
	{
		return DelayCall(delay, callback, arg);
	}

	public static uint JSDelayCall<T1, T2>(float delay, Action<T1, T2> callback, T1 arg1, T2 arg2)
	{
		return DelayCall(delay, () => callback(arg1, arg2));
	}

	public static void StopCoroutine(uint id)
	{
		Coroutine coroutine;
		if (running.TryGetValue(id, out coroutine))
		{
			running.Remove(id);
			if (instance != null && coroutine != null)
			{
				instance.StopCoroutine(coroutine);
			}
		}
	}

	private static IEnumerator Delay(uint id, float delay, Action callback)
	{
		yield return new WaitForSeconds(delay);
		// Removed before the callback runs, so stopping this id from inside the callback does
		// nothing.
		running.Remove(id);
		if (callback != null)
		{
			callback();
		}
	}
}
