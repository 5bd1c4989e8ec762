// Stand-in for the Daikon Forge GUI: the controls AudioManager uses.
using UnityEngine;

public class dfButton : MonoBehaviour {
    public bool IsEnabled = true; // false greys the button
}
public class dfEventBinding : MonoBehaviour { }
