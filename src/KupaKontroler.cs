/*
 * Clicking a dropping removes it only in the "Lazienka" scene: Gra is told first, a burst of two
 * hearts is spawned at its spot, and then the object is destroyed.
 */
using UnityEngine;

public class KupaKontroler : MonoBehaviour
{
    void OnMouseDown()
    {
        UsunKupe();
    }

    public void UsunKupe()
    {
        string sceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
        // In any other scene a click does nothing.
        if (sceneName != "Lazienka")
        {
            return;
        }

        Gra.Instance.UsuniecieKupy(this);

        EksplozjaSerc(transform, 2);

        Destroy(gameObject);
    }

    public void EksplozjaSerc(Transform WMiejscu, int IleMonet)
    {
        // The CoinExplosion prefab is reused with PrefabName set to "Heart" before Explode runs,
        // and IleMonet is passed straight to Explode.
        GameObject explosion = Instantiate(Resources.Load("CoinExplosion")) as GameObject;
        explosion.transform.position = WMiejscu.position;
        explosion.GetComponent<CoinExplosion>().PrefabName = "Heart";
        CoinExplosion script = explosion.GetComponent<CoinExplosion>();
        script.Explode(IleMonet);
    }
}
