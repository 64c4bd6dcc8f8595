using UnityEngine;
public partial class Primary : MonoBehaviour {

	/// <summary>
	/// Whole-number answers to the question of each level, HintString[sequence, block, 2], in
	/// HintString's order.
	/// </summary>
	public static int[,] HintAnswer = {
		{11, 7, 10, 8, 5, 3, 6, 10},
		{7, 4, 16, 5, 13, 15, 12, 6},
		{11, 14, 13, 21, 9, 15, 20, 22},
		{26, 20, 12, 10, 20, 15, 30, 18},
		{10, 11, 20, 11, 29, 25, 14, 15},
		{17, 24, 9, 33, 49, 44, 36, 32},
		{21, 25, 18, 15, 8, 27, 16, 26},
		{36, 22, 30, 24, 30, 50, 40, 5}
	};

	/// <summary>
	/// Sets the target step count from the level's answer and keeps only the object group of this
	/// level's route; the theme in think is read by MakeCount for the colours.
	/// </summary>
	void arrangeStage (string think, string route) {
		anim = GetComponent<Animator> ();
		rb = GetComponent<Rigidbody> ();
		final = HintAnswer [StageData.SequenceLoader, StageData.BlockLoader];
		for (int r = 0; r < routeGet_Original.Length; r++) {
			if (routeGet_Original [r] != route) {
				Destroy (GameObject.Find (routeGet_Original [r]));
			}
		}
	}

	/// <summary>
	/// Clears the stage behind the credits: the blocks and the route's group. Once they are gone,
	/// later calls find nothing and do nothing.
	/// </summary>
	void DestroyFinale () {
		foreach (GameObject Block in GameObject.FindGameObjectsWithTag ("Blocks")) {
			Destroy (Block);
		}
		GameObject routeGroup = GameObject.Find (routeGet);
		if (routeGroup != null) {
			Destroy (routeGroup);
		}
	}
}
