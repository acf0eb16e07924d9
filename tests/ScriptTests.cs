/*
 * Drives each script by hand, the way Scene does, and checks its animation, hint, sounds or
 * texture after every step. xUnit makes a new instance for every test, so the constructor resets
 * the static Time.time and the played list, which would otherwise carry over between tests. Press
 * holds a key for exactly one OnTriggerStay call, and Sounds reads and then clears what was
 * played. Tests set Time.time directly to move past the stub's one-second animations.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptTests
{
	public ScriptTests ()
	{
		Time.time = 0;
		AudioSource.played.Clear();
	}

	/// <summary>
	/// Clearing after the read means the next assertion sees only clips played since this call.
	/// </summary>
	static string Sounds ()
	{
		string sounds = string.Join(" ", AudioSource.played.Select(clip => clip.name));
		AudioSource.played.Clear();
		return sounds;
	}

	static void Press (dynamic script, string key)
	{
		Input.keysDown.Add(key);
		script.OnTriggerStay();
		Input.keysDown.Clear();
	}

	[Fact]
	public void ButtonPlaysOnOncePerPress ()
	{
		ActionButton button = Scene.Fill(Scene.Make<ActionButton>("button"));
		button.Start();
		Assert.False(button.idea.enabled);
		button.OnTriggerEnter();
		Press(button, "e");
		Assert.True(button.anim.IsPlaying("On"));
		// The second press comes at 0.5 s, while On from the first press is still playing; after
		// the enter and both presses, exactly two clips are expected.
		Time.time = 0.5f;
		Press(button, "mouse 0");
		Assert.Equal("advice action", Sounds());
		Assert.True(button.idea.enabled);
		button.OnTriggerExit();
		Assert.False(button.idea.enabled);
	}

	[Fact]
	public void RadioPlaysAction ()
	{
		ActionPlay radio = Scene.Fill(Scene.Make<ActionPlay>("radio"));
		radio.Start();
		Assert.False(radio.idea.enabled);
		radio.OnTriggerEnter();
		Press(radio, "joystick button 0");
		Assert.True(radio.anim.IsPlaying("Action"));
		Assert.Equal("advice action", Sounds());
		Assert.True(radio.idea.enabled);
		radio.OnTriggerExit();
		Assert.False(radio.idea.enabled);
	}

	[Fact]
	public void CharacterFinishesActionBeforeIdle ()
	{
		ActionCharacter character = Scene.Fill(Scene.Make<ActionCharacter>("character"));
		character.Start();
		Assert.False(character.idea.enabled);
		character.OnTriggerStay();
		Assert.True(character.anim.IsPlaying("Idle"));
		Assert.True(character.idea.enabled);
		Press(character, "e");
		Assert.True(character.anim.IsPlaying("Action"));
		// Action started at 0, so at 0.5 s it is still playing and must not be cut off; at 1.5 s
		// it has run past one second and Idle is expected again.
		Time.time = 0.5f;
		character.OnTriggerStay();
		Assert.True(character.anim.IsPlaying("Action"));
		Time.time = 1.5f;
		character.OnTriggerStay();
		Assert.True(character.anim.IsPlaying("Idle"));
		// After this press and the exit, Idle is still expected, so exit must not leave Action
		// running.
		Press(character, "e");
		character.OnTriggerExit();
		Assert.True(character.anim.IsPlaying("Idle"));
		Assert.False(character.idea.enabled);
	}

	[Fact]
	public void DoorOpensOnPressAndCollision ()
	{
		OpenDoor door = Scene.Make<OpenDoor>("door");
		door.gameObject.AddComponent<Animation>();
		door.soundOpen = Scene.Clip("open");
		door.soundClose = Scene.Clip("close");
		door.idea = Scene.Make<Renderer>("hint");
		door.Start();
		Assert.True(door.anim.IsPlaying("Shut"));
		Press(door, "e");
		Time.time = 0.5f;
		// Two presses half a second apart must leave Open playing, with a single "open" clip.
		Press(door, "e");
		Assert.True(door.anim.IsPlaying("Open"));
		Assert.Equal("open", Sounds());
		door.OnTriggerExit();
		Assert.True(door.anim.IsPlaying("Close"));
		Assert.False(door.idea.enabled);
		Assert.Equal("close", Sounds());
		// The collision must play both clips in this order, open then close.
		door.OnCollisionEnter();
		Assert.True(door.anim.IsPlaying("Open"));
		Assert.Equal("open close", Sounds());
	}

	[Fact]
	public void RoomShowsWhileSomethingStays ()
	{
		Room room = Scene.Make<Room>("room");
		room.room = new GameObject("inside");
		room.Start();
		Assert.False(room.room.activeSelf);
		room.OnTriggerStay();
		Assert.True(room.room.activeSelf);
		room.OnTriggerExit();
		Assert.False(room.room.activeSelf);
		room.OnTriggerStay();
		Assert.True(room.room.activeSelf);
	}

	[Fact]
	public void DancerSpeedIsRandomUntilTheWaitEnds ()
	{
		Animator animator = Scene.Make<Animator>("dancer");
		IEnumerator start = animator.gameObject.AddComponent<NewBehaviourScript>().Start();
		// The first MoveNext runs Start up to its yield; the second resumes it at once, since
		// nothing here checks Time.time against the wait.
		start.MoveNext();
		Assert.InRange(animator.speed, 0, 19999);
		Assert.Equal(5.1f, ((WaitForSeconds) start.Current).seconds);
		start.MoveNext();
		Assert.Equal(6, animator.speed);
	}

	[Fact]
	public void PlateGetsEveryPlateTexture ()
	{
		Renderer renderer = Scene.Make<Renderer>("plate");
		PlateTextureRandomizer plate = renderer.gameObject.AddComponent<PlateTextureRandomizer>();
		// Calls Start 40 times, and Distinct with OrderBy reduces the drawn names to a sorted set,
		// so the assertion does not depend on the order of the draws.
		string[] names = Enumerable.Range(0, 40).Select(i =>
		{
			plate.Start();
			return renderer.material.mainTexture.name;
		}).Distinct().OrderBy(name => name).ToArray();
		Assert.Equal(new[] { "plate1", "plate2" }, names);
	}

	[Fact]
	public void ScreenPlaysTheMovie ()
	{
		Renderer renderer = Scene.Make<Renderer>("screen");
		ScreenMovie screen = renderer.gameObject.AddComponent<ScreenMovie>();
		screen.movTexture = new MovieTexture();
		screen.Start();
		Assert.Same(screen.movTexture, renderer.material.mainTexture);
		Assert.True(screen.movTexture.isPlaying);
	}

	[Fact]
	public void BeltOffsetGrowsWithTime ()
	{
		Renderer renderer = Scene.Make<Renderer>("belt");
		UVMove belt = renderer.gameObject.AddComponent<UVMove>();
		belt.Start();
		// With the clock at 3 s, one Update must leave the x offset at 1.5.
		Time.time = 3;
		belt.Update();
		Assert.Equal(1.5f, renderer.material.textureOffsets["_MainTex"].x);
	}
}
