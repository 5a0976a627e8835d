/*
 * Explode spawns the given number of coin prefabs from Resources as children at this position and
 * pushes each with a random force. After the first spawn the object lives 4 more seconds.
 */
using UnityEngine;

public class CoinExplosion : MonoBehaviour
{ 
 
  bool fired;
  private float TTL = 4.0f;

  public int  Rozrzut = 50;

    public string PrefabName = "Coin";

    void Update()
  {
    if ( fired )
    {
      TTL -= Time.deltaTime;

      // Destroying this object also removes the coins parented to it.
      if ( TTL < 0f )
      {
        Destroy( this.gameObject );
      }
    }
  }

  public void Explode(int NumberOfCoins)
  {
    for ( int index = 0; index < NumberOfCoins; index++ )
    {
      Spawn();
    }
  }

  public void Spawn()
  {

        GameObject coin = Instantiate( Resources.Load(PrefabName) as GameObject );
        coin.transform.SetParent(this.transform, false);


        coin.transform.position = this.transform.position;
    
    

    // Integer Range is used, so each component is a whole number from -Rozrzut to Rozrzut-1, for
    // example -50 to 49 with the default.
    float x = Random.Range(-1*Rozrzut,Rozrzut);
    float y = Random.Range(-1*Rozrzut, Rozrzut);
        Vector2 vector2 = new Vector2(x, y);
        coin.GetComponent<Rigidbody2D>().AddForce(vector2);

        fired = true;
  }
  
}
