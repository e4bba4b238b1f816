/// <summary>
/// After a scene loads, moves Player to X, Y, Z coordinates stored in PlayerPrefs when a saved flag
/// equals 1, then clears that flag so the move happens once.
/// </summary>
[System.Serializable]
public class LoadNewPosition : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Player;

    public virtual void OnLevelWasLoaded()
    {
        // The flag must equal exactly 1, and all three coordinate keys must exist; otherwise the
        // position stays unchanged.
        if (UnityEngine.PlayerPrefs.HasKey("Активный возврат Lite") && UnityEngine.PlayerPrefs.GetInt("Активный возврат Lite") == 1 && UnityEngine.PlayerPrefs.HasKey("X") && UnityEngine.PlayerPrefs.HasKey("Y") && UnityEngine.PlayerPrefs.HasKey("Z"))
        {
            this.Player.transform.position = new UnityEngine.Vector3(
                UnityEngine.PlayerPrefs.GetFloat("X"),
                UnityEngine.PlayerPrefs.GetFloat("Y"),
                UnityEngine.PlayerPrefs.GetFloat("Z"));
            // Setting the flag to 0 stops later scene loads from moving the player again until the
            // flag is set back to 1.
            UnityEngine.PlayerPrefs.SetInt("Активный возврат Lite", 0);
        }
    }

    public virtual void Main()
    {
    }
}
