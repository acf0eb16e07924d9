// The start: does the engine's part for one small scene, as Unity would, and prints what came of it.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// The nine behaviours that Send walks in this order; Show reads the first four as dynamic and
	/// casts index 4 to Room, so a change to the order must keep those positions.
	/// </summary>
	static MonoBehaviour[] scripts;
	/// <summary>
	/// Holds the last routine that yielded at least once during Send; Main resumes it by hand.
	/// </summary>
	static IEnumerator coroutine;

	public static T Make<T> (string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	public static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// Sets the four fields through dynamic binding, so one helper serves the three script types; a
	/// type without one of these members fails only at run time, with a RuntimeBinderException.
	/// </summary>
	public static dynamic Fill (dynamic script)
	{
		script.anim = script.gameObject.AddComponent<Animation>();
		script.soundAction = Clip("action");
		script.soundAdvice = Clip("advice");
		script.idea = Make<Renderer>("hint");
		return script;
	}

	public static void Main ()
	{
		ActionButton button = Fill(Make<ActionButton>("button"));
		ActionPlay radio = Fill(Make<ActionPlay>("radio"));
		ActionCharacter character = Fill(Make<ActionCharacter>("character"));
		OpenDoor door = Make<OpenDoor>("door");
		door.gameObject.AddComponent<Animation>();
		door.soundOpen = Clip("open");
		door.soundClose = Clip("close");
		door.idea = Make<Renderer>("hint");
		Room room = Make<Room>("room");
		room.room = new GameObject("inside");
		NewBehaviourScript dancer = Make<NewBehaviourScript>("dancer");
		Animator animator = dancer.gameObject.AddComponent<Animator>();
		Renderer plate = Make<Renderer>("plate");
		Renderer screen = Make<Renderer>("screen");
		Renderer belt = Make<Renderer>("belt");
		MovieTexture movie = new MovieTexture { name = "movie" };
		screen.gameObject.AddComponent<ScreenMovie>().movTexture = movie;
		scripts = new MonoBehaviour[] { button, radio, character, door, room, dancer,
			plate.gameObject.AddComponent<PlateTextureRandomizer>(),
			screen.GetComponent<ScreenMovie>(), belt.gameObject.AddComponent<UVMove>() };

		Send("Start");
		Console.WriteLine("dancer speed " + animator.speed + ", plate shows " + plate.material.mainTexture.name
			+ ", screen shows " + screen.material.mainTexture.name + ", movie plays " + movie.isPlaying);
		Show("start");
		// Steps the clock by the wait that the coroutine yielded and then resumes it, as the
		// engine would once the wait is over; the test shows a 5.1 s wait, so Time.time goes from
		// 0 to 5.1 here.
		Time.time += ((WaitForSeconds) coroutine.Current).seconds;
		coroutine.MoveNext();
		Console.WriteLine("at " + Time.time + " s, dancer speed " + animator.speed);
		Send("OnTriggerEnter");
		Show("enter");
		// Each Stay moves the clock before it sends the message; an animation played with "e" at
		// 5.1 s is still playing at 5.6 s but not at 6.6 s, because clips in the stub last one
		// second.
		Stay(null, 0);
		Stay("e", 0);
		Stay("mouse 0", 0.5f);
		Stay("joystick button 0", 1);
		Stay(null, 0.5f);
		Stay(null, 1);
		Send("OnTriggerExit");
		Show("exit");
		// Called directly and not through Send, so only this one script gets the message.
		room.OnTriggerStay();
		Show("room's stay");
		door.OnCollisionEnter();
		Show("door's collision");
		Time.time += 1;
		Send("Update");
		Console.WriteLine("at " + Time.time + " s, belt offset " + belt.material.textureOffsets["_MainTex"].x);
	}

	static void Send (string message)
	{
		foreach (MonoBehaviour script in scripts)
		{
			// GetMethod finds only public methods, and ?. skips a script that lacks the message; a
			// method that returns no IEnumerator gives null through as.
			IEnumerator routine = script.GetType().GetMethod(message)?.Invoke(script, null) as IEnumerator;
			// A coroutine runs at once up to its first yield.
			if (routine != null && routine.MoveNext()) coroutine = routine;
		}
	}

	static void Stay (string key, float seconds)
	{
		Time.time += seconds;
		// The key stays down for just this one dispatch and is cleared after it, so GetKeyDown
		// acts like a press that lasts one frame.
		if (key != null) Input.keysDown.Add(key);
		Send("OnTriggerStay");
		Input.keysDown.Clear();
		Show("stay with " + (key ?? "no key"));
	}

	static void Show (string step)
	{
		string line = "at " + Time.time + " s, " + step + ": sounds [" + string.Join(" ", AudioSource.played.Select(clip => clip.name)) + "]";
		foreach (dynamic script in scripts.Take(4))
		{
			// A clip that is null is swapped for "-", and a clip is shown only while IsPlaying is
			// true, which is within one second of its Play.
			line += ", " + script.name + " " + (script.anim.IsPlaying(script.anim.clip ?? "-") ? script.anim.clip : "-")
				+ (script.idea.enabled ? " +hint" : "");
		}
		Console.WriteLine(line + ", room " + (((Room) scripts[4]).room.activeSelf ? "shown" : "hidden"));
		// Clearing the list here means each line lists only the sounds of its own step.
		AudioSource.played.Clear();
	}
}
