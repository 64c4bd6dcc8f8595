/*
 * Loops this object's AudioSource from Start, with volume set to StageData.Slider1 times a factor
 * chosen by the object's exact name; other names keep the source's own volume.
 */
using UnityEngine;

public class Maze_Audio : MonoBehaviour {

	public AudioSource Maze_Src;

	// Use this for initialization
	void Start () {
		Maze_Src = gameObject.GetComponent<AudioSource>();
		if (gameObject.name == "Title_Controller_5x5"){ Maze_Src.volume = StageData.Slider1 * 0.3f;}
		if (gameObject.name == "Title_Controller_6x6"){ Maze_Src.volume = StageData.Slider1 * 2f;}
		if (gameObject.name == "Title_Controller_8x8"){ Maze_Src.volume = StageData.Slider1 * 1.2f;}
		if (gameObject.name == "Title_Controller_10x10"){ Maze_Src.volume = StageData.Slider1 * 1.2f;}
		Maze_Src.loop = true;
		Maze_Src.Play();
	}
}
