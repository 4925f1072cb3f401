/*
 * Lazy singleton that runs each action given to Work on its own new thread and keeps every started
 * thread in a list.
 */
using System;
using System.Collections.Generic;
using UnityEngine; 
using System.Threading;
public class ThreadManager
{

	public int CurrentIndex = 0;
	private static ThreadManager _instance;
	public static ThreadManager Instance{
		get{
			if (_instance  == null)
				_instance = new ThreadManager();
			return _instance;
		}
	}
	
	public static System.Object lockObject = new UnityEngine.Object ();
	
	List<Thread> pool = new List<Thread>();
	
	public void Work(System.Action work){
		ThreadStart start = new ThreadStart (work);
		
		Thread newThread = new Thread (start);
		
		newThread.Start ();
		
		pool.Add (newThread);
	}
	/// <summary>
	/// The finalizer calls Abort on every thread in the list, finished ones included.
	/// </summary>
	~ThreadManager(){
		foreach(Thread th in pool){
			th.Abort();
		}
	}
}
