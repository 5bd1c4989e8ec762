/*
 * Sends "hit" to the GameManager-tagged object on every frame the player's y is at or below limit,
 * which defaults to -2.
 */
using UnityEngine;
public class playerLimit : MonoBehaviour {
    public float limit;
    private GameObject gameManager;
    public playerLimit() {
        limit = -2f;
    }
    public virtual void Start() {
        gameManager = GameObject.FindGameObjectWithTag("GameManager");
    }
    public virtual void Update() {
        if (!(transform.position.y > limit)) {
            gameManager.SendMessage("hit");
        }
    }
    public virtual void Main() {
    }
}
