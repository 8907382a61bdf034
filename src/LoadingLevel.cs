/*
 * Loads build scene 2 asynchronously on start and writes its progress as a whole percentage to the
 * text object's GUIText each frame until loading finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LoadingLevel : MonoBehaviour {

		public GameObject text;

		private int loadingProgress;
		private char progrece = '%'; 

		IEnumerator Start() {

				AsyncOperation async = SceneManager.LoadSceneAsync (2);

				while (!async.isDone) {
						// The cast truncates, so a progress of 0.456 shows as 45.
						loadingProgress = (int)(async.progress * 100);
						text.GetComponent<GUIText> ().text = string.Empty + loadingProgress + " " + progrece;
						yield return null;
				}
				yield return async;
		}
}
