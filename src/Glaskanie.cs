/*
 * Detects stroking: while one finger moves over this object's BoxCollider2D, it reports true to
 * PetController every frame and resets a 0.3 s timeout. Once the finger leaves, it reports false a
 * single time after the timeout runs out.
 */
using UnityEngine;

public class Glaskanie : MonoBehaviour
{
  private  bool glaszcze = false;

  private float glaskanieTimeout = 0;

  void Update()
  {
    bool nadZwierzakiem = false;
    if (Input.touchCount == 1 && Input.GetTouch(0).phase ==  TouchPhase.Moved)
      {

            Vector3 vec3Position = Camera.main.ScreenToWorldPoint ( Input.GetTouch(0).position);
            Vector2 pos = new Vector2(vec3Position.x, vec3Position.y);


            // Counts only when the single collider returned by OverlapPoint is this object's
            // BoxCollider2D.
            if (this.GetComponent<BoxCollider2D>() == Physics2D.OverlapPoint(pos))
                        {

                glaszcze = true;
                nadZwierzakiem = true;

                glaskanieTimeout = .3f;
                PetController.Instance.Glaskanie(gameObject.name, true);

              }    

    }
    // Frames with no touch or a still finger also land here. For example, at 60 fps about 18
    // frames pass before the stop call.
    if (!nadZwierzakiem) {

      if (glaszcze == true) {
        //odliczaj czas trwania glaskania po oderwaniu palca od zwierzaka
        if (glaskanieTimeout > 0f
          )
        {
          glaskanieTimeout -= Time.deltaTime;

        } else { 
          glaszcze = false;
          PetController.Instance.Glaskanie(gameObject.name, false);

        }

        
      }

    }
    
  }
}
