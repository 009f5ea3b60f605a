/*
 * Enlarges nothing itself: it restores a menu item's starting scale once Splash flags it, and runs
 * the item's menu command on click. Splash grows the hovered item, and when the pointer is over
 * nothing it sets canResizeBack on each item. The next Update here then puts the scale back, hides
 * the "marcador" child and clears Splash.alreadyScaled so another item can grow.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Resizer : MonoBehaviour {

    Vector3 originalScale;
    public bool canResizeBack;

    /// <summary>
    /// Selects the command run by Action: 0 loads the "Instructions" scene, 1 quits, and -1 or any
    /// other value does nothing.
    /// </summary>
    [SerializeField] int action = -1;

    // Start is called before the first frame update
    void Start () {
        originalScale = this.transform.localScale;
        canResizeBack = false;
    }

    // Update is called once per frame
    void Update () {
        // Both checks are needed, so an unscaled item flagged by Splash is left alone and keeps
        // the flag.
        if (originalScale != this.transform.localScale && canResizeBack) {
            this.transform.localScale = originalScale;
            this.canResizeBack = false;
            this.transform.Find("marcador").gameObject.SetActive(false);
            GameObject.Find ("GM").GetComponent<Splash>().alreadyScaled = false;
        }
    }

    public void Action () {
        if (this.action == 0) {
            SceneManager.LoadScene ("Instructions");
        } else if (this.action == 1) {
            Application.Quit ();
        }
    }

}
