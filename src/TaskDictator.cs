/*
 * Runs a list of text tasks. A repeating clock types the current task into a TextMesh one
 * character per tick with a blinking cursor, and it moves on only after a pause and once the task
 * is complete. Tasks complete at setup when AutoCompleteOnFinish is set, or when every animal
 * quota in them is met through KillAnimalWithName. Completion checks scan all tasks and call the
 * controller's JeepGameCompleted when all are done, unless a return home is required.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable]
public class TaskAnimal{
	public AnimalName Name;
	public int MinToKill;
	[HideInInspector]
	public int CurrentKilled;

	public bool isCompleted;

	/// <summary>
	/// Counts one kill and completes the quota exactly when the count reaches MinToKill, after
	/// which further kills are ignored. A MinToKill of 0 never matches, because the first kill
	/// makes the count 1.
	/// </summary>
	public void AnimalKilled(){
		if (isCompleted) {
			return;
		}
		CurrentKilled++;
			if (CurrentKilled == MinToKill) {
				isCompleted = true;
			}
	}
}

public class TaskDictator : MonoBehaviour {


	int CurrentTask;
	int CharacterInd;

	public TaskText [] Tasks;

	public TextMesh tMesh;

	public AudioClip SoundEffect;
	public AudioSource SoundEffectSource;

	public string CurrentTaskString;

	public GamePlayController controller;
	public bool isLastAnimalToKill;

	public bool ShouldReturnHomeToComplete;

	/// <summary>
	/// Extra clock ticks to wait after a task's text is fully typed before moving on.
	/// </summary>
	public int PerTaskDelay = 10;
	/// <summary>
	/// Clock ticks per second; a value of 2 gives a tick every 0.5 s.
	/// </summary>
	public float speed = 1f;

	// Use this for initialization



	void Start () {

		SoundEffectSource = gameObject.AddComponent<AudioSource> ();
		SoundEffectSource.clip = SoundEffect;


		InitTasks ();
		CurrentTask = 0;
		tMesh.text = string.Empty;
		SoundEffectSource.loop = true;
		InvokeRepeating("TaskClock", 0, 1f / speed);
		// The controller is looked up by object name, replacing any value set in the Inspector.
		controller = GameObject.Find ("GamePlayController").GetComponent<GamePlayController>();

		Debug.Log (GetTasksDetailText ());


	}

	/// <summary>
	/// Numbers only the tasks that are not auto-completed, so the numbering skips them; each line
	/// starts with a newline.
	/// </summary>
	public string GetTasksDetailText(){
		int number = 1;
		string returnString = string.Empty;
		for (int i = 0; i < Tasks.Length; i++) {
			if (Tasks [i].AutoCompleteOnFinish) {
			} else {
				string status = " [Completed] ";
				if (!Tasks [i].isCompleted) {
					status = " [Incomplete] ";
				}
				string task = number + ". " + status+ Tasks [i].taskText;
				returnString = returnString + "\n" + task;
				number++;
			}
		}
		Debug.Log ("Returning Text As");
		Debug.Log (returnString);
		return returnString;
	}

	void InitTasks(){
		for (int i = 0; i < Tasks.Length; i++) {
			Tasks [i].TaskId = i;

			// Auto-complete tasks start completed; all others start incomplete, whatever the
			// Inspector shows.
			Tasks[i].isCompleted = Tasks [i].AutoCompleteOnFinish;

		}
	}

	/// <summary>
	/// Applies a kill to every matching quota in every task, so one animal can count towards
	/// several tasks. A task with a non-empty list completes once all its quotas are complete.
	/// </summary>
	public void KillAnimalWithName(AnimalName an){
		
		Debug.Log ("Killing Animal With Name " + an);
		for (int i = 0; i < Tasks.Length; i++) {
			if (Tasks [i].AnimalsTokill != null) {
				bool isCompleted = true;
			for (int j = 0; j < Tasks [i].AnimalsTokill.Length; j++) {
				if (Tasks [i].AnimalsTokill [j].Name == an) {
						Debug.Log ("Kiled Animal With Name " + an);
						Tasks [i].AnimalsTokill [j].AnimalKilled ();
				}
					if (!Tasks[i].AnimalsTokill [j].isCompleted) {
					isCompleted = false;
				}
			}
			if (Tasks [i].AnimalsTokill != null && Tasks [i].AnimalsTokill.Length > 0 && isCompleted) {
				TestTaskCompleteWithTaskId (i);
			}
		}
		}
		TestIsLastAnimalToKill ();

	}


	/// <summary>
	/// Marks the task complete when the id is in range, then checks whether every task is done; it
	/// returns false in every case.
	/// </summary>
	public bool TestTaskCompleteWithTaskId(int id){
		
		if (Tasks.Length > id) {
			if (!Tasks [id].isCompleted) {
				Tasks [id].isCompleted = true;
				
			}
		}

		TestIsLastAnimalToKill ();

		bool isAllComplete = true;
		for (int i = 0; i < Tasks.Length; i++) {
			if (!Tasks [i].isCompleted) {
				isAllComplete = false;
			}
		}
		// When ShouldReturnHomeToComplete is set, completion is left to TestGameComplete.
		if (isAllComplete && !ShouldReturnHomeToComplete) {
			controller.JeepGameCompleted ();
		}


		return false;
	}

	/// <summary>
	/// Runs the same all-tasks check, but without the return-home condition.
	/// </summary>
	public void TestGameComplete(){
		bool isAllComplete = true;
		for (int i = 0; i < Tasks.Length; i++) {
			if (!Tasks [i].isCompleted) {
				isAllComplete = false;
			}
		}
		if (isAllComplete) {
			controller.JeepGameCompleted ();
		}
	}

	/// <summary>
	/// Sets isLastAnimalToKill when exactly one kill and one task remain, for example quotas of 3
	/// and 2 with 4 kills and 2 of 3 tasks done; it never clears the flag.
	/// </summary>
	void TestIsLastAnimalToKill(){
		int TotalAnimalsToKill =0;
		int TotalAnimalsKilled = 0;

		int Completed = 0;
		for (int i = 0; i < Tasks.Length; i++) {
			if (Tasks [i].isCompleted) {
				Completed++;

			}
			if (Tasks [i].AnimalsTokill != null) {
				for (int j = 0; j < Tasks [i].AnimalsTokill.Length; j++) {
					TotalAnimalsToKill += Tasks [i].AnimalsTokill [j].MinToKill;
					TotalAnimalsKilled += Tasks [i].AnimalsTokill [j].CurrentKilled;
				}
			}
		}
		Debug.Log ("Animals Are " + TotalAnimalsToKill + " out of " + TotalAnimalsKilled + " Are Killed | Tasks are " + Tasks.Length + " Out of " + Completed + " Are Completed");

		if (TotalAnimalsKilled == TotalAnimalsToKill - 1 && Completed == Tasks.Length-1) {
			isLastAnimalToKill = true;


		} else {
		}
	
	}



	/// <summary>
	/// Each tick reveals one more character, and after that the cursor blinks on even ticks. A
	/// 20-character text with a delay of 10 is shown in full at tick 20 and can advance from tick
	/// 30 if the task is complete.
	/// </summary>
	void TaskClock () {
		


		string task = Tasks [CurrentTask].taskText;
		if (CharacterInd <= task.Length) {
			CurrentTaskString = new string (task.ToCharArray (0, CharacterInd));
			tMesh.text = CurrentTaskString + "_";
		}
		else {
			SoundEffectSource.Stop ();
			if (CharacterInd >= task.Length + PerTaskDelay){
				if (Tasks [CurrentTask].isCompleted) {
					StartNextTask ();
				}
			}
			// Cursor
			if (CharacterInd%2== 0)
				tMesh.text = CurrentTaskString + "_";
			else
				tMesh.text = CurrentTaskString;
		}
		
		CharacterInd++;
	}

	/// <summary>
	/// Does nothing on the last task, so the final text stays on screen; otherwise it resets the
	/// character index so typing restarts.
	/// </summary>
	public void StartNextTask(){
		if (CurrentTask == Tasks.Length - 1) {
			return;
		}
		CharacterInd = 0;
		CurrentTask++;
		tMesh.text = string.Empty;
		SoundEffectSource.Play ();
	}

	void Update () {
		
	}
}

/// <summary>
/// Holds one task's text, completion state and optional animal quotas; TaskId is set from the array
/// index at start.
/// </summary>
[Serializable]
public class TaskText{
	public string taskText;

	public bool AutoCompleteOnFinish;

	[HideInInspector]
	public int TaskId;
	public bool isCompleted;

	public TaskAnimal [] AnimalsTokill;
}
