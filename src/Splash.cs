/*
 * Shows the splash object for five seconds, then swaps to the main menu, and every frame tests the
 * point under the mouse to drive hover and click on Resizer items. A hovered item grows by 1.2
 * once and shows its "marcador" child. alreadyScaled blocks growth on later frames until a Resizer
 * restores itself and clears it. When nothing is hit, every Resizer under mainMenu is allowed to
 * shrink back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash : MonoBehaviour {
    [SerializeField] GameObject mainMenu;
    [SerializeField] GameObject splash;

    float CurrentTime = 0;
    bool isSet;

    readonly float SplashTime = 5;
    public bool alreadyScaled;

    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {
        CurrentTime += Time.deltaTime;
        // isSet makes the swap run once, while CurrentTime keeps counting.
        if (CurrentTime >= SplashTime && isSet == false) {
            splash.SetActive (false);
            mainMenu.SetActive (true);
            isSet = true;
        }

        // A zero direction makes this a point test: it hits a collider that contains the cursor's
        // world position.
        RaycastHit2D hit = Physics2D.Raycast ((Vector2) Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);

        if (hit.collider != null) {
            Resizer hitObject = hit.collider.gameObject.GetComponent<Resizer> ();
            if (Input.GetMouseButtonDown (0)) {
                hitObject.Action ();
            }

            // Cleared every frame while hovered, so the item's own Update won't restore it.
            hitObject.canResizeBack = false;

            if (alreadyScaled == false) {
                Vector3 tempScale = hit.collider.transform.localScale;
                // For example, a scale of (1, 1, 1) becomes (1.2, 1.2, 1.2).
                tempScale *= 1.2f;
                hit.collider.transform.localScale = tempScale;
                hitObject.transform.Find ("marcador").gameObject.SetActive (true);
                alreadyScaled = true;
            }

        } else {
            Resizer[] children = mainMenu.GetComponentsInChildren<Resizer> ();
            foreach (Resizer child in children) {
                child.canResizeBack = true;
            }
        }
    }
}
